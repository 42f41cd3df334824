/*
 * Shows the phone account saved from a previous login and offers two buttons. One clears the saved
 * account and session and returns to the login/register panel. The other sends a login request
 * built from the stored account and session, then opens the loading view. Each enable looks up the
 * label and buttons again, rewires their handlers and refreshes the label text. The handlers and
 * SetPeopleQuickPhoneLogin share the PHONEACCOUNT and PHONESESSION PlayerPrefs keys.
 */
using BrinoVex;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Lorlania;

namespace GalneDor
{
    public class QuickLoginPanelView : AView
    {
        public static QuickLoginPanelView Instance;
        public TextMeshProUGUI quickAct;
        // 更换账号
        public Button changeBtn;
        //  登录
        public Button enterBtn;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            Init();
        }

        public void Init()
        {
            quickAct = this.FindChild<TextMeshProUGUI>("AccountBg/Account");
            changeBtn = this.FindChild<Button>("changeBtn");
            enterBtn = this.FindChild<Button>("enterBtn");
     
            InitElement();
            InitData();
        }

        public void InitElement()
        {
            // Listeners are cleared and added again on every enable, so one click runs the
            // handler once.
            changeBtn.onClick.RemoveAllListeners();
            enterBtn.onClick.RemoveAllListeners();
            // Writing empty strings makes the enter button's length check fail until another
            // account and session are stored.
            changeBtn.onClick.AddListener(() =>
            {
                // 清除之前存储的玩家信息
                SetPeopleQuickPhoneLogin("", "");
                // 回到注册登录页面进行切换账号
                LoginRegisterPanelControler.Instance.OpenData(2);
            });

            enterBtn.onClick.AddListener(() => 
            {
                // 通过本地缓存拿到账户密码
                string hx = PlayerPrefs.GetString("PHONEACCOUNT");
                // GetString returns an empty string for a missing key, so with nothing stored the
                // click does nothing.
                string session = PlayerPrefs.GetString("PHONESESSION");

                if (hx.Length > 0 && session.Length > 0)
                {
                    // 向服务器发送
                    LoginRequest loginrquest = new LoginRequest();

                    // The stored session, not a password, goes into the PassWord field.
                    loginrquest.UserName = hx;
                    loginrquest.PassWord = session;
                    loginrquest.Type = 3;

                    MainNetController.Ins.SendMessage(ServiceEnum.LoginHandler, loginrquest, "");

                    // The loading view opens right after the send call, without waiting for a
                    // reply.
                    GameUIMgr.GetSingleController<LoadingController>().OpenView("");

                    Debug.Log("打开加载界面");
                }
            });
        }

        // 账号 密码
        public void SetPeopleQuickPhoneLogin(string phone, string session) 
        {
            // Both keys are written together because the enter handler needs both to be non-empty.
            PlayerPrefs.SetString("PHONEACCOUNT", phone);
            PlayerPrefs.SetString("PHONESESSION", session);

        }

        // 初始化数据
        public void InitData()
        {
            // 显示之前登录的账号
            quickAct.text = "登录账号 : " + PlayerPrefs.GetString("PHONEACCOUNT");
        }

    }

}
