/*
 * Binds the login screen's ID and password fields, buttons and agreement toggle in OnInit, and
 * keeps flags for whether each input is acceptable. It also registers handlers for the login and
 * replaced-login network messages. Static fields expose the instance, account IDs and currency
 * counts to other panels; MainInterFacePanel reads goldNum and silverNum. A failed login shows a
 * one-button popup with an error text looked up from the response. A replaced-login response shows
 * a warning popup and returns to the GameStart scene, either when its button is pressed or after
 * three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using BrinoVex;
using Lorlania;
using System.Collections.Generic;
using System;
using System.Net.Sockets;
using System.IO;

namespace GalneDor
{
    public class LoginPanel : AView
    {
        private Transform VersionText; //版本号
        private Transform IDInput;     //id输入框
        private Transform IdDrop;      //注册下拉列表
        private Transform PWInput;     //密码输入框
        private Transform RegieterBut;       //快速注册按钮
        private Transform ForgetPWBut;       //忘记密码按钮
        private Transform ExpandedBulletinBut; //展开公告按钮
        private Transform LoginBut;            //登录按钮
        private Transform ProtocolBut;         //游戏条例与协议按钮
        private Transform ProtocolToggle;      //协议同意勾选框

        private Image _loginPanel;              //登录面板
        private Text _versionText;              //版本号
        private InputField _iDInput;            //id输入框
        private Image _idDrop;                  //注册下拉列表
        private InputField _pWInput;            //密码输入框
        private Button _regieterBut;            //快速注册按钮
        private Button _forgetPWBut;            //忘记密码按钮
        private Button _expandedBulletinBut;    //展开公告按钮
        private Button _loginBut;              //登录按钮
        private Button _protocolBut;           //游戏条例与协议按钮
        private Toggle _protocolToggle;        //协议同意勾选框

        /// <summary>
        /// Assigned in OnInit, so it refers to the most recently initialized login panel.
        /// </summary>
        public static LoginPanel Instance;
        /// <summary>
        /// Starts true, so agreement counts as given until the toggle reports false.
        /// </summary>
        private bool isAgreeProtocol = true;
        private bool isPW = false;
        private bool isID = false;

        public static string id;
        public static string uid;

        /// <summary>
        /// MainInterFacePanel.SetUserMessage reads this and silverNum once, when that panel
        /// initializes.
        /// </summary>
        public static long goldNum;
        public static long silverNum;

        public void PopupOnce()
        {

        }
        public void PopupAll()
        {

        }
        public void BindEvent()
        {

        }

        public void Hide()
        {

        }
        public void Close()
        {

        }

        /// <summary>
        /// The Transform fields read here are not assigned in this class, so they must already
        /// point at the panel's children when this runs.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            _versionText = VersionText.GetComponent<Text>();
            Debug.Log("_versionText  :" + _versionText);
            _iDInput = IDInput.GetComponent<InputField>();
            _iDInput.onEndEdit.AddListener(__iDInput_onEndEdit);
            _idDrop = IdDrop.GetComponent<Image>();
            _pWInput = PWInput.GetComponent<InputField>();
            _pWInput.onEndEdit.AddListener(__pWInput_onEndEdit);
            _regieterBut = RegieterBut.GetComponent<Button>();
            _regieterBut.onClick.AddListener(_regieterBut_OnClickEvent);
            _forgetPWBut = ForgetPWBut.GetComponent<Button>();
            _forgetPWBut.onClick.AddListener(_forgetPWBut_OnClickEvent);
            _expandedBulletinBut = ExpandedBulletinBut.GetComponent<Button>();
            _expandedBulletinBut.onClick.AddListener(_expandedBulletinBut_OnClickEvent);
            _loginBut = LoginBut.GetComponent<Button>();
            _loginBut.onClick.AddListener(_loginBut_OnClickEvent);
            _protocolBut = ProtocolBut.GetComponent<Button>();
            _protocolBut.onClick.AddListener(_protocolBut_OnClickEvent);
            _protocolToggle = ProtocolToggle.GetComponent<Toggle>();
            _protocolToggle.onValueChanged.AddListener(_protocolToggle_OnValueChange);
            // Runs only after every UI listener is bound, and then adds the network handlers.
            OtherInit();

        }
        public void OtherInit()
        {
            _versionText.text = "v0.0.0.0";
            // Handlers are keyed by message name, so responses named LoginHandler and
            // AnotherLoginHandler arrive as MessageResponse objects in the callbacks below.
            MainNetController.Ins.AddMessage("LoginHandler", CallBackLoginMessage);
            MainNetController.Ins.AddMessage("AnotherLoginHandler", CallBackAnotherLogin);

        }

        public void __iDInput_onEndEdit(string _iD)
        {
            // The ID passes when it is non-empty and has no space character: "abc" passes, while
            // "" and "a b" fail.
            if(_iD.Length > 0 && _iD.IndexOf(' ') == -1)
            {
                isID = true;
            }
            else
            {
                isID = false;
            }

        }
        public void __pWInput_onEndEdit(string _pW)
        {
            // The password needs at least two characters and no space character: "a" fails and
            // "ab" passes.
            if (_pW.Length > 1 && _pW.IndexOf(' ') == -1)
            {
                isPW = true;
            }
            else
            {
                isPW = false;
            }

        }

        public void _regieterBut_OnClickEvent()
        {
            // Opens the register view and hides the parent object that holds the register button.
            RegisterPanelView.Instance.gameObject.SetActive(true);
            _regieterBut.transform.parent.gameObject.SetActive(false);
        }
        public void _forgetPWBut_OnClickEvent()
        {
        }
        public void _expandedBulletinBut_OnClickEvent()
        {
            BulletinBoardPanel.Instance.gameObject.SetActive(true);
        }

        /// <summary>
        /// Returns false for every call.
        /// </summary>
        public static bool IsAllowVerionLogin()
        {
            return false;

        }

        public void _loginBut_OnClickEvent()
        {
          
        }

        private void BeforeLogin()
        {
            
        }

        private void CallBeforeLoginMessage(MessageResponse _msg)
        {
            // Only State "0" counts as a failure; any other value is logged as success.
            if(_msg.State == "0")
            {
                Debug.Log("失败预登陆");
            }
            else
            {
                Debug.Log("成功预登陆");
            }
        }

        public void _protocolBut_OnClickEvent()
        {
        }

        public void _protocolToggle_OnValueChange(bool _isAgree)
        {
            // The two checks cover both values, so the flag always mirrors the toggle.
            if (_isAgree)
            {
                isAgreeProtocol = true;
            }
            if (!_isAgree)
            {
                Debug.Log("请确认游戏条例和游戏协议");
                isAgreeProtocol = false;
            }
        }

        private void CallBackLoginMessage(MessageResponse _msg)
        {
           
            Debug.Log(_msg);
            // State "1" is success and "0" is failure; any other state does nothing past the first
            // log.
            if (_msg.State == "1")
            {
                Debug.Log("登录成功");
                Debug.Log(_msg.Msg);
                byte[] bt= _msg.MessageBody.ToByteArray();
                MemoryStream ms = new MemoryStream(bt, 0, bt.Length);


            }
            else if (_msg.State == "0")
            {
                Debug.Log("登录失败");
                // Init runs before Instance is used, then the popup gets one button that only
                // hides the popup.
                PopupWindowsPanel.Init();
                PopupWindowsPanel.Instance.SetSelfButNum(1);
                PopupWindowsPanel.Instance.middleButFun = new Action(() =>
                {
                        PopupWindowsPanel.Instance.gameObject.SetActive(false);
                });
                // Msg carries the error code, and the text shown comes from GameStaticData's
                // lookup of that code.
                PopupWindowsPanel.Instance.SetContent(GameStaticData.GetErrorCode(_msg.Msg).ErrorMessage);
            }
        }

        private void CallBacvavMessage(MessageResponse _msg)
        {
        }


        private void CallBackAnotherLogin(MessageResponse _msg)
        {
            Debug.Log("-----------顶号-----------");
            // Only a State of "1" while the combat scene is not loaded shows the popup; other
            // cases just log.
            if (_msg.State == "1")
            {
                if(!SceneManager.GetSceneByName("combat").isLoaded)
                {
                    PopupWindowsPanel.Init();
                    // The popup moves under PersonMainPanel and becomes its last child, so it
                    // draws after its siblings.
                    PopupWindowsPanel.Instance.transform.parent = PersonMainPanel.Instance.transform;
                    PopupWindowsPanel.Instance.transform.SetAsLastSibling();
                    // Only z changes, to -250; x and y keep their current local values.
                    PopupWindowsPanel.Instance.transform.localPosition = new Vector3(PopupWindowsPanel.Instance.transform.localPosition.x, PopupWindowsPanel.Instance.transform.localPosition.y, -250);
                    PopupWindowsPanel.Instance.SetSelfButNum(1);
                    PopupWindowsPanel.Instance.middleButFun = new Action(() =>
                    {
                        PopupWindowsPanel.Instance.gameObject.SetActive(false);
                        PopupWindowsPanel.isExist = false;
                        SceneManager.LoadScene("GameStart");
               
                    });
                    PopupWindowsPanel.Instance.SetContent("您的账号在其它客户端登录请确认账号安全！");
                    Debug.Log(this);
                    // A coroutine cannot start on an inactive object, so the panel is activated
                    // first.
                    gameObject.SetActive(true);
                    // Returns to GameStart after three seconds even if the popup's button is never
                    // pressed.
                    StartCoroutine(PlayerINit());
                }
            }
            else
            {
                Debug.Log("被顶号次账号已在战斗");
            }

        }
        IEnumerator PlayerINit()
        {
            yield return new WaitForSeconds(3.0f);
            // Clears isExist the same way the popup's button does before the scene changes.
            PopupWindowsPanel.isExist = false;
            SceneManager.LoadScene("GameStart");


        }

        /// <summary>
        /// Switches from login to server selection: the selection panel is shown, login and
        /// bulletin are hidden, then its loginAc runs.
        /// </summary>
        public void SelectInterface()
        {
            OverselectionInterfacePanel.Instance.gameObject.SetActive(true);
            Instance.gameObject.SetActive(false);
            BulletinBoardPanel.Instance.gameObject.SetActive(false);
            OverselectionInterfacePanel.Instance.loginAc();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }

}
