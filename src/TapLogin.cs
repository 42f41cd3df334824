/*
 * Connects login to the TapTap SDK. InitTapTap sets up TapBootstrap and TapDB and registers this
 * object as the login listener, and it must run before OnClick_ToLogin for any result to arrive.
 * After a successful login, the user is fetched and its JSON is mapped to TapData. Then a
 * LoginRequest and LoginPanelView.userName are filled in, event_call fires, and TapDB records the
 * user.
 */
using UnityEngine;
using GalneDor;

using LitJson;
using Lorlania;
using System;
using TapTap.Bootstrap;
using TapTap.TapDB;



public class TapLogin : MonoBehaviour, ITapLoginResultListener
{
    /// <summary>
    /// Both login callbacks fill this from the fetched user, and each successful fetch replaces it.
    /// </summary>
    Lorlania.LoginRequest userLog;

    public void InitTapTap()
    {
        TapBootstrap.Init(new TapConfig.Builder()
            .ClientID("YOUR_CLIENT_ID")
            .ClientSecret("YOUR_CLIENT_SECRET")
            .RegionType(RegionType.CN)
            .ConfigBuilder()
        );
        TapDB.Init("YOUR_CLIENT_ID", "taptap", Application.version, true);

        TapDB.AdvertiserIDCollectionEnabled(true);
        TapBootstrap.RegisterLoginResultListener(this);

    }
        // taptap登录
    public void OnClick_ToLogin()
    {
        Debug.LogError("打开Tap请求回调");

        TapBootstrap.Login(LoginType.TapType, new string[] { "public_profile" });
    }
    // 登录成功回调
    public void OnTapLogin(AccessToken accessToken)
    {
        Debug.LogError("Tap登录回调");
        // User data arrives in this callback. When tapUser is null, only the error code is logged
        // and event_call is not raised.
        TapBootstrap.GetUser(((tapUser, error) =>
        {
            if (tapUser != null)
            {

                var user = JsonMapper.ToObject<TapData>(tapUser.ToJSON());
                Debug.LogError("获取Tap玩家信息" + user.userId);
                userLog = new Lorlania.LoginRequest();
                userLog.UserName = user.userId;
                userLog.PassWord = "";
                userLog.Type = 4;
                LoginPanelView.userName = user.userId;
                Debug.LogError("发送登录请求  111");
                // event_call runs before TapDB.SetUser, so a handler already sees userLog and
                // LoginPanelView.userName set.
                if (event_call!=null)
                {
                    event_call();
                }
                TapDB.SetUser(user.userId);
            }
            else
            {
                Debug.LogError("获取玩家数据错误" + error.code);

            }
        }));
    }

    public void OnLoginSuccess(AccessToken accessToken)
    {
        Debug.LogError("登陆Tap成功获取玩家数据");
        // This repeats the OnTapLogin steps, so either callback leaves the same state behind.
        TapBootstrap.GetUser(((tapUser, error) =>
        {
            if (tapUser != null)
            {

                var user = JsonMapper.ToObject<TapData>(tapUser.ToJSON());
                Debug.LogError("获取Tap玩家信息" + user.userId);
                userLog = new Lorlania.LoginRequest();
                userLog.UserName = user.userId;
                userLog.PassWord = "";
                userLog.Type = 4;
                Debug.LogError("发送登录请求 000");

                LoginPanelView.userName = user.userId;
                if (event_call!=null)
                {
                    event_call();
                }
                TapDB.SetUser(user.userId);
            }
            else
            {
                Debug.LogError("获取玩家数据错误" + error.code);

            }
        }));
    }

    public void OnLoginError(TapError error)
    {
        Debug.LogError("登录错误");
    }

    public void OnLoginCancel()
    {
        Debug.LogError("取消登录");
    }

    public void TapSetPlayerLevel(string level)
    {
        // int.Parse throws if level is not a whole number within int range, for example "12a".
        TapDB.SetLevel(int.Parse(level));

    }
    /// <summary>
    /// An optional handler that takes no arguments and is checked for null before each call.
    /// </summary>
    public System.Action event_call;
}
