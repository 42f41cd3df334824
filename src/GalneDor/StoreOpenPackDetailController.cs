/*
 * Fills the card detail panel shown after a store pack is opened. It shows the card, its shard
 * costs and rarity-based amounts on the left, and a scrollable list of promotion, effect and trait
 * rows on the right. OnInit finds the UI parts and wires the close handlers before InitCardsData
 * is used. InitCardsData resets state, sends a request for the player's owned counts and builds
 * the rows from the passed CardProperty. The reply handler registered in ReceiveMessage fills the
 * count texts and dims buttons from those counts. cardPro, thisCar and the count fields are shared
 * across these steps.
 */
using System.Collections.Generic;
using System.IO;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Zero;
using BrinoVex;


//打开卡包后的操作界面
namespace GalneDor
{
    public class StoreOpenPackDetailController : AView
    {
        /// <summary>
        /// Static handle set in OnInit, so it points at the most recently initialised panel.
        /// </summary>
        public static StoreOpenPackDetailController Instance;

        #region =======UI Element========文字背景====
        public CanvasGroup AniBgCanvas;
        public Button closeBtn;
        public CanvasGroup panelCanvas;
        public Button panelBtn;
        public GameObject leftBgGo, rightBgGo;
        //左边操作按钮区域
        public Text chipMoneyTxt; 
        public CanvasGroup flashCan;
        public Text flashchipTxt;
        public CanvasGroup composeCan;
        public Text composechipTxt;
        public CanvasGroup resolveCan;
        public Text resolvechipTxt;
        public Button effBtn;
        //右边静态数据
        public NewCardItem cardView;
        public GameObject cardUIGo;
        public GameObject cardEffGo;
        public CanvasGroup cardUiGoCanvas;
        public CanvasGroup cardEffGoCanvas; 
        public ScrollRect explainScroll;
        public GameObject explainContent;
        public GameObject effItem;
        //右边动态数据
        public Text allNumTxt;
        public Text bindNumTxt;
        public Text nobindNumTxt;
        public Text flashNumTxt;
        public Text limitNumTxt;
        #endregion

        /// <summary>
        /// -1 marks "no reply yet"; InitData puts all four back to -1 before each new card, and
        /// only the GetUserCardNumHandler reply sets real values.
        /// </summary>
        public int allnum=-1,bindNum=-1,nobindNum=-1,flashNum=-1;
        public bool ShowEff;
        /// <summary>
        /// Static card record looked up by id in InitCardsData; its Id is what SendCardNum asks the
        /// server about.
        /// </summary>
        Card thisCar;
        /// <summary>
        /// The CardProperty passed to InitCardsData; GetDebris, GetPromotionData, SetCardXieDai and
        /// the reply handler all read it, so it must be set before any of them run.
        /// </summary>
        CardProperty cardPro;

        private string iconName = "";
        /// <summary>
        /// Current fade sequence for the card view, kept so SetCardShowEff can kill a running fade
        /// before starting another.
        /// </summary>
        Sequence quenceCardShowAni;

        protected override void OnEnable()
        {
            base.OnEnable();
            
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            
        }

        public override void LoadResources()
        {
            base.LoadResources();
            // Loads the panel prefab from the store asset bundle and creates a scene instance of
            // it.
            var go = ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab.ab", "OpenPackCardDetailsPanel.prefab");
            var temgo = GameObject.Instantiate(go);
            SetParent(this, StorePanelView.storeMain);
        }
        /// <summary>
        /// Caches every UI reference by hierarchy path; every other method relies on these fields,
        /// so this must run first, as OnInit does.
        /// </summary>
        public void FindElement() 
        {

            Debug.Log("1111111111111111111111111111");
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            closeBtn = FindChild<Button>("closeBtn");
            // The panel's own CanvasGroup and Button sit on this object itself rather than on a
            // child, so clicking the panel background is handled by panelBtn.
            panelCanvas = this.GetComponent<CanvasGroup>();
            panelBtn = this.gameObject.GetComponent<Button>();
            leftBgGo = FindChild("leftbtnBg");
            rightBgGo = FindChild("rightBg");

            // Left-side costs: each CanvasGroup is dimmed to 0.5 alpha to show that action as
            // unavailable, and the matching num Text shows its shard amount.
            chipMoneyTxt = FindChild<Text>("leftbtnBg/chipNumbg/Text");
            flashCan = FindChild<CanvasGroup>("leftbtnBg/flashBtn");
            flashchipTxt = FindChild<Text>("leftbtnBg/flashBtn/num");
            composeCan = FindChild<CanvasGroup>("leftbtnBg/composeBtn");
            composechipTxt = FindChild<Text>("leftbtnBg/composeBtn/num");
            resolveCan = FindChild<CanvasGroup>("leftbtnBg/resolveBtn");
            resolvechipTxt = FindChild<Text>("leftbtnBg/resolveBtn/num");
            effBtn = FindChild<Button>("leftbtnBg/xianshibg");

            // The count texts live under Content/detailbg, inside the same Content that receives
            // the generated explanation rows.
            explainScroll = FindChild<ScrollRect>("rightBg/Scroll View");
            explainContent = FindChild("rightBg/Scroll View/Viewport/Content");
            effItem = FindChild("rightBg/effItem");
            allNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/allbg/allNum");
            bindNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/allbg/bindNum");
            nobindNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/allbg/nobindNum");
            flashNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/flashbg/flashNum");
            limitNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/numlimitbg/limitnum");

            // The same two objects are fetched both as GameObjects, to toggle active state, and as
            // CanvasGroups, to fade them in SetCardShowEff.
            cardUIGo = FindChild("NewCardItem/tran_CardData/tran_CardUI");
            cardEffGo = FindChild("NewCardItem/tran_CardData/tran_CardEffInfo");
            cardUiGoCanvas = FindChild<CanvasGroup>("NewCardItem/tran_CardData/tran_CardUI");
            cardEffGoCanvas= FindChild<CanvasGroup>("NewCardItem/tran_CardData/tran_CardEffInfo");
            // Wraps the NewCardItem child in its controller; InitCardsData later passes it the
            // card data to draw.
            cardView = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
        }
        /// <summary>
        /// Both the close button and a click on the panel itself only deactivate the panel; nothing
        /// is reset until the next InitCardsData.
        /// </summary>
        public void ElementInit() 
        {
            closeBtn.onClick.AddListener(() => { 
            
            this.gameObject.SetActive(false);
            
            });
            panelBtn.onClick.AddListener(() =>
            {

                this.gameObject.SetActive(false);

            });
        }
         //-------显示界面外观数据，注：传入的卡牌数据是极简的------
        public void InitCardsData(CardProperty cardData,string iconName) 
        {
            //这是在显示透明状态下
            IsShow = false;
            //重置数据
            InitData();


            // Runs in this order: reset state and rows, look up the static card, request owned
            // counts, then fill texts and build rows. For example, a card whose EffectId is "3,7"
            // gets an optional promotion row, up to two effect rows, then its trait rows from
            // SetCardXieDai.
            thisCar = GameStaticData.GetCardBase(cardData.Id,iconName);


            // The request goes out before cardPro is assigned just below; the reply handler reads
            // cardPro.NumLimit, so cardPro has to be set by the time that reply is handled.
            SendCardNum();


            cardPro = cardData;
            this.iconName = iconName;
            // Costs use GetDebris with 1, 2 and 3; the first two are shown as spends with a minus
            // sign and the third as a gain with a plus sign.
            flashchipTxt.text = "-" + GetDebris(1);
            composechipTxt.text = "-" + GetDebris(2);
            resolvechipTxt.text = "+" + GetDebris(3);

            // NumLimit also caps the flash count shown as "flash/limit" and decides whether the
            // flash button is dimmed once the reply arrives.
            limitNumTxt.text = cardPro.NumLimit.ToString();

            // Shows the player's shard balance as stored on the user model; it is a string, so no
            // formatting is applied.
            chipMoneyTxt.text =UserInfoModel.Instance.chipMoney;

            //卡牌配置写死，如果版本号为 0.0.0.1 都需把按钮置灰
            if (thisCar.Cversion == "0.0.0.1")
            {
                // The reply handler may later dim resolveCan again when the player owns none of
                // this card, so this alpha is only the starting state.
                composeCan.alpha = 0.5f;
                resolveCan.alpha = 0.5f;
            }
            else 
            {
                composeCan.alpha = 1f;
                resolveCan.alpha = 1f;
            }

            //显示卡牌信息
            cardView.SetCardBaseData(cardData,iconName);
            //设置显示界面为初始不显示特效的界面
            SetCardShowEff();
            //添加说明描述
            //晋升说明
                if (!string.IsNullOrEmpty(cardData.PromotionRequire))
                {
                    // Each row is a copy of the effItem template placed under Content. Child 1
                    // holds the effect icon frame (its child 0 is the Image), child 2 is the trait
                    // icon, child 4 the title and child 5 the description.
                    GameObject itemlist = GameObject.Instantiate(effItem, explainContent.transform);
                    itemlist.SetActive(true);
                    itemlist.transform.localScale = Vector3.one;
                    // Effect-style rows show the child 1 icon frame and hide the child 2 trait
                    // icon; trait rows in SetCardXieDai do the opposite.
                    Image icon = itemlist.transform.GetChild(1).GetChild(0).GetComponent<Image>();
                    icon.transform.parent.gameObject.SetActive(true);

                    // The promotion icon comes from the newcard bundle, while the effect icons
                    // below come from the card bundle.
                    icon.sprite= ResMgr.Ins.Load<Sprite>("newcard/efficon.ab", "btn_cardeff_jinsheng.png");
                    itemlist.transform.GetChild(2).gameObject.SetActive(false);

                // The title is the text CardDataTool gives for PromotionClass, and the body is the
                // sentence built by GetPromotionData from PromotionRequire.
                Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                    Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                    name.text = CardDataTool.GetLevelProm(cardPro.PromotionClass);
                    des.text = GetPromotionData();

                }
                //  配置效果，类型的相关说明
                if (!string.IsNullOrEmpty(cardData.EffectId))
                {
                    // EffectId is a comma-separated list of integer ids. A part that does not
                    // parse as an int throws FormatException and stops the rest of the build, and
                    // ids with no config entry are skipped.
                    string[] temEffArr = cardData.EffectId.Split(',');
                    for (int i = 0; i < temEffArr.Length; i++)
                    {
                        var temEffInfo = GameStaticData.GetCardPropEff(int.Parse(temEffArr[i]));
                        if (temEffInfo != null)
                        {
                            // EffectFeature is '|' separated; only the first segment decides the
                            // icon, while every segment goes into the title.
                            string[] ss = temEffInfo.EffectFeature.Split('|');
                            string eid = CardDataTool.GetEffName(ss[0]);
                            GameObject itemlist = GameObject.Instantiate(effItem, explainContent.transform);
                            itemlist.SetActive(true);
                            itemlist.transform.localScale = Vector3.one;
                            Image icon = itemlist.transform.GetChild(1).GetChild(0).GetComponent<Image>();
                            icon.transform.parent.gameObject.SetActive(true);

                            // Only the listed eid values get a specific sprite or a hidden frame;
                            // any other value leaves the frame visible with whatever sprite the
                            // effItem template carries.
                            if (eid == "13" || eid == "14" || eid == "15" || eid == "16" || eid == "17")
                            {
                                icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                            }
                            else if (eid == "8")
                            {
                                icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                            }
                            else if (eid == "9")
                            {
                                icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                            }
                            else if (eid == "7")
                            {
                                icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                            }
                            else if (eid == "10")//濒死
                            {
                                // For these ids the whole icon frame is hidden, so the row shows
                                // only text.
                                icon.transform.parent.gameObject.SetActive(false);
                            }
                            else if(eid == "12" ||eid == "25")
                            {
                                icon.transform.parent.gameObject.SetActive(false);
                            
                            }

                            itemlist.transform.GetChild(2).gameObject.SetActive(false);

                            Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                            Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                            des.text = temEffInfo.Effect;
                            // Joins all feature segments, each followed by two spaces; for
                            // EffectFeature "A|B" the title becomes "A  B  ", including a trailing
                            // pad.
                            string stt = "";
                            for (int j = 0; j < ss.Length; j++)
                            {
                                stt += ss[j] + "  ";
                            }
                            name.text = stt;
                        }
                    }
                }
            // Trait rows are added last, so they appear below the promotion and effect rows in the
            // scroll list.
            SetCardXieDai();
        }
      
        /// <summary>
        /// Appends trait rows that use the child 2 trait icon. Each row's title and description
        /// come from cardTraitExpDic under a fixed key, and a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        public void SetCardXieDai()
        {
            
                // Type1 "1" always adds one row and Type1 "2" adds one row; other Type1 values add
                // none here.
                if (cardPro.Type1.Equals("1"))
                {

                    // This row is created before the optional extra row below, so it sits above
                    // that row in the list even though its texts are filled later.
                    GameObject itemlist = GameObject.Instantiate(effItem, explainContent.transform);
                    itemlist.SetActive(true);
                    itemlist.transform.localScale = Vector3.one;
                    // Hides the effect icon frame and shows the trait icon instead.
                    itemlist.transform.GetChild(1).gameObject.SetActive(false);
                    Image icon = itemlist.transform.GetChild(2).GetComponent<Image>();
                    icon.gameObject.SetActive(true);
                    // Type2 "1" and "2" share the same icon and key-13 text; Type2 "1" also gets
                    // an extra key-16 row. Any other Type2 uses the second icon and key 14.
                    if (cardPro.Type2.Equals("1") || cardPro.Type2.Equals("2"))
                    {
                        icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_01.png");
                        if (cardPro.Type2.Equals("1")) 
                        {
                            GameObject itemlist1 = GameObject.Instantiate(effItem, explainContent.transform);
                            itemlist1.SetActive(true);
                            itemlist1.transform.localScale = Vector3.one;
                            itemlist1.transform.GetChild(1).gameObject.SetActive(false);
                            Image icon1 = itemlist1.transform.GetChild(2).GetComponent<Image>();
                            icon1.gameObject.SetActive(true);
                            icon1.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_01.png");
                            itemlist1.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[16].title;
                            itemlist1.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[16].content;
                        }

                    Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                        Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                        name.text = GameStaticData.cardTraitExpDic[13].title;
                        des.text = GameStaticData.cardTraitExpDic[13].content;
                    }
                    else
                    {
                        icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_02.png");
                    Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                        Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                        name.text = GameStaticData.cardTraitExpDic[14].title;
                        des.text = GameStaticData.cardTraitExpDic[14].content;
                    }

                }
                else if (cardPro.Type1.Equals("2"))
                {

                    GameObject itemlist = GameObject.Instantiate(effItem, explainContent.transform);
                    itemlist.SetActive(true);
                    itemlist.transform.localScale = Vector3.one;
                    itemlist.transform.GetChild(1).gameObject.SetActive(false);
                    Image icon = itemlist.transform.GetChild(2).GetComponent<Image>();
                    icon.gameObject.SetActive(true);
                    icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_03.png");
                Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                    Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                    name.text = GameStaticData.cardTraitExpDic[15].title;
                    des.text = GameStaticData.cardTraitExpDic[15].content;
                }
                //阵营
                if (cardPro.Forces > 0)
                {
                    // Adds the forces row, which has a second image for the number badge.
                    GameObject itemlist = GameObject.Instantiate(effItem, explainContent.transform);
                    itemlist.SetActive(true);
                    itemlist.transform.localScale = Vector3.one;
                    itemlist.transform.GetChild(1).gameObject.SetActive(false);
                    Image icon = itemlist.transform.GetChild(2).GetComponent<Image>();
                    Image icnum = icon.transform.GetChild(0).GetComponent<Image>();
                    icon.gameObject.SetActive(true);
                    icnum.gameObject.SetActive(true);
                    icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop04_01.png");
                    // The badge sprite name is built by plain concatenation: Forces 3 gives
                    // "img_cardrightpropnum03.png", and Forces 12 gives
                    // "img_cardrightpropnum012.png".
                    string spName = "img_cardrightpropnum0" + cardPro.Forces + ".png";
                    icnum.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", spName);
                Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                    Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                    name.text = GameStaticData.cardTraitExpDic[17].title;
                    des.text = GameStaticData.cardTraitExpDic[17].content;

                }

                // Armor and Sundry are numeric strings. An empty value adds no row, a value of 0
                // or less adds no row, and a value that cannot be parsed throws FormatException.
                if (!string.IsNullOrEmpty(cardPro.Armor))
                {
                    if (int.Parse(cardPro.Armor) > 0)
                    {
                        GameObject itemlist = GameObject.Instantiate(effItem, explainContent.transform);
                        itemlist.SetActive(true);
                        itemlist.transform.localScale = Vector3.one;
                        itemlist.transform.GetChild(1).gameObject.SetActive(false);
                        Image icon = itemlist.transform.GetChild(2).GetComponent<Image>();
                        icon.gameObject.SetActive(true);
                        icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_03.png");
                    Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                        Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                        name.text = GameStaticData.cardTraitExpDic[18].title;
                        des.text = GameStaticData.cardTraitExpDic[18].content;

                    }
                }
                if (!string.IsNullOrEmpty(cardPro.Sundry))
                {
                    if (int.Parse(cardPro.Sundry) > 0)
                    {
                        GameObject itemlist = GameObject.Instantiate(effItem, explainContent.transform);
                        itemlist.SetActive(true);
                        itemlist.transform.localScale = Vector3.one;
                        itemlist.transform.GetChild(1).gameObject.SetActive(false);
                        Image icon = itemlist.transform.GetChild(2).GetComponent<Image>();
                        icon.gameObject.SetActive(true);
                        icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_04.png");
                    Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                        Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                        name.text = GameStaticData.cardTraitExpDic[19].title;
                        des.text = GameStaticData.cardTraitExpDic[19].content;

                    }
                }

                // Trait is a '|' separated list of integer trait ids, each used both as a sprite
                // suffix and as a cardTraitExpDic key.
                if (!string.IsNullOrEmpty(cardPro.Trait))
                {

                    string[] traits = cardPro.Trait.Split('|');
                    string[] traitNums = cardPro.TraitNum.Split('|');
                    for (int i = 0; i < traits.Length; i++)
                    {
                        // Id 11 is skipped; for Trait "3|11|5" only rows for 3 and 5 are added, in
                        // that order.
                        if (int.Parse(traits[i]) != 11)
                        {
                            GameObject itemlist = GameObject.Instantiate(effItem, explainContent.transform);
                            itemlist.SetActive(true);
                            itemlist.transform.localScale = Vector3.one;
                            itemlist.transform.GetChild(1).gameObject.SetActive(false);
                            Image icon = itemlist.transform.GetChild(2).GetComponent<Image>();
                            icon.gameObject.SetActive(true);
                            // For trait 5 this loads "img_cardrightprop03_5.png" from the trait
                            // bundle.
                            string spName = "img_cardrightprop03_" + traits[i] + ".png";

                            Image icnum = itemlist.GetComponent<Image>();
                            icon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", spName);

                            //特征 和值  判断是否包含
                            Text name = itemlist.transform.GetChild(4).GetComponent<Text>();
                            Text des = itemlist.transform.GetChild(5).GetComponent<Text>();
                            name.text = GameStaticData.cardTraitExpDic[int.Parse(traits[i])].title;
                            des.text = GameStaticData.cardTraitExpDic[int.Parse(traits[i])].content;
                        }
                    }


                }

        }

        //晋升
        public string GetPromotionData() {
            // Builds a one-line promotion description from PromotionRequire, which has the form
            // "type:body". Only types 1 and 2 produce text; any other type returns an empty
            // string.
            string promDes = "";
            string[] strArr = cardPro.PromotionRequire.Split(':');
            // A missing ':' or a non-numeric type throws here, which aborts the InitCardsData call
            // that led here.
            int t = int.Parse(strArr[0]);
            int normN = 0;
            List<string> trateL = new List<string>();
            if (t == 1)
            {
                // Type 1 bodies look like "N-a|b": for "1:3-a|b", normN is 3 and the trait list is
                // [a, b].
                string[] tt = strArr[1].Split('-');
                string[] tpp = tt[1].Split('|');
                normN = int.Parse(tt[0]);
                trateL = new List<string>(tpp);
            }else  if (t == 2)
            {
                // Type 2 keeps the whole body as a single entry, and normN stays 0.
                trateL = new List<string>();
                trateL.Add(strArr[1]);
            }

            // Computed for both types but used only by the type 1 sentence.
            string tStr = CardDataTool.GetLevelProm(normN);
            // For "1:3-a|b" the result is the fixed prefix, the level text for 3, then "<a>或<b>"
            // and the closing word; each trait is wrapped in angle brackets and separated by the
            // "or" word.
            if (t == 1)
            {
                promDes = "由任意" + tStr + "的特征为<";
                for (int j = 0; j < trateL.Count; j++)
                {
                    if (j > 0) {
                        promDes += ">或<";
                    }
                    promDes +=  trateL[j];
                }
                promDes +=  ">晋升";
            }

            // For "2:X" the result is the fixed prefix, then X, then the closing word; with one
            // entry no separator is added.
            if (t == 2)
            {
                promDes = "由";
                for (int j = 0; j < trateL.Count; j++)
                {
                    if (j > 0)
                    {
                        promDes += "或";
                    }
                    promDes += trateL[j];
                }
                promDes += "晋升";
            }

            return promDes;

        }
        //分解当前卡牌获取碎片数量
        public int GetDebris(int typeNum) 
        {
            // Looks up a shard amount in breakDownDic. The card's rarity string picks the column
            // (Stone, Copper, Silver, Gold or Diamond), and typeNum picks the row: 1 gives row 0,
            // 2 gives row 3, 3 gives row 1, and anything else gives row 2. For example, a
            // gold-rarity card with typeNum 3 returns breakDownDic[1].Gold.
            int num = 0;
            // Rarity is compared against exact Chinese strings; a rarity matching none of the five
            // returns 0.
            if (cardPro.ReraDegree == "原石")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Stone;
                  
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Stone;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Stone;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Stone;
                }


            }
            else if (cardPro.ReraDegree == "黄铜")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Copper;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Copper;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Copper;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Copper;
                }
            }
            else if (cardPro.ReraDegree == "铸银")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Silver;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Silver;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Silver;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Silver;
                }
            }
            else if (cardPro.ReraDegree == "黄金")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Gold;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Gold;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Gold;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Gold;
                }
            }
            else if (cardPro.ReraDegree == "宝钻")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Diamond;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Diamond;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Diamond;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Diamond;
                }
            
            }

            return num;
        
        }
        /// <summary>
        /// Puts the panel back to its per-card starting state before new data is drawn. This turns
        /// the card view back to the non-effect view, makes counts unknown, and makes the flash
        /// button active-looking until the reply says otherwise.
        /// </summary>
        public void InitData()
        {
            ShowEff = false;
            allnum = -1;
            bindNum = -1;
            nobindNum = -1;
            flashNum = -1;

            flashCan.alpha = 1f;

            // Removes the rows generated for the previous card so they do not pile up with the new
            // ones.
            ClearRightGo();
        }
        public void ClearRightGo() 
        {
            // Destroys every Content child except the one at index 0; with four children it
            // destroys indices 3, 2 and 1.
            for (int i = explainContent.transform.childCount-1; i > 0; i--)
            {
                // Unity's Destroy takes effect at the end of the frame, so the old rows still
                // exist for the rest of this frame alongside the newly added ones.
                Destroy(explainContent.transform.GetChild(i).gameObject);
            }
        }

        //请求该卡牌当前拥有数量
        public void SendCardNum() 
        {
            // Asks the server how many copies of thisCar the player owns; the result comes back
            // through the handler registered in ReceiveMessage.
            GetUserCardNum ss = new GetUserCardNum();
            ss.Cid = thisCar.Id;
            // The handler name passed here is the same key that ReceiveMessage registers its
            // callback under.
            ASingleton<MainNetController>.Ins.SendMessage("GetUserCardNumHandler", ss, ss.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// Registers the callback for the owned-count reply; it needs to be registered before
        /// SendCardNum's reply arrives for the counts to be shown.
        /// </summary>
        public void ReceiveMessage()
        {
            ASingleton<MainNetController>.Ins.AddMessage("GetUserCardNumHandler", (_msg) =>
            {
                // State "1" is the success case; any other state only logs, so the count texts
                // keep whatever they last showed.
                if (_msg.State == "1")
                {
                    Debug.Log("玩家通过卡牌ID获取数量：GetUserCardNumHandler:  " + _msg.ToString());
                    // The reply body is re-serialised to bytes and parsed as GetUserCardNumRes.
                    byte[] _body = _msg.MessageBody.ToByteArray();
                    MemoryStream _stream = new MemoryStream(_body, 0, _body.Length);
                    GetUserCardNumRes ss = GetUserCardNumRes.Parser.ParseFrom(_stream);
                    Debug.Log("玩家通过卡牌ID获取数量：GetUserCardNumHandler:  " + LitJson.JsonMapper.ToJson(ss.ToString()));
                    // The total is bound plus unbound; for example, BindNum 2 and NotBindNum 1
                    // give allnum 3.
                    allnum = ss.BindNum + ss.NotBindNum;
                    bindNum = ss.BindNum;
                    nobindNum = ss.NotBindNum;
                    flashNum = ss.FlashNum;
                    allNumTxt.text = allnum.ToString();
                    bindNumTxt.text = bindNum.ToString();
                    nobindNumTxt.text = nobindNum.ToString();
                    // Shows flash progress against the cap; FlashNum 1 with NumLimit 3 reads
                    // "1/3".
                    flashNumTxt.text = flashNum.ToString()+"/"+cardPro.NumLimit.ToString(); 
                    // Owning no copies dims resolve; this can only dim, never restore the alpha
                    // set in InitCardsData.
                    if (allnum == 0)
                    {
                        resolveCan.alpha = 0.5f;
                    }
                    // Reaching or passing the cap dims flash, so FlashNum 3 with NumLimit 3 dims
                    // it. InitData resets it to full alpha for the next card.
                    if (flashNum >= cardPro.NumLimit)
                    {
                        flashCan.alpha = 0.5f;
                    }

                }
                else
                {
                    Debug.Log("++++++++++++  GetUserCardNumHandler  is error +++++++++");
                }
            });
        }

       
        /// <summary>
        /// 设置卡牌显示状态
        /// </summary>
        public void SetCardShowEff()
        {

            // Toggles the card view between states with a 0.3 second fade. Killing any running
            // sequence first stops an older fade, and its end callback, from acting after the new
            // one starts.
            quenceCardShowAni?.Kill();//快速杀死
            quenceCardShowAni = DOTween.Sequence();
            //true 变隐身
            if (ShowEff)
            {
                // Join runs both fades at the same time, so hiding takes 0.3 seconds in total.
                quenceCardShowAni.Join(cardUiGoCanvas.DOFade(0, 0.3f));
                quenceCardShowAni.Join(cardEffGoCanvas.DOFade(0, 0.3f));
                // Deactivation waits until the fade has finished. The callback reads ShowEff at
                // the moment it runs, not when it was queued.
                quenceCardShowAni.AppendCallback(() =>
                {
                    cardUIGo.SetActive(!ShowEff);
                    cardEffGo.SetActive(!ShowEff);

                });
            }
            else
            { 
                // Objects are activated before fading in, because inactive objects would not be
                // seen during the fade.
                cardUIGo.SetActive(!ShowEff);
                cardEffGo.SetActive(!ShowEff);

                quenceCardShowAni.Join(cardUiGoCanvas.DOFade(1, 0.3f));
                quenceCardShowAni.Join(cardEffGoCanvas.DOFade(1, 0.3f));
            }
            // The sequence is started explicitly here after being built.
            quenceCardShowAni.Play();
        }


        /// <summary>
        /// Called once when the view is set up. It sets the static Instance and then runs
        /// FindElement before ElementInit, because ElementInit adds listeners to buttons that
        /// FindElement finds.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            FindElement();
            ElementInit();

        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

    }
}
