/*
 * Shows the daily sign-in reward panel and claims the current day through an email request.
 * SetData parses the incoming JSON; for type 2 this is an EmailData whose items string holds a
 * SignData. It then sets LoginRegisterPanelControler.Instance.isUseSign to say whether today's
 * sign-in is still open, and calls ShowPanel, which creates the panel prefab hidden. After 0.2
 * seconds, LoginHide binds the panel's children, rebuilds one cell per reward in Sort order, and
 * fades the panel in. Clicking the next unclaimed cell plays its animation, waits for its length,
 * and sends GetEmailHandler. A success reply fades out and destroys the panel and asks the login
 * panel to query emails again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Google.Protobuf;
using LitJson;
using Zero;
using BrinoVex;
using Lorlania;

using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace GalneDor
{
    public class SignPanelControler : AView
    {
        /// <summary>
        /// Set whenever this view is enabled, so it points at the instance enabled most recently.
        /// </summary>
        public static SignPanelControler Instance;
        /// <summary>
        /// Fade length in seconds for both showing and hiding.
        /// </summary>
        private float Anitime = 0.6f;
        GameObject SignPanel;
        GameObject grid;//滑动的容器
        public Button backBtn;
        public Image txtImg;

        public EmailData emailData;
        /// <summary>
        /// Parsed sign-in state. type2 is compared with each reward's Sort as the number of days
        /// already claimed.
        /// </summary>
        public SignData signData;

        public Animator animator;
        /// <summary>
        /// Length of the claim animation clip, which is the wait before the claim request is sent.
        /// </summary>
        public float _time;
        /// <summary>
        /// Request type kept from SetData and sent back in GetEmailRequest.
        /// </summary>
        public int typetemp;
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        Sequence quenceShowAni;
        Sequence quenceHideAni;

        public override void LoadResources()
        {
            // Called from LoginHide, so the panel prefab already exists when these lookups run.
            grid = FindChild("grid");

            backBtn = FindChild<Button>("back");
            txtImg = FindChild<Image>("back3");
            txtImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/sign.ab", GameStaticData.GetPicValue(7) + ".png");

        }
        /// <summary>
        /// 元素初始化
        /// </summary>
        public void ElementInit()
        {
            // Each call adds one more listener. Back closes the panel through the hide fade.
            backBtn.onClick.AddListener(() =>
            {
                StartHideView();
            });

        }


        /// <summary>
        /// Empty JSON does nothing. sigdate is cut at its first space, and the date part is split
        /// on '-' into year, month and day, which are compared with the local date. If they match
        /// today, the day is already signed and isUseSign becomes false; any other date, or no
        /// sigdate at all, sets it true.
        /// </summary>
        public void SetData(int type,string jsonstr)
        {
            if (!string.IsNullOrEmpty(jsonstr))
            {
                typetemp = type;
                if (type == 2)
                {
                    emailData = JsonMapper.ToObject<EmailData>(jsonstr.Trim());
                }
                // The items field is itself a JSON string, and it is parsed a second time as
                // SignData.
                if (!string.IsNullOrEmpty(emailData.items.Trim()))
                {
                    signData = JsonMapper.ToObject<SignData>(emailData.items);
                }
                if (signData == null|| string.IsNullOrEmpty(signData.sigdate))
                {
                    LoginRegisterPanelControler.Instance.isUseSign = true;
                }
                else
                {
                    string[] sigdatearr = signData.sigdate.Split(' ')[0].Split('-');

                    if (DateTime.Now.Date.Year == int.Parse(sigdatearr[0]) && DateTime.Now.Date.Month == int.Parse(sigdatearr[1]) && DateTime.Now.Date.Day == int.Parse(sigdatearr[2]))
                    {
                        LoginRegisterPanelControler.Instance.isUseSign = false;
                    }
                    else
                    {
                        LoginRegisterPanelControler.Instance.isUseSign = true;
                    }
                }

                ShowPanel();
            }

        }

        /// <summary>
        /// 展示视图渐变动画
        /// </summary>
        public void StartShowView()
        {

            // Both sequences are killed so that show and hide never overlap. Kill(false) doesn't
            // complete them, so a hide interrupted here never runs its destroy callback.
            if (quenceShowAni != null)

            {
                quenceShowAni.Kill(false);
            }

            if (quenceHideAni != null)

            {
                quenceHideAni.Kill(false);
            }

            quenceShowAni = DOTween.Sequence();//创建动画序列器
            SignPanel.SetActive(true);
            // The panel root must have a CanvasGroup. Alpha starts at 0 and fades to 1 over
            // Anitime.
            SignPanel.GetComponent<CanvasGroup>().alpha = 0;
            quenceShowAni.Join(SignPanel.GetComponent<CanvasGroup>().DOFade(1, Anitime));
            quenceShowAni.AppendCallback(() =>
            {
            });
            quenceShowAni.Play();//启动动画
        }

        /// <summary>
        /// 隐藏视图渐变动画
        /// </summary>
        public void StartHideView(Action ac = null)
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }

            quenceHideAni = DOTween.Sequence();//创建动画序列器
            SignPanel.SetActive(true);
            SignPanel.GetComponent<CanvasGroup>().alpha = 1;
            quenceHideAni.Join(SignPanel.GetComponent<CanvasGroup>().DOFade(0, Anitime));
            // The callback runs at once, as the fade starts, not after it ends.
            if (ac != null) ac();
            quenceHideAni.AppendCallback(() =>
            {
                // After the fade, the panel is hidden, the login panel's reference is cleared and
                // the panel object is destroyed. Unity then treats SignPanel as null, so a later
                // ShowPanel creates the prefab again.
                SignPanel.SetActive(false);
                IsShow = false;
                LoginRegisterPanelControler.SignPanel = null;
                GameObject.Destroy(SignPanel.gameObject);
            });
            quenceHideAni.Play();//启动动画
        }
        #region 初始化
        /// <summary>
        /// 初始化panel
        /// </summary>
        public void ShowPanel()
        {

            // Does nothing while no reward configuration is loaded. An existing panel instance is
            // reused, and it stays hidden until LoginHide fades it in.
            if (GameStaticData.signInRewardDic.Count > 0)
            {
                if (SignPanel == null)
                {
                    GameObject LoginPre = ResMgr.Ins.Load<GameObject>("ui_prefab/sign.ab", "SignPanel.prefab");
                    SignPanel = Instantiate(LoginPre);
                    SetParent(this, UIPanelMgr.Ins.gameObject);
                }
                SignPanel.SetActive(false);
                StartLoginHideCoroutine();
            }
        }
        public Coroutine LoginHideCoroutine;
        public void StartLoginHideCoroutine()
        {
            StopAnimIsEndCoroutine();
            // Runs LoginHide on ILBridge's coroutine host.
            AnimIsEndCoroutine = ILBridge.Ins.StartCoroutine(LoginHide());
        }

        public void StopLoginHideCoroutine()
        {
            if (LoginHideCoroutine != null)
            {
                ILBridge.Ins.StopCoroutine(LoginHideCoroutine);
                LoginHideCoroutine = null;
            }
        }
        IEnumerator LoginHide()
        {
            // This short delay comes before the panel is handed to the login panel and its
            // children are looked up.
            yield return new WaitForSeconds(0.2f);
            LoginRegisterPanelControler.SignPanel = SignPanel;
            //挂载元素
            LoadResources();
            //元素点击事件

            ElementInit();
            // Missing sign data is treated as a fresh record, with type2 0 and no sigdate.
            if (signData == null) signData = new SignData();
            // Back stays disabled while today's sign-in is pending, which means no sigdate or
            // isUseSign true. It is enabled once today is signed.
            if (string.IsNullOrEmpty(signData.sigdate))
            {
                backBtn.enabled = false;
            }
            else
            {
                string[] sigdatearr = signData.sigdate.Split(' ')[0].Split('-');
                if (LoginRegisterPanelControler.Instance.isUseSign)
                {
                    backBtn.enabled = false;
                }
                else
                {
                    backBtn.enabled = true;
                }

            }
            // Seven or more claimed days always enable back, whatever the sign date says.
            if (signData.type2>=7)
            {
                backBtn.enabled = true;
            }

            GameObject go;


            // Old cells are destroyed from last to first. Unity applies Destroy at the end of the
            // frame.
            for (int i = grid.transform.childCount; i > 0; --i)
                GameObject.Destroy(grid.transform.GetChild(i - 1).gameObject);
            // Rebuilds the shared reward dictionary sorted by ascending Sort, so the loop below
            // creates cells in that order.
            GameStaticData.signInRewardDic = GameStaticData.signInRewardDic.OrderBy(x => x.Value.Sort).ToDictionary(x => x.Key, x => x.Value);
            foreach (SignInReward item in GameStaticData.signInRewardDic.Values)
            {

                go = GameObject.Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/sign.ab", "signitem.prefab"));
                SignItem cell = CreatElementWithGameObject<SignItem>(go);

                go.transform.SetParent(grid.transform);
                go.transform.localScale = Vector3.one;
                // The day badge sprite name comes from Sort: Sort 3 loads "img_sign_num3.png".
                cell.days.sprite = ResMgr.Ins.Load<Sprite>("ui_art/sign.ab", "img_sign_num" + item.Sort + ".png");
                // Reward has the form "id:count". For "1001:5", item 1001 supplies the English or
                // local title and the icon, and "5" is shown as the count.
                cell.name.text = GameStaticData.language == LanguageENUM.EN ? GameStaticData.GetPropItem(int.Parse(item.Reward.Split(':')[0])).TitleEN : GameStaticData.GetPropItem(int.Parse(item.Reward.Split(':')[0])).Title;

                cell.ico.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[int.Parse(item.Reward.Split(':')[0])].icon + ".png");
                cell.num.text = item.Reward.Split(':')[1];

                // Sort ≤ type2 means the day is claimed: its animator and effect are removed and
                // the signed mark is shown. With type2 2, days 1–2 are claimed and only day 3 can
                // get a claim button; every other unclaimed day loses its effect.
                if (item.Sort <=signData.type2)
                {
                    GameObject.Destroy(cell.gameObject.GetComponent<Animator>());
                    cell.signed.gameObject.SetActive(true);
                    cell.sign.gameObject.SetActive(false);
                    GameObject.Destroy(cell.fx.gameObject);
                }
                else
                {
                    cell.signed.gameObject.SetActive(false);
                    cell.sign.gameObject.SetActive(true);
                    if (!string.IsNullOrEmpty(signData.sigdate))
                    {
                        // With a sigdate, a claim button is added only while isUseSign is true,
                        // which means the last sign-in wasn't today.
                        if (LoginRegisterPanelControler.Instance.isUseSign)
                        {
                            if (item.Sort == signData.type2 + 1)
                            {
                                // The Button is added to the sign object at runtime, so only the
                                // claimable cell reacts to clicks.
                                Button button = cell.sign.AddComponent<Button>();
                                button.onClick.RemoveAllListeners();
                                button.onClick.AddListener(() =>
                                {
                                    AudioDeviceData.PalyAudioEffect("1","3");
                                    // The claim runs only when email data exists. The loop takes
                                    // the length of the clip named "fx_denglu", plays it, starts
                                    // the wait before sending, and hides the cell image.
                                    if (emailData != null)
                                    {
                                        animator = cell.GetComponent<Animator>();
                                        AnimationClip[] allClips = animator.runtimeAnimatorController.animationClips;
                                        for (int i = 0; i < allClips.Length; i++)
                                        {
                                            if (allClips[i].name == "fx_denglu")
                                            {
                                                _time = allClips[i].length;
                                            }
                                        }
                                        animator.Play("fx_denglu");
                                        StartAnimIsEndCoroutine();
                                        SetHideImage(cell);
                                    }                                  
                                });
                            }
                            else
                            {
                                GameObject.Destroy(cell.fx.gameObject);
                            }
                        }
                        else
                        {
                            GameObject.Destroy(cell.fx.gameObject);
                        }
                    }
                    else
                    {
                        // Without a sigdate, the next day can be claimed whatever isUseSign says.
                        if (item.Sort == signData.type2 + 1)
                        {
                            Button button = cell.sign.AddComponent<Button>();
                            button.onClick.RemoveAllListeners();
                            button.onClick.AddListener(() =>
                            {
                                AudioDeviceData.PalyAudioEffect("1", "3");
                                if (emailData != null)
                                {
                                    animator = cell.GetComponent<Animator>();
                                    AnimationClip[] allClips = animator.runtimeAnimatorController.animationClips;
                                    for (int i = 0; i < allClips.Length; i++)
                                    {
                                        if (allClips[i].name == "fx_denglu")
                                        {
                                            _time = allClips[i].length;
                                        }
                                    }
                                    animator.Play("fx_denglu");
                                    StartAnimIsEndCoroutine();
                                    SetHideImage(cell);
                                }
                            });
                        }
                        else
                        {
                            GameObject.Destroy(cell.fx.gameObject);
                        }
                    }
                }
            }
            StartShowView();

        }
        public void SetHideImage(SignItem cell)
        {
            cell.Image.SetActive(false);
        }
        #region 动画是否播放完毕
        /// <summary>
        /// 开启动画是否播放完毕协程
        /// </summary>
        public void StartAnimIsEndCoroutine()
        {
            // Any pending wait is stopped first, so repeated clicks lead to a single claim timed
            // from the latest animation.
            StopAnimIsEndCoroutine();
            AnimIsEndCoroutine = ILBridge.Ins.StartCoroutine(AnimIsEnd());
        }

        /// <summary>
        /// 关闭动画是否播放完毕协程
        /// </summary>
        public void StopAnimIsEndCoroutine()
        {
            if (AnimIsEndCoroutine != null)
            {
                ILBridge.Ins.StopCoroutine(AnimIsEndCoroutine);
                AnimIsEndCoroutine = null;
            }
        }
        public Coroutine AnimIsEndCoroutine;
        IEnumerator AnimIsEnd()
        {
            // If no clip named "fx_denglu" was found, _time keeps its previous value, which starts
            // at 0.
            yield return new WaitForSeconds(_time);

            SendGetGiftCardMessage(emailData.emailid);
        }
        #region 发送领取邮件信息
        /// <summary>
        /// 发送领取邮件信息
        /// </summary>
        public void SendGetGiftCardMessage(string emailid)
        {
            // The old handler is removed first, so repeated claims leave exactly one response
            // handler registered.
            if (MainNetController.Ins.protoDic.ContainsKey("GetEmailHandler")) MainNetController.Ins.protoDic.Remove("GetEmailHandler");
            MainNetController.Ins.AddMessage("GetEmailHandler", (_msg) =>
            {
                Debug.Log("++++++++++++++++++++++++++++++GetEmailHandler +++++++++++++ " + _msg.ToString());
                // State "0" shows a failure popup built from word entries 247 and 246. Any other
                // state parses the body as GetIsHaveEmailResponse, fades the panel out and queries
                // emails again.
                if (_msg.State == "0")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(247), null, null, GameStaticData.GetWordValue(246), 4, false);
                }
                else
                {
                    byte[] m3 = _msg.MessageBody.ToByteArray();
                    MemoryStream o = new MemoryStream(m3, 0, m3.Length);//提取信封
                    GetIsHaveEmailResponse _back = GetIsHaveEmailResponse.Parser.ParseFrom(o);


                    Action ac = SendIsHaveEmailMessage;
                    StartHideView(ac);

                }
            });


            // The request carries the user name, the type kept from SetData, and the email id
            // wrapped as JSON with a single emailid key.
            GetEmailRequest _msg1 = new GetEmailRequest();
            _msg1.UserName = UserInfoModel.Instance.userName;
            _msg1.Type = typetemp;
            EmailId reg = new EmailId();
            reg.emailid = emailid;
            _msg1.Jsonstr = JsonMapper.ToJson(reg);
            MainNetController.Ins.SendMessage("GetEmailHandler", _msg1, _msg1.ToByteArray(), "", "");
        }
        #endregion

        #region 发送是否有邮件信息
        /// <summary>
        /// 发送是否有邮件信息
        /// </summary>
        public void SendIsHaveEmailMessage()
        {
            // Passes 0 to the login panel's email query.
            LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
        }

        #endregion


        #endregion
        #endregion

        /// <summary>
        /// Maps the sign-in JSON keys. This class reads only sigdate and type2.
        /// </summary>
        public class SignData
        {
            public string sigdate {get;set;}
            public string lastdate { get; set; }
            public int type1 { get; set; }
            public int type2 { get; set; }
            public int type4 { get; set; }
            public int type5 { get; set; }
            public string accumulative_non_circulation { get; set; }
        }
        /// <summary>
        /// items holds the SignData as a JSON string, not as a nested object.
        /// </summary>
        public class EmailData
        {
            public string emailid { get; set; }
            public string items { get; set; }

        }
        /// <summary>
        /// Serialized into the claim request's Jsonstr.
        /// </summary>
        public class EmailId
        {
            public string emailid { get; set; }

        }
    }

}
