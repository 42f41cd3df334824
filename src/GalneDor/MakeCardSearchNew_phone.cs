/*
 * Drives a phone filter panel for browsing cards: each filter button opens one shared dropdown
 * whose rows come from an option table, and picking a row stores that row's key in a choose*
 * field, updates the button's label and icon, and fires SelectCardsAc and SelectCardsColAc. OnInit
 * finds the fixed widgets and wires their buttons. The owner must then call SetSearchIsCollOrMake,
 * whose CollectType decides whether the power, sort, name-search and ownership widgets are found
 * and wired, before ClearData sets the defaults. ScreenCardsInAllCards later turns the stored
 * choices, search text and sort flags into a query on card_property.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using Lorlania;
using System.Linq;

namespace GalneDor
{
    /// <summary>
    /// CollectType selects the panel layout. Mode 3 leaves out the power filter, the sort buttons
    /// and the name search, while modes 1 and 2 add the ownership filter. Every method that touches
    /// those optional widgets checks the same CollectType values first.
    /// </summary>
    public class MakeCardSearchNew_phone : BrinoVex.AView
    {

        /// <summary>
        /// Outer list of filter buttons. ClearData scrolls it back to the top, where a
        /// verticalNormalizedPosition of 1 is the top edge.
        /// </summary>
        private ScrollRect scroll;
        

        /// <summary> 版本选择按钮 </summary>
        public Button editionBtn;
        /// <summary> 版本选择按钮 STAGE选择 </summary>
        public GameObject editionSelGo;
        /// <summary> 版本选择按钮文本显示 </summary>
        public Text editionContentTxt;
        /// <summary> 版本选择按钮文本图片 </summary>
        public Image editionImg;

        /// <summary> 科技选择按钮 </summary>
        public Button techBtn;
        /// <summary> 科技选择按钮 STAGE选择 </summary>
        public GameObject techSelGo;
        /// <summary> 科技选择按钮文本显示 </summary>
        public Text techContentTxt;
        /// <summary> 科技选择按钮文本图片 </summary>
        public Image techImg;

        /// <summary> 种类选择按钮 </summary>
        public Button typeBtn;
        /// <summary> 种类选择按钮 STAGE选择 </summary>
        public GameObject typeSelGo;
        /// <summary> 种类选择按钮文本显示 </summary>
        public Text typeContentTxt;
        /// <summary> 种类选择按钮文本图片 </summary>
        public Image typeImg;

        /// <summary> 珍稀度选择按钮 </summary>
        public Button reraBtn;
        /// <summary> 珍稀度选择按钮 STAGE选择 </summary>
        public GameObject reraSelGo;
        /// <summary> 珍稀度选择按钮文本显示 </summary>
        public Text reraContentTxt;
        /// <summary> 珍稀度选择按钮文本图片 </summary>
        public Image reraImg;

        /// <summary> 兵种选择按钮 </summary>
        public Button armsBtn;
        /// <summary> 兵种选择按钮 STAGE选择 </summary>
        public GameObject armsSelGo;
        /// <summary> 兵种选择按钮文本显示 </summary>
        public Text armsContentTxt;
        /// <summary> 兵种选择按钮文本图片 </summary>
        public Image armsImg;

     
        /// <summary> 费用选择按钮 </summary>
        public Button costBtn;
        /// <summary> 费用选择按钮 STAGE选择 </summary>
        public GameObject costSelGo;
        /// <summary> 费用选择按钮文本显示 </summary>
        public Text costContentTxt;
        /// <summary> 费用选择按钮文本图片 </summary>
        public Image costImg;

        /// <summary> 重置选项按钮 </summary>
        public Button reSetBtn;

        /// <summary>
        /// The ownership filter widgets below are looked up only in InitHaveAll, so they are used
        /// only when CollectType is 1 or 2.
        /// </summary>
        public Button allBtn;
        /// <summary> 牌库选择按钮 STAGE选择 </summary>
        public GameObject allSelGo;
        /// <summary> 牌库选择按钮文本显示 </summary>
        public Text allContentTxt;


        /// <summary> 科技排序按钮 </summary>
        public Button mingSortBtn;
        /// <summary> 科技排序图标 </summary>
        public RectTransform mingSortImg;

        /// <summary> 费用排序按钮 </summary>
        public Button costSortBtn;
        /// <summary> 费用排序图标 </summary>
        public RectTransform costSortImg;
        /// <summary> 排序按钮组 </summary>
        public GameObject sortBtnGo;

        /// <summary> 势力选择按钮 </summary>
        public Button powerBtn;
        /// <summary> 势力选择按钮 STAGE选择 </summary>
        public GameObject powerSelGo;
        /// <summary> 势力选择按钮文本显示 </summary>
        public Text powerContentTxt;
        /// <summary> 势力选择按钮文本图片 </summary>
        public Image powerImg;

        /// <summary> 姓名查询输入 </summary>
        public InputField nameSearchFind;

        /// <summary>
        /// Shared dropdown panel used by every filter button. SetDetailGo shows it, and closing,
        /// resetting or picking a row hides it again.
        /// </summary>
        public GameObject typeDetailGo;
        public ScrollRect detailScroll;
        /// <summary>
        /// Parent under which the cloned option rows are placed.
        /// </summary>
        public GameObject detailContentGo;
        /// <summary>
        /// Template row that is cloned once per option. InitDetailData expects child 0 to be the
        /// check mark, child 1 an Image for the icon, child 2 the Text label, and a Button on the
        /// root.
        /// </summary>
        public GameObject detailTmpGo;

        /// <summary> 卡包选择按钮 </summary>
        public Button packBtn;
        /// <summary> 卡包选择按钮 STAGE选择 </summary>
        public GameObject packSelGo;
        /// <summary> 卡包选择按钮文本显示 </summary>
        public Text packContentTxt;
        /// <summary> 卡包选择按钮文本图片 </summary>
        public Image packImg;


        /// <summary>
        /// Title and caption texts, all filled from the word table through GetWordValue: the fixed
        /// ones in SetTextLanguage and the optional ones in InitHavePower and InitHaveAll.
        /// </summary>
        public Text packtitleTxt;
        public Text mingTxt;
        public Text costTxt;
        public Text inputPlaceTxt;
        public Text alltitleTxt;
        public Text powertitleTxt;
        public Text editiontitleTxt;
        public Text typetitleTxt;
        public Text techtitleTxt;
        public Text costtitleTxt;
        public Text reratitleTxt;
        public Text armstitleTxt;
        public Text resettitleTxt;
        public Text resetconTxt;

        /// <summary>
        /// Raised with the version and pack keys after every row pick, sort toggle, reset and
        /// finished name edit. The other choices stay in private fields that ScreenCardsInAllCards
        /// reads.
        /// </summary>
        public Action<string,string> SelectCardsAc;
        /// <summary>
        /// Same notification plus the ownership key parsed from chooseHave. chooseHave must
        /// therefore always hold a numeric key such as "0", "1" or "2", or int.Parse throws.
        /// </summary>
        public Action<string,string, int> SelectCardsColAc;


        /// <summary>
        /// Written only by SetSearchIsCollOrMake, and stays 0 until that call.
        /// </summary>
        public int CollectType;

        /// <summary>  查询类别 版本</summary>
        private Dictionary<string, searchType> versionDic = new Dictionary<string, searchType>();
        /// <summary>  查询类别 科技</summary>
        private Dictionary<string, searchType> techDic = new Dictionary<string, searchType>();
        /// <summary>  查询类别 种类</summary>
        private Dictionary<string, searchType> typeDic = new Dictionary<string, searchType>();
        /// <summary>  查询类别 珍稀度</summary>
        private Dictionary<string, searchType> reraDic = new Dictionary<string, searchType>();
        /// <summary>  查询类别  兵种</summary>
        private Dictionary<string, searchType> armsDic = new Dictionary<string, searchType>();
        /// <summary>  查询类别 费用</summary>
        private Dictionary<string, searchType> costDic = new Dictionary<string, searchType>();
        /// <summary>  查询类别 牌库</summary>
        private Dictionary<string, searchType> allDic = new Dictionary<string, searchType>();
        /// <summary>  查询类别 势力</summary>
        private Dictionary<string, searchType> powerDic = new Dictionary<string, searchType>();

        /// <summary>
        /// Option tables map the key stored in a choose* field to a searchType. Each is filled
        /// once, by SetSearchData, InitHavePower or InitHaveAll, and each dropdown lists the
        /// entries of one table. Pack keys are "全部类型" and "1" to "5".
        /// </summary>
        private Dictionary<string, searchType> packDic = new Dictionary<string, searchType>();

        /// <summary>
        /// Pool of dropdown rows shared by all categories. SetDetailGo adds rows when a table has
        /// more entries than the pool holds and hides the surplus otherwise, so the pool never
        /// shrinks.
        /// </summary>
        private List<GameObject> detailList = new List<GameObject>();


        /// <summary>
        /// Holds a versionDic key. The default equals the table's all-versions key, so the first
        /// dropdown row shows as checked.
        /// </summary>
        public string chooseVersion = "全部版本";

        /// <summary> 0所有， 1科技 (1-7覆盖)</summary>
        private string chooseTech;
        /// <summary> 0主种类， 1二级种类(1-4覆盖)</summary>
        private string chooseType;
        /// <summary>2 珍稀度(1-6) 覆盖</summary>
        private string chooseRera;
        /// <summary>3 兵种(近战1,远程2)覆盖</summary>
        private string chooseArms;
        /// <summary>4 特征(特征1-11)覆盖</summary>
        private string chooseTrait;
        /// <summary>5 费用(1-6)</summary>
        private string chooseCost;
        /// <summary>6 势力(亚伦帝国,森木精灵,森白亡灵,炼狱恶魔,通用势力)覆盖</summary>
        private string choosePower;
        /// <summary>7 牌库(全部,已有,未拥有)覆盖</summary>
        private string chooseHave = "0";

        /// <summary>
        /// Stays null until ClearData sets it to the all-types key of packDic.
        /// </summary>
        private string choosePack ;

        /// <summary>
        /// Sort flag for tech length: 0 adds no ordering, 1 sorts descending and 2 sorts ascending.
        /// It is reset together with isCostRise.
        /// </summary>
        private int isMingRise;
        private int isCostRise; //费用排序  1降序   2升序

        /// <summary>
        /// Category the open dropdown belongs to: 0 version, 1 tech, 2 type, 3 rarity, 4 arms, 6
        /// cost, 7 ownership, 8 power, 9 pack. SetDetailGo and the row click handlers both switch
        /// on it.
        /// </summary>
        private int choiceIndex;

        protected override void OnInit(object data)
        {
            // The base class runs first so that FindChild can resolve paths against this view.
            base.OnInit(data);
            FindElement();
            // Must follow FindElement, because wiring the buttons dereferences the widgets found
            // there.
            ElementInit();
        }

        //寻找控件
        public void FindElement()
        {
            // Paths are relative to the view's root. The power, sort, name-search and ownership
            // widgets are not looked up here; InitHavePower and InitHaveAll find them once
            // CollectType is known.
            scroll = FindChild<ScrollRect>("Scroll View");
            /// <summary> 版本//editionBtn选择按钮 </summary>
            editionBtn = FindChild<Button>("Scroll View/Viewport/Content/editionBtn");
            /// <summary> 版本//editionBtn选择按钮 STAGE选择 </summary>
            editionSelGo = FindChild("Scroll View/Viewport/Content/editionBtn/selectBtn");
            editionContentTxt = FindChild<Text>("Scroll View/Viewport/Content/editionBtn/contentTxt");
            editionImg = FindChild<Image>("Scroll View/Viewport/Content/editionBtn/Image");
           

            /// <summary> 科技选择按钮 </summary>
            techBtn = FindChild<Button>("Scroll View/Viewport/Content/techBtn");
            /// <summary> 科技选择按钮 STAGE选择 </summary>
            techSelGo = FindChild("Scroll View/Viewport/Content/techBtn/selectBtn");
            /// <summary> 科技选择按钮文本显示 </summary>
            techContentTxt = FindChild<Text>("Scroll View/Viewport/Content/techBtn/contentTxt");
            /// <summary> 科技选择按钮文本图片 </summary>
            techImg = FindChild<Image>("Scroll View/Viewport/Content/techBtn/Image");

            /// <summary> 种类选择按钮 </summary>
            typeBtn = FindChild<Button>("Scroll View/Viewport/Content/typeBtn");
            /// <summary> 种类选择按钮 STAGE选择 </summary>
            typeSelGo = FindChild("Scroll View/Viewport/Content/typeBtn/selectBtn");
            /// <summary> 种类选择按钮文本显示 </summary>
            typeContentTxt = FindChild<Text>("Scroll View/Viewport/Content/typeBtn/contentTxt");
            /// <summary> 种类选择按钮文本图片 </summary>
            typeImg = FindChild<Image>("Scroll View/Viewport/Content/typeBtn/Image");

            /// <summary> 珍稀度选择按钮 </summary>
            reraBtn = FindChild<Button>("Scroll View/Viewport/Content/reraBtn");
            /// <summary> 珍稀度选择按钮 STAGE选择 </summary>
            reraSelGo = FindChild("Scroll View/Viewport/Content/reraBtn/selectBtn");
            /// <summary> 珍稀度选择按钮文本显示 </summary>
            reraContentTxt = FindChild<Text>("Scroll View/Viewport/Content/reraBtn/contentTxt");
            /// <summary> 珍稀度选择按钮文本图片 </summary>
            reraImg = FindChild<Image>("Scroll View/Viewport/Content/reraBtn/Image");

            /// <summary> 兵种选择按钮 </summary>
            armsBtn = FindChild<Button>("Scroll View/Viewport/Content/ArmsBtn");
            /// <summary> 兵种选择按钮 STAGE选择 </summary>
            armsSelGo = FindChild("Scroll View/Viewport/Content/ArmsBtn/selectBtn");
            /// <summary> 兵种选择按钮文本显示 </summary>
            armsContentTxt = FindChild<Text>("Scroll View/Viewport/Content/ArmsBtn/contentTxt");
            /// <summary> 兵种选择按钮文本图片 </summary>
            armsImg = FindChild<Image>("Scroll View/Viewport/Content/ArmsBtn/Image");

       
            /// <summary> 费用选择按钮 </summary>
            costBtn = FindChild<Button>("Scroll View/Viewport/Content/costBtn");
            /// <summary> 费用选择按钮 STAGE选择 </summary>
            costSelGo = FindChild("Scroll View/Viewport/Content/costBtn/selectBtn");
            /// <summary> 费用选择按钮文本显示 </summary>
            costContentTxt = FindChild<Text>("Scroll View/Viewport/Content/costBtn/contentTxt");
            /// <summary> 费用选择按钮文本图片 </summary>
            costImg = FindChild<Image>("Scroll View/Viewport/Content/costBtn/Image");

            /// <summary> 重置选项按钮 </summary>
            reSetBtn = FindChild<Button>("Scroll View/Viewport/Content/reSetBtn");

            // The dropdown and its row template sit beside the Scroll View rather than inside its
            // Content.
            typeDetailGo = FindChild("typeDetailGo");
            detailScroll = FindChild<ScrollRect>("typeDetailGo/Scroll View");
            detailContentGo = FindChild("typeDetailGo/Scroll View/Viewport/Content");
            detailTmpGo = FindChild("typeDetailGo/detailtemp");

            // The title texts are only located here. SetTextLanguage, which ElementInit calls
            // last, gives them their words.
            editiontitleTxt = FindChild<Text>("Scroll View/Viewport/Content/editionBtn/title");
            typetitleTxt = FindChild<Text>("Scroll View/Viewport/Content/typeBtn/title");
            techtitleTxt  = FindChild<Text>("Scroll View/Viewport/Content/techBtn/title");
            costtitleTxt = FindChild<Text>("Scroll View/Viewport/Content/costBtn/title");
            reratitleTxt = FindChild<Text>("Scroll View/Viewport/Content/reraBtn/title");
            armstitleTxt = FindChild<Text>("Scroll View/Viewport/Content/ArmsBtn/title");
            resettitleTxt  = FindChild<Text>("Scroll View/Viewport/Content/reSetBtn/title");
            resetconTxt  = FindChild<Text>("Scroll View/Viewport/Content/reSetBtn/contentTxt");

            // The pack filter follows the same child layout as the other category buttons:
            // selectBtn marker, contentTxt label, Image icon and title.
            packBtn = FindChild<Button>("Scroll View/Viewport/Content/packBtn");
            packSelGo = FindChild("Scroll View/Viewport/Content/packBtn/selectBtn");
            packContentTxt = FindChild<Text>("Scroll View/Viewport/Content/packBtn/contentTxt");
            packImg = FindChild<Image>("Scroll View/Viewport/Content/packBtn/Image");

            packtitleTxt = FindChild<Text>("Scroll View/Viewport/Content/packBtn/title");
        }

        public void ElementInit()
        {
            // Builds the fixed option tables. Dictionary.Add throws on a duplicate key, so this
            // path must run only once per view.
            SetSearchData();
            // Every category button follows the same toggle. If its marker is already active, the
            // click closes the dropdown and clears the marker. Otherwise all markers are cleared,
            // this one is shown, choiceIndex is set and SetDetailGo fills the rows, so a second
            // click on the same button closes the list.
            editionBtn.onClick.AddListener(() => {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (editionSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    editionSelGo.SetActive(false);
                    return;
                }
                // Clears the other markers first, so only one category is highlighted while the
                // dropdown is open.
                InitSelectState();
                SetDetailGoPosition(editionBtn.transform.position);
                editionSelGo.SetActive(true);
                // choiceIndex must be set before SetDetailGo, which reads it to choose the table.
                // The row click handlers read it again at click time to decide which field to
                // write.
                choiceIndex = 0;//版本
                SetDetailGo();
            });
            techBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (techSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    techSelGo.SetActive(false);
                    return;
                }
                InitSelectState();
                SetDetailGoPosition(techBtn.transform.position);
                techSelGo.SetActive(true);
                choiceIndex = 1;//科技
                SetDetailGo();
            });

            typeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (typeSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    typeSelGo.SetActive(false);
                    return;
                }
                InitSelectState();
                SetDetailGoPosition(typeBtn.transform.position);
                typeSelGo.SetActive(true);
                choiceIndex = 2;//类型
                SetDetailGo();
            });


            reraBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (reraSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    reraSelGo.SetActive(false);
                    return;
                }
                InitSelectState();
                SetDetailGoPosition( reraBtn.transform.position);
                reraSelGo.SetActive(true);
                choiceIndex = 3;//珍稀度
                SetDetailGo();
            });
            armsBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (armsSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    armsSelGo.SetActive(false);
                    return;
                }
                InitSelectState();
                SetDetailGoPosition(armsBtn.transform.position);
                armsSelGo.SetActive(true);
                choiceIndex = 4;//兵种
                SetDetailGo();
            });

            costBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (costSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    costSelGo.SetActive(false);
                    return;
                }
                InitSelectState();
                SetDetailGoPosition(costBtn.transform.position);
                costSelGo.SetActive(true);
                // Cost uses index 6, not 5. SetDetailGo and InitDetailData use the same numbering,
                // so the three must change together.
                choiceIndex = 6;//费用
                SetDetailGo();
            });

   
            // Reset restores every default through ClearData and then notifies both listeners with
            // the default version, pack and ownership keys.
            reSetBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClearData();
                SelectCardsAc?.Invoke(chooseVersion,choosePack );
                // After ClearData, chooseHave holds "0" or "1" in modes 1 and 2, and keeps its
                // previous key in mode 3, so the parse receives a number.
                SelectCardsColAc?.Invoke(chooseVersion, choosePack, int.Parse(chooseHave));
            });
            packBtn.onClick.AddListener(() => {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (packSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    packSelGo.SetActive(false);
                    return;
                }
                InitSelectState();
                SetDetailGoPosition(packBtn.transform.position);
                packSelGo.SetActive(true);
                // Pack is index 9; SetDetailGo maps this index to packDic and choosePack.
                choiceIndex = 9;
                SetDetailGo();
            });
            SetTextLanguage();
        }

        /// <summary>
        /// Fills the titles of the always-present buttons from the word table. The reset button
        /// uses one Text for its title and another for its caption.
        /// </summary>
        public void SetTextLanguage()
        {
       
            editiontitleTxt.text = GameStaticData.GetWordValue(187);
            typetitleTxt.text = GameStaticData.GetWordValue(192);
            techtitleTxt.text = GameStaticData.GetWordValue(197);
            costtitleTxt.text= GameStaticData.GetWordValue(205);
            reratitleTxt.text = GameStaticData.GetWordValue(213);
            armstitleTxt.text= GameStaticData.GetWordValue(216);
            resettitleTxt.text= GameStaticData.GetWordValue(231);
            resetconTxt.text= GameStaticData.GetWordValue(232);
            packtitleTxt.text= GameStaticData.GetWordValue(795);
        }

        /// <summary> 初始化选择状态 </summary>
        public void InitSelectState()
        {
         

            // Hides the selection marker of every category so that no button looks open.
            editionSelGo.SetActive(false);
            techSelGo.SetActive(false);
            typeSelGo.SetActive(false);
            reraSelGo.SetActive(false);
            armsSelGo.SetActive(false);
            costSelGo.SetActive(false);
            packSelGo.SetActive(false);

            // allSelGo is found only by InitHaveAll, which runs for CollectType 1 or 2, so this
            // guard matches that call.
            if (CollectType == 2 || CollectType == 1)
            {
                allSelGo.SetActive(false);
            }
            // powerSelGo is found only by InitHavePower, which runs whenever CollectType is not 3.
            if (CollectType != 3)
            {
                powerSelGo.SetActive(false);

            }




        }
        /// <summary> 初始化筛选图片 </summary>
        public void InitImgState()
        {
            // Hides the icon next to each category label. packImg is not hidden here, but no
            // packDic entry has an icon, so InitDetailData never turns it on.
            editionImg.gameObject.SetActive(false);
            techImg.gameObject.SetActive(false);
            typeImg.gameObject.SetActive(false);
            reraImg.gameObject.SetActive(false);
            armsImg.gameObject.SetActive(false);
            costImg.gameObject.SetActive(false);
            if (CollectType != 3)
            {
                powerImg.gameObject.SetActive(false);

            }
        }

        /// <summary> 初始化筛选数据 </summary>
        public void ClearData()
        {
            // Both sort flags drop to 0. For any CollectType other than 3, InitSortState further
            // down raises them back to 1, so only mode 3 leaves the query without ORDER BY.
            isMingRise = 0;
            isCostRise = 0;
            // The empty strings count as "all": InitDetailData checks the all row for an empty
            // choice, and ScreenCardsInAllCards adds no condition for it.
            chooseVersion = "全部版本";
            chooseTech = "";
            chooseType = "";
            chooseRera = "";
            chooseArms = "";
            chooseTrait = "";
            chooseCost = "";
       

            InitSelectState();
            InitImgState();

            // Labels go back to the word ids of each table's all entry, the same expIds
            // SetSearchData stores for those keys.
            editionContentTxt.text = GameStaticData.GetWordValue(188);
            techContentTxt.text = GameStaticData.GetWordValue(198);
            typeContentTxt.text = GameStaticData.GetWordValue(193);
            reraContentTxt.text = GameStaticData.GetWordValue(214);
            armsContentTxt.text = GameStaticData.GetWordValue(217);
            costContentTxt.text = GameStaticData.GetWordValue(206);

            // The pack default is the literal all key of packDic. Its label reuses the word id of
            // the type table's all entry.
            choosePack = "全部类型";
            packContentTxt.text = GameStaticData.GetWordValue(193);

            // Mode 2 defaults to showing all cards (key "0") and mode 1 to owned cards (key "1").
            // In mode 3, chooseHave keeps whatever it held before, "0" from its initializer.
            if (CollectType == 2)
            {
                chooseHave =  "0";
                allContentTxt.text = GameStaticData.GetWordValue(177);//"全部卡牌";
            }
            if (CollectType == 1)
            {
                chooseHave = "1";
                allContentTxt.text = GameStaticData.GetWordValue(178);//"自己拥有卡牌";
            }
            // The power choice, name box and sort state exist only outside mode 3, so they are
            // reset only there.
            if (CollectType != 3)
            {

                choosePower = "";
               
                powerContentTxt.text = GameStaticData.GetWordValue(181);
                nameSearchFind.text = "";
                InitSortState();
            }
            // Closes the dropdown in case one was open when the reset happened.
            typeDetailGo.SetActive(false);

            scroll.verticalNormalizedPosition = 1;
        }
        /// <summary>
        /// Turns both sort arrows upright and sets both flags to 1. ScreenCardsInAllCards reads
        /// that as descending cost, then descending tech length.
        /// </summary>
        public void InitSortState()
        {
            mingSortImg.localScale = new Vector3(1, 1, 1);
            costSortImg.localScale = new Vector3(1, 1, 1);

            isMingRise = 1;
            isCostRise = 1;
        }

        /// <summary>
        /// Fills the version, pack, tech, type, rarity, arms and cost tables. In each entry, the
        /// dictionary key is the value that gets stored and later compared or put into the query,
        /// expId is the word-table id shown as the row label, and icon names an optional sprite;
        /// explain is never read by this class.
        /// </summary>
        public void SetSearchData()
        {
            searchType searchType1 = new searchType();
            searchType1.explain = "全部版本";
            searchType1.expId = 188;
            versionDic.Add("全部版本", searchType1);
            searchType searchType2 = new searchType();
            searchType2.explain = "黎明之役";
            searchType2.expId = 190;
            versionDic.Add("0.1", searchType2);
            searchType searchType3 = new searchType();
            searchType3.explain = "守护计划";
            searchType3.expId = 789;
            versionDic.Add("0.2", searchType3);

            // The last two version entries are added only when the config's isTestCard flag is
            // false, so the version dropdown has either three or five rows.
            if (!GameStaticData.configvo.isTestCard)
            {
                searchType searchType4 = new searchType();
                searchType4.explain = "测试包";
                searchType4.expId = 191;
                versionDic.Add("1.0.0.0", searchType4);

                searchType searchType5 = new searchType();
                searchType5.explain = "战役";
                searchType5.expId = 56;
                versionDic.Add("2.0.0.0", searchType5);
            }

            

            // Pack keys are position strings, except index 0, which uses the shared all-types
            // text.
            List<string> packNameList = new List<string> { "全部类型", "1", "2", "3", "4", "5"};
            for (int i = 0; i < packNameList.Count; i++)
            {
                searchType searchObj = new searchType();
                switch (i)
                {
                    case 0:
                        searchObj.explain = "全部类型";
                        searchObj.expId = 193;
                        break;
                    case 1:
                        searchObj.explain = "预组";
                        searchObj.expId = 790;
                        break;
                    case 2:
                        searchObj.explain = "补充包";
                        searchObj.expId = 791;
                        break;
                    case 3:
                        searchObj.explain = "异画卡";
                        searchObj.expId = 792;
                        break;
                    case 4:
                        searchObj.explain = "SP卡";
                        searchObj.expId = 793;
                        break;
                    case 5:
                        searchObj.explain = "衍生物";
                        searchObj.expId = 794;
                        break;
                }
                packDic.Add(packNameList[i], searchObj);
            }

            // Tech keys are single letters that the query matches with tech LIKE '%letter%', so a
            // card whose tech string contains several letters turns up under each of them.
            List<string> techNameLista = new List<string> { "全部科技", "O", "F", "E", "H","B","M" };
            for (int i = 0; i < techNameLista.Count; i++)
            {
                searchType searchObj = new searchType();
                switch (i)
                {
                    case 0:
                        searchObj.explain = "全部科技";
                        searchObj.expId = 198;
                        break;
                    case 1:
                        searchObj.icon = "btn_tagA_unlight";
                        searchObj.explain = "秩序";
                        searchObj.expId = 199;
                        break;
                    case 2:
                        searchObj.icon = "btn_tagB_unlight";
                        searchObj.explain = "自由";
                        searchObj.expId = 200;
                        break;
                    case 3:
                        searchObj.icon = "btn_tagC_unlight";
                        searchObj.explain = "荒邪";
                        searchObj.expId = 201;
                        break;
                    case 4:
                        searchObj.icon = "btn_tagD_unlight";
                        searchObj.explain = "荣耀";
                        searchObj.expId = 202;
                        break;
                    case 5:
                        searchObj.icon = "btn_tagE_unlight";
                        searchObj.explain = "信仰";
                        searchObj.expId = 203;
                        break;
                    case 6:
                        searchObj.icon = "btn_tagF_unlight";
                        searchObj.explain = "魔法";
                        searchObj.expId = 204;
                        break;
                }
                techDic.Add(techNameLista[i], searchObj);
            }

            // Type keys are compared by exact text in ScreenCardsInAllCards. The first two map to
            // type2 pairs, and any other key, here "作战", falls into the type1='2' branch.
            List<string> kindNameLista = new List<string> { "全部类型", "普通生物", "英雄生物", "作战" };
            for (int i = 0; i < kindNameLista.Count; i++)
            {
                searchType searchObj = new searchType();
                switch (i)
                {
                    case 0:
                        searchObj.explain = "全部类型";
                        searchObj.expId = 193;
                        break;
                    case 1:
                        searchObj.icon = "btn_search_typeA01_light";
                        searchObj.explain = "普通生物";
                        searchObj.expId = 194;
                        break;
                    case 2:
                        searchObj.icon = "btn_search_typeA03_light";
                        searchObj.explain = "英雄生物";
                        searchObj.expId = 195;
                        break;
                    case 3:
                        searchObj.icon = "btn_search_typeA04_light";
                        searchObj.explain = "作战";
                        searchObj.expId = 196;
                        break;
                }
                typeDic.Add(kindNameLista[i], searchObj);
            }

            // Rarity keys are placed verbatim into the reradegree comparison. Index 0 contains
            // "全部" and therefore adds no condition.
            List<string> reraNameLista = new List<string> { "全部珍稀度", "原石", "黄铜", "铸银", "黄金", "宝钻" };
            for (int i = 0; i < reraNameLista.Count; i++)
            {
                searchType searchObj = new searchType();
                switch (i)
                {
                    case 0:
                        searchObj.explain = "全部珍稀度";
                        searchObj.expId = 214;
                        break;
                    case 1:
                        searchObj.icon = "btn_lvD_light";
                        searchObj.explain = "原石";
                        searchObj.expId = 174;
                        break;
                    case 2:
                        searchObj.icon = "btn_lvC_light";
                        searchObj.explain = "赤铜";
                        searchObj.expId = 173;
                        break;
                    case 3:
                        searchObj.icon = "btn_lvB_light";
                        searchObj.explain = "铸银";
                        searchObj.expId = 172;
                        break;
                    case 4:
                        searchObj.icon = "btn_lvA_light";
                        searchObj.explain = "黄金";
                        searchObj.expId = 171;
                        break;
                    case 5:
                        searchObj.icon = "btn_lvS_light";
                        searchObj.explain = "宝钻";
                        searchObj.expId = 170;
                        break;
                }
                reraDic.Add(reraNameLista[i], searchObj);
            }

            // Arms keys "1" and "2" are compared with the type3 column, and choosing either one
            // also restricts the results to type1='1'.
            List<string> armsNameLista = new List<string> { "全部兵种", "1", "2" };
            for (int i = 0; i < armsNameLista.Count; i++)
            {
                searchType searchObj = new searchType();
                switch (i)
                {
                    case 0:
                        searchObj.explain = "全部兵种";
                        searchObj.expId = 217;
                        break;
                    case 1:
                        searchObj.icon = "btn_search_typeB01_light";
                        searchObj.explain = "近战";
                        searchObj.expId = 218;
                        break;
                    case 2:
                        searchObj.icon = "btn_search_typeB02_light";
                        searchObj.explain = "远战";
                        searchObj.expId = 219;
                        break;

                }
                armsDic.Add(armsNameLista[i], searchObj);
            }

            // Cost keys "1" to "5" become an exact cost match, while "6" becomes cost>=6, which
            // matches the entry's "no lower than 6" label.
            List<string> costinAndOutName = new List<string> { "全部费用", "1", "2", "3", "4", "5", "6" };
            for (int i = 0; i < costinAndOutName.Count; i++)
            {
                searchType searchObj = new searchType();
                switch (i)
                {
                    case 0:
                        searchObj.explain = "全部费用";
                        searchObj.expId = 206;
                        break;
                    case 1:
                        searchObj.explain = "费用为1";
                        searchObj.expId = 207;
                        break;
                    case 2:
                        searchObj.explain = "费用为2";
                        searchObj.expId = 208;
                        break;
                    case 3:
                        searchObj.explain = "费用为3";
                        searchObj.expId = 209;
                        break;
                    case 4:
                        searchObj.explain = "费用为4";
                        searchObj.expId = 210;
                        break;
                    case 5:
                        searchObj.explain = "费用为5";
                        searchObj.expId = 211;
                        break;
                    case 6:
                        searchObj.explain = "费用不低于6";
                        searchObj.expId = 212;
                        break;
                }
                costDic.Add(costinAndOutName[i], searchObj);
            }
        }
        /// <summary> 有势力查询 面板 </summary>
        public void InitHavePower()
        {
            // Finds, localizes and wires the power filter, both sort buttons and the name box. It
            // is called only from SetSearchIsCollOrMake when CollectType is not 3, and a second
            // call would throw when powerDic.Add meets an existing key.
            nameSearchFind = FindChild<InputField>("namesearchBtn");
            mingSortBtn = FindChild<Button>("sortBtn/mingBtn");
            mingSortImg = FindChild<RectTransform>("sortBtn/mingBtn/Image");
            costSortBtn = FindChild<Button>("sortBtn/costBtn");
            costSortImg = FindChild<RectTransform>("sortBtn/costBtn/Image");
            sortBtnGo = FindChild("sortBtn");

            powerBtn = FindChild<Button>("Scroll View/Viewport/Content/powerBtn");
            /// <summary> 势力//powerBtn选择按钮 STAGE选择 </summary>
            powerSelGo = FindChild("Scroll View/Viewport/Content/powerBtn/selectBtn");
            /// <summary> 势力//powerBtn选择按钮文本显示 </summary>
            powerContentTxt = FindChild<Text>("Scroll View/Viewport/Content/powerBtn/contentTxt");
            /// <summary> 势力//powerBtn选择按钮文本图片 </summary>
            powerImg = FindChild<Image>("Scroll View/Viewport/Content/powerBtn/Image");

            mingTxt = FindChild<Text>("sortBtn/mingBtn/contentTxt");
            costTxt = FindChild<Text>("sortBtn/costBtn/contentTxt");
            powertitleTxt = FindChild<Text>("Scroll View/Viewport/Content/powerBtn/title");
            inputPlaceTxt = FindChild<Text>("namesearchBtn/Placeholder");
            mingTxt.  text = GameStaticData.GetWordValue(197);
            costTxt.text = GameStaticData.GetWordValue(205);
            powertitleTxt.text = GameStaticData.GetWordValue(180);
            inputPlaceTxt.text = GameStaticData.GetWordValue(2);
            
            
            // Power keys are compared as text with the cardbox column. The first four faction
            // entries carry frame sprites as icons; the all and general entries have none, so
            // picking them hides powerImg.
            List<string> powerNameLista = new List<string> { "全部势力", "人类", "精灵", "亡灵", "恶魔", "通用" };
            for (int i = 0; i < powerNameLista.Count; i++)
            {
                searchType searchObj = new searchType();
                switch (i)
                {
                    case 0:
                        searchObj.explain = "全部势力";
                        searchObj.expId = 181;
                        break;
                    case 1:
                        searchObj.icon = "kuang_RL";
                        searchObj.explain = "亚伦帝国";
                        searchObj.expId = 182;
                        break;
                    case 2:
                        searchObj.icon = "kuang_JL";
                        searchObj.explain = "森木精灵";
                        searchObj.expId = 183;
                        break;
                    case 3:
                        searchObj.icon = "kuang_WL";
                        searchObj.explain = "森白亡灵";
                        searchObj.expId = 184;
                        break;
                    case 4:
                        searchObj.icon = "kuang_EM";
                        searchObj.explain = "炼狱恶魔";
                        searchObj.expId = 185;
                        break;
                    case 5:
                        searchObj.explain = "其他势力";
                        searchObj.expId = 186;
                        break;

                }
                powerDic.Add(powerNameLista[i], searchObj);
            }

            // Same toggle as the other category buttons, using index 8 for the power table.
            powerBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (powerSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    powerSelGo.SetActive(false);
                    return;
                }
                InitSelectState();
                SetDetailGoPosition(powerBtn.transform.position);
                powerSelGo.SetActive(true);
                choiceIndex = 8;//阵营
                SetDetailGo();
            });

            // Each click flips the flag between 1 and 2 and mirrors the arrow vertically to match.
            // Example: after ClearData the flag is 1; a click sets 2 with the arrow flipped, and
            // the query then orders tech length ascending.
            mingSortBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isMingRise != 1)
                {
                    isMingRise = 1;
                    mingSortImg.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    isMingRise = 2;
                    mingSortImg.localScale = new Vector3(1, -1, 1);
                }
                // Only the sort changed; the listeners are notified so they can rerun the query
                // with the new flags.
                SelectCardsAc?.Invoke(chooseVersion,choosePack);
                SelectCardsColAc?.Invoke(chooseVersion, choosePack, int.Parse(chooseHave));

            });

            costSortBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isCostRise != 1)
                {
                    isCostRise = 1;
                    costSortImg.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    isCostRise = 2;
                    costSortImg.localScale = new Vector3(1, -1, 1);
                }
                SelectCardsAc?.Invoke(chooseVersion,choosePack);
                SelectCardsColAc?.Invoke(chooseVersion,choosePack,int.Parse( chooseHave));

            });

            // The edited text is not passed on. ScreenCardsInAllCards reads nameSearchFind.text
            // directly when the listener asks for results.
            nameSearchFind.onEndEdit.AddListener((string name) =>
            {
                SelectCardsAc?.Invoke(chooseVersion,choosePack);
                SelectCardsColAc?.Invoke(chooseVersion,choosePack,int.Parse( chooseHave));
            });

        }

        /// <summary> 拥有是否查询 面板 </summary>
        public void InitHaveAll()
        {
            // Finds and wires the ownership filter. It runs only for CollectType 1 or 2, and only
            // once, because allDic.Add would throw on a repeated key.
            allBtn = FindChild<Button>("Scroll View/Viewport/Content/allBtn");
            allSelGo = FindChild("Scroll View/Viewport/Content/allBtn/selectBtn");
            allContentTxt = FindChild<Text>("Scroll View/Viewport/Content/allBtn/contentTxt");
            alltitleTxt = FindChild<Text>("Scroll View/Viewport/Content/allBtn/title");
            alltitleTxt.text= GameStaticData.GetWordValue(176);
            // Ownership keys are numeric strings so that the callbacks can int.Parse them: 0 all
            // cards, 1 owned, 2 not owned.
            List<string> haveNameLista = new List<string> { "0", "1", "2" };
            for (int i = 0; i < haveNameLista.Count; i++)
            {
                searchType searchObj = new searchType();
                switch (i)
                {
                    case 0:
                        searchObj.explain = "显示全部卡牌";
                        searchObj.expId = 177;
                        break;
                    case 1:
                        searchObj.explain = "已拥有卡牌";
                        searchObj.expId = 178;
                        break;
                    case 2:
                        searchObj.explain = "未拥有卡牌";
                        searchObj.expId = 179;
                        break;
                }
                allDic.Add(haveNameLista[i], searchObj);
            }

            // Uses index 7. Ownership entries have no icons, and the index 7 click branch only
            // updates the label.
            allBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (allSelGo.activeSelf)
                {
                    typeDetailGo.SetActive(false);
                    allSelGo.SetActive(false);
                    return;
                }
                InitSelectState();
                SetDetailGoPosition(allBtn.transform.position);
                allSelGo.SetActive(true);
                choiceIndex = 7;//拥有
                SetDetailGo();
            });
        }


        /// <summary> 判断是否有权利查看全部卡牌 </summary>
        public void SetSearchIsCollOrMake(int isCol = 1)
        {
            // Example: isCol 2 wires the power, sort and name widgets plus the ownership filter
            // and defaults to all cards, isCol 1 does the same but defaults to owned cards, and
            // isCol 3 wires neither set and keeps only the fixed filters.
            CollectType = isCol;
            if (CollectType != 3)
            {
                InitHavePower();

            }
            if (CollectType == 2 || CollectType == 1)
            {
                InitHaveAll();
            }
            // ClearData must run last, since it writes to the optional widgets found just above.
            ClearData();
        }

        /// <summary> 设置版本详细面板</summary>
        public void SetDetailGo()
        {
            // Fills the shared dropdown from the table chosen by choiceIndex, reusing pooled rows
            // in key order. Each row's name is set to its key, and InitDetailData then derives the
            // check mark, icon, label and click handler from that name.
            typeDetailGo.SetActive(true);
            // Every listed case replaces this placeholder. An index with no case leaves it empty,
            // so the else branch below hides every pooled row.
            Dictionary<string, searchType> curDic = new Dictionary<string, searchType>();
            string choiceGrep = "";

            switch (choiceIndex)
            {
                case 0:
                    curDic = versionDic;
                    choiceGrep = chooseVersion;
                    break;
                case 1:
                    curDic = techDic;
                    choiceGrep = chooseTech;
                    break;
                case 2:
                    curDic = typeDic;
                    choiceGrep = chooseType;
                    break;
                case 3:
                    curDic = reraDic;
                    choiceGrep = chooseRera;
                    break;
                case 4:
                    curDic = armsDic;
                    choiceGrep = chooseArms;
                    break;
                case 6:
                    curDic = costDic;
                    choiceGrep = chooseCost;
                    break;
                case 7:
                    curDic = allDic;
                    choiceGrep = chooseHave;
                    break;
                case 8:
                    curDic = powerDic;
                    choiceGrep = choosePower;
                    break;
                case 9:
                    curDic = packDic;
                    choiceGrep = choosePack;
                    break;
            }

            // More entries than rows: existing rows are reused in order, and one clone per missing
            // row is added to the pool. Example: opening tech with an empty pool creates seven
            // rows.
            if (curDic.Count > detailList.Count)
            {
                for (int i = 0; i < curDic.Count; i++)
                {

                    if (i < detailList.Count)
                    {
                        detailList[i].SetActive(true);
                        string dicKeyGrep = curDic.Keys.ToList()[i];
                        // The name must be set before InitDetailData, which reads the key back
                        // from go.name.
                        detailList[i].name = dicKeyGrep;
                        InitDetailData(detailList[i], curDic, choiceGrep);


                    }
                    else
                    {
                        // A new row is parented with worldPositionStays false, so it takes the
                        // layout of the content panel instead of keeping its world position.
                        GameObject go = GameObject.Instantiate(detailTmpGo);
                        go.transform.SetParent(detailContentGo.transform, false);
                        go.SetActive(true);
                        string dicKeyGrep = curDic.Keys.ToList()[i];
                        go.name = dicKeyGrep;
                        detailList.Add(go);
                        InitDetailData(detailList[i], curDic, choiceGrep);



                    }

                }
            }
            else
            {
                // Enough rows already exist: the first Count rows are refilled and the rest are
                // hidden. Example: after tech created seven rows, opening arms reuses rows 0 to 2
                // and hides rows 3 to 6.
                for (int i = 0; i < detailList.Count; i++)
                {
                    if (i < curDic.Count)
                    {
                        detailList[i].SetActive(true);
                        string dicKeyGrep = curDic.Keys.ToList()[i];
                        detailList[i].name = dicKeyGrep;
                        InitDetailData(detailList[i], curDic, choiceGrep);

                    }
                    else
                    {
                        detailList[i].SetActive(false);
                    }
                }
            }

            // The list is scrolled back to the top each time it opens.
            detailScroll.verticalNormalizedPosition = 1;
        }

        /// <summary>
        /// Sets up one dropdown row from its key, taken from go.name, and rebinds its click handler
        /// to the current table and choice.
        /// </summary>
        public void InitDetailData(GameObject go,  Dictionary<string, searchType> curDic, string chooseTp)
        {
            string dicKeyGrep = go.name;
            // A row is checked when its key equals the current choice, or when the choice is empty
            // and the key contains "全部" or "0". Example: with chooseTech empty, the "全部科技" row is
            // checked; after choosing "O", only the "O" row is.
            if (dicKeyGrep.Equals(chooseTp) || (dicKeyGrep.Contains("全部") && string.IsNullOrEmpty(chooseTp)) || (dicKeyGrep.Contains("0") && string.IsNullOrEmpty(chooseTp)))
            {
                go.transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                go.transform.GetChild(0).gameObject.SetActive(false);
            }

            // Entries without an icon hide the row's image, so no sprite from the row's previous
            // use stays visible.
            if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
            {
                go.transform.GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                go.transform.GetChild(1).gameObject.SetActive(true);
                // Icons are loaded by sprite name from the collection asset bundle through ResMgr.
                go.transform.GetChild(1).GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
            }
            // The row label comes from the word table through expId, not from the entry's explain
            // text.
            go.transform.GetChild(2).GetComponent<Text>().text = GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
            Button btn = go.GetComponent<Button>();
            // Rows are reused across categories, so the old handler is removed first; otherwise
            // one click would also run handlers bound to an earlier table.
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                // The key is read from the row's name at click time. curDic and dicKeyGrep are the
                // values captured when the row was last filled, and SetDetailGo refills every
                // visible row whenever another category opens.
                string nameGrep = btn.gameObject.name;
                // Marks the picked row. The marks of other rows are only refreshed the next time
                // SetDetailGo fills the list, because the panel closes right after this handler.
                go.transform.GetChild(0).gameObject.SetActive(true);
                switch (choiceIndex)
                {
                    case 0:
                        chooseVersion = nameGrep;
                        editionContentTxt.text = GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
                        {
                            editionImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            editionImg.gameObject.SetActive(true);
                            editionImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
                        }
                        break;
                    case 1:
                        chooseTech = nameGrep;
                        techContentTxt.text = GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
                        {
                            techImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            techImg.gameObject.SetActive(true);
                            techImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
                        }

                        break;
                    case 2:
                        chooseType = nameGrep;
       
                        typeContentTxt.text =  GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
                        {
                            typeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            typeImg.gameObject.SetActive(true);
                            typeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
                        }
                        break;
                    case 3:
                        chooseRera = nameGrep;
                        reraContentTxt.text = GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
                        {
                            reraImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            reraImg.gameObject.SetActive(true);
                            reraImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
                        }

                        break;
                    case 4:
                        chooseArms = nameGrep;
                        armsContentTxt.text = GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
                        {
                            armsImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            armsImg.gameObject.SetActive(true);
                            armsImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
                        }
                        break;
                    case 6:
                        chooseCost = nameGrep;
                        costContentTxt.text =  GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
                        {
                            costImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            costImg.gameObject.SetActive(true);
                            costImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
                        }
                        break;
                    // Ownership entries have no icons, so only the label changes here.
                    case 7:
                        chooseHave = nameGrep;
                        allContentTxt.text =  GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        break;
                    case 8:
                        choosePower = nameGrep;
                        powerContentTxt.text = GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
                        {
                            powerImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            powerImg.gameObject.SetActive(true);
                            powerImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
                        }
                        break;
                    case 9:
                        choosePack = nameGrep;
                        packContentTxt.text=  GameStaticData.GetWordValue(curDic[dicKeyGrep].expId);
                        if (string.IsNullOrEmpty(curDic[dicKeyGrep].icon))
                        {
                            packImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            packImg.gameObject.SetActive(true);
                            packImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", curDic[dicKeyGrep].icon);
                        }
                        break;

                }
                // Any new pick also restores the default sort and clears the name search in the
                // modes that have them.
                if (CollectType != 3)
                {
                    InitSortState();
                    nameSearchFind.text = "";
                }
              
                // Both listeners are notified after the field and label updates, so a listener
                // that calls ScreenCardsInAllCards sees the new choice.
                SelectCardsAc?.Invoke(chooseVersion,choosePack );
                SelectCardsColAc?.Invoke(chooseVersion,choosePack,int.Parse(chooseHave));

                // Clears the markers and closes the panel after the pick.
                InitSelectState();
                typeDetailGo.SetActive(false);
            });
        }

        /// <summary> 根据详细设置，查找需求卡牌 </summary>
        public void SelectCardsOfNeed()
        {
            // Raises only the ownership-aware callback, using the current version, pack and
            // ownership keys.
            SelectCardsColAc?.Invoke(chooseVersion,choosePack, int.Parse(chooseHave));
        }

        /// <summary> 设置具体勾选框位置 </summary>
        public void SetDetailGoPosition(Vector3 pos)
        {
        }


        /// <summary>
        /// Closes the dropdown and clears every marker without changing any stored choice.
        /// </summary>
        public void CloseDetailGo()
        {
            InitSelectState();
            typeDetailGo.SetActive(false);
        }

        /// <summary> 取得特征相对应示数 </summary>
        public string GetTrait(string traitName)
        {
            // Maps search text to a trait code by checking, in a fixed order, for a Chinese trait
            // word or a word-table item's English text in any case; the first hit wins and no hit
            // returns an empty string. Example: "吸血鬼" contains "吸血" and returns "9".
            string traitCount = "";
            if (traitName.Contains("粉碎") || traitName.IndexOf(GameStaticData.GetWordItem(220).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "1";
            }
            else if (traitName.Contains("先制") || traitName.IndexOf(GameStaticData.GetWordItem(221).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "2";
            }
            else if (traitName.Contains("阻挡") || traitName.IndexOf(GameStaticData.GetWordItem(222).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "3";
            }
            else if (traitName.Contains("护甲") || traitName.IndexOf(GameStaticData.GetWordItem(223).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "4";
            }
            else if (traitName.Contains("再生") || traitName.IndexOf(GameStaticData.GetWordItem(224).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "5";
            }
            else if (traitName.Contains("庞大") || traitName.IndexOf(GameStaticData.GetWordItem(225).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "6";
            }
            else if (traitName.Contains("迟缓") || traitName.IndexOf(GameStaticData.GetWordItem(226).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "7";
            }
            else if (traitName.Contains("敏捷") || traitName.IndexOf(GameStaticData.GetWordItem(227).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "8";
            }
            else if (traitName.Contains("吸血") || traitName.IndexOf(GameStaticData.GetWordItem(228).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "9";
            }
            else if (traitName.Contains("飞翔") || traitName.IndexOf(GameStaticData.GetWordItem(229).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "10";
            }
            else if (traitName.Contains("法术") || traitName.IndexOf(GameStaticData.GetWordItem(230).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                traitCount = "11";
            }
            else if (traitName.Contains("魔法") || traitName.IndexOf(GameStaticData.GetWordItem(204).WordEN, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // The last check reuses word item 204, the same id the tech table uses as a label,
                // so searching that word returns trait "12".
                traitCount = "12";
            }

            return traitCount;
        }

        /// <summary> 不判断牌库，直接全卡池查找</summary>
        public List<CardProperty> ScreenCardsInAllCards()
        {
            // Appends one condition per active filter, each followed by AND, drops the trailing
            // AND at the end, and then adds the ordering. chooseVersion and choosePack do not
            // enter this query; they travel only through the callbacks.
            string SqlCard = " WHERE";
            List<object> sqlArgs = new List<object>();
            // Empty choices and "all" keys both skip the condition; every key for "all" contains
            // "全部".
            if (!string.IsNullOrEmpty(chooseTech) && !chooseTech.Contains("全部"))
            {
                SqlCard += " (tech LIKE '%" + chooseTech + "%')";
                SqlCard += " AND";
            }

            if (!string.IsNullOrEmpty(chooseType) && !chooseType.Contains("全部"))
            {
                
                // Type keys are matched as exact text; any other non-all key becomes type1='2'.
                if (chooseType.Equals("普通生物"))
                {
                    SqlCard += " (type1='1') AND (type2='1' OR type2='2')";
                }
                else if (chooseType.Equals("英雄生物"))
                {
                    SqlCard += " (type1='1') AND (type2='3' OR type2='4')";
                }
                else
                {
                    SqlCard += " (type1='2')";
                }
                SqlCard += " AND";
            }

            // The power key is compared verbatim with cardbox. Some segments append a separator
            // with two spaces; the final trim removes four characters, which still drops the AND.
            if (!string.IsNullOrEmpty(choosePower) && !choosePower.Contains("全部"))
            {
                SqlCard += " (cardbox='" + choosePower + "')";
                SqlCard += "  AND";
            }

            if (!string.IsNullOrEmpty(chooseRera) && !chooseRera.Contains("全部"))
            {
                SqlCard += " (reradegree='" + chooseRera + "')";
                SqlCard += "  AND";
            }

            // Choosing an arms value also forces type1='1', so only cards with that type are
            // returned.
            if (!string.IsNullOrEmpty(chooseArms) && !chooseArms.Contains("全部"))
            {
                SqlCard += " (type1='1') AND (type3='" + chooseArms + "')";
                SqlCard += "  AND";
            }

            if (!string.IsNullOrEmpty(chooseCost) && !chooseCost.Contains("全部"))
            {
                Debug.Log("The chooseCost is:   " + chooseCost);
                // Example: key "6" produces "(cost>= 6)", key "3" produces "(cost=3)".
                if (chooseCost.Equals("6"))
                {
                    SqlCard += " (cost>= " + chooseCost + ")";
                }
                else
                {
                    SqlCard += " (cost=" + chooseCost + ")";
                }

                SqlCard += "  AND";
            }

            // Name search goes into this query only when the language is Chinese; the English case
            // is filtered after the query. The name pattern is passed as parameters, while a trait
            // code from GetTrait is written into the SQL text.
            if (CollectType != 3)
            {
                if (!string.IsNullOrEmpty(nameSearchFind.text.Trim()) && GameStaticData.language == LanguageENUM.CH)
                {
                    string trait = GetTrait(nameSearchFind.text);
                    string nameLike = "%" + nameSearchFind.text + "%";
                    if (string.IsNullOrEmpty(trait))
                    {
                        SqlCard += " (name LIKE ? OR feature LIKE ?)";
                    }
                    else
                    {
                        // Example: "飞翔" gives trait "10", so the condition also accepts trait LIKE
                        // '%10|%' or trait = '10'.
                        SqlCard += " (name LIKE ? OR feature LIKE ? OR  trait LIKE '%" + trait + "|%' OR trait = '" + trait + "')";
                    }
                    sqlArgs.Add(nameLike);
                    sqlArgs.Add(nameLike);

                    SqlCard += "  AND";
                }
            }

            // Set only when CollectType is not 3, every filter is empty or "all", and the name box
            // is blank; in that case the WHERE is dropped entirely.
            bool noCondition = false;
            if (string.IsNullOrEmpty(choosePower) || choosePower.Contains("全部"))
            {
                if (string.IsNullOrEmpty(chooseTech) || chooseTech.Contains("全部"))
                {
                    if (string.IsNullOrEmpty(chooseType) || chooseType.Contains("全部"))
                    {
                        if (string.IsNullOrEmpty(chooseRera) || chooseRera.Contains("全部"))
                        {
                            if (string.IsNullOrEmpty(chooseArms) || chooseArms.Contains("全部"))
                            {
                                if (string.IsNullOrEmpty(chooseTrait) || chooseTrait.Contains("全部"))
                                {
                                    if (string.IsNullOrEmpty(chooseCost) || chooseCost.Contains("全部"))
                                    {
                                        if (CollectType != 3)
                                        {
                                            if (string.IsNullOrEmpty(nameSearchFind.text.Trim()) )
                                            {
                                                noCondition = true;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (noCondition)
            {
                SqlCard = "";
            }
            else
            {
                // Removes the final " AND". Example: tech "O" with cost "3" gives " WHERE (tech
                // LIKE '%O%') AND (cost=3) ".
                SqlCard = SqlCard.Substring(0, SqlCard.Length - 4);
            }
            // The default cost flag 1 gives ORDER BY cost DESC. The tech-length and name parts
            // below begin with a comma and extend that clause; in the shown flows, isCostRise is
            // nonzero whenever CollectType is not 3.
            if (isCostRise == 1)//降序
            {
                SqlCard += " ORDER BY cost DESC";
            }
            else if (isCostRise == 2)
            {
                SqlCard += " ORDER BY cost";
            }
            if (isMingRise == 1)//降序
            {
                SqlCard += ", LENGTH(tech) DESC";
            }
            else if (isMingRise == 2)
            {
                SqlCard += ", LENGTH(tech) ASC";
            }

            // Cards that tie on cost and tech length are ordered by name, descending.
            if (CollectType != 3)
            {
                SqlCard += ", name DESC";
            }
          

            // The WHERE/ORDER BY tail is prefixed with the SELECT here, so an empty tail returns
            // the whole table.
            SqlCard = "SELECT * FROM card_property" + SqlCard;


            Debug.Log("+++++++++ The Select SQL is:  " + SqlCard);


            List<CardProperty> cardlist = new List<CardProperty>();
            // sqlArgs supplies the values for the ? placeholders in order. It holds two values
            // only in the Chinese name-search case and is empty otherwise.
            cardlist = GameStaticData.db.Query<CardProperty>(SqlCard, sqlArgs.ToArray());
            if (CollectType != 3)
            {
                // In English mode, the name filter runs as a second query on
                // card_property_language that matches nameen, featureen or the trait code.
                if (!string.IsNullOrEmpty(nameSearchFind.text.Trim())  && GameStaticData.language == LanguageENUM.EN)
                {

                    string findsql = " WHERE";
                    string trait = GetTrait(nameSearchFind.text);
                    string nameLike = "%" + nameSearchFind.text + "%";
                    if (string.IsNullOrEmpty(trait))
                    {
                        findsql += " (nameen LIKE ? OR featureen LIKE ?)";
                    }
                    else
                    {
                        findsql += " (nameen LIKE ? OR featureen LIKE ? OR  trait LIKE '%" + trait + "|%' OR trait = '" + trait + "')";
                    }

                    findsql = "SELECT * FROM card_property_language" + findsql;

                    List<CardPropertyLanguage> cardEnglist = new List<CardPropertyLanguage>();
                    // The two ? placeholders are filled with the same "%text%" pattern.
                    cardEnglist = GameStaticData.db.Query<CardPropertyLanguage>(findsql, nameLike, nameLike);

                    List<CardProperty> newfindlist = new List<CardProperty>();
                    // Keeps only the cards from the first query whose Id also appears in the
                    // language query. Scanning cardlist on the outside preserves its ORDER BY
                    // order; the break stops at the first match per card.
                    for (int i = 0; i < cardlist.Count; i++)
                    {
                        for (int j = 0; j < cardEnglist.Count; j++)
                        {
                            if (cardlist[i].Id == cardEnglist[j].Id)
                            {
                                newfindlist.Add(cardlist[i]);
                                break;
                            }
                        }
                    }
                    cardlist.Clear();
                    cardlist = newfindlist;
                }
            }
           

            return cardlist;
        }

        /// <summary>
        /// Option entry: icon names an optional sprite in the collection bundle, explain is a
        /// Chinese description not read by this class, and expId is the word-table id used for
        /// labels.
        /// </summary>
        public class searchType
        {
            public string icon;
            public string explain;
            public int expId;
        }
    }
}
