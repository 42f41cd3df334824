/*
 * Drives the prop backpack panel. It turns the player's prop list, stored on
 * LoginRegisterPanelControler.Instance.getUserPropResponse, into grid entries through GetData,
 * which stacks consumables by item id, lists decorations one by one, and then filters, sorts and
 * pages them eight at a time. InitData writes the category, sort and page into fields before
 * GetData reads them, then hands the result to GridAndLoop, whose UpdateColFunc callback fills
 * each cell. SetClickItem fills the details for one entry, picks the use button's label and sends
 * a UserUseItemRequest. The UserUseItemHandler reply shows a popup and calls SendUserPropMessage,
 * while a GetUserPropHandler reply stores the new list and rebuilds the grid. Both handlers drop
 * messages while IsShow is false, and StartShowView and StartHideView set that flag around their
 * DOTween fades.
 */
using DG.Tweening;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Image = UnityEngine.UI.Image;
using TMPro;

namespace GalneDor
{
    /// <summary> 所有子类构造不允许带参数，Awake方法不能用，AWake可用OnEnable方法替代 </summary>
    public class propsbackpackPanelController : AView
    {
        /// <summary>
        /// Set in OnEnable, so it points at the most recently enabled panel.
        /// </summary>
        public static propsbackpackPanelController Instance;

        /// <summary>
        /// Full-panel cover found at "aniBg"; StartShowView and StartHideView fade its alpha.
        /// </summary>
        public CanvasGroup AniBgCanvas;

        private List<propitemController> itemList = new List<propitemController>();

        /// <summary>道具信息当前选中的</summary>
        private Image currentitemico;

        /// <summary>道具信息当前选中的</summary>
        public Text currentitemname;

        /// <summary>道具信息当前选中的</summary>
        public Text currentitemdescript;

        private Button editionBtn;

        private Text ShowText;

        private Transform editionBg;
        private Button timebtn;
        private Button typebtn;

        /// <summary>默认为1</summary>
        public int currentpage = 1;

        /// <summary>
        /// Page count derived in GetData from the filtered list at eight entries per page, never
        /// below 1.
        /// </summary>
        private int maxpage = 1;
        private Text pagenum;

        private Button leftbtn;

        private Button rightbtn;

        /// <summary>道具信息使用</summary>
        public Button useBtn;

        /// <summary>道具信息使用</summary>
        public Text useBtnText;

        /// <summary>当前指定列表Id,指定道具类型:0所有;1消耗品;2装饰物</summary>
        public int itemtype;

        /// <summary>当前指定列表Id,指定排序类型0.按物品id排序;1.按获得时间;2.按物品优先级排序</summary>
        public int sorttype;

        /// <summary>分类按钮</summary>
        public Button AllBtn;

        /// <summary>分类选择指针</summary>
        public GameObject allChouse;

        /// <summary>分类按钮</summary>
        public Button ConsumablesBtn;

        /// <summary>分类选择指针</summary>
        public GameObject ConsumablesChouse;

        /// <summary>分类按钮</summary>
        public Button OrnamentBtn;

        /// <summary>分类选择指针</summary>
        public GameObject OrnamentChouse;

        public ScrollRect scrollRect;

        /// <summary>
        /// Grid attached to the scroll content; InitData sets its item count and cell callback,
        /// then calls RePosition.
        /// </summary>
        public GridAndLoop GroupLoop;

        public GameObject propItemPrefab;

        /// <summary>
        /// Item detail popup. It is created from the propshowPrefab child only when
        /// PropItemInforShow.Instance is null, and it is hidden when the panel opens, when it
        /// closes and after every successful use reply.
        /// </summary>
        public PropItemInforShow propPrefab;

        /// <summary>
        /// Every prop in the last response, keyed by its Id, cleared and refilled at the start of
        /// each GetData. UserUseItemHandler looks up the used prop here by the reply's UniqueId, so
        /// it only knows props that were present when the grid was last built.
        /// </summary>
        public Dictionary<int, Lorlania.PropVo> UserPropDic = new Dictionary<int, Lorlania.PropVo>();
        /// <summary>
        /// Word 17, the same text as the panel title, read once at field initialisation and passed
        /// to every popup this panel raises.
        /// </summary>
        private string daoStr = GameStaticData.GetWordValue(17);

        private float Anitime = 0.7f;

        /// <summary>
        /// 当前列表数据
        /// </summary>
        private List<PropVo_Num> curproplist;

        /// <summary>
        /// Title label. Each pair below is one category button's label in its normal child and in
        /// its selected child; SetTextLanguage gives both the same word.
        /// </summary>
        public TextMeshProUGUI titleTxt;
        public TextMeshProUGUI quanTxt1;
        public TextMeshProUGUI quanTxt2;

        public TextMeshProUGUI haoTxt1;

        public TextMeshProUGUI haoTxt2;

        public TextMeshProUGUI shiTxt1;

        public TextMeshProUGUI shiTxt2;
        /// <summary>
        /// 渐入动画相关
        /// </summary>
        private Sequence quenceShowAni = default!;
        /// <summary>
        /// Both sequences are killed with Kill(false) at the start of StartShowView and
        /// StartHideView, so an unfinished fade never completes and its callback, including a
        /// caller's hide action, is dropped.
        /// </summary>
        private Sequence quenceHideAni = default!;

        /// <summary>
        /// Setup runs in a fixed order. The prefab is instantiated first. FindElement must run
        /// before ElementInit, which adds listeners to the buttons it found and writes their
        /// labels. Network handlers are registered last.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            LoadResources();
            FindElement();
            ElementInit();
            ReceiveMessage();
        }

        public override void LoadResources()
        {
            base.LoadResources();

            Debug.Log(
                "+++++++++++++++++++++propsbackpackPanelController:LoadResources+++++++++++++++++++++");
            // Loads the panel prefab from the propsbackpack bundle, instantiates it and parents
            // this view under UIPanelMgr.
            GameObject go =
                ResMgr.Ins.Load<GameObject>("ui_prefab/propsbackpack.ab", "propsbackpack.prefab");
            Instantiate(go);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }


        public void ReceiveMessage()
        {
            // On state "1" the parsed list replaces getUserPropResponse on
            // LoginRegisterPanelControler, and the grid is rebuilt with the current category, sort
            // and page. While the panel is hidden the reply is dropped and the stored list is not
            // updated.
            MainNetController.Ins.AddMessage("GetUserPropHandler", (_msg) =>
            {
                if (_msg.State == "1")
                {
                    //先判断玩家界面在不在
                    if (!IsShow)
                    {
                        return;
                    }
                    byte[] _msgBody = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(_msgBody, 0, _msgBody.Length);

                    LoginRegisterPanelControler.Instance.getUserPropResponse =
                            Lorlania.GetUserPropResponse.Parser.ParseFrom(stream);
                    InitData(itemtype, sorttype, currentpage);
                }
                else
                {
                    Debug.Log("++++++++++++  GetUserPropHandler  is error +++++++++");
                }
            });

            // Handles the reply to the request sent from SetClickItem. IsShow stays true until the
            // hide fade ends, so a reply that arrives mid-fade is still handled.
            MainNetController.Ins.AddMessage("UserUseItemHandler", (_msg) =>
            {
                     //先判断玩家界面在不在
                    if (!IsShow)
                    {
                        return;
                    }
                    if (_msg.State == "1")
                    {
                        byte[] _msgBody = _msg.MessageBody.ToByteArray();
                        MemoryStream stream = new MemoryStream(_msgBody, 0, _msgBody.Length);
                        Lorlania.UserUseItemResponse response =
                            Lorlania.UserUseItemResponse.Parser.ParseFrom(stream);
                        string title = "";
                        // A UniqueId of "0" skips the popup but still closes the detail view and
                        // calls SendUserPropMessage below.
                        if (response.UniqueId != "0")
                        {
                            // With no rewards the message names the used prop. UniqueId is parsed
                            // and looked up in UserPropDic, then its ItemId in propItemConfigDic;
                            // a prop missing from either dictionary makes the indexer throw
                            // KeyNotFoundException.
                            if (string.IsNullOrEmpty(response.GetRewards))
                            {
                                title =
                                    GameStaticData
                                        .GetPropItem(GameStaticData.propItemConfigDic[int
                                            .Parse(UserPropDic[int.Parse(response.UniqueId)].ItemId
                                                .ToString())].id).GetTitle();

                                    // Kind 1 gets word 372. Kind 2 gets word 401 for Flag 2 and
                                    // 402 for Flag 0, with Flag read from the copy in UserPropDic
                                    // as it was before the request. Other kinds or flags show no
                                    // popup.
                                    if (GameStaticData.propItemConfigDic[int
                                           .Parse(UserPropDic[int.Parse(response.UniqueId)].ItemId
                                               .ToString())].kind == 1)
                                    {
                                        PublicMethodUtils.Instance.SetPopupWindows(1,
                                        GameStaticData.GetWordValue(372) + title, null, null, daoStr, 3,
                                        false);
                                    }
                                    else if(GameStaticData.propItemConfigDic[int
                                           .Parse(UserPropDic[int.Parse(response.UniqueId)].ItemId
                                               .ToString())].kind == 2)
                                    {
                                        if(UserPropDic[int.Parse(response.UniqueId)].Flag==2)
                                            {
                                                PublicMethodUtils.Instance.SetPopupWindows(1,
                                                GameStaticData.GetWordValue(401) + title, null, null, daoStr, 3,
                                                false);
                                            }
                                    else if(UserPropDic[int.Parse(response.UniqueId)].Flag==0)
                                            {
                                                PublicMethodUtils.Instance.SetPopupWindows(1,
                                                GameStaticData.GetWordValue(402) + title, null, null, daoStr, 3,
                                                false);
                                            }
                                    }
                            }
                            else
                            {
                                // GetRewards is a comma-separated list. Each entry is split on
                                // ':'; three or more parts read as card id then count, and exactly
                                // two parts read as prop config key then count. For "5001:2,8:1:0"
                                // the title becomes prop 5001's title + " * 2 " followed by card
                                // 8's name + " * 1 ". Entries with one part are skipped.
                                string[] awardArr =
                                response.GetRewards.Split(',');
                                foreach (var awarditem in awardArr)
                                {
                                Debug.Log("Reward:" + awarditem);
                                if (awarditem.Split(':').Length > 2)
                                {
                                    Lorlania.Card cardbase =GameStaticData.GetCardBase(int.Parse(awarditem.Split(':')[0].ToString()));
                                    title = title + GameStaticData.GetCardPropLangName(cardbase.Cpid) + " * " + awarditem.Split(':')[1].ToString() + " ";
                                }
                                else if (awarditem.Split(':').Length == 2)
                                {
                                    GameStaticData.PropItem propitem =
                                    GameStaticData
                                        .GetPropItem(GameStaticData.propItemConfigDic[int
                                            .Parse(awarditem.Split(':')[0].ToString())].id);
                                    title = title + propitem.GetTitle() + " * " + awarditem.Split(':')[1].ToString() + " ";
                                }
                            }
                            // All reward names go into one popup, with word 403 in front.
                            PublicMethodUtils.Instance.SetPopupWindows(1,GameStaticData.GetWordValue(403) + title, null, null, daoStr, 3,false);
                            }
                        }

                        // Runs for every success: the detail popup closes and SendUserPropMessage
                        // is called on LoginRegisterPanelControler. A prop list reply is handled
                        // by GetUserPropHandler above, which rebuilds the grid.
                        propPrefab.gameObject.SetActive(false);
                        LoginRegisterPanelControler.Instance.SendUserPropMessage();
                    }
                    else if (_msg.State == "0")
                    {
                        string pubtitle = "";
                        // Error codes "28" to "37" each map to one word, and "28" and "32" share
                        // word 373. Any other code shows nothing.
                        switch (_msg.Msg)
                        {
                            case "28":
                                pubtitle = GameStaticData.GetWordValue(373);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "29":
                                pubtitle = GameStaticData.GetWordValue(374);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "30":
                                pubtitle = GameStaticData.GetWordValue(375);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "31":
                                pubtitle = GameStaticData.GetWordValue(376);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "32":
                                pubtitle = GameStaticData.GetWordValue(373);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "33":
                                pubtitle = GameStaticData.GetWordValue(377);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "34":
                                pubtitle = GameStaticData.GetWordValue(378);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "35":
                                pubtitle = GameStaticData.GetWordValue(379);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "36":
                                pubtitle = GameStaticData.GetWordValue(380);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                            case "37":
                                pubtitle = GameStaticData.GetWordValue(381);
                                PublicMethodUtils.Instance.SetPopupWindows(1, pubtitle, null, null, daoStr, 4, false);
                                break;
                        }
                    }
            });
        }

        /// <summary>
        /// Looks up children by fixed hierarchy paths, so renaming a node in the prefab breaks the
        /// lookup. Every TextMeshPro field found here is written by SetTextLanguage right after.
        /// </summary>
        public void FindElement()
        {
            AniBgCanvas = this.FindChild<CanvasGroup>("aniBg");
            AllBtn = this.FindChild<Button>("leftPanel/btns/grid/AllBtn");
            allChouse = FindChild("leftPanel/btns/grid/AllBtn/selected").gameObject;
            ConsumablesBtn = this.FindChild<Button>("leftPanel/btns/grid/ConsumablesBtn");
            ConsumablesChouse = FindChild("leftPanel/btns/grid/ConsumablesBtn/selected").gameObject;
            OrnamentBtn = this.FindChild<Button>("leftPanel/btns/grid/OrnamentBtn");
            OrnamentChouse = FindChild("leftPanel/btns/grid/OrnamentBtn/selected").gameObject;

            // propPrefab is only replaced when no PropItemInforShow.Instance exists; otherwise the
            // field keeps its earlier value.
            if (PropItemInforShow.Instance == null)
            {
                propPrefab =
                    CreatElementWithGameObject<PropItemInforShow>(FindChild("propshowPrefab").gameObject);
            }

            // The cell prefab comes from the same bundle as the panel. ClearPosAndChild empties
            // the grid before SetGridData configures it with that prefab, the cell size and the
            // scroll rect.
            propItemPrefab =
                ResMgr.Ins.Load<GameObject>("ui_prefab/propsbackpack.ab", "propItemPrefab.prefab");
            scrollRect = this.FindChild<ScrollRect>("right/scrollRect");
            GroupLoop = CreatElementWithGameObject<GridAndLoop>(FindChild("right/scrollRect/Viewport/Content"));
            GroupLoop.ClearPosAndChild();
            GroupLoop.SetGridData(propItemPrefab, new Vector2(346, 420), 6, 1, 2,
                scrollRect);

            titleTxt = this.FindChild<TextMeshProUGUI>("leftPanel/Image/title");
            quanTxt1 = this.FindChild<TextMeshProUGUI>("leftPanel/btns/grid/AllBtn/quanTxt");
            quanTxt2 = this.FindChild<TextMeshProUGUI>("leftPanel/btns/grid/AllBtn/selected/quanTxt");
            haoTxt1 = this.FindChild<TextMeshProUGUI>("leftPanel/btns/grid/ConsumablesBtn/xiaohaoTxt");
            haoTxt2 = this.FindChild<TextMeshProUGUI>("leftPanel/btns/grid/ConsumablesBtn/selected/xiaohaoTxt");
            shiTxt1 = this.FindChild<TextMeshProUGUI>("leftPanel/btns/grid/OrnamentBtn/zhuangTxt");
            shiTxt2 = this.FindChild<TextMeshProUGUI>("leftPanel/btns/grid/OrnamentBtn/selected/zhuangTxt");
        }

        public void ElementInit()
        {
            // Each category button plays the click sound and returns early if its own selected
            // marker is already shown. Otherwise it moves the marker to itself and rebuilds with
            // its category (0, 1 or 2), keeping the sort type and page. A kept page past the new
            // category's last page makes GetData return the whole filtered list.
            AllBtn.onClick.AddListener(delegate
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (allChouse.activeSelf)
                {
                    return;
                }
                InitBtnState();
                allChouse.SetActive(true);
                InitData(0, sorttype, currentpage);
            });
            ConsumablesBtn.onClick.AddListener(delegate
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (ConsumablesChouse.activeSelf)
                {
                    return;
                }
                InitBtnState();
                ConsumablesChouse.SetActive(true);
                InitData(1, sorttype, currentpage);
            });
            OrnamentBtn.onClick.AddListener(delegate
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (OrnamentChouse.activeSelf)
                {
                    return;
                }
                InitBtnState();
                OrnamentChouse.SetActive(true);
                InitData(2, sorttype, currentpage);
            });
            SetTextLanguage();
        }

        /// <summary>
        /// Word 17 goes to the title and words 18, 19 and 20 to the All, Consumables and Ornament
        /// buttons. Normal and selected copies get the same text, so each label reads the same in
        /// both states.
        /// </summary>
        public void SetTextLanguage()
        {
            titleTxt.text = GameStaticData.GetWordValue(17);
            quanTxt1.text = GameStaticData.GetWordValue(18);
            quanTxt2.text = GameStaticData.GetWordValue(18);
            haoTxt1.text = GameStaticData.GetWordValue(19);
            haoTxt2.text = GameStaticData.GetWordValue(19);
            shiTxt1.text = GameStaticData.GetWordValue(20);
            shiTxt2.text = GameStaticData.GetWordValue(20);
        }

        /// <summary>
        /// Hides all three selected markers; every caller then shows exactly one.
        /// </summary>
        public void InitBtnState()
        {
            allChouse.SetActive(false);
            ConsumablesChouse.SetActive(false);
            OrnamentChouse.SetActive(false);
        }

        /// <summary>
        /// Resets to the All category, sort 0 and page 1, and marks the panel hidden, so network
        /// replies are dropped until StartShowView sets IsShow.
        /// </summary>
        public void Init()
        {
            IsShow = false;
            InitBtnState();
            allChouse.SetActive(true);
            InitData(0, 0, 1);
        }

        /// <summary>
        /// 开始打开玩家界面
        /// </summary>
        public void StartShowView()
        {
            // Both fades are killed first, so a show started during a hide never runs the hide
            // callback that would set IsShow back to false.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            // IsShow becomes true before the fade, so network replies are handled during the 0.5 s
            // wait.
            IsShow = true;
            // aniBg is deactivated before its fade, so the tween only moves its alpha from 1 to 0.
            // The callback appended after the tween runs when it ends, resetting the data to All,
            // sort 0, page 1 and activating the panel.
            AniBgCanvas.gameObject.SetActive(false);
            AniBgCanvas.alpha = 1;
            gameObject.GetComponent<CanvasGroup>().alpha = 1;
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.AppendCallback(() => {
                InitData(0, 0, 1);
                gameObject.SetActive(true);
            });
            propPrefab.gameObject.SetActive(false);
            quenceShowAni.Play();
        }

        /// <summary>
        /// 开始关闭玩家界面
        /// </summary>
        public void StartHideView(Action ac = null)
        {
            // The detail popup closes at once. aniBg is shown at alpha 0 and faded to 1 over 0.3
            // s; only when that ends is it hidden, IsShow cleared and ac invoked. A show started
            // before then kills this sequence, so ac never runs.
            propPrefab.gameObject.SetActive(false);
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();
            float delayTime = 0.3f;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;

            quenceHideAni.Join(AniBgCanvas.DOFade(1, delayTime));
            quenceHideAni.AppendCallback(() => {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
                if (ac != null)
                {
                    ac();
                }
            });
            quenceHideAni.Play();
        }

        public void InitData(int itemstype = 0, int sortstype = 0, int currentspage = 1)
        {
            // The three fields must be set before GetData, which reads itemtype, sorttype and
            // currentpage rather than parameters. currentpage must be at least 1: page 0 gives a
            // range starting at -8, GetListByNumToNum returns null, and curproplist.Count throws
            // NullReferenceException.
            itemtype = itemstype;
            sorttype = sortstype;
            currentpage = currentspage;
            curproplist = GetData();
            // The grid gets the entry count, UpdateColFunc as its cell callback and non-looping
            // mode, then RePosition redraws it.
            GroupLoop.maxIndex = curproplist.Count;
            GroupLoop.onInitializeAc = UpdateColFunc;
            GroupLoop.isInfinite = false;
            GroupLoop.RePosition();

        }

        

        public void ShowItemInfo(PropVo_Num info)
        {
            // Passes the entry straight to the detail popup.
            propPrefab.InitInfoData(info);
        }

        public void OpenLeft(string icon, string title, string descript)
        {
            // Clears the slot selection with Resh, then loads the big icon named icon + ".png" and
            // writes the given title and description.
            Resh();
            currentitemico.sprite =
                ResMgr.Ins.Load<Sprite>("ui_art/propitemicon/big.ab", icon + ".png");
            currentitemname.text = title;
            currentitemdescript.text = descript;
        }

        /// <summary>点击道具刷新左边详情</summary>
        public void SetClickItem(PropVo_Num propVo_Num)
        {
            // Fills the details from the entry's config, then decides on the use button. For base
            // types 501000 and 503000 the button is hidden when the player owns at most one prop
            // of that base type, or when this one has Flag 2; the method then returns before any
            // listener changes.
            int isUser = 1;//默认使用，如果是道具属于消耗品，使用现实取消佩戴有点问题
            PropItemConfig conf = propVo_Num.propItemConfig;
            Resh();
            currentitemico.sprite =
                ResMgr.Ins.Load<Sprite>("ui_art/propitemicon/big.ab", conf.icon + ".png");
            currentitemname.text = conf.title;
            currentitemdescript.text = conf.description;
            if (conf.baseType == 501000 || conf.baseType == 503000)
            {
                if (CheckIsShowButton(conf.baseType) == false)
                {
                    useBtn.gameObject.SetActive(false);
                    return;
                }
                else
                {
                    if ((conf.baseType == 501000 && propVo_Num.propVo.Flag == 2) || (conf.baseType == 503000 && propVo_Num.propVo.Flag == 2))
                    {
                        useBtn.gameObject.SetActive(false);
                        return;
                    }
                }
            }
            useBtn.gameObject.SetActive(true);
            // Label and request type: kind 1 uses word 25 with type 1. Kind 2 uses word 24 with
            // type 1 when Flag is 0, and word 23 with type 2 when Flag is 2. Any other kind or
            // flag leaves the previous label and sends type 1.
            if (conf.kind == 1)
            {
                useBtnText.text = GameStaticData.GetWordValue(25);
                isUser = 1;
            }
            else if (conf.kind == 2)
            {
                if (propVo_Num.propVo.Flag == 0)
                {
                    useBtnText.text = GameStaticData.GetWordValue(24);
                    isUser = 1;
                }
                else if (propVo_Num.propVo.Flag == 2)
                {
                    useBtnText.text = GameStaticData.GetWordValue(23);
                    isUser = 2;
                }
            }
            // Listeners are cleared so only the handler for the current entry fires; the new
            // delegate captures propVo_Num and isUser.
            useBtn.onClick.RemoveAllListeners();
            useBtn.onClick.AddListener(delegate
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // forward "0" sends the use request for the first unique id in propids, with
                // DeviceType 2 on phone layout and 1 otherwise; the reply arrives on
                // UserUseItemHandler. forward "1" opens a popup with word 400, passing
                // ForwardCardFlashPanel as a callback. Any other value does nothing.
                if (propVo_Num.propItemConfig.forward == "0")
                {
                    Lorlania.UserUseItemRequest subReq =
                        new Lorlania.UserUseItemRequest();
                    subReq.UniqueId = propVo_Num.propids[0];
                    subReq.Type = isUser;//isUser=1使用，isUser=2取消
                    if (GameStaticData.configvo.isPhoneShow == true)
                    {
                        subReq.DeviceType = 2;
                    }
                    else
                    {
                        subReq.DeviceType = 1;
                    }
                    MainNetController.Ins.SendMessage<Lorlania.UserUseItemRequest>(
                        "UserUseItemHandler", subReq, subReq.ToByteArray(),
                        UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
                }
                else if (propVo_Num.propItemConfig.forward == "1")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(2, GameStaticData.GetWordValue(400), null, ForwardCardFlashPanel, daoStr, 1,
                    false);
                }
            });
        }

        public bool CheckIsShowButton(int type)
        {
            int num = 0;
            // Counts every prop in the stored response whose config base type equals type,
            // whatever its Flag, and returns true only for two or more; owning a single prop of
            // that base type gives false. Each ItemId must be in propItemConfigDic or the indexer
            // throws, and the response must not be null.
            for (int i = 0; i < LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count; i++)
            {
                Lorlania.PropVo propVo =
                        LoginRegisterPanelControler.Instance.getUserPropResponse.List[i];
                if (GameStaticData.propItemConfigDic[(int)propVo.ItemId].baseType == type)
                {
                    num = num + 1;
                }
            }
            if(num<=1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        public void CloseButton()
        {
            // Hides the use button and restores the default details.
            useBtn.gameObject.SetActive(false);
            CloseLeft();
        }

        public void ForwardCardFlashPanel()
        {
            // Closes the backpack through MainHallPanelController, then sends its collection
            // request with argument 2.
            MainHallPanelController.Instance.ClosePropbagView(false);
            MainHallPanelController.Instance.SendMessageOfGetCollection(2);
        }

        public void Resh()
        {
            // Resets the eight fixed slots, item_1 to item_8, to unselected; eight is also the
            // page size in GetData.
            for (int i = 1; i <= 8; i++)
            {
                propitemController subView = CreateChildView<propitemController>("right/items/grid/item_" + i, null);
                subView.SetSelected(false, null);
            }
        }

        public void CloseLeft()
        {
            // The default details use a fixed Chinese title and description, not the word table
            // used by the other labels.
            currentitemico.sprite =
                ResMgr.Ins.Load<Sprite>("ui_art/phone.ab", "img_defaultphoto_beibao.png");
            currentitemname.text = "道具背包";
            currentitemdescript.text =
                "玩家所获得的所有道具、消耗品、战利品、装饰物都保存在道具背包之中。你可以在道具背包之中使用你的道具和修改卡背及棋盘等装饰物。";
        }

        /// <summary>
        /// 检查数据里面是否有该数据
        /// </summary>
        /// <param name="list"></param>
        /// <param name="propVo"></param>
        /// <returns></returns>
        private PropVo_Num isListHava(List<PropVo_Num> list, Lorlania.PropVo propVo, int num = 1)
        {
            // Looks for entries with the same ItemId. Every match gets num added, and the last
            // match is returned, or null if there is none. GetData calls it with num 0 as a pure
            // lookup and with 1 to count one more unit.
            PropVo_Num propVo_Num = null;
            foreach (var item in list)
            {
                if (item.propVo.ItemId.Equals(propVo.ItemId))
                {
                    item.num = item.num + num;
                    propVo_Num = (item);
                }
            }
            return propVo_Num;
        }

        public List<PropVo_Num> GetData()
        {
            // Builds the page to show from the stored response in two passes. UserPropDic is
            // refilled with every prop, whatever its config. Props whose ItemId has no entry in
            // propItemConfigDic, or whose kind is neither 1 nor 2, are left out of the lists.
            UserPropDic.Clear();
            List<PropVo_Num> all = new List<PropVo_Num>();
            List<PropVo_Num> datalist = new List<PropVo_Num>();
            List<PropVo_Num> conlist = new List<PropVo_Num>();
            List<PropVo_Num> zhuangshilist = new List<PropVo_Num>();

            if (LoginRegisterPanelControler.Instance.getUserPropResponse!=null&&LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count> 0)
            {
                for (int i = 0; i < LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count; i++)
                {
                    Lorlania.PropVo propVo =
                        LoginRegisterPanelControler.Instance.getUserPropResponse.List[i];
                    // Only the first prop with a given Id is kept.
                    if (!UserPropDic.ContainsKey((int) propVo.Id))
                    {
                        UserPropDic.Add((int) propVo.Id, propVo); //主键,数据
                    }

                    if (GameStaticData.propItemConfigDic.ContainsKey(int.Parse(propVo.ItemId.ToString())))
                    {
                        // Consumables (kind 1) stack into one entry per ItemId, holding the first
                        // unit's PropVo; units with Flag 2 add neither count nor id. Example:
                        // ItemId 7 with Ids 11, 12 and 13 and flags 0, 2 and 0 gives one entry
                        // with num 2 and propids [11, 13]. If the first unit seen has Flag 2, no
                        // entry is made and the next unit of that ItemId starts one.
                        if (GameStaticData.propItemConfigDic[int.Parse(propVo.ItemId.ToString())].kind == 1)
                        {
                            PropVo_Num matchedNum = isListHava(conlist, propVo,0);
                            if (matchedNum != null)
                            {
                                if (conlist.Count > 0)
                                {
                                    //判断是否有重复的数据
                                    if(propVo.Flag!=2)
                                    {
                                        // The count is raised on the entry that matched, where
                                        // it already sits in the list.
                                        isListHava(conlist, propVo, 1);
                                    }
                                }
                                else
                                {
                                    if(propVo.Flag!=2)
                                    {
                                        conlist.Add(isListHava(conlist,propVo,1));
                                    }
                                    
                                }
                                // When the matching entry already exists and Flag is 2, nothing is
                                // added or counted; the ids go to the entry that matched.
                                if (matchedNum.propids == null)
                                {
                                    matchedNum.propids = new List<int>();
                                }
                                if(propVo.Flag!=2)
                                {
                                    matchedNum.propids.Add(int.Parse(propVo.Id.ToString()));
                                }
                                
                            }
                            else
                            {
                                PropVo_Num propVo_Num = new PropVo_Num();
                                propVo_Num.propVo = propVo;
                                propVo_Num.propItemConfig = GameStaticData.propItemConfigDic[int.Parse(propVo.ItemId.ToString())];
                                propVo_Num.num = 1;
                                if (propVo_Num.propids == null)
                                {
                                    propVo_Num.propids = new List<int>();
                                }
                                if(propVo.Flag!=2)
                                {
                                    propVo_Num.propids.Add(int.Parse(propVo.Id.ToString()));
                                    conlist.Add(propVo_Num);
                                }
                            }
                        }
                    }
                }
            }

            if (LoginRegisterPanelControler.Instance.getUserPropResponse!=null&&LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count> 0)
            {
                for (int i = 0; i < LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count; i++)
                {
                    Lorlania.PropVo propVo =
                        LoginRegisterPanelControler.Instance.getUserPropResponse.List[i];
                    if (!UserPropDic.ContainsKey((int) propVo.Id))
                    {
                        UserPropDic.Add((int) propVo.Id, propVo); //主键,数据
                    }

                    if (GameStaticData.propItemConfigDic.ContainsKey(int.Parse(propVo.ItemId.ToString())))
                    {
                        // Decorations (kind 2) are never stacked: each unit becomes its own entry
                        // with num 1 and its own Id, whatever its Flag.
                        if (GameStaticData.propItemConfigDic[int.Parse(propVo.ItemId.ToString())].kind == 2)
                        {
                            PropVo_Num propVo_Num = new PropVo_Num();
                            propVo_Num.propVo = propVo;
                            propVo_Num.propItemConfig =
                                GameStaticData.propItemConfigDic[int.Parse(propVo.ItemId.ToString())];
                            propVo_Num.num = 1;
                            if (propVo_Num.propids == null)
                            {
                                propVo_Num.propids = new List<int>();
                            }

                            propVo_Num.propids.Add(int.Parse(propVo.Id.ToString()));
                            zhuangshilist.Add(propVo_Num);
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            

            // The All list is consumables followed by decorations.
            foreach (var item in conlist)
            {
                datalist.Add(item);
            }

            foreach (var item in zhuangshilist)
            {
                datalist.Add(item);
            }
            // An itemtype outside 0 to 2 leaves the list empty.
            switch (itemtype)
            {
                case 0:
                    all = datalist;
                    break;
                case 1:
                    all = conlist;
                    break;
                case 2:
                    all = zhuangshilist;
                    break;
            }

            // Sort 1 puts the newest CreateTime first, using the first unit's time for a stack.
            // Sort 2 orders by ascending config priority. Sort 0 keeps build order.
            if (sorttype == 1)
            {
                all = all.OrderByDescending(x => x.propVo.CreateTime).ToList();
            }
            else if (sorttype == 2)
            {
                all = all.OrderBy(x => x.propItemConfig.priority).ToList();
            }
            // Eight entries per page: 19 entries give 19 / 8 + 1 = 3 pages, 16 give 2, and 0 give
            // 1, so an empty list still has page 1.
            if (all.Count % 8 > 0)
            {
                maxpage = all.Count / 8 + 1;
            }
            else
            {
                maxpage = all.Count / 8;
                if (maxpage == 0)
                {
                    maxpage = 1;
                }
            }
            // With 19 entries, page 2 takes indices 8 to 15 and the last page takes 16 to 18. An
            // empty list on page 1 asks for 0 to -1 and gets an empty list. A page beyond maxpage
            // leaves the whole filtered list unpaged.
            if (currentpage < maxpage)
            {
                all = GetListByNumToNum(all, (currentpage - 1) * 8, currentpage * 8 - 1);
            }
            else if (currentpage == maxpage)
            {
                all = GetListByNumToNum(all, (currentpage - 1) * 8, all.Count - 1);
            }
            return all;
        }

        private List<PropVo_Num> GetListByNumToNum(List<PropVo_Num> list, int num1, int num2)
        {
            List<PropVo_Num> listbypage = null;
            // Returns entries from num1 to num2 inclusive, or null when the list is null, num1 is
            // negative or num2 is past the end.
            if (list != null && num1 >= 0 && num2 < list.Count)
            {
                listbypage = new List<PropVo_Num>();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i >= num1 && i <= num2)
                    {
                        listbypage.Add(list[i]);
                    }
                }
            }

            return listbypage;
        }


        /// <summary>
        /// 更新gridview回调函数
        /// </summary>
        /// <param name="item"></param>
        /// <param name="wrapIndex"></param>
        /// <param name="realIndex"></param>
        public void UpdateColFunc(GameObject item, int wrapIndex, int realIndex)
        {
            // Grid callback: wraps the row object in propItemInfo and fills it with entry
            // realIndex of the current page. An index past the list leaves the cell's previous
            // content.
            propItemInfo aItem = CreatElementWithGameObject<propItemInfo>(item.gameObject);
            if (realIndex < curproplist.Count)
            {
                aItem.InitItemData(curproplist[realIndex]);
            }
            
        }
        public override void OnDestroyGO()
        {
            IsNeedUpdate = false;
            base.OnDestroyGO();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }

    /// <summary>
    /// One grid entry: propVo is the first unit seen for it, propids holds the unique ids that
    /// count toward it and that a use request draws from, num is the stacked count, and
    /// propItemConfig is the config looked up by ItemId.
    /// </summary>
    public class PropVo_Num
    {
        public List<int> propids { get; set; }
        public Lorlania.PropVo propVo { get; set; }
        public PropItemConfig propItemConfig { get; set; }
        public int num { get; set; }
    }
}
