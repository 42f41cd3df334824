/*
 * Drives one panel that hosts three account screens: phone binding, account completion and
 * password change. OnInit stores the instance, finds every widget by its child path, resets all
 * three screens, wires the input and button listeners, and registers the server reply handlers.
 * OnOpen then shows one screen by index and resets it. End-of-edit listeners set validation flags,
 * and the request buttons send protobuf messages through MainNetController only when the flags
 * they need are true. Reply handlers show popups. The flags, the countdown coroutine, showIndex
 * and the current area-code widgets are shared by the screens, so each screen's reset must run
 * before that screen is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Google.Protobuf;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    //设置界面账户管理几个界面共用一个脚本
    public class SettingPanelAccountView : AView
    {
        /// <summary>
        /// Assigned in OnInit, so it holds the most recently initialized panel and stays null
        /// before any init runs.
        /// </summary>
        public static SettingPanelAccountView Instance;

        /// <summary>
        /// Set by OnOpen before the screen's reset. GetAutnCode picks its check type from it, and
        /// AuthCodeDownTime uses it to choose which countdown label to update. Values other than 1
        /// to 3 leave every screen's active state as it was.
        /// </summary>
        public int showIndex = 0;//现实界面的下标 1：绑定手机号  2：补全账号   3：修改密码

        public Button closeBtn;
        #region 绑定手机界面
        public GameObject bindArea;
        public TMP_InputField bindPhoneInput;	//手机号输入框
        public GameObject bindPhoneErr;			//问题图片对象
        public TextMeshProUGUI bindPhoneErrtxt;	//问题输出提示框
        public TMP_InputField bindAuthInput;    //验证码输入框
        public GameObject bindAuthErr;		    //问题图片对象
        public TextMeshProUGUI bindAuthErrtxt;  //问题输出提示框
        public Button bindGetAuthBtn;           //请求手机号验证码接口按钮
        public Button bindBindingBtn;           //绑定按钮
        public GameObject bindGetauthTile;      //请求按钮提示
        public TextMeshProUGUI bindGetauthDowntime;//请求倒计时提示


        public Button bindareacodeBtn;//选择地区码按钮
        public TextMeshProUGUI bindareacodeTxt;//地区码文字标签
        public GameObject bindareaChangGo;//地区码列表
        public GameObject bindareaContentGo;

        public List<AreaCodeCell> bindcellList = new List<AreaCodeCell>();
        //当前的地区码
        public string areaCode = "86";

        #endregion

        #region 补全账户界面
        public GameObject accountAddArea;
        public TMP_InputField addcountIdInput;		//ID输入框
        public GameObject addcountIdErr;			//问题图片对象
        public TextMeshProUGUI addcountIdErrtxt;		//问题输出提示框

        public TMP_InputField addcountPWInput;		//PW输入框
        public GameObject addcountPWErr;			//问题图片对象
        public TextMeshProUGUI addcountPWErrtxt;		//问题输出提示框

        public TMP_InputField addcountSPWInput;	//SPW输入框
        public GameObject addcountSPWErr;				//问题图片对象
        public TextMeshProUGUI addcountSPWErrtxt;		//问题输出提示框

        public Button addcountAffirmBtn;//补全账号按钮
        #endregion

        #region 修改密码界面
        public GameObject changepwArea;
        public TMP_InputField changephoneInput;		//手机号输入框
        public TMP_InputField changeauthInput;		//验证码输入框
        public TMP_InputField changepsdInput;			//密码输入框
        public TMP_InputField changesurePsdInput;		//就确认密码输入框

        public GameObject changephoneErring;
        public TextMeshProUGUI changephoneErringTip;
        public GameObject changeauthCodeErring;		//问题图片对象
        public TextMeshProUGUI changeauthCodeErringTip;		//问题输出提示框
        public GameObject changepsdErring;			//问题图片对象
        public TextMeshProUGUI changepsdErringTip;		//问题输出提示框
        public GameObject changesurepsdErring;		//问题图片对象
        public TextMeshProUGUI changesurepsdErringTip;		//问题输出提示框

        public Button changegetAuthBtn;           //请求手机号验证码接口按钮
        public GameObject changegetAuthTip;      //请求按钮提示
        public TextMeshProUGUI changegetAuthTime;//请求倒计时提示

        public Button changePsdBtn;               //修改密码按钮

        public Button changeareacodeBtn;//选择地区码按钮
        public TextMeshProUGUI changeareacodeTxt;//地区码文字标签
        public GameObject changeareaChangGo;//地区码列表
        #endregion

        /// <summary>
        /// Points at the area-code list of whichever screen was reset last, bind or
        /// change-password. SetAreaCodeChange and CellBlack act on it. InitAccountAdd leaves it
        /// unchanged.
        /// </summary>
        public GameObject areaChangGo;//地区码列表
        public TextMeshProUGUI areacodeTxt;//地区码文字标签
        /// <summary>
        /// Loaded from GameConfig/AreaCode.json each time a screen's list is built for the first
        /// time.
        /// </summary>
        public AreaCodeConfig codeConfig;
        public bool isClickAreaCode;//是否点击修改账户地区
        /// <summary>
        /// Holds the lists that already contain cloned area-code rows. Membership decides between
        /// building a list and toggling it, so each list is filled at most once per panel instance.
        /// </summary>
        private List<GameObject> builtAreaLists = new List<GameObject>();

        #region 账户输入验证
        /// <summary>
        /// Each flag keeps the result of the last end-of-edit check and gates the request buttons.
        /// isPhone, isAuth, isPW and isSPW are shared between screens, so the reset of the opened
        /// screen clears the ones that screen reads.
        /// </summary>
        public bool isId = false;//账户输入是否正确
        public bool isPhone = false;//账户输入是否正确
        public bool isAuth = false;//账户输入是否正确
        public bool isPW = false;//账户输入是否正确
        public bool isSPW = false;//账户输入是否正确
        /// <summary>
        /// True while a code countdown runs. Both get-code buttons act only while it is false, and
        /// AuthCodeDownTime clears it when the count ends.
        /// </summary>
        public bool canSendAuth = false;//账户输入是否正确
        public bool addcountIsId = false;//账户输入是否正确
        public bool addcountIsPW = false;//账户输入是否正确
        public bool addcountIsSPW = false;//账户输入是否正确
        #endregion
        /// <summary>
        /// Handle of the latest countdown, kept so the screen resets and CloseSetAccount can stop
        /// it.
        /// </summary>
        public Coroutine GetAuthCD;
        /// <summary>
        /// FindElement must run before ElementInit, because the resets and the listener wiring
        /// dereference the widgets it assigns. Reply handlers are registered last.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            Instance = this;

            FindElement();
            ElementInit();

            ReceiveMessage();
        }

        /// <summary>
        /// Each path is relative to this view and names a child under one of the roots
        /// bindingPhone, accountAdd or chanegpw, except the shared closeBtn. The paths must match
        /// the prefab hierarchy exactly as written.
        /// </summary>
        private void FindElement()
        {
            closeBtn = FindChild<Button>("closeBtn");

            bindArea = FindChild("bindingPhone");
            bindPhoneInput = FindChild<TMP_InputField>("bindingPhone/phoneInput");             //手机号输入框	      
            bindPhoneErr = FindChild("bindingPhone/phoneerrimg");                   //问题图片对象
            bindPhoneErrtxt = FindChild<TextMeshProUGUI>("bindingPhone/phoneerrimg/phonewarnTxt");    //问题输出提示框
            bindAuthInput = FindChild<TMP_InputField>("bindingPhone/verifInput");                 //验证码输入框
            bindAuthErr = FindChild("bindingPhone/veriflerrimg");                             //问题图片对象
            bindAuthErrtxt = FindChild<TextMeshProUGUI>("bindingPhone/veriflerrimg/veriflerrTxt");  //问题输出提示框

            bindareaChangGo = FindChild("bindingPhone/areaChange");
            bindareaContentGo = FindChild("bindingPhone/contentChild");
            bindareacodeBtn = FindChild<Button>("bindingPhone/areacode");
            bindGetAuthBtn = FindChild<Button>("bindingPhone/obtainBtn");           //请求手机号验证码接口按钮
            bindGetauthTile = FindChild("bindingPhone/obtainBtn/tip");      //请求按钮提示
            bindGetauthDowntime = FindChild<TextMeshProUGUI>("bindingPhone/obtainBtn/times");//请求倒计时提示
            bindBindingBtn = FindChild<Button>("bindingPhone/registerBtn");           //绑定按钮
            bindareacodeTxt = FindChild<TextMeshProUGUI>("bindingPhone/areacode/codeTxt");

            accountAddArea = FindChild("accountAdd");
            addcountIdInput = FindChild<TMP_InputField>("accountAdd/IDInput");		//ID输入框
            addcountIdErr = FindChild("accountAdd/acerrimg");			//问题图片对象
            addcountIdErrtxt = FindChild<TextMeshProUGUI>("accountAdd/acerrimg/acwarnTxt");		//问题输出提示框
            addcountPWInput = FindChild<TMP_InputField>("accountAdd/PWInput");		//PW输入框
            addcountPWErr = FindChild("accountAdd/pwerrimg");			//问题图片对象
            addcountPWErrtxt = FindChild<TextMeshProUGUI>("accountAdd/pwerrimg/pwwarnTxt");		//问题输出提示框
            addcountSPWInput = FindChild<TMP_InputField>("accountAdd/surePWInput");	//SPW输入框
            addcountSPWErr = FindChild("accountAdd/pwsurrerrimg");				//问题图片对象
            addcountSPWErrtxt = FindChild<TextMeshProUGUI>("accountAdd/pwsurrerrimg/pwsurewarnTxt");		//问题输出提示框
            addcountAffirmBtn = FindChild<Button>("accountAdd/bindingBtn");//补全账号按钮


            changepwArea = FindChild("chanegpw");
            changephoneInput = FindChild<TMP_InputField>("chanegpw/phoneInput");		//手机号输入框
            changephoneErring = FindChild("chanegpw/phoneerrimg");
            changephoneErringTip = FindChild<TextMeshProUGUI>("chanegpw/phoneerrimg/phonewarnTxt");
            changegetAuthBtn = FindChild<Button>("chanegpw/obtainBtn");           //请求手机号验证码接口按钮
            changegetAuthTime = FindChild<TextMeshProUGUI>("chanegpw/obtainBtn/times");//请求倒计时提示
            changegetAuthTip = FindChild("chanegpw/obtainBtn/tip");      //请求按钮提示
            changeauthInput = FindChild<TMP_InputField>("chanegpw/verifInput");		//验证码输入框
            changeauthCodeErring = FindChild("chanegpw/veriflerrimg");		//问题图片对象
            changeauthCodeErringTip = FindChild<TextMeshProUGUI>("chanegpw/veriflerrimg/veriflerrTxt");
            changepsdInput = FindChild<TMP_InputField>("chanegpw/PWInput");			//密码输入框
            changepsdErring = FindChild("chanegpw/pwerrimg");			//问题图片对象
            changepsdErringTip = FindChild<TextMeshProUGUI>("chanegpw/pwerrimg/pwwarnTxt");
            changesurePsdInput = FindChild<TMP_InputField>("chanegpw/surePWInput");		//确认密码输入框
            changesurepsdErring = FindChild("chanegpw/pwsurrerrimg");		//问题图片对象
            changesurepsdErringTip = FindChild<TextMeshProUGUI>("chanegpw/pwsurrerrimg/pwsurewarnTxt");

            changeareacodeBtn = FindChild<Button>("chanegpw/areacode");
            changeareacodeTxt = FindChild<TextMeshProUGUI>("chanegpw/areacode/codeTxt");
            changeareaChangGo = FindChild("chanegpw/areaChange");
            changePsdBtn = FindChild<Button>("chanegpw/changeBtn");               //修改密码按钮
        }

        //初始化ui界面
        void ElementInit()
        {
            // Resetting all three screens first clears every text box and validation flag before
            // any listener is attached.
            InitBind();
            InitAccountAdd();
            InitChangePW();

            //为输入框注册检查手机号验证码账户密码合法性的方法
            bindPhoneInput.onEndEdit.AddListener(bindPhoneInputEnd);
            // onEndEdit fires when the user finishes editing a box, so the flags reflect the last
            // finished edit, not text still being typed.
            bindAuthInput.onEndEdit.AddListener(bindAuthInputEnd);
            addcountIdInput.onEndEdit.AddListener(addcountIdInputEnd);
            addcountPWInput.onEndEdit.AddListener(addcountPWInputEnd);
            addcountSPWInput.onEndEdit.AddListener(addcountSPWInputEnd);
            changephoneInput.onEndEdit.AddListener(changephoneInputEnd);
            changeauthInput.onEndEdit.AddListener(changeauthInputEnd);
            changepsdInput.onEndEdit.AddListener(changepsdInputEnd);
            changesurePsdInput.onEndEdit.AddListener(changesurePsdInputEnd);

            //为按钮绑定点击事件

            //关闭界面
            closeBtn.onClick.AddListener(delegate ()
            {
                CloseSetAccount();
            });

            //修改地区码
            bindareacodeBtn.onClick.AddListener(delegate ()
            {
                SetAreaCodeChange();
            });

            bindGetAuthBtn.onClick.AddListener(delegate ()//请求验证码按钮调用的方法，情趣那手机号验证码
            {
                // A code request needs a phone that passed CheckPhoneNumber and no countdown in
                // progress. Setting canSendAuth first blocks a second request until the countdown
                // ends or a screen reset clears it.
                if (!canSendAuth&&isPhone)
                {
                    canSendAuth = true;
                    bindGetauthTile.SetActive(false);
                    bindGetauthDowntime.gameObject.SetActive(true);
                    bindGetauthDowntime.text = "60s";
                    // The label starts at 60s here, and the coroutine rewrites it after each
                    // one-second wait, so requests stay blocked for 60 waits.
                    GetAuthCD = StartCoroutine(AuthCodeDownTime(60));//开始ui倒计时

                    // GetAutnCode reads the current areaCode and showIndex when it builds the
                    // request.
                    GetAutnCode(bindPhoneInput.text);//发送获取验证码请求
                }
            });//请求验证码按钮调用的方法，情趣那手机号验证码                    

            bindBindingBtn.onClick.AddListener(delegate () //绑定手机号，现获取通行证，账户已存在会调用此绑定手机工章
            {
                // Binding needs a valid phone and an auth code of at least two characters. The
                // request carries the area code without the plus sign shown on the label.
                if (isPhone && isAuth)
                {

                    BindPhoneRequest bindPhoneRequest = new BindPhoneRequest();
                    bindPhoneRequest.Code = areaCode;
                    bindPhoneRequest.Phone = bindPhoneInput.text;
                    bindPhoneRequest.AuthCode = bindAuthInput.text;

                    MainNetController.Ins.SendMessage("BindPhoneHandler", bindPhoneRequest,
                    bindPhoneRequest.ToByteArray(), "", "");
                }
            });//绑定手机按钮调用的方法

            addcountAffirmBtn.onClick.AddListener(delegate () //补全账号，当获取通行证失败后会跳转到此界面补全账户
            {
                // The shared isPW and isSPW here are set by this screen's own password boxes, and
                // isId follows the same rule as the password. The confirmation text itself is not
                // sent.
                if (isId && isPW && isSPW)
                {

                    UpdateLoginNameRequest updateLoginNameRequest = new UpdateLoginNameRequest();
                    updateLoginNameRequest.LoginName = addcountIdInput.text;
                    updateLoginNameRequest.Password = addcountPWInput.text;
                    MainNetController.Ins.SendMessage("UpdateLoginNameHandler", updateLoginNameRequest,
                    updateLoginNameRequest.ToByteArray(), "", "");
                }
            });//补全账号按钮调用的方法

            //修改地区码
            changeareacodeBtn.onClick.AddListener(delegate ()
            {
                SetAreaCodeChange();
            });
            // Same gate and countdown as the bind screen's button. The two share canSendAuth and
            // GetAuthCD, so a running countdown blocks both buttons until it ends or a reset
            // clears it.
            changegetAuthBtn.onClick.AddListener(delegate () //修改密码获取验证码
            {
                if (!canSendAuth && isPhone)
                {
                    canSendAuth = true;
                    changegetAuthTip.SetActive(false);
                    changegetAuthTime.gameObject.SetActive(true);
                    changegetAuthTime.text = "60s";
                    GetAuthCD = StartCoroutine(AuthCodeDownTime(60));//开始ui倒计时

                    GetAutnCode(changephoneInput.text);//发送获取验证码请求
                }
            });//请求验证码按钮调用的方法，情趣那手机号验证码

            changePsdBtn.onClick.AddListener(delegate () //修改密码按钮 
            {
                // All four checks must pass. Two empty password boxes make isSPW true, but isPW
                // then stays false, so the request is still blocked.
                if ( isPhone && isPW && isSPW && isAuth)
                {
                    string title = GameStaticData.GetWordValue(323);
                    string msg = GameStaticData.GetWordValue(650);
                    // The request is built only inside the second callback passed to the popup, so
                    // nothing is sent until that callback runs. The first callback does nothing.
                    PublicMethodUtils.Instance.SetPopupWindows(2, title, delegate ()
                    {
                    }, delegate ()
                    {
                        ForgetPasswordRequest forgetPasswordRequest = new ForgetPasswordRequest();
                        // Account is the phone text only, the selected area code is not part of
                        // this request, and Type is always "1".
                        forgetPasswordRequest.Account = changephoneInput.text;
                        forgetPasswordRequest.Password = changepsdInput.text;
                        forgetPasswordRequest.Type = "1";
                        forgetPasswordRequest.Code = changeauthInput.text;
                        MainNetController.Ins.SendMessage("ForgetPasswordHandler", forgetPasswordRequest, forgetPasswordRequest.ToByteArray(), "", "");
                    }, msg, 4, false);

                }
            });//修改密码按钮调用的方法                 
        }

        #region 限制性检查
        /// <summary>
        /// Compares the confirmation with whatever the password box holds now. Together with
        /// changepsdInputEnd, this keeps isSPW correct whichever box is edited last.
        /// </summary>
        private void changesurePsdInputEnd(string arg0)
        {
            CheckSurePsdNumber(arg0, changepsdInput.text);
        }

        private void changepsdInputEnd(string arg0)
        {
            isPW = AccountVenify(arg0);
            // Rechecking the confirmation here keeps isSPW in step when the password is edited
            // after the confirmation. An empty confirmation box leaves isSPW as it was.
            if (changesurePsdInput.text.Length > 0)
            {
                CheckSurePsdNumber(changesurePsdInput.text, arg0);
            }
        }

        private void changeauthInputEnd(string arg0)
        {
            // Only the length is checked: two or more characters of any kind set isAuth, so "12"
            // passes and "1" does not.
            isAuth = (arg0.Length > 1);
        }

        private void changephoneInputEnd(string arg0)
        {
            CheckPhoneNumber(arg0);
        }

        /// <summary>
        /// Same confirmation rule as the change-password screen, writing the same shared isSPW.
        /// </summary>
        private void addcountSPWInputEnd(string arg0)
        {
            CheckSurePsdNumber(arg0, addcountPWInput.text);
        }

        private void addcountPWInputEnd(string arg0)
        {
            // Writes the shared isPW, the same flag the change-password screen uses.
            // InitAccountAdd clears it when this screen opens.
            isPW = AccountVenify(arg0);
            if (addcountSPWInput.text.Length > 0)
            {
                CheckSurePsdNumber(addcountSPWInput.text, arg0);
            }
        }

        private void addcountIdInputEnd(string arg0)
        {
            // The login name has to meet the same AccountVenify rule as a password: 6 to 32 ASCII
            // letters and digits, with at least one of each.
            isId = AccountVenify(arg0);
        }

        private void bindAuthInputEnd(string arg0)
        {
            isAuth = (arg0.Length > 1);
        }

        private void bindPhoneInputEnd(string arg0)
        {
            CheckPhoneNumber(arg0);
        }
        #endregion

        /// <summary>
        /// In the three request handlers after the first, State "0" picks a popup by its Msg code
        /// and any other state runs the other branch. Msg codes not listed show nothing.
        /// </summary>
        public void ReceiveMessage()
        {
            MainNetController.Ins.AddMessage("GetSmsCodeHandler", new Action<MessageResponse>(_msg =>
            {
                // Failures of a code request are only logged and no popup is shown. Other states
                // do nothing, so the countdown keeps running even after a failed send.
                if (_msg.State == "0")
                {
                    switch (_msg.Msg)
                    {
                        case "58":
                            Debug.LogError("1分钟内禁止重复发送验证码");
                            break;
                        case "71":
                            Debug.LogError("手机号已存在");
                            break;
                        case "61":
                            Debug.LogError("发送验证码失败，请重试");
                            break;
                        case "54":
                            Debug.LogError("手机号不存在");
                            break;
                        default:
                            break;
                    }
                }
                else if (_msg.State == "1")
                {
                }
            }));

            MainNetController.Ins.AddMessage("ForgetPasswordHandler", new Action<MessageResponse>(_msg =>
            {
                Debug.Log("ForgetPasswordCheckHandler _msg --" + _msg.ToString());
                string btnText = GameStaticData.GetWordValue(120);
                string msg = "";
                if (_msg.State == "0")
                {
                    switch (_msg.Msg)
                    {
                        // Codes 59 and 60 show the same word. Any unlisted code shows no popup.
                        case "2":
                            msg = GameStaticData.GetWordValue(299);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        case "59":
                            msg = GameStaticData.GetWordValue(324);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        case "60":
                            msg = GameStaticData.GetWordValue(324);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        case "77":
                            msg = GameStaticData.GetWordValue(325);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Any state other than "0" lands here. The popup's callback closes this panel,
                    // calls SetPeopleQuickPhoneLogin with two empty strings and opens the login
                    // view.
                    msg = GameStaticData.GetWordValue(326);
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, delegate ()
                    {
                        CloseSetAccount();
                        QuickLoginPanelView.Instance.SetPeopleQuickPhoneLogin("", "");
                        MainHallPanelController.Instance.OpenLoginView();
                    }, null, btnText, colliderType: 3);
                }
            }));

            MainNetController.Ins.AddMessage("UpdateLoginNameHandler", new Action<MessageResponse>(_msg =>
            {
                Debug.Log("UpdateLoginNameHandler _msg --" + _msg.ToString());
                string btnText = GameStaticData.GetWordValue(327);
                string msg = "";
                if (_msg.State == "0")
                {
                    switch (_msg.Msg)
                    {
                        case "76"://76-用户已经绑定了账号（用户已经绑定过loginname）
                            msg = GameStaticData.GetWordValue(328);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        case "77"://77-账号已经存在（loginname已经存在）
                            msg = GameStaticData.GetWordValue(329);
                            // Codes 77, 86 and 72 pass a fixed button label instead of the word
                            // loaded into btnText.
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, "补全账号", colliderType: 4);
                            break;
                        case "86":
                            msg = GameStaticData.GetWordValue(330);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, "补全账号", colliderType: 4);
                            break;
                        case "72"://72-账号格式不正确或密码格式不正确
                            msg = GameStaticData.GetWordValue(331);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, "补全账号", colliderType: 4);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    UpdateLoginName msgg;
                    // The reply body is turned back into bytes and parsed as UpdateLoginName. The
                    // parsed name, not the typed text, is stored in UserInfoModel.
                    byte[] data = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(data, 0, data.Length);
                    msgg = UpdateLoginName.Parser.ParseFrom(stream);
                    UserInfoModel.Instance.loginName = msgg.LoginName;
                    msg = GameStaticData.GetWordValue(651);
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, delegate ()
                    {
                        CloseSetAccount();
                    }, null, "补全账号", colliderType: 3);
                }
            }));

            MainNetController.Ins.AddMessage("BindPhoneHandler", new Action<MessageResponse>(_msg =>
            {
                Debug.Log("BindPhoneHandler _msg --收到改绑手机消息");
                string btnText = GameStaticData.GetWordValue(332);
                string msg = "";
                if (_msg.State == "0")
                {
                    switch (_msg.Msg)
                    {
                        // Any unlisted code shows no popup.
                        case "53":
                            msg = GameStaticData.GetWordValue(333);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        case "59":
                            msg = GameStaticData.GetWordValue(334);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        case "71":
                            msg = GameStaticData.GetWordValue(335);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        case "60":
                            msg = GameStaticData.GetWordValue(336);
                            PublicMethodUtils.Instance.SetPopupWindows(1, msg, null, null, btnText, colliderType: 4);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // On any other state, the popup callback closes the panel. The bind screen's
                    // boxes keep their text until the next InitBind.
                    msg = GameStaticData.GetWordValue(337);
                    PublicMethodUtils.Instance.SetPopupWindows(1, msg, delegate ()
                    {
                        CloseSetAccount();
                    }, null, btnText, colliderType: 3);
                }
            }));
        }

        /// <summary>
        /// 初始化修改密码界面
        /// </summary>
        void InitChangePW()
        {
            // Clears every flag this screen reads, along with canSendAuth, so a countdown started
            // on another screen no longer blocks the get-code button here.
            isPhone = false;
            isAuth = false;
            isPW = false;
            isSPW = false;
            canSendAuth = false;
            changephoneInput.text = "";		//手机号输入框
            changeauthInput.text = "";		//验证码输入框
            changepsdInput.text = "";			//密码输入框
            changesurePsdInput.text = "";		//确认密码输入框
            changegetAuthTime.gameObject.SetActive(false);//请求倒计时提示
            changegetAuthTip.SetActive(true);      //请求按钮提示
            changephoneErring.SetActive(false);			//问题图片对象
            changeauthCodeErring.SetActive(false);		//问题图片对象
            changepsdErring.SetActive(false);			//问题图片对象
            changesurepsdErring.SetActive(false);		//问题图片对象

            // Points the shared area-code fields at this screen's widgets and sets the code back
            // to 86, so a choice made on another screen does not carry over.
            changeareacodeTxt.text = "+86";
            areaChangGo = changeareaChangGo;
            areacodeTxt = changeareacodeTxt;
            areaCode = "86";
            // Stops a countdown left from before. Its label and tip are reset above because a
            // stopped coroutine never reaches its own clean-up.
            if (GetAuthCD != null)
            {
                StopCoroutine(GetAuthCD);
            }
        }

        /// <summary>
        /// 初始化补全账号界面
        /// </summary>
        void InitAccountAdd()
        {
            // Touches only the account-completion boxes and flags. The area-code fields and any
            // running countdown are left as they were.
            isId = false;
            isPW = false;
            isSPW = false;
            addcountIdInput.text = "";		//ID输入框
            addcountIdErr.SetActive(false);			//问题图片对象
            addcountPWInput.text = "";		//PW输入框
            addcountPWErr.SetActive(false);			//问题图片对象
            addcountSPWInput.text = "";	//SPW输入框
            addcountSPWErr.SetActive(false);				//问题图片对象
        }

        /// <summary>
        /// 初始化绑定手机界面
        /// </summary>
        public void InitBind()
        {

            // Same reset pattern as InitChangePW, applied to the bind screen. It also hides the
            // list and the row template that SetAreaCodeChange clones.
            isPhone = false;
            isAuth = false;
            canSendAuth = false;
            bindPhoneInput.text = "";   //手机号输入框      
            bindPhoneErr.SetActive(false);       //问题图片对象
            bindAuthInput.text = "";         //验证码输入框
            bindAuthErr.SetActive(false);  //问题图片对象

            // The template stays hidden, and SetAreaCodeChange activates each clone on its own.
            bindareaChangGo.SetActive(false);
            bindareaContentGo.SetActive(false);
            bindGetauthTile.SetActive(true);
            bindGetauthDowntime.gameObject.SetActive(false);

            bindareacodeTxt.text = "+86";
            // The set-up calls InitBind, InitAccountAdd and InitChangePW in that order, so the
            // change-password widgets stay bound until OnOpen runs one init again.
            areaChangGo = bindareaChangGo;
            areacodeTxt = bindareacodeTxt;
            areaCode = "86";
            if (GetAuthCD != null)
            {
                StopCoroutine(GetAuthCD);
            }
        }

        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="index"></param>
        public void OnOpen(int index)
        {
            // showIndex is set before the reset, so any later countdown tick and code request see
            // the new screen.
            showIndex = index;
            switch (index)
            {
                case 1:
                    InitBind();
                    bindArea.SetActive(true);
                    accountAddArea.SetActive(false);
                    changepwArea.SetActive(false);
                    break;
                case 2:
                    InitAccountAdd();
                    bindArea.SetActive(false);
                    accountAddArea.SetActive(true);
                    changepwArea.SetActive(false);
                    break;
                case 3:
                    InitChangePW();
                    bindArea.SetActive(false);
                    accountAddArea.SetActive(false);
                    changepwArea.SetActive(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 发送获取验证码请求
        /// </summary>
        /// <param name="phoneInput"></param>
        public void GetAutnCode(string phoneInput)
        {
            // Example: areaCode "86" on the bind screen gives Type "1" and CheckType "4", while
            // areaCode "44" on the change-password screen gives Type "2" and CheckType "2". The
            // phone is sent without the area code, which travels in NationCode.
            GetSmsCodeRequest getSmsCodeRequest = new GetSmsCodeRequest();
            if (areaCode.Equals("86"))
            {
                getSmsCodeRequest.Type = "1";
            }
            else
            {
                getSmsCodeRequest.Type = "2";
            }
            if (showIndex == 1)
            {
                getSmsCodeRequest.CheckType = "4";
            }
            else
            {
                getSmsCodeRequest.CheckType = "2";
            }
            getSmsCodeRequest.Phone = phoneInput;
            getSmsCodeRequest.NationCode = areaCode;
            MainNetController.Ins.SendMessage("GetSmsCodeHandler", getSmsCodeRequest, getSmsCodeRequest.ToByteArray(), "", "");
        }

        /// <summary>
        /// 点击地区码展开地区码列表，展开过则隐藏
        /// </summary>
        public void SetAreaCodeChange()
        {
            // Each screen's list is built only once; after that, clicking the button shows or
            // hides it. isClickAreaCode is never cleared here.
            if (builtAreaLists.Contains(areaChangGo))
            {
                areaChangGo.SetActive(!areaChangGo.activeSelf);

                return;
            }
            // The config is loaded only on a list's first build, and the row count follows the
            // number of Area_config entries.
            codeConfig = ConfigMgr.Ins.LoadJsonConfig<AreaCodeConfig>("GameConfig/AreaCode.json", true);
            areaChangGo.SetActive(true);
            for (int i = 0; i < codeConfig.Area_config.Count; i++)
            {
                // Rows are always cloned from the bind screen's template, even when filling the
                // change-password list, and each keeps the template's name.
                GameObject countryItem = UnityEngine.Object.Instantiate(bindareaContentGo);
                countryItem.name = bindareaContentGo.name;
                countryItem.transform.SetParent(areaChangGo.transform, false);
                countryItem.SetActive(true);
                AreaCodeCell _map = CreatElementWithGameObject<AreaCodeCell>(countryItem);
                _map.SetData(codeConfig.Area_config[i]);
                // Each row calls CellBlack with its code, which writes to whichever list and label
                // are current when the row is clicked.
                _map.action = CellBlack;
            }
            builtAreaLists.Add(areaChangGo);
            isClickAreaCode = true;
        }

        /// <summary>
        /// 地区码点击了之后执行的
        /// </summary>
        /// <param name="code"></param>
        public void CellBlack(string code)
        {
            // Example: a row passing "44" hides the current list and shows "+44". The next
            // GetAutnCode then sends Type "2" with NationCode "44".
            areaChangGo.SetActive(false);
            areacodeTxt.text = "+" + code;
            areaCode = code;
            Debug.Log("The areaCode is:  " + areaCode);
        }

        /// <summary>
        /// 验证码倒计时计量器
        /// </summary>
        /// <param name="downtime"></param>
        /// <returns></returns>
        public IEnumerator AuthCodeDownTime(int downtime)
        {

            // Trace for 60: after the first one-second wait the label reads 60s, after the last
            // wait it reads 1s, and after all 60 waits the tip comes back.
            while (downtime > 0)
            {
                yield return new WaitForSeconds(1);
                // showIndex is read on every tick. If screen 2 is opened mid-count, the waits go
                // on without changing any label.
                if (showIndex == 1)
                {
                    bindGetauthDowntime.text = downtime.ToString() + "s";
                }
                else if (showIndex == 3)
                {
                    changegetAuthTime.text = downtime.ToString() + "s";
                }
                downtime--;
            }//60秒倒计时

            if (showIndex == 1)
            {
                bindGetauthDowntime.gameObject.SetActive(false);
                bindGetauthTile.SetActive(true);
            }
            else if (showIndex == 3)
            {
                changegetAuthTime.gameObject.SetActive(false);
                changegetAuthTip.SetActive(true);
            }
            // Reached only when the count ends. A stopped coroutine never gets here, which is why
            // the resets clear canSendAuth themselves.
            canSendAuth = false;
        }

        /// <summary>
        /// 账号、修改密码的要求
        /// </summary>
        /// <returns></returns>
        public bool AccountVenify(string varifStr)
        {
            // Length is checked first and must be 6 to 32 characters inclusive, so "ab12" fails at
            // once.
            if (varifStr.Length < 6 || varifStr.Length > 32)
            {
                return false;
            }
            // Then only ASCII letters and digits are allowed, with at least one of each: "abc123"
            // passes, while "abcdef" and "abc_12" fail.
            if (!new Regex(@"^[A-Za-z0-9]+$").IsMatch(varifStr) || Regex.Matches(varifStr, "[a-zA-Z]").Count <= 0 || Regex.Matches(varifStr, "[0-9]").Count <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查确认密码是否一样
        /// </summary>
        /// <returns></returns>
        public void CheckSurePsdNumber(string _surePsd, string _psd)
        {
            // string.Equals here is ordinal and case-sensitive, so "Abc123" does not match
            // "abc123".
            if (_psd.Equals(_surePsd))
            {
                isSPW = true;
            }
            else
            {
                isSPW = false;
            }
        }

        /// <summary>
        /// 检查电话号码中是否有非法字符
        /// </summary>
        /// <returns></returns>
        public void CheckPhoneNumber(string phoneNumber)
        {
            // A phone passes with at least two characters, none of the listed symbols and no ASCII
            // letter. Spaces and other characters are not rejected. Example: "13800" passes, and
            // "138-00" fails on the hyphen.
            if (CheckLegalString(phoneNumber) && phoneNumber.Length > 1 && CheckLetter(phoneNumber))
            {

                isPhone = true;
            }
            else
            {
                isPhone = false;
            }
        }

        /// <summary>
        /// 判断是否不含字母
        /// </summary>
        /// <returns></returns>
        public bool CheckLetter(string _check)
        {
            // Empty input returns false before the regex runs.
            if (_check.Length < 1)
            {
                return false;
            }

            //包含字母
            if (Regex.Matches(_check, "[a-zA-Z]").Count > 0)
            {
                return false;
            }

            //通过判断，返回正确
            return true;
        }

        /// <summary>
        /// 是不是符号
        /// </summary>
        /// <returns></returns>
        public bool CheckLegalString(string _check)
        {
            if (_check.Length < 1)
            {
                return false;
            }

            // The class lists ASCII and full-width punctuation, and one match of any of them
            // anywhere rejects the text. A new Regex is built on every call.
            Regex reg = new Regex("[~!@#$%^&*()=+[\\]{}''\";:/?.,><`|！·￥…—（）\\-、；：。，》《]");
            //是包含特殊字符标识
            if (reg.IsMatch(_check))
            {
                return false;
            }

            //通过判断，返回正确
            return true;
        }

        /// <summary>
        /// 关闭账户管理界面
        /// </summary>
        public void CloseSetAccount()
        {
            // The countdown is stopped, but canSendAuth and the countdown labels stay as they are
            // until the next screen reset clears them.
            if (GetAuthCD != null)
            {
                StopCoroutine(GetAuthCD);
            }
            SettingPanelController.Instance.BackSetting();
        }
    }
}
