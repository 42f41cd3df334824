/*
 * Runs a login panel with four parts: an account and password form, a phone-number and
 * verification-code form, a pair of language toggles, and a TapLogin component. OnInit calls Init,
 * which finds each child widget by path and picks the language from PlayerPrefs. It then runs
 * InitTapTap, ElementInit, InitData and ReceiveMessage in that order, so the widget fields must be
 * found before any later step uses them. The end-edit handlers set the flags isID, isPW and
 * isPhoneNumber, and the toggle buttons set isYue and isremAcc; the enter and get-code buttons
 * read all of these. Saved accounts are kept in a PlayerPrefsX string list under "IDPWD", with
 * each entry split on '&' into an account part and a password part.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Zero;
using Google.Protobuf;
using BrinoVex;
using Lorlania;

namespace GalneDor
{
    /// <summary>
    /// Builds its widgets in OnInit rather than in Awake, so fields found by path are only valid
    /// after Init has run.
    /// </summary>
    public class LoginPanelView : AView
    {
        /// <summary>
        /// Set in OnEnable, so it refers to whichever instance was enabled most recently.
        /// </summary>
        public static LoginPanelView Instance;
        public TMP_InputField idInput;
        public Button accountsBtn;
        public TMP_InputField pswInput;
        public Button overtBtn;//显示密码
        public Button resAccBtn, noresAccBtn, mimaBtn, enterBtn, tapenterBtn, agreeBtn, noagreeBtn;
        /// <summary>
        /// Set by the end-edit handlers, by picking a saved account, and by InitData; the enter
        /// button reads it.
        /// </summary>
        bool isPW = false;
        bool isID = false;
        public GameObject contentChild;//账号选择列表
        public GameObject accountsChangGo;
        public GameObject accountsContentGo;
        /// <summary>
        /// Tracks whether the saved-account list is open, so accountsBtn can toggle the list.
        /// </summary>
        public bool isClickCode = false;
        public TMP_InputField phoneInput; //手机号登录
        public TMP_InputField authInput;  //验证码
        public GameObject phoneErring, authErring;
        public Button getAuthBtn;  //获取验证码
        public GameObject getAuthTip;
        public TextMeshProUGUI getAuthTime;
        public Coroutine getAuthCD;

        public GameObject areaChangGo;  //地区选择列表
        public GameObject areaContentGo;
        public Button areacodeBtn;      //创建地区选择列表按钮
        public TextMeshProUGUI areacodeTxt;
        public AreaCodeConfig codeConfig;
        public List<AreaCodeCell> cellList = new List<AreaCodeCell>();
        public bool isPhoneNumber;
        /// <summary>
        /// Defaults to "86" and is reset to it by InitData; the get-code request uses it to choose
        /// its Type.
        /// </summary>
        public string areaCode = "86";
        /// <summary>
        /// True while a countdown runs; it blocks repeat sends until AuthCodeDownTime finishes or
        /// InitData resets it.
        /// </summary>
        public bool canSendAuth;
        /// <summary>
        /// Once the area list has been built, later opens only reactivate it instead of adding rows
        /// again.
        /// </summary>
        public bool isClickAreaCode;  //areaCode list open
        public bool isCanClick = true;
        public bool isremPw = true;
        public bool isremAcc = true;
        public bool isYue = true;
        public Toggle chinese;  //简体版
        public Toggle english;  //繁体版

        public TextMeshProUGUI usernameTxt;   //账号
        public TextMeshProUGUI noticeTxt;    //自动登录
        public UnityEngine.UI.Text loginTxt1;  //登录-按钮文字
        private TapLogin tapLogin;

        /// <summary>
        /// loginCall reads this as the account name for its request.
        /// </summary>
        public static string userName = "";

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }
        public void Init()
        {

            idInput = FindChild<TMP_InputField>("AccountLogin/IDInput"); 
            accountsBtn = FindChild<Button>("AccountLogin/accountsBtn");
            pswInput = FindChild<TMP_InputField>("AccountLogin/PWInput"); 
            mimaBtn = FindChild<Button>("AccountLogin/mimaBtn");
            accountsChangGo = FindChild("AccountLogin/accountsChange");
            accountsContentGo = FindChild("AccountLogin/accountsChange/Viewport/Content");
            overtBtn = FindChild<Button>("AccountLogin/overtBtn");
            resAccBtn = FindChild<Button>("AccountLogin/resAccBtn");
            noresAccBtn = FindChild<Button>("AccountLogin/noresAccBtn");
            enterBtn = FindChild<Button>("enterBtn");
            tapenterBtn = FindChild<Button>("tapenterBtn");
            agreeBtn = FindChild<Button>("AccountLogin/agreeBtn");
            noagreeBtn = FindChild<Button>("AccountLogin/noagreeBtn");
            contentChild = FindChild("contentChild");
            //验证码登录
            phoneInput = FindChild<TMP_InputField>("PhoneLogin/PhoneInput");
            authInput = FindChild<TMP_InputField>("PhoneLogin/AuthInput");
            getAuthBtn = FindChild<Button>("PhoneLogin/GetAuthBtn");
            getAuthTip = FindChild("PhoneLogin/GetAuthBtn/tip");
            getAuthTime = FindChild<TextMeshProUGUI>("PhoneLogin/GetAuthBtn/times");
            phoneErring = FindChild("PhoneLogin/phoneerrimg");
            areacodeBtn = FindChild<Button>("PhoneLogin/areacode");
            areacodeTxt = FindChild<TextMeshProUGUI>("PhoneLogin/areacode/codeTxt");
            areaChangGo = FindChild("PhoneLogin/areaChange");
            areaContentGo = FindChild("PhoneLogin/areaChange/Viewport/Content");

            usernameTxt = FindChild<TextMeshProUGUI>("AccountLogin/IDInput/Text Area/Placeholder");
            noticeTxt = FindChild<TextMeshProUGUI>("AccountLogin/Text1");
            loginTxt1 = FindChild<UnityEngine.UI.Text>("enterBtn/Text");
            chinese = FindChild<Toggle>("AccountLogin/Toggle");
            english = FindChild<Toggle>("AccountLogin/Toggle (1)");

            // PlayerPrefs.GetString returns an empty string for a missing key, so any stored value
            // other than CH's name, including no value at all, selects EN.
            if (PlayerPrefs.GetString("language") == LanguageENUM.CH.ToString())
            {
                GameStaticData.language = LanguageENUM.CH;
            }
            else
            {
                GameStaticData.language = LanguageENUM.EN;
            }
            // These run before ElementInit adds the toggle listeners, so here they only sync the
            // toggles and trigger no save or refresh.
            chinese.isOn = GameStaticData.language == LanguageENUM.CH;
            english.isOn = GameStaticData.language == LanguageENUM.EN;

            // ElementInit needs every widget field already found, and InitData's closing Refresh
            // needs the toggles already synced.
            InitTapTap();
            ElementInit();
            InitData();
            ReceiveMessage();

            isClickCode = false;
            isClickAreaCode = false;
        }

        private void InitTapTap()
        {
            // A new TapLogin component is added on each Init, and loginCall is subscribed to its
            // event_call.
            tapLogin = gameObject.AddComponent<TapLogin>();
            tapLogin.InitTapTap();
            tapLogin.event_call += loginCall;
        }

        public void TapSetPlayerLevel(string level)
        {
            if(tapLogin != null)
            {
                tapLogin.TapSetPlayerLevel(level);
            }
        }

        /// <summary>
        /// Sends a LoginRequest with the static userName, an empty password and Type 4, then opens
        /// the loading view.
        /// </summary>
        public void loginCall()
        {
            Debug.LogError(" ************** -----------------  call ----- ");
            LoginRequest r = new LoginRequest();
            r.UserName = userName;
            r.PassWord = "";
            r.Type = 4;
            MainNetController.Ins.SendMessage(ServiceEnum.LoginHandler, r);
            GameUIMgr.GetSingleController<LoadingController>().OpenView();
        }

     
        public void iDInput_onEndEdit(string _iD)
        {
            // The account is valid when it is non-empty and has no space: "ab" passes, while ""
            // and "a b" fail.
            if (_iD.Length > 0 && _iD.IndexOf(' ') == -1)
            {
                isID = true;
            }
            else
            {
                isID = false;
            }
        }
        public void pWInput_onEndEdit(string _pW)
        {
            // The password needs at least two characters and no space: "a" fails and "ab" passes.
            if (_pW.Length > 1 && _pW.IndexOf(' ') == -1)
            {
                isPW = true;
            }
            else
            {
                isPW = false;
            }
        }

        public void ElementInit()//UIBtn事件绑定
        {

            // Keeps exactly one toggle on. Turning Chinese on saves CH, refreshes this view and
            // the register controller, and sets english off; that fires english's listener with
            // false, which finds chinese on and does nothing. Turning chinese off while english is
            // off turns chinese back on.
            chinese.onValueChanged.AddListener((b) =>
            {
                if (b)
                {
                    PlayerPrefs.SetString("language", LanguageENUM.CH.ToString());
                    GameStaticData.language = LanguageENUM.CH;
                    Refresh();
                    LoginRegisterPanelControler.Instance.Refresh();
                    english.isOn = false;
                }
                else
                {
                    if (!english.isOn)
                    {
                        chinese.isOn = true;
                    }
                }
            });
            english.onValueChanged.AddListener((b) =>
            {
                if (b)
                {
                    PlayerPrefs.SetString("language", LanguageENUM.EN.ToString());
                    GameStaticData.language = LanguageENUM.EN;
                    Refresh();
                    LoginRegisterPanelControler.Instance.Refresh();
                    chinese.isOn = false;
                }
                else
                {
                    if (!chinese.isOn)
                    {
                        english.isOn = true;
                    }
                }
            });
            // Tapping the list backdrop closes the account list.
            ComponentUtil.AutoGet<Button>(accountsChangGo).onClick.AddListener(() =>
            {
                accountsChangGo.gameObject.SetActive(false);
                isClickCode = false;
            });
            accountsBtn.onClick.AddListener(() => //add选择账号功能
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                Debug.Log("点击显示多个账号");
                if (isClickCode)
                {
                    accountsChangGo.gameObject.SetActive(false);
                    isClickCode = false;
                }
                else
                {
                    accountsChangGo.gameObject.SetActive(true);
                    // GetComponentsInChildren also returns the Content object's own transform, so
                    // the name check keeps Content and destroys each old row. Unity's Destroy
                    // takes effect at the end of the frame.
                    foreach (Transform item in accountsContentGo.GetComponentsInChildren<Transform>())
                    {
                        if (!item.name.Equals(accountsContentGo.name))
                        {
                            Destroy(item.gameObject);
                        }
                    }
                    // Adds one row per saved entry, labelled with the part before '&'. For
                    // example, the entry "abc&" is shown as "abc".
                    for (int n = 0; n < PlayerPrefsX.GetStringList("IDPWD").Count; n++)
                    {
                        GameObject temp = Instantiate(contentChild);
                        temp.name = PlayerPrefsX.GetStringList("IDPWD")[n];
                        temp.transform.SetParent(accountsContentGo.transform, false);
                        temp.SetActive(true);
                        temp.GetComponentInChildren<Text>().text = temp.name.Split('&')[0];
                        // Each closure captures its own temp, so a row fills the inputs from its
                        // own entry and marks both flags valid without going through the end-edit
                        // checks. Index [1] needs a '&', and SetPeopleAcc always writes one.
                        ComponentUtil.AutoGet<Button>(temp).onClick.AddListener(() =>
                        {
                            idInput.text = temp.name.Split('&')[0];
                            pswInput.text = temp.name.Split('&')[1];
                            accountsChangGo.gameObject.SetActive(false);
                            isClickCode = false;
                            isID = true;
                            isPW = true;
                        });
                    }
                    isClickCode = true;
                }
            });


            idInput.onEndEdit.AddListener(iDInput_onEndEdit);
            pswInput.onEndEdit.AddListener(pWInput_onEndEdit);
            #region 手机号登录
            phoneInput.onEndEdit.AddListener(PhoneInput_onEndEdit);//手机号号码版式检查

            #endregion

            // isremPw true means the password is masked; each click swaps the content type between
            // Password and Standard and flips the flag.
            overtBtn.onClick.AddListener(() => //显示密码按钮
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isremPw)
                {
                    pswInput.contentType = TMP_InputField.ContentType.Standard;
                    isremPw = false;
                    pswInput.MoveTextEnd(true);
                }
                else
                {
                    pswInput.contentType = TMP_InputField.ContentType.Password;
                    isremPw = true;
                    pswInput.MoveTextEnd(true);
                }
            });
            // resAccBtn and noresAccBtn swap visibility and set isremAcc, which SetPeopleAcc
            // stores as remAccNum and InitData later reads to decide on prefilling.
            resAccBtn.onClick.AddListener(() => //记住账号按钮
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                isremAcc = true;
                resAccBtn.transform.gameObject.SetActive(false);
                noresAccBtn.transform.gameObject.SetActive(true);
            });
            noresAccBtn.onClick.AddListener(() => 
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                isremAcc = false;
                resAccBtn.transform.gameObject.SetActive(true);
                noresAccBtn.transform.gameObject.SetActive(false);
            });

            mimaBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                Debug.Log("点击忘记密码");
                // Passes 4 to the register controller's OpenData.
                LoginRegisterPanelControler.Instance.OpenData(4);
            });



            enterBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                isPW = true;
                Debug.Log(" ---- *** isYue = " + isYue);
                Debug.Log(" ---- *** isID = " + isID);
                Debug.Log(" ---- *** isPW = " + isPW);
                Debug.Log(" ---- *** isCanClick = " + isCanClick);
                #region  账号登录

                // The login request goes out only when isYue, isID, isPW and isCanClick are all
                // true.
                if (isYue && isID && isPW && isCanClick)
                {
                    // Saves the entered account to the end of the "IDPWD" list before sending,
                    // which is where InitData prefills from next time.
                    SetPeopleAcc();
                    LoginRequest r = new LoginRequest();
                    r.UserName = idInput.text;
                    r.Type = 5;
                    MainNetController.Ins.SendMessage(ServiceEnum.LoginHandler, r);
                    GameUIMgr.GetSingleController<LoadingController>().OpenView();
                }
                else
                {
                    Debug.Log("请输入正确的账号密码！");
                    // The checks are independent, so one or both popups can open.
                    if (!isYue)
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(310), null, null, GameStaticData.GetWordValue(298));
                    }
                    if (!isID || !isPW)
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(311), null, null, GameStaticData.GetWordValue(298));
                    }
                }
                #endregion
            });

            // Starts the TapLogin flow; loginCall was subscribed to its event_call in InitTapTap.
            tapenterBtn.onClick.AddListener(() =>
            {
                Debug.LogError("打开Tap请求回调");
                if(tapLogin != null)
                {
                    tapLogin.OnClick_ToLogin();
                }
            });
            #region 协议按钮对应勾选事件设置
            // Same swap pattern as the remember buttons, driving isYue, the agreement flag that
            // the enter button requires.
            agreeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                isYue = true;
                agreeBtn.transform.gameObject.SetActive(false);
                noagreeBtn.transform.gameObject.SetActive(true);
            });
            noagreeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                isYue = false;
                agreeBtn.transform.gameObject.SetActive(true);
                noagreeBtn.transform.gameObject.SetActive(false);
            });
            #endregion
            areacodeBtn.onClick.AddListener(() =>   //选择地区列表
            {
                SetAreaCodeChange();
            });
            getAuthBtn.onClick.AddListener(() =>       //获取验证码，倒计时
            {
                // Acts only after the last phone end-edit passed its check and while no countdown
                // runs. canSendAuth is set before the request, so a second tap during the 60
                // seconds does nothing.
                if (isPhoneNumber && !canSendAuth)
                {
                    canSendAuth = true;
                    getAuthTip.SetActive(false);
                    getAuthTime.transform.gameObject.SetActive(true);
                    getAuthTime.text = "60s";
                    // The handle is kept so that InitData can stop the countdown.
                    getAuthCD = StartCoroutine(AuthCodeDownTime(60));

                    GetSmsCodeRequest smsCode = new GetSmsCodeRequest();
                    // Area code "86" sends Type "1"; any other code, such as "852", sends Type
                    // "2".
                    if (areaCode.Equals("86"))  //中国地区，type传1
                    {
                        smsCode.Type = "1";
                    }
                    else
                    {
                        smsCode.Type = "2";
                    }
                    smsCode.CheckType = "3";//验证码检查类型：1验证是否存在该手机号2验证是否不存在该手机号3不检查
                    smsCode.Phone = phoneInput.text;
                    smsCode.NationCode = areaCode;
                    // When the link is down, the send waits for the reconnect callback; otherwise
                    // it goes out at once. Both paths pass the protobuf bytes from ToByteArray.
                    if (!MainNetController.Ins.CheckLinkState())
                    {
                        Debug.Log("断开连接走重连");
                        MainNetController.Ins.Reconnect(() =>
                        {
                            MainNetController.Ins.SendMessage("GetSmsCodeHandler", smsCode, smsCode.ToByteArray(), "", "");
                        });
                    }
                    else
                    {
                        Debug.Log("断开连接走重连");
                        MainNetController.Ins.SendMessage("GetSmsCodeHandler", smsCode, smsCode.ToByteArray(), "", "");
                    }
                }
            });


        }

     
        /// <summary>
        /// Restores the default form state. It also stops any countdown and resets the phone form,
        /// area code and texts.
        /// </summary>
        public void InitData()//初始化默认UI状态（记住账号，记住密码）
        {
            pswInput.contentType = TMP_InputField.ContentType.Password;
            // A remAccNum of 1 prefills from the last saved entry. For example, ["a&", "b&"] gives
            // account "b" and an empty password field.
            if (PlayerPrefs.GetInt("remAccNum") == 1)
            {
                isremAcc = true;

                // Checking that the array is non-empty keeps the Count - 1 index in range.
                if (PlayerPrefsX.GetStringArray("IDPWD") != null && PlayerPrefsX.GetStringArray("IDPWD").Length != 0)
                {
                    string a = PlayerPrefsX.GetStringList("IDPWD")[PlayerPrefsX.GetStringList("IDPWD").Count - 1];

                    idInput.text = a.Split('&')[0];
                    pswInput.text = a.Split('&')[1];
                }
                isID = true;
                isPW = true;
            }
            else
            {
                isremAcc = false;
                idInput.text = "";
                pswInput.text = "";
                isID = false;
                isPW = false;
            }
                // This matches the Password content type set at the top of the method.
                isremPw = true;
            isYue = true;
            // Stops a running countdown so that, with canSendAuth false, a new code can be
            // requested at once.
            if (getAuthCD != null)
            {
                StopCoroutine(getAuthCD);
            }
            canSendAuth = false;
            isPhoneNumber = false;
            phoneErring.SetActive(false);
            getAuthTime.transform.gameObject.SetActive(false);
            getAuthTip.SetActive(true);
            phoneInput.text = "";
            authInput.text = "";
            areaCode = "86";
            areacodeTxt.text = "+86";

            // Relabels the texts for the current language on this panel and the register
            // controller.
            Refresh();
            LoginRegisterPanelControler.Instance.Refresh();
        }


        /// <summary>
        /// Removes every saved entry whose account part equals the current input, then appends
        /// "account&amp;". For example, ["a&amp;", "b&amp;"] with input "a" becomes ["b&amp;",
        /// "a&amp;"]. Both branches append the entry; isremAcc only decides the stored remAccNum.
        /// </summary>
        public void SetPeopleAcc()//刷新账号选择列表
        {
            List<string> t_pswAccoun = PlayerPrefsX.GetStringList("IDPWD");
            if (t_pswAccoun != null)
            {
                // Walking backward keeps removals from shifting entries that have not been checked
                // yet.
                for (int i = t_pswAccoun.Count - 1; i >= 0; i--)
                {
                    if (t_pswAccoun[i].Split('&')[0].Equals(idInput.text))
                    {
                        t_pswAccoun.Remove(t_pswAccoun[i]);
                    }
                }
            }
            else
            {
                t_pswAccoun = new List<string>();
            }
            if (isremAcc)
            {
                PlayerPrefs.SetInt("remAccNum", 1);
                t_pswAccoun.Add(idInput.text + "&");
            }
            else
            {
                PlayerPrefs.SetInt("remAccNum", 0);
                t_pswAccoun.Add(idInput.text + "&");
            }
            // Writes the updated list back so that the account list and InitData see it.
            PlayerPrefsX.SetStringList("IDPWD", t_pswAccoun);
        }

        /// <summary>
        /// 验证码倒计时
        /// </summary>
        /// <returns></returns>
        public IEnumerator AuthCodeDownTime(int downtime)
        {
            // Each pass waits one second, shows the current value, then decrements. With 60 the
            // loop runs 60 times, and the label ends at "1s" before it is hidden.
            while (downtime > 0)
            {
                yield return new WaitForSeconds(1);
                getAuthTime.text = downtime.ToString() + "s";
                downtime--;
            }
            // Restores the tip and clears canSendAuth so the get-code button works again.
            getAuthTime.transform.gameObject.SetActive(false);
            getAuthTip.SetActive(true);
            canSendAuth = false;
        }

        /// <summary>
        /// PhoneInput EndEdit
        /// </summary>
        /// <param name="input"></param>
        public void PhoneInput_onEndEdit(string input)
        {
            // Uses the password rule of at least two characters and no space, for example "1"
            // fails and "13" passes; the error image shows whenever the check fails.
            if (input.Length > 1 && input.IndexOf(' ') == -1)
            {
                isPhoneNumber = true;
            }
            else
            {
                isPhoneNumber = false;
            }
            phoneErring.SetActive(!isPhoneNumber);
        }

        /// <summary>
        /// 区号选择列表
        /// </summary>
        public void SetAreaCodeChange()
        {
            // The first call loads the area config and builds one AreaCodeCell per entry, using
            // contentChild as the template and CellBlack as each cell's action.
            if (!isClickAreaCode)
            {
                codeConfig = ConfigMgr.Ins.LoadJsonConfig<AreaCodeConfig>("GameConfig/AreaCode.json");
                areaChangGo.SetActive(true);
                for (int i = 0; i < codeConfig.Area_config.Count; i++)
                {
                    GameObject task = Instantiate(contentChild);
                    task.name = contentChild.name;
                    task.transform.SetParent(areaContentGo.transform, false);
                    task.SetActive(true);
                    AreaCodeCell areaCodeCell = CreatElementWithGameObject<AreaCodeCell>(task);
                    areaCodeCell.SetData(codeConfig.Area_config[i]);
                    areaCodeCell.action = CellBlack;
                }
                isClickAreaCode = true;
            }
            else
            {
                areaChangGo.SetActive(true);
            }
        }

        /// <summary>
        /// Closes the list and stores the picked code, for example "852" shows "+852"; the next
        /// get-code request then sends Type "2".
        /// </summary>
        public void CellBlack(string code)
        {
            areaChangGo.SetActive(false);
            areacodeTxt.text = "+" + code;

            areaCode = code;
            Debug.Log("The areaCode is:  " + areaCode);
        }

        /// <summary>
        /// 消息管理
        /// </summary>
        public void ReceiveMessage()
        {
            // Only replies with State "0" are checked, and each of the four known Msg codes is
            // logged; any other reply does nothing here.
            MainNetController.Ins.AddMessage("GetSmsCodeHandler", _msg =>  //v1.0.1增添获取验证码请求
            {
                if (_msg.State == "0")
                {
                    if (_msg.Msg == "58")
                    {
                        Debug.LogError("1分钟内禁止重复发送验证码");
                    }
                    else if (_msg.Msg == "71")
                    {
                        Debug.LogError("手机号已存在");
                    }
                    else if (_msg.Msg == "61")
                    {
                        Debug.LogError("发送验证码失败，请重试");
                    }
                    else if (_msg.Msg == "54")
                    {
                        Debug.LogError("手机号不存在");
                    }
                }
            });
        }

        

        /// <summary>
        /// Reloads three labels from the word table, and both language toggles call it after
        /// switching.
        /// </summary>
        public void Refresh()
        {
            usernameTxt.text = GameStaticData.GetWordValue(751);
            noticeTxt.text = GameStaticData.GetWordValue(41);  //自动登陆
            loginTxt1.text = GameStaticData.GetWordValue(43);
        }
        /// <summary>
        /// The panel's entry point: all widget lookup and wiring happen in Init.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Init();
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

    /// <summary>
    /// Plain data class with public fields and no behavior.
    /// </summary>
    public class TapData
    {
        public string userId;
        public string name;
        public string avatar;
        public string taptapUserId;
        public bool isGuest;
        public int gender;
    }
}
