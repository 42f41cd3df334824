/*
 * Shuts the client's network down when the app exits. It stops the fight and main heartbeat
 * coroutines, sends a logout for the current user through the main controller, and then closes the
 * main and fight sockets held by HASocketManager. QuitGame is static, so other code can run the
 * same shutdown without this component.
 */
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using Zero;
using BrinoVex;

public class ApplicationQuit : MonoBehaviour
{
    static HASocket GameMainSocket, FightSocket;
    void Start()
    {
        // Keeps this component alive across scene loads, so OnApplicationQuit still reaches
        // QuitGame whichever scene is open.
        DontDestroyOnLoad(this);
    }

    private void OnApplicationQuit()
    {
        Debug.Log("我强制退出了");
        QuitGame();
    }

    static ApplicationQuit()
    {

    }

    public static void QuitGame()
    {
        if (ASingleton<GalneDor.FightNetController>.Ins != null && ASingleton<GalneDor.FightNetController>.Ins.heartBeatCoroutine != null)
            ILBridge.Ins.StopCoroutine(ASingleton<GalneDor.FightNetController>.Ins.heartBeatCoroutine);
        // The logout goes out only while the main heartbeat is running, and before the sockets
        // below are closed.
        if (ASingleton<GalneDor.MainNetController>.Ins != null && ASingleton<GalneDor.MainNetController>.Ins.heartBeatCoroutine != null)
        {
            ILBridge.Ins.StopCoroutine(ASingleton<GalneDor.MainNetController>.Ins.heartBeatCoroutine);
            LoginOut login = new LoginOut();
            login.UserName = UserInfoModel.Instance.userName;
            ASingleton<GalneDor.MainNetController>.Ins.SendMessage<LoginOut>("LoginOutHandler", login, login.ToByteArray(), "", "");
        }
        // GetSocket adds a new, unconnected socket if the tag is missing; the
        // IsConnectionSuccessful check then skips closing it.
        GameMainSocket = HASocketManager.Ins.GetSocket("GameMainSocket");
        if (GameMainSocket != null && GameMainSocket.IsConnectionSuccessful)
        {
            GameMainSocket.CloseSocket();
        }

        FightSocket = HASocketManager.Ins.GetSocket("FightSocket");
        if (FightSocket != null && FightSocket.IsConnectionSuccessful)
        {
            FightSocket.CloseSocket();
        }
    }
}
