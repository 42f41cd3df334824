/*
 * Runs a forgot-password panel. It collects a phone number, an SMS code, a new password and its
 * confirmation, and checks each field when editing ends. It can request an SMS code, which starts
 * a 60-second cooldown, and it sends the reset request. OnInit must run first: Init finds the
 * child objects, sets localized text, wires the listeners, resets all state and registers the two
 * server response handlers. The validators write the isPhoneNumber, isPsdNumber and
 * isSurePsdNumber flags, and the two send methods read them. The area code comes from a list built
 * on first use; it is kept in areaCode and sent only with the SMS request.
 */
using UnityEngine;
using System.Collections.Generic;
using BrinoVex;
using Lorlania;
using UnityEngine.UI;
using System.Collections;
using Google.Protobuf;
using TMPro;
namespace GalneDor
{
    public class ForgetPWPanelView : AView
    {
        /// <summary>
        /// Set each time the panel is enabled, so it points at the most recently enabled panel, not
        /// at the first one created.
        /// </summary>
        public static ForgetPWPanelView Instance;

        public TMP_InputField phoneInput; 

        public TMP_InputField authInput;

        public TMP_InputField psdInput;

        public TMP_InputField surePsdInput;

        public GameObject phoneErring;

        public TextMeshProUGUI phoneErringTip;

        public GameObject authCodeErring;

        public TextMeshProUGUI authCodeErringTip;

        public GameObject psdErring;

        public TextMeshProUGUI psdErringTip;

        public GameObject surepsdErring;

        public TextMeshProUGUI surepsdErringTip;

        public Button getAuthBtn;

        public GameObject getAuthTip;

        public TextMeshProUGUI getAuthTime;

        /// <summary>
        /// Handle of the running TimeDown countdown. InitData and CloseCoroutine use it to stop the
        /// countdown.
        /// </summary>
        public Coroutine getAuthCD;

        public Button changePsdBtn;

        public Button closeBtn;

        public Button areacodeBtn;


        public TextMeshProUGUI areacodeTxt;

        public GameObject areaChangGo;

        public GameObject areaContentGo;

        /// <summary>
        /// Template object cloned once per area-code entry. It is set active only on the clones.
        /// </summary>
        public GameObject contentChild;

        /// <summary>
        /// Loaded on the first open of the area-code list, then reused.
        /// </summary>
        public AreaCodeConfig codeConfig;

        /// <summary>
        /// False until the area-code list has been built. It stops the cells from being created a
        /// second time.
        /// </summary>
        public bool isClickAreaCode;

        /// <summary>
        /// True only after the last end-edit of the phone field passed CheckPhoneNumber.
        /// GetAuthCode and ChagePsdRequest both require it.
        /// </summary>
        public bool isPhoneNumber;

        public bool isPsdNumber;

        public bool isSurePsdNumber;

        public List<AreaCodeCell> cellList = new List<AreaCodeCell>();


        /// <summary>
        /// Default area code, used until a cell is picked. It is stored without a leading "+".
        /// </summary>
        public string areaCode = "86";

        /// <summary>
        /// False while the SMS cooldown runs. It is set back to true when TimeDown finishes or
        /// InitData runs.
        /// </summary>
        public bool isCanGetAuthCode = true;

        private string dengStr = GameStaticData.GetWordValue(298);
        private string cuoStr = GameStaticData.GetWordValue(340);
        public TextMeshProUGUI txt1;
        public TextMeshProUGUI txt2;
        public TextMeshProUGUI txt3;
        public TextMeshProUGUI txt4;
        public TextMeshProUGUI txt5;
        public TextMeshProUGUI txt6;
        public TextMeshProUGUI txt7;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Init does all lookups and wiring here, so every field below is set only after OnInit
            // has run.
            Init();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }


        public void Init()
        {
            phoneInput = this.FindChild<TMP_InputField>("phoneInput");
            authInput = this.FindChild<TMP_InputField>("verifInput");
            psdInput = this.FindChild<TMP_InputField>("PWInput");
            surePsdInput = this.FindChild<TMP_InputField>("surePWInput");
            phoneErring = FindChild("phoneerrimg");
            phoneErringTip = this.FindChild<TextMeshProUGUI>("phoneerrimg/phonewarnTxt");
            authCodeErring = FindChild("veriflerrimg");
            authCodeErringTip = this.FindChild<TextMeshProUGUI>("veriflerrimg/veriflerrTxt");
            psdErring = FindChild("pwerrimg");
            psdErringTip = this.FindChild<TextMeshProUGUI>("pwerrimg/pwwarnTxt");
            surepsdErring = FindChild("pwsurrerrimg");
            surepsdErringTip = this.FindChild<TextMeshProUGUI>("pwsurrerrimg/pwsurewarnTxt");
            getAuthBtn = this.FindChild<Button>("obtainBtn");
            getAuthTip = FindChild("obtainBtn/tip");
            getAuthTime = this.FindChild<TextMeshProUGUI>("obtainBtn/times");
            changePsdBtn = this.FindChild<Button>("changeBtn");
            closeBtn = this.FindChild<Button>("closeBtn");
            areacodeBtn = this.FindChild<Button>("areacode");
            areacodeTxt = this.FindChild<TextMeshProUGUI>("areacode/codeTxt");
            areaChangGo = FindChild("areaChange");
            areaContentGo = FindChild("areaChange/Viewport/Content");
            contentChild = FindChild("contentChild");
            txt1 = this.FindChild<TextMeshProUGUI>("phoneInput/Text Area/Placeholder");
            txt2 = this.FindChild<TextMeshProUGUI>("verifInput/Text Area/Placeholder");
            txt3 = this.FindChild<TextMeshProUGUI>("PWInput/Text Area/Placeholder");
            txt4 = this.FindChild<TextMeshProUGUI>("surePWInput/Text Area/Placeholder");
            // Finds the same child as getAuthTip, read as text so it can be localized.
            txt5 = this.FindChild<TextMeshProUGUI>("obtainBtn/tip");
            txt6 = this.FindChild<TextMeshProUGUI>("closeBtn/btnText");
            txt7 = this.FindChild<TextMeshProUGUI>("changeBtn/btnText");
            // Cleared at set-up, so the first tap on the area-code button loads the config and
            // builds the cells.
            isClickAreaCode = false;
            InitElement();
            InitData();
            ReceiveMessage();
        }

        public void InitElement()
        {
            txt1.text = GameStaticData.GetWordValue(580);
            txt2.text = GameStaticData.GetWordValue(582);
            txt3.text = GameStaticData.GetWordValue(578);
            txt4.text = GameStaticData.GetWordValue(579);
            txt5.text = GameStaticData.GetWordValue(581);
            txt6.text = GameStaticData.GetWordValue(590);
            txt7.text = GameStaticData.GetWordValue(589);

            phoneErringTip.text = GameStaticData.GetWordValue(571);
            authCodeErringTip.text = GameStaticData.GetWordValue(334);
            psdErringTip.text = GameStaticData.GetWordValue(572);
            surepsdErringTip.text = GameStaticData.GetWordValue(573);

            // GetAuthCode decides whether a request is sent, so taps during the cooldown or with
            // an invalid phone number do nothing.
            getAuthBtn.onClick.AddListener(() =>
            {
                GetAuthCode();
            });

            changePsdBtn.onClick.AddListener(() =>
            {
                ChagePsdRequest();
            });

            closeBtn.onClick.AddListener(() =>
            {
                // Same call as after a successful reset, so closing and succeeding lead to the
                // same screen.
                LoginRegisterPanelControler.Instance.OpenData(2);

            });

            areacodeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                SetAreaCodeChange();

            });

            // Validation runs on end edit, not on every keystroke, so the flags show the last
            // committed value of each field.
            phoneInput.onEndEdit.AddListener(CheckPhoneNumber);
            psdInput.onEndEdit.AddListener(CheckPsdNumber);
            surePsdInput.onEndEdit.AddListener(CheckSurePsdNumber);
        }

        public void InitData()
        {
            phoneErring.SetActive(false);
            authCodeErring.SetActive(false);
            psdErring.SetActive(false);
            surepsdErring.SetActive(false);
            getAuthTip.SetActive(true);
            getAuthTime.transform.gameObject.SetActive(false);

            phoneInput.text = "";
            authInput.text = "";
            psdInput.text = "";
            surePsdInput.text = "";
            isPhoneNumber = false;
            isPsdNumber = false;
            isSurePsdNumber = false;

            // Stopping the countdown and then setting isCanGetAuthCode to true lets a reset panel
            // request a new code at once, even mid-cooldown.
            if (getAuthCD != null)
            {
                StopCoroutine(getAuthCD);
            }
            isCanGetAuthCode = true;
        }

        public void ReceiveMessage()
        {


            // The key matches the name GetAuthCode sends under. Only State "0" with Msg "2" or
            // "56" shows a popup; any other reply is only logged.
            MainNetController.Ins.AddMessage("GetSmsCodeHandler", (MessageResponse _response) =>
            {
                Debug.Log("CheckSmsCodeHandler _msg --"+ _response.ToString());

                if (_response.State == "0")
                {
                    if (_response.Msg == "2")
                    {
                        //账号不存在
                        string _str = GameStaticData.GetWordValue(299);
                        PublicMethodUtils.Instance.SetPopupWindows(1, _str, null, null, dengStr, 4);
                    }

                    else if (_response.Msg == "56")
                    {
                        //验证码发送超时
                        string _str = GameStaticData.GetWordValue(300);
                        PublicMethodUtils.Instance.SetPopupWindows(1, _str, null, null, dengStr, 4);
                    }
                }

            });

            // The key matches the name ChagePsdRequest sends under. State "0" is treated as
            // failure and is split by Msg; any other State counts as success.
            MainNetController.Ins.AddMessage("ForgetPasswordHandler", (MessageResponse _response) =>
            {
                Debug.Log("ForgetPasswordCheckHandler _msg --" + _response.ToString());

                if (_response.State == "0")
                {
                    if (_response.Msg == "2")
                    {
                        //账号不存在
                        string _str = GameStaticData.GetWordValue(299);
                        PublicMethodUtils.Instance.SetPopupWindows(1, _str, null, null, dengStr, 4);
                    }

                    else if (_response.Msg == "59")
                    {
                        //验证码错误
                        string _str = GameStaticData.GetWordValue(324);
                        PublicMethodUtils.Instance.SetPopupWindows(1, _str, null, null, cuoStr, 4);
                        return;
                    }

                    else if (_response.Msg == "60")
                    {
                        // Msg "60" shows the same word entry (324) as Msg "59".
                        string _str = GameStaticData.GetWordValue(324);
                        PublicMethodUtils.Instance.SetPopupWindows(1, _str, null, null, cuoStr, 4);
                        return;
                    }
                    else if (_response.Msg == "77")
                    {
                        // Msg "77" uses word entry 325. Any other Msg under State "0" shows
                        // nothing.
                        string _str = GameStaticData.GetWordValue(325);
                        PublicMethodUtils.Instance.SetPopupWindows(1, _str, null, null, cuoStr, 4);
                        return;
                    }
                }
                else
                {
                    //提示修改密码成功
                    string _str = GameStaticData.GetWordValue(305);
                    // Success shows the popup and then returns to the screen the close button
                    // opens.
                    PublicMethodUtils.Instance.SetPopupWindows(1, _str, null, null, dengStr, 3);
                    
                    LoginRegisterPanelControler.Instance.OpenData(2);

                }

            });
        }

        public void SetAreaCodeChange()
        {
            //打开控件
            if(isClickAreaCode)
            {
                areaChangGo.SetActive(true);

            }

            else
            {
                // Loaded once: isClickAreaCode is set after the loop, so later taps only reopen
                // the panel. An empty Area_config opens an empty list.
                codeConfig = ConfigMgr.Ins.LoadJsonConfig<AreaCodeConfig>("GameConfig/AreaCode.json", true);

                //打开控件
                areaChangGo.SetActive(true);

                //创建 cell
                for (int i = 0; i < codeConfig.Area_config.Count; i++)
                {
                    GameObject cellObj = Instantiate(contentChild);
                    cellObj.name = contentChild.name;
                    // With worldPositionStays false, each clone keeps its local layout under the
                    // scroll content.
                    cellObj.transform.SetParent(areaContentGo.transform, false);
                    cellObj.SetActive(true);
                    var cell = CreatElementWithGameObject<AreaCodeCell>(cellObj);
                    cell.SetData(codeConfig.Area_config[i]);
                    // Picking a cell calls CellBlack, which closes the list and records the code.
                    cell.action = CellBlack;

                }

                isClickAreaCode = true;
            }

        }

        /// <summary>
        /// Keeps the code without "+" for the request and shows it with "+". For example, code "44"
        /// displays "+44" and is sent as NationCode "44".
        /// </summary>
        public void CellBlack(string code)
        {
            //关闭控件
            areaChangGo.SetActive(false);
            //修改文本；
            areacodeTxt.text = "+" + code;
            areaCode = code;
            Debug.Log("The areaCode is:  " + areaCode);
        }
        public void CheckPhoneNumber(string phoneNumber)
        {
            // Passes for two or more characters with no ASCII letter and none of the symbols
            // CheckLegalString rejects. For example, "13800000000" passes, "12a" fails on the
            // letter and "1" fails on length.
            if (CheckLegalString(phoneNumber) && phoneNumber.Length > 1 && CheckLetter(phoneNumber) )
            {
                isPhoneNumber = true;
                phoneErring.SetActive(false);
            }

            else
            {
                isPhoneNumber = false;
                phoneErring.SetActive(true);
            }

        }


        #region 获取验证码
        public void GetAuthCode()
        {
            // Both conditions must hold, so no request goes out during the cooldown or before a
            // valid phone number has been committed.
            if (isCanGetAuthCode && isPhoneNumber)
            {
                isCanGetAuthCode = false;
                getAuthTip.SetActive(false);
                getAuthTime.transform.gameObject.SetActive(true);
                // Set before starting TimeDown because the coroutine waits a second before its
                // first update.
                getAuthTime.text = "60s";
                // The cooldown starts when the request is sent, whatever the server later replies.
                getAuthCD = StartCoroutine(TimeDown(60));
                GetSmsCodeRequest _setSmsCode = new GetSmsCodeRequest();
                _setSmsCode.Type = "1";
                _setSmsCode.CheckType = "2";
                // Only the raw phone text goes here; the area code is sent separately in
                // NationCode.
                _setSmsCode.Phone = phoneInput.text;
                _setSmsCode.NationCode = areaCode;
                MainNetController.Ins.SendMessage("GetSmsCodeHandler", _setSmsCode, _setSmsCode.ToByteArray());
            }

        }

        /// <summary>
        /// With time 60, each pass waits one second and then shows the value before decrementing.
        /// The label reads "60s" for two seconds, counts down to "1s", and the button is usable
        /// again after 60 seconds.
        /// </summary>
        public IEnumerator TimeDown(int time)
        {
            while (time > 0)
            {
                yield return new WaitForSeconds(1);
                getAuthTime.text = time + "s";
                time--;
            }

            getAuthTip.SetActive(true);
            getAuthTime.transform.gameObject.SetActive(false);
            isCanGetAuthCode = true;
        }

        /// <summary>
        /// Stops the countdown but leaves isCanGetAuthCode false and the timer label shown. Only
        /// InitData restores them.
        /// </summary>
        public void CloseCoroutine()
        {
            if (getAuthCD != null)
            {
                StopCoroutine(getAuthCD);
            }
        }

        #endregion

        public void ChagePsdRequest()
        {
            //短信验证码的验证
            //密码和确认密码的验证

            if (isPsdNumber && isPhoneNumber && isSurePsdNumber && authInput.text.Length > 0)
            {
              ForgetPasswordRequest forgetPasswordRequest = new ForgetPasswordRequest();
              // The account sent is the phone text alone, with no area code.
              forgetPasswordRequest.Account = phoneInput.text;
              forgetPasswordRequest.Password = psdInput.text ;
              forgetPasswordRequest.Type = "1";
              forgetPasswordRequest.Code = authInput.text;
              MainNetController.Ins.SendMessage("ForgetPasswordHandler", forgetPasswordRequest, forgetPasswordRequest.ToByteArray());
            }
        }

        /// <summary>
        /// Sets isPsdNumber from AccountVenify and shows or hides the password error.
        /// </summary>
        public void CheckPsdNumber(string _psd)
        {
            //超出6-32有提示
            if (AccountVenify(_psd))
            {
                isPsdNumber = true;
                psdErring.SetActive(false);
                // Rechecks an already-filled confirmation, so a match flag set against the old
                // password does not stay true after the password changes.
                if (surePsdInput.text.Length > 0)
                {
                    CheckSurePsdNumber(surePsdInput.text);
                }

            }

            else
            {
                isPsdNumber = false;
                psdErring.SetActive(true);
            }
        }

        /// <summary>
        /// Compares against the password field's current text with an exact, case-sensitive match.
        /// For example, "abc123" against "ABC123" sets the flag false. It toggles no error object.
        /// </summary>
        public void CheckSurePsdNumber(string _surePsd)
        {
            //与之前填写的 psd 进行对比

            if (psdInput.text.Equals(_surePsd))
            {
                isSurePsdNumber = true;
            }

            else
            {
                isSurePsdNumber = false;
            }
        }


        #region check 数字

        public bool CheckLetter(string _check)
        {
            // An empty string fails here, before the regex runs.
            if (_check.Length < 1)
            {
                return false;
            }

            // True only when no ASCII letter appears. Letters outside A–Z and a–z do not count.
            return System.Text.RegularExpressions.Regex.Matches(_check, @"[a-zA-Z]").Count <= 0;
        }

        /// <summary>
        /// 验证是否包含字母和数字且长度是否在 6-32 之间
        /// </summary>
        public bool AccountVenify(string varifStr)
        {
            return varifStr.Length >= 6 && varifStr.Length <= 32 && new System.Text.RegularExpressions.Regex("^[A-Za-z0-9]+$").IsMatch(varifStr) && System.Text.RegularExpressions.Regex.Matches(varifStr, @"[a-zA-Z]").Count > 0 && System.Text.RegularExpressions.Regex.Matches(varifStr, @"[0-9]").Count > 0;
        }

        public bool CheckLegalString(string _check)
        {
            // An empty string counts as illegal, so CheckPhoneNumber also rejects an empty field
            // here.
            if (_check.Length < 1)
            {
                return false;
            }

            // A character class of ASCII and full-width punctuation; the hyphen is escaped so it
            // is not read as a range. Spaces and underscores are not in the set.
            string pattern = @"[~!@#$%^&*()=+[\]{}''\"";:/?.,><`|！·￥…—（）\-、；：。，》《]";

            // Returns true only when none of the listed characters appears anywhere in the string.
            return !System.Text.RegularExpressions.Regex.IsMatch(_check, pattern);
        }

        #endregion


    }
}
