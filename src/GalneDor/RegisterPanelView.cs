/*
 * Drives a two-step account registration panel: the first step collects an account name, a
 * password and its confirmation, and the second binds a phone number with an SMS verification
 * code, an optional email and an agreement toggle. Each input's end-edit handler validates locally
 * and records the outcome in a private bool flag, and the buttons read those flags to decide
 * whether to switch step, request an SMS code or send the register request. Init must run first:
 * it looks up every widget by child path, then wires listeners, resets state and registers the two
 * server reply handlers. Server replies can overturn flags set locally, as when an account name
 * turns out to exist, and a successful SMS reply starts a 60-second countdown coroutine that
 * blocks new requests until it ends.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LitJson;
using System.Collections;
using Google.Protobuf;
using System.IO;

namespace GalneDor
{
    public class RegisterPanelView : AView
    {
        /// <summary>
        /// Set to this panel each time it is enabled, so it points at the most recently enabled
        /// instance; this class's disable and destroy overrides do not clear it.
        /// </summary>
        public static RegisterPanelView Instance = null;

        public GameObject setAccount;//注册账户界面
        public GameObject bindingPhone;//绑定手机界面
             //设置账户界面
        public TMP_InputField idInput;
        public TMP_InputField pswInput;
        public Button overtBtn;//密码可视
        public TMP_InputField surepsdInput;//密码确认 
            //绑定手机界面
        public Button areacodeBtn;
        public TextMeshProUGUI areacodeTxt;
        public TMP_InputField phoneInput;
        public TMP_InputField verifInput;
        public Button obtainBtn;
        public GameObject obtainTip;
        public TextMeshProUGUI obtainTime;
        public TMP_InputField emailInput;
        public Button bindingBtn;
        public Button registerBtn;//注册
        public Button backloginBtn;//已有账户返回

        public Button agreeBtn;
        public Button noagreeBtn;

        public GameObject accwarnGo;
        public TextMeshProUGUI accwarnText;
        public GameObject pwwarnGo;
        public TextMeshProUGUI pwwarnText;
        public GameObject pwsureGo;
        public TextMeshProUGUI pwsureText;
        public GameObject phwarnGo;
        public TextMeshProUGUI phwarnText;
        public GameObject veriferrGo;
        public TextMeshProUGUI veriferrText;
        public GameObject emailerrGo;
        public TextMeshProUGUI emailerrText;

        public GameObject areaChangGo;
        public GameObject areaContentGo;
        public GameObject contentChild;

        /// <summary>
        /// Placeholder and label texts filled from the word table in ElementInit; txt4 is the text
        /// component on the back button itself and txt5 is a legacy UI Text rather than a
        /// TextMeshPro one.
        /// </summary>
        public TextMeshProUGUI txt1;
        public TextMeshProUGUI txt2;
        public TextMeshProUGUI txt3;
        public TextMeshProUGUI txt4;
        public Text txt5;

        public List<AreaCodeCell> cellList = new List<AreaCodeCell>();
        /// <summary>
        /// Loaded on the first area-code click only; later clicks reuse the cells already built
        /// from it.
        /// </summary>
        public AreaCodeConfig codeConfig;
        /// <summary>
        /// True once the area list has been built, so further clicks just show it instead of adding
        /// another set of cells.
        /// </summary>
        public bool isClickCode = false;
        /// <summary>
        /// True while an SMS request is outstanding or its countdown is running; while set,
        /// obtainBtn sends nothing.
        /// </summary>
        public bool isSendMessage = false;

        /// <summary>
        /// Numeric country calling code without the plus sign; it goes into both the SMS and the
        /// register requests, and the value 86 selects SMS type 1.
        /// </summary>
        public string areaCode = "86";
        /// <summary>
        /// True while the password field is masked; overtBtn flips it on each click.
        /// </summary>
        public bool isremPw = true;
        /// <summary>
        /// Agreement state, checked last by CheckResult; InitData sets it true, so the agreement
        /// check passes unless noagreeBtn sets it false.
        /// </summary>
        public bool isYue = true;
        /// <summary>
        /// Handle of the running TimeDown countdown, kept so InitData and CloseCoroutine can stop
        /// it.
        /// </summary>
        private Coroutine c;

        /// <summary>
        /// Last successful SMS reply; CheckResult refuses registration until it is set and carries
        /// a FlagId.
        /// </summary>
        public Lorlania.GetSmsCodeRes smsCodeRespon = null;

        /// <summary>
        /// Validation results written by the end-edit handlers and by server replies, and read by
        /// bindingBtn, obtainBtn, registerBtn and CheckResult; all start false.
        /// </summary>
        bool isPW = false;
        bool isID = false;
        bool isSurePW = false;
        bool isPhone = false;
        bool isEmail = false;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Init();
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        /// <summary>
        /// Widget lookup must come before ElementInit and InitData, which use these fields
        /// directly. The email input, its warnings, the back button and the agreement buttons are
        /// found outside both step containers, so switching steps does not hide them.
        /// </summary>
        public void Init()
        {
            setAccount = FindChild("SetAccount");
            idInput =  FindChild<TMP_InputField>("SetAccount/IDInput");
            pswInput = FindChild<TMP_InputField>("SetAccount/PWInput");
            overtBtn = FindChild<Button>("SetAccount/overtBtn");
            bindingBtn = FindChild<Button>("SetAccount/bindingBtn");
            surepsdInput = FindChild<TMP_InputField>("SetAccount/surePWInput");

            bindingPhone = FindChild("BindingPhone");
            areacodeBtn = FindChild<Button>("BindingPhone/areacode");
            areacodeTxt = FindChild<TextMeshProUGUI>("BindingPhone/areacode/codeTxt");
            phoneInput = FindChild<TMP_InputField>("BindingPhone/phoneInput");
            verifInput = FindChild<TMP_InputField>("BindingPhone/verifInput");
            obtainBtn = FindChild<Button>("BindingPhone/obtainBtn");
            obtainTip = FindChild("BindingPhone/obtainBtn/tip");
            obtainTime = FindChild<TextMeshProUGUI>("BindingPhone/obtainBtn/times");
            emailInput = FindChild<TMP_InputField>("emailInput");
            registerBtn = FindChild<Button>("BindingPhone/registerBtn");
            backloginBtn = FindChild<Button>("backBtn");

            agreeBtn = FindChild<Button>("agreeBtn");
            noagreeBtn = FindChild<Button>("noagreeBtn");

            accwarnGo = FindChild("SetAccount/acerrimg");
            accwarnText = FindChild<TextMeshProUGUI>("SetAccount/acwarnTxt");
            pwwarnGo = FindChild("SetAccount/pwerrimg");
            pwwarnText = FindChild<TextMeshProUGUI>("SetAccount/pwwarnTxt");
            pwsureGo = FindChild("SetAccount/pwsurrerrimg");
            pwsureText = FindChild<TextMeshProUGUI>("SetAccount/pwsurewarnTxt");
            phwarnGo = FindChild("BindingPhone/phoneerrimg");
            phwarnText = FindChild<TextMeshProUGUI>("BindingPhone/phonewarnTxt");
            veriferrGo = FindChild("BindingPhone/veriflerrimg");
            veriferrText = FindChild<TextMeshProUGUI>("BindingPhone/veriflerrTxt");
            emailerrGo = FindChild("emailerrimg");
            emailerrText = FindChild<TextMeshProUGUI>("emailwarnTxt");

            areaChangGo = FindChild("BindingPhone/areaChange");
            areaContentGo = FindChild("BindingPhone/areaChange/Viewport/Content");
            contentChild = FindChild("BindingPhone/contentChild");

            txt1 =  FindChild<TextMeshProUGUI>("SetAccount/IDInput/Text Area/Placeholder");
            txt2 =  FindChild<TextMeshProUGUI>("SetAccount/PWInput/Text Area/Placeholder");
            txt3 =  FindChild<TextMeshProUGUI>("SetAccount/surePWInput/Text Area/Placeholder");
            txt4 =  FindChild<TextMeshProUGUI>("backBtn");
            txt5 =  FindChild<Text>("SetAccount/bindingBtn/Image");
            // Makes the first area-code click after Init load the config and build the list.
            isClickCode = false;
            ElementInit();
            InitData();
            // Registers the reply handlers by message name with the network controller, matching
            // the names used when sending.
            ReceiveMessage();
        }

        #region ##### 账户信息校验  ######
        /// <summary>
        /// Accepts 6 to 32 letters and digits with at least one of each. On success it hides the
        /// warning, asks the server whether the name exists and marks isID true at once; the
        /// CheckExitNameHandler reply sets it back to false if the name is taken.
        /// </summary>
        public void iDInput_onEndEdit(string _iD)
        {   //账号只能输入6-32位英文或数字
            bool isIDWrong = AccountVenify(_iD);
            if (isIDWrong)
            {
                accwarnGo.SetActive(false);
                accwarnText.transform.gameObject.SetActive(false);
                Lorlania.CheckExitName cheName = new Lorlania.CheckExitName();
                cheName.UserName = _iD;
                MainNetController.Ins.SendMessage<Lorlania.CheckExitName>("CheckExitNameHandler", cheName
                    , cheName.ToByteArray());
                isID = true;
            }
            else
            {
                accwarnGo.SetActive(true);
                accwarnText.transform.gameObject.SetActive(true);
                accwarnText.text = GameStaticData.GetWordValue(575);

                isID = false;
            }
        }
        /// <summary>
        /// Uses the same rule as the account name. When the confirmation already holds text it is
        /// checked again, so editing the password after the confirmation keeps isSurePW up to date.
        /// </summary>
        public void pWInput_onEndEdit(string _pW)
        {
            bool isPSWrong = AccountVenify(_pW);
            if (isPSWrong)
            {
                pwwarnGo.SetActive(false);
                pwwarnText.transform.gameObject.SetActive(false);

                isPW = true;
                if (surepsdInput.text.Length > 0)
                    pWSureInput_onEndEdit(surepsdInput.text);
            }
            else
            {
                pwwarnGo.SetActive(true);
                pwwarnText.transform.gameObject.SetActive(true);
                pwwarnText.text = GameStaticData.GetWordValue(574);

                isPW = false;
            }
        }
        /// <summary>
        /// Compares the two fields' current texts rather than the passed string, so it gives the
        /// same answer whether the confirmation field or pWInput_onEndEdit calls it. Two empty
        /// fields count as matching.
        /// </summary>
        public void pWSureInput_onEndEdit(string _pW)
        {
            bool isPWWrong = pswInput.text.Equals(surepsdInput.text);
            if (isPWWrong)
            {
                pwsureGo.SetActive(false);
                pwsureText.transform.gameObject.SetActive(false);

                isSurePW = true;
            }
            else
            {
                pwsureGo.SetActive(true);
                pwsureText.transform.gameObject.SetActive(true);

                pwsureText.text = GameStaticData.GetWordValue(573);

                isSurePW = false;
            }
        }
        /// <summary>
        /// Only requires at least two characters and no spaces; digits and format are not checked.
        /// Example: "1" and "13 8" fail, "13" passes.
        /// </summary>
        public void PhoneInput_onEndEdit(string _pW)
        {
            if (_pW.Length > 1 && _pW.IndexOf(' ') == -1)
            {
                phwarnGo.SetActive(false);
                phwarnText.transform.gameObject.SetActive(false);
                isPhone = true;
            }
            else
            {
                phwarnGo.SetActive(true);
                phwarnText.transform.gameObject.SetActive(true);
                phwarnText.text = GameStaticData.GetWordValue(571);
                isPhone = false;
            }
        }

        /// <summary>
        /// The email is accepted only if it matches the pattern and is not flagged by the
        /// sensitive-word check. isEmail records the result.
        /// </summary>
        public void EmailInput_onEndEdit(string _pW)
        {
            if (EmailVenify(_pW) && !GameStaticData.IsSensitiveWord(_pW))
            {
                emailerrGo.SetActive(false);
                emailerrText.transform.gameObject.SetActive(false);
                isEmail = true;
            }
            else
            {
                emailerrGo.SetActive(true);
                emailerrText.transform.gameObject.SetActive(true);
                emailerrText.text = GameStaticData.GetWordValue(576);
                isEmail = false;
            }
        }

        /// <summary>
        /// Sets the localized placeholder texts and wires every input and button listener; each
        /// call adds the listeners again, so it runs once per Init.
        /// </summary>
        public void ElementInit()
        {
            txt1.text = GameStaticData.GetWordValue(577);
            txt2.text = GameStaticData.GetWordValue(578);
            txt3.text = GameStaticData.GetWordValue(579);
            txt4.text = GameStaticData.GetWordValue(590);
            txt5.text = GameStaticData.GetWordValue(45);

            idInput.onEndEdit.AddListener(iDInput_onEndEdit);
            pswInput.onEndEdit.AddListener(pWInput_onEndEdit);
            surepsdInput.onEndEdit.AddListener(pWSureInput_onEndEdit);
            phoneInput.onEndEdit.AddListener(PhoneInput_onEndEdit);
            emailInput.onEndEdit.AddListener(EmailInput_onEndEdit);

            // Toggles masking: isremPw true means masked, so the first click switches the field to
            // Standard and shows the text, and the next click masks it again.
            overtBtn.onClick.AddListener(() =>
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

            areacodeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                SetAreaCodeChange();
            });

            obtainBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");

                // Clears the email warning, which CheckResult also uses for the agreement message.
                emailerrGo.SetActive(false);
                emailerrText.transform.gameObject.SetActive(false);
                Debug.Log($"是否可以发送验证码isPhone：  {isPhone.ToString()}" +
                    $"   isSendMessage:   {isSendMessage.ToString()}");
                // isSendMessage is set before sending, so repeated taps do nothing until a failure
                // reply or the end of the countdown clears it.
                if (isPhone == true && isSendMessage == false)
                {
                    isSendMessage = true;
                    Lorlania.GetSmsCodeRequest smsCode = new Lorlania.GetSmsCodeRequest();
                    // Type 1 for area code 86 and 2 for every other code; after picking +44, for
                    // example, the request carries Type 2 and NationCode 44.
                    if (areaCode.Equals("86"))
                    {
                        smsCode.Type = "1";
                    }
                    else
                    {
                        smsCode.Type = "2";
                    }
                    smsCode.CheckType = "1";
                    smsCode.Phone = phoneInput.text;
                    smsCode.NationCode = areaCode;
                    // When the link is down, the request is sent from the reconnect callback
                    // instead of at once; isSendMessage stays true meanwhile.
                    if (!MainNetController.Ins.CheckLinkState())
                    {
                        MainNetController.Ins.Reconnect(() => {
                            MainNetController.Ins.SendMessage<Lorlania.GetSmsCodeRequest>("GetSmsCodeHandler", smsCode
                        , smsCode.ToByteArray());
                        });
                    }
                    else {
                        MainNetController.Ins.SendMessage<Lorlania.GetSmsCodeRequest>("GetSmsCodeHandler", smsCode
                   , smsCode.ToByteArray());
                    }
                }});

            // Leaves the account step only when all three account checks passed; otherwise a popup
            // appears and the panel stays on that step.
            bindingBtn.onClick.AddListener(() =>
            {
                if (isID && isPW && isSurePW)
                {
                    setAccount.SetActive(false);
                    bindingPhone.SetActive(true);
                }
                else
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(320));
                }
            });

            // Returns to the login view through the shared controller; this handler does not reset
            // the panel's fields or flags.
            backloginBtn.onClick.AddListener(() =>
            {
                LoginRegisterPanelControler.Instance.OpenData(2);
            });

            // CheckResult shows the warning for the first missing item; only when everything
            // passes is the request built from the current field texts.
            registerBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");

                if (CheckResult())
                {
                    Lorlania.RegisterRequest register = new Lorlania.RegisterRequest();
                    register.UserName = idInput.text;
                    register.PassWord = pswInput.text;
                    register.Phone= phoneInput.text;
                    register.AuthCode= verifInput.text;
                    register.Code= areaCode;
                    // Email is included only when the last email edit passed, so an invalid or
                    // untouched email is left out rather than blocking registration.
                    if (isEmail)
                    {
                        register.Email = emailInput.text;
                    }
                    // Device identity depends on the config flag: type 2 with Unity's device
                    // identifier, or type 1 with the MAC address.
                    if (GameStaticData.configvo.isPhoneShow)//手机设备
                    {
                        register.DeviceType = 2;
                        register.Imei = SystemInfo.deviceUniqueIdentifier;
                    }
                    else
                    {
                        register.DeviceType = 1;
                        register.Mac = GameStatistics.GetMacAddress();
                    }
                    MainNetController.Ins.SendMessage<Lorlania.RegisterRequest>("RegisterHandler", register
               , register.ToByteArray());
                }
            });

            // agreeBtn sets agreement and shows noagreeBtn in its place; noagreeBtn does the
            // reverse, so after either is clicked only the other one is visible.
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
        }

        /// <summary>
        /// Resets the panel to the account step with empty fields, hidden warnings and default area
        /// code 86. It runs at set-up and on every opening.
        /// </summary>
        public void InitData()
        {
            // Always starts on the account step with the phone step hidden.
            setAccount.SetActive(true);
            bindingPhone.SetActive(false);

            pswInput.contentType = TMP_InputField.ContentType.Password;
            agreeBtn.transform.gameObject.SetActive(false);
            noagreeBtn.transform.gameObject.SetActive(false);

            accwarnGo.SetActive(false);
            accwarnText.transform.gameObject.SetActive(false);
            pwwarnGo.SetActive(false);
            pwwarnText.transform.gameObject.SetActive(false);
            pwsureGo.SetActive(false);
            pwsureText.transform.gameObject.SetActive(false);
            phwarnGo.SetActive(false);
            phwarnText.transform.gameObject.SetActive(false);
            veriferrGo.SetActive(false);
            veriferrText.transform.gameObject.SetActive(false);
            emailerrGo.SetActive(false);
            emailerrText.transform.gameObject.SetActive(false);

            obtainTip.SetActive(true);
            obtainTime.transform.gameObject.SetActive(false);
            // Stops a countdown left from an earlier attempt so it no longer updates the timer
            // label or restores the button later; isSendMessage is reset right after.
            if (c != null)
            {
                StopCoroutine(c);
            }
            isSendMessage = false;

            // Label and stored code are reset together so the display matches what the requests
            // will send.
            areacodeTxt.text = "+86";
            areaCode = "86";

            idInput.text = "";
            pswInput.text = "";
            surepsdInput.text = "";
            phoneInput.text = "";
            verifInput.text = "";
            emailInput.text = "";
            // Dropping the old SMS reply means a new code must be requested before CheckResult can
            // pass.
            smsCodeRespon = null;

            isremPw = true;
            isYue = true;

            isPW = false;//注册账户界面返回信息是否正确
            isID = false;
            isSurePW = false;
            isPhone = false;
            isEmail = false;
        }

        /// <summary>
        /// Counts down one step per second from time to 0, showing each value after its wait, then
        /// restores the obtain button and clears isSendMessage. With 60 the label reads 60s after
        /// the first second and 0s after 61 seconds, and the button returns right after that;
        /// during the first second the label keeps its earlier text.
        /// </summary>
        public IEnumerator TimeDown(int time)
        {
            while (time >= 0)
            {
                yield return new WaitForSeconds(1.0f);
                obtainTime.text = time + "s";
                time--;
            }
            obtainTip.SetActive(true);
            obtainTime.transform.gameObject.SetActive(false);
            obtainTime.text = "";
            isSendMessage = false;
        }

        /// <summary>
        /// Returns true for 6 to 32 characters made only of ASCII letters and digits, with at least
        /// one of each. Examples: abc123 passes; abcdef fails with no digit; abc_12 fails on the
        /// underscore; ab12 fails on length.
        /// </summary>
        public bool AccountVenify(string varifStr)
        {
            if (varifStr.Length < 6 || varifStr.Length > 32)
            {
                return false;
            }
            else
            {
                string inputstr = "^[A-Za-z0-9]+$";
                Regex regex = new Regex(inputstr);
                bool isIn = regex.IsMatch(varifStr);
                int n1 = Regex.Matches(varifStr, "[a-zA-Z]").Count;
                int n2 = Regex.Matches(varifStr, "[0-9]").Count;
                return isIn && n1 > 0 && n2 > 0;
            }
        }


        public bool EmailVenify(string varifStr)
        {
            string inputstr = "^[a-zA-Z0-9_-]+@[a-zA-Z0-9_-]+(\\.[a-zA-Z0-9_-]+)+$";
            Regex regex = new Regex(inputstr);
            bool isIn = regex.IsMatch(varifStr);
            return isIn;
        }

        #endregion

        #region #### 切换国家区号 #####

        /// <summary>
        /// The first call loads the area list from GameConfig/AreaCode.json and clones contentChild
        /// once per entry into the scroll content; later calls only show the list again.
        /// </summary>
        public void SetAreaCodeChange( )
        {
            if (isClickCode)
            {
                areaChangGo.SetActive(true);
                return;
            }
            codeConfig = ConfigMgr.Ins.LoadJsonConfig<AreaCodeConfig>("GameConfig/AreaCode.json", true);
            areaChangGo.SetActive(true);
            for (int i = 0; i < codeConfig.Area_config.Count; i++)
            {
                GameObject go = GameObject.Instantiate(contentChild);
                go.name = contentChild.name;
                // Passing false keeps the template's local layout values instead of preserving its
                // world position under the new parent.
                go.transform.SetParent(areaContentGo.transform,false);
                go.SetActive(true);
                AreaCodeCell areaCell = CreatElementWithGameObject<AreaCodeCell>(go);
                areaCell.SetData(codeConfig.Area_config[i]);
                // Each cell reports the chosen code through CellBlack.
                areaCell.action = CellBlack;
            }
            isClickCode = true;
        }

        /// <summary>
        /// Hides the list and stores the picked code; code 1, for example, shows +1 and makes later
        /// SMS requests use Type 2.
        /// </summary>
        public void CellBlack(string code)
        {
            areaChangGo.SetActive(false);
            areacodeTxt.text = "+" + code;
            areaCode = code;
            Debug.Log("The areaCode is:  " + areaCode);
        }
        #endregion

        #region #### 判断是否满足能发包条件
        /// <summary>
        /// Checks conditions in a fixed order and stops at the first failure, showing only that
        /// item's warning; other warnings are left as they are. The verification code must be
        /// non-empty without spaces, and a successful SMS reply with a FlagId must be held, though
        /// the typed code is not compared with it here. The agreement check comes last and reuses
        /// the email warning slot.
        /// </summary>
        public bool CheckResult()
        {
            if (!isID)//注册账户界面返回信息是否正确
            {
                accwarnGo.SetActive(true);
                accwarnText.transform.gameObject.SetActive(true);
                accwarnText.text = "需要注册账号";

                return false;
            }
            else if (!isPW)
            {
                pwwarnGo.SetActive(true);
                pwwarnText.transform.gameObject.SetActive(true);
                pwwarnText.text = "需要设置密码";

                return false;
            }
            else if (!isSurePW)
            {
                pwsureGo.SetActive(true);
                pwsureText.transform.gameObject.SetActive(true);
                pwsureText.text = "需要确认密码";

                return false;
            }
            else if (!isPhone)
            {
                phwarnGo.SetActive(true);
                phwarnText.transform.gameObject.SetActive(true);
                phwarnText.text = "需要绑定手机号";

                return false;
            }

            else if (verifInput.text == "" || verifInput.text.IndexOf(' ') != -1)
            {
                veriferrGo.SetActive(true);
                veriferrText.transform.gameObject.SetActive(true);
                veriferrText.text = "请输入验证码";

                return false;
            }
            else if (smsCodeRespon == null ||smsCodeRespon.FlagId==null)
            {
                veriferrGo.SetActive(true);
                veriferrText.transform.gameObject.SetActive(true);
                veriferrText.text = "请先获取验证码";

                return false;
            }
            else
            {
                veriferrGo.SetActive(false);
                veriferrText.transform.gameObject.SetActive(false);
            }

            if (!isYue)
            {
                emailerrGo.SetActive(true);
                emailerrText.transform.gameObject.SetActive(true);
                emailerrText.text = "请阅读并同意协议";
                return false;
            }

            return true;
        }
        #endregion

        #region ##### 接收消息  #####
        public void ReceiveMessage()
        {
            MainNetController.Ins.AddMessage("CheckExitNameHandler", (_msg) =>
            {
                // State "0" means the name is taken; this reverses the isID set on edit, so
                // bindingBtn and CheckResult refuse to proceed.
                if (_msg.State == "0")
                {
                    //账户已存在  
                    accwarnGo.SetActive(true);
                    accwarnText.transform.gameObject.SetActive(true);
                    accwarnText.text = GameStaticData.GetWordValue(321);
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(321));//账户已存在
                    isID = false;
                }
                else
                {
                    Debug.Log("++++++++++++  CheckExitNameHandler  is true +++++++++");
                }
            });

            MainNetController.Ins.AddMessage("GetSmsCodeHandler", (_msg) =>
            {
                // Any failure, whatever its Msg code, unlocks the obtain button and marks the
                // phone invalid, so the phone field must pass its edit check again before another
                // request.
                if (_msg.State == "0")
                {
                    // The Msg codes only choose which line is logged.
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
                    else if (_msg.Msg =="54")
                    {
                        Debug.LogError("手机号不存在");
                    }
                    isSendMessage = false;
                    phwarnGo.SetActive(true);
                    phwarnText.transform.gameObject.SetActive(true);
                    phwarnText.text = "验证码发送失败，请输入正确的手机号";
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(322));//验证码发送失败
                    isPhone = false;
                    return;
                }else if (_msg.State == "1")
                {
                    obtainTip.SetActive(false);
                    obtainTime.transform.gameObject.SetActive(true);
                    c = StartCoroutine(TimeDown(60));

                    // The message body is turned back into bytes and parsed as a GetSmsCodeRes.
                    byte[] b = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(b, 0, b.Length);
                    Lorlania.GetSmsCodeRes post = Lorlania.GetSmsCodeRes.Parser.ParseFrom(ms);
                    Debug.Log("验证码：GetSmsCodeHandler:  " + JsonMapper.ToJson(post.ToString()));
                    smsCodeRespon = post;
                }
            });
        }
        #endregion

        /// <summary>
        /// Stops the countdown only; unlike InitData it leaves the timer label, the obtain button
        /// and isSendMessage as they are.
        /// </summary>
        public void CloseCoroutine()
        {
            if (c != null)
            {
                StopCoroutine(c);
            }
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
