/*
 * Shows a reward popup for an item carried by a mail. SetData parses the mail JSON and its
 * colon-separated item string into an ItemVo_Num. ShowPanel then creates the popup prefab if
 * needed, fills in name, icon and count, and after 0.2 s fades it in. When the fade ends, an
 * animator clip chosen by item id plays, and the next button appears once that clip's length has
 * passed. Clicking it sends a GetEmailHandler claim. A state other than "0" refreshes the mail
 * check and fades the popup out, then destroys it and clears LoginRegisterPanelControler's
 * reference. Coroutines run on ILBridge.Ins rather than on this view.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Google.Protobuf;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using DG.Tweening;
using Lorlania;

namespace GalneDor
{
    public class GetNewGoodsPanelControler : AView
    {
        /// <summary>
        /// Reassigned in every OnEnable, so it points at the most recently enabled instance.
        /// </summary>
        public static GetNewGoodsPanelControler Instance;
        public GameObject GetNewGoodsPanel;

        public Text numtext;
        public Image ico;
        public Button nextbtn;

        public Text itemname;

        public GameObject item;
        public Text btnTxt;
        public Text huotxt;
        /// <summary>
        /// Length in seconds of both the fade-in and the fade-out.
        /// </summary>
        private float Anitime = 0.6f;

        public EmailData emailData;
        /// <summary>
        /// Mail type passed to SetData, echoed back as the request Type when claiming.
        /// </summary>
        public Int32 typetemp;

        public ItemVo_Num itemVo_Num;

        public Animator animator;
        /// <summary>
        /// Length of the clip chosen in StartShowView; AnimIsEnd waits this long before showing
        /// nextbtn. If no clip has the expected name, it keeps its old value, initially 0.
        /// </summary>
        public float _time = 0;
        #region Ani
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        #endregion
        /// <summary>
        /// Started on ILBridge.Ins, so it must also be stopped through ILBridge.Ins.
        /// </summary>
        public Coroutine LoginHideCoroutine;
        public Coroutine AnimIsEndCoroutine;

        public void StartShowView()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            // Starts from alpha 0 so the fade always runs the full Anitime.
            GetNewGoodsPanel.GetComponent<CanvasGroup>().alpha = 0;
            quenceShowAni.Join(gameObject.GetComponent<CanvasGroup>().DOFade(1, Anitime));
            // The item and its effect clip appear only after the fade-in finishes.
            quenceShowAni.AppendCallback(() =>
            {
                IsShow = true;
                GetNewGoodsPanel.GetComponent<CanvasGroup>().gameObject.SetActive(true);
                item.gameObject.SetActive(true);

                AnimationClip[] runtimeAnimatorController = animator.runtimeAnimatorController.animationClips;
                // Item ids 41 and 42 use the blue clip and every other id the yellow one. _time
                // takes the matching clip's length so the button appears when the clip ends.
                if (itemVo_Num.itemid == 41 || itemVo_Num.itemid == 42)
                {
                    for (int i = 0; i < runtimeAnimatorController.Length; i++)
                    {
                        if (runtimeAnimatorController[i].name == "fx_xinyuzu_blue")
                        {
                            _time = (runtimeAnimatorController[i].length);
                        }
                    }
                    animator.Play("fx_xinyuzu_blue");

                }
                else
                {
                    for (int i = 0; i < runtimeAnimatorController.Length; i++)
                    {
                        if (runtimeAnimatorController[i].name == "fx_xinyuzu_yellow")
                        {
                            _time = (runtimeAnimatorController[i].length);
                        }
                    }
                    animator.Play("fx_xinyuzu_yellow");
                }

                StartAnimIsEndCoroutine();
            });
            quenceShowAni.Play();
        }
        

        /// <summary>
        /// 父影子渐出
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
            quenceHideAni = DOTween.Sequence();
            // Forced active and opaque so the fade-out always runs from full alpha.
            GetNewGoodsPanel.SetActive(true);
            GetNewGoodsPanel.GetComponent<CanvasGroup>().alpha = 1;
            quenceHideAni.Join(GetNewGoodsPanel.GetComponent<CanvasGroup>().DOFade(0, Anitime));
            // ac runs immediately, not after the fade.
            if (ac != null)
            {
                ac.Invoke();
            }
            // After the fade the popup is destroyed. Unity's == then treats GetNewGoodsPanel as
            // null, so the next ShowPanel instantiates a fresh prefab.
            quenceHideAni.AppendCallback(() =>
            {
                GetNewGoodsPanel.SetActive(false);
                IsShow = false;
                LoginRegisterPanelControler.GetNewGoodsPanel = null;
                Destroy(GetNewGoodsPanel.gameObject);
            });
            quenceHideAni.Play();
        }

        public void SetData(Int32 type, string jsonstr)
        {
            // Null or empty JSON does nothing: nothing is parsed and no panel is shown.
            if (string.IsNullOrEmpty(jsonstr) == false)
            {
                typetemp = type;
                // Only type 5 parses the JSON. Any other type reuses whatever emailData already
                // holds.
                if (type == 5)
                {
                    emailData = LitJson.JsonMapper.ToObject<EmailData>(jsonstr.Trim());
                }

                itemVo_Num = new ItemVo_Num();
                // items is colon-separated and field 0 is the item id. For ids 41/42, fields 1, 2
                // and 3 are card id, bind flag and count: "41:500:1:2" gives card 500, bound,
                // count 2. The prop ranges read only the count from field 1 and are unbound.
                if (!String.IsNullOrWhiteSpace(emailData.items))
                {
                    itemVo_Num.itemid = Int32.Parse(emailData.items.Split(':')[0]);
                    if (itemVo_Num.itemid == 41 || itemVo_Num.itemid == 42)
                    {
                        itemVo_Num.card = GameStaticData.GetCardBase(Int32.Parse(emailData.items.Split(':')[1]));
                        itemVo_Num.num = Int32.Parse(emailData.items.Split(':')[3]);
                        if (Int32.Parse(emailData.items.Split(':')[2]) == 0)
                        {
                            itemVo_Num.isbind = false;
                        }
                        else
                        {
                            itemVo_Num.isbind = true;
                        }
                    }
                    else if (itemVo_Num.itemid == 61 || itemVo_Num.itemid == 62
                        || itemVo_Num.itemid == 63 || itemVo_Num.itemid == 64)
                    {
                        // Uses the dictionary indexer, so an id missing from propItemConfigDic
                        // throws KeyNotFoundException.
                        itemVo_Num.propItemConfig = GameStaticData.propItemConfigDic[itemVo_Num.itemid];
                        itemVo_Num.num = Int32.Parse(emailData.items.Split(':')[1]);
                        itemVo_Num.isbind = false;
                    }
                    else if (itemVo_Num.itemid > 0 && itemVo_Num.itemid < 10)
                    {
                        itemVo_Num.propItemConfig = GameStaticData.propItemConfigDic[itemVo_Num.itemid];
                        itemVo_Num.num = Int32.Parse(emailData.items.Split(':')[1]);
                        itemVo_Num.isbind = false;
                    }
                    else if ((itemVo_Num.itemid >= 1001 && itemVo_Num.itemid < 1003) || (itemVo_Num.itemid >= 1011 && itemVo_Num.itemid < 1045))
                    {
                        itemVo_Num.propItemConfig = GameStaticData.propItemConfigDic[itemVo_Num.itemid];
                        itemVo_Num.num = Int32.Parse(emailData.items.Split(':')[1]);
                        itemVo_Num.isbind = false;
                    }
                }
                // Called even when items is empty, because itemVo_Num is never null at this point.
                ShowPanel();
            }
        }

        public void ShowPanel()
        {
            if (itemVo_Num != null)
            {
                // The prefab is loaded and instantiated only when no live popup exists; otherwise
                // the existing one is reused.
                if (GetNewGoodsPanel == null)
                {
                    GameObject oriDialog = ResMgr.Ins.Load<GameObject>("ui_prefab/getnewgoods.ab", "GetNewGoodsPanel.prefab");
                    GetNewGoodsPanel = GameObject.Instantiate(oriDialog);
                    SetParent(this, UIPanelMgr.Ins.gameObject);
                }
                LoginRegisterPanelControler.GetNewGoodsPanel = GetNewGoodsPanel;
                GetNewGoodsPanel.gameObject.SetActive(true);

                // Both calls must run before the texts below are filled. LoadResources binds the
                // widget fields they use, and ElementInit rebinds the claim click.
                LoadResources();
                ElementInit();

                // Both start hidden. StartShowView reveals the item, and AnimIsEnd reveals the
                // button.
                nextbtn.gameObject.SetActive(false);
                item.gameObject.SetActive(false);

                animator = item.GetComponent<Animator>();
                
                Debug.Log("itemVo_Num.itemid:" + itemVo_Num.itemid);
                if (itemVo_Num.itemid == 41 || itemVo_Num.itemid == 42)
                {
                    itemname.text = GameStaticData.GetCardPropLangName(itemVo_Num.card.Cpid);
                    ico.sprite = CardDataTool.GetCardIcon<Sprite>(itemVo_Num.card.Cversion, itemVo_Num.card.Icon, 1);
                }
                else if (itemVo_Num.propItemConfig != null)
                {
                    GameStaticData.PropItem propItemConfig = GameStaticData.GetPropItem(itemVo_Num.propItemConfig.id);
                    itemname.text = propItemConfig.GetTitle();
                    ico.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", itemVo_Num.propItemConfig.icon + ".png");
                }

                numtext.text = itemVo_Num.num.ToString();

                // The popup fades in only after LoginHide's 0.2 s delay.
                StartLoginHideCoroutine();
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        public override void LoadResources()
        {
            this.numtext = FindChild<Text>("item/ItemObject/NewSprite/num");
            this.ico = FindChild<Image>("item/ItemObject/NewSprite/ico");
            this.nextbtn = FindChild<Button>("nextbtn");
            this.itemname = FindChild<Text>("itemname");
            this.item = FindChild("item");
            this.btnTxt = FindChild<Text>("nextbtn/Text");
            this.huotxt = FindChild<Text>("Text");               
            // Both labels come from the word table, entries 690 and 694.
            this.huotxt.text = GameStaticData.GetWordValue(690);
            this.btnTxt.text = GameStaticData.GetWordValue(694);
        }

        /// <summary>
        /// 元素初始化调用
        /// </summary>
        public void ElementInit()
        {
            // Cleared first so repeated ShowPanel calls don't send several claims per click.
            nextbtn.onClick.RemoveAllListeners();
            nextbtn.onClick.AddListener(() =>
            {
                // emailData is read at click time, so the id comes from whatever SetData parsed
                // last.
                SendGetGiftCardMessage(emailData.emailid);
            });
        }
        /// <summary>
        /// 开启登录退出协调程
        /// </summary>
        public void StartLoginHideCoroutine()
        {
            // Any earlier delayed show is cancelled so only one fade-in is queued.
            StopLoginHideCoroutine();
            LoginHideCoroutine = ILBridge.Ins.StartCoroutine(LoginHide());
        }
        /// <summary>
        /// 关闭登录退出协调程
        /// </summary>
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
            yield return new WaitForSeconds(0.2f);
            LoginRegisterPanelControler.GetNewGoodsPanel = GetNewGoodsPanel;
            StartShowView();
        }
        /// <summary>
        /// 开启动画结束协调程
        /// </summary>
        public void StartAnimIsEndCoroutine()
        {
            StopAnimIsEndCoroutine();
            AnimIsEndCoroutine = ILBridge.Ins.StartCoroutine(AnimIsEnd());
        }
        /// <summary>
        /// 关闭动画结束协调程
        /// </summary>
        public void StopAnimIsEndCoroutine()
        {
            if (AnimIsEndCoroutine != null)
            {
                ILBridge.Ins.StopCoroutine(AnimIsEndCoroutine);
                AnimIsEndCoroutine = null;
            }
        }
        IEnumerator AnimIsEnd()
        {
            yield return new WaitForSeconds(_time);
            nextbtn.gameObject.SetActive(true);
        }

        /// <summary>
        /// 领取卡牌
        /// </summary>
        /// <param name="emailid"></param>
        public void SendGetGiftCardMessage(string emailid)
        {
            // Clears any earlier entry under this key before AddMessage registers a new callback,
            // so repeated claims don't leave a stale entry in protoDic.
            if (MainNetController.Ins.protoDic.ContainsKey("GetEmailHandler"))
            {
                MainNetController.Ins.protoDic.Remove("GetEmailHandler");
            }

            MainNetController.Ins.AddMessage("GetEmailHandler", (Lorlania.MessageResponse _msg) =>
            {
                Debug.Log("++++++++++++++++++++++++++++++GetEmailHandler +++++++++++++ " + _msg.ToString());
                // State "0" shows a popup built from word entries 247 and 246 and leaves this
                // panel open. Any other state parses the body, re-sends the mail check and fades
                // out.
                if (_msg.State == "0")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(247), null, null, GameStaticData.GetWordValue(246), 4, false);
                    return;
                }
                else
                {
                    byte[] bufferMsg = _msg.MessageBody.ToByteArray();
                    MemoryStream _stream = new MemoryStream(bufferMsg, 0, bufferMsg.Length);
                    Lorlania.GetIsHaveEmailResponse obj = Lorlania.GetIsHaveEmailResponse.Parser.ParseFrom(_stream);
                    SendIsHaveEmailMessage();

                    StartHideView();
                }
            });

            // The email id is wrapped in an EmailId object, so Jsonstr carries a JSON object with
            // an emailid key. Type echoes the value given to SetData.
            GetEmailRequest _request = new GetEmailRequest();
            _request.UserName = UserInfoModel.Instance.userName;
            _request.Type = typetemp;
            EmailId ei = new EmailId();
            ei.emailid = emailid;
            _request.Jsonstr = LitJson.JsonMapper.ToJson(ei);
            MainNetController.Ins.SendMessage<GetEmailRequest>("GetEmailHandler", _request, _request.ToByteArray(), "", "");
        }

        public void SendIsHaveEmailMessage()
        {
            // Delegates to the login controller with argument 0.
            LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
        }

        #region 送卡类
        /// <summary>
        /// Target of LitJson in SetData; the property names must match the JSON keys.
        /// </summary>
        public class EmailData
        {
            public string emailid { get; set; }
            public string items { get; set; }
        }

        /// <summary>
        /// Parsed reward: card is filled for ids 41/42 and propItemConfig for the prop id ranges.
        /// </summary>
        public class ItemVo_Num
        {
            public Int32 itemid { get; set; }
            public PropItemConfig propItemConfig { get; set; }
            public Card card { get; set; }
            public bool isbind { get; set; }
            public Int32 num { get; set; }
        }
        /// <summary>
        /// Serialized into the claim request's Jsonstr.
        /// </summary>
        public class EmailId
        {
            public string emailid { get; set; }
        }
        #endregion

    }

    #region 购卡礼包
    //购卡礼包
    public class giftPackJson
    {
        public Int32 type
        {
            get;
            set;
        }
        public Int64 propId
        {
            get;
            set;
        }
        public string propName
        {
            get;
            set;
        }
        public Int32 num
        {
            get;
            set;
        }
    }
    #endregion
}
