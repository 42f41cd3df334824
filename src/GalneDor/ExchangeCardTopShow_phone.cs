/*
 * Turns a phone-layout card filter panel into a query over the card_property table. OnInit finds
 * the child widgets, then wires every toggle button, builds the edition list and resets all state.
 * Each filter group is single-choice: a click first clears its group through a Set…IsSingleChoice
 * helper, then records the new value in a flag, a choose… list or chooseCost, and a select… index.
 * The select button passes the four select… indices out through initTopShowAc, and InitData later
 * replays them as button clicks. ScreenCardsInAllCards reads the choose… lists, chooseCost and the
 * search text to build and run the SQL.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Lorlania;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Every toggle button shows its selected state by activating its first child, GetChild(0).
    /// Each bool flag is kept equal to that child's active state, both by the click handlers and by
    /// the reset helpers.
    /// </summary>
    public class ExchangeCardTopShow_phone : AView
    {
        /// <summary>
        /// editionBg is the container for the cloned edition entries. editionTxtGo is the hidden
        /// template those entries are instantiated from.
        /// </summary>
        public GameObject editionBg;
        public GameObject editionTxtGo;

        /// <summary>
        /// Shows the label of the current edition. ChooseVersion converts this label back to a
        /// version key and compares it to the new choice, so the label must stay in step with
        /// version.
        /// </summary>
        public Text editionBtnTxt;

        /// <summary>
        /// Technique buttons. Each adds one character to choosetech: 'O', 'F', 'E', 'H', 'B' or
        /// 'M'. Each also sets selecttechnnum to 1–6 in this order.
        /// </summary>
        public Button orderBtn;
        public Button freeBtn;
        public Button huangxieBtn;
        public Button honorBtn;
        public Button xinyangBtn;
        public Button mofaBtn;

        /// <summary>
        /// Rarity buttons. Only their marker children are touched, by SetRareIsSingleChoice and by
        /// InitData's reraType switch.
        /// </summary>
        public Button shiBtn;
        public Button tongBtn;
        public Button yinBtn;
        public Button jinBtn;
        public Button zuanBtn;
        
        public Button allBtn;
        public Button haveBtn;
        public Button nohaveBtn;

        public InputField searchInput;

        public Button createBtn;
        public Button searchBtn;

        /// <summary>
        /// Cost buttons 1–6. The chosen number goes into both chooseCost and selectcostnnum, and 0
        /// means no cost filter.
        /// </summary>
        public Button cost1NumBtn;
        public Button cost2NumBtn;
        public Button cost3NumBtn;
        public Button cost4NumBtn;
        public Button cost5NumBtn;
        public Button cost6NumBtn;

        public Button trait1Btn;
        public Button trait2Btn;
        public Button trait3Btn;

        public Button mode1Btn;
        public Button mode2Btn;

        /// <summary>
        /// Detail buttons 01–03 add "1"–"3" to choosetype, but 04 adds "5". ScreenCardsInAllCards
        /// maps "5" to type2='4'.
        /// </summary>
        public Button deatil01Btn;
        public Button deatil02Btn;
        public Button deatil03Btn;
        public Button deatil04Btn;

        public Button closeBtn;
        public Button selectBtn;
        public Button cancletBtn;

        /// <summary>
        /// Filled by nothing in this class. The edition entries are only parented under editionBg
        /// and named after their version.
        /// </summary>
        public Dictionary<string, GameObject> Versiongameobjects = new Dictionary<string, GameObject>();
        /// <summary>
        /// Loaded once in ElementInit. ChooseVersion stores a position in this list as
        /// selecteditionnum.
        /// </summary>
        public List<GameStaticData.Cversion> editionList = new List<GameStaticData.Cversion>();

        /// <summary>
        /// Selection flags, one per toggle button. A true flag means the button's marker is on and
        /// its value is in the matching choose… list.
        /// </summary>
        public bool isedition;
        public bool isorder;
        public bool isfree;
        public bool ishuangxie;

        public bool ishonor;
        public bool isxinyang;
        public bool ismofa;

        public bool isshi;
        public bool istong;
        public bool isyin;
        public bool isjin;
        public bool iszuan;

        public int isall;
        public bool is1cost;
        public bool is2cost;
        public bool is3cost;
        public bool is4cost;
        public bool is5cost;
        public bool is6cost;

        public bool istrait1;
        public bool istrait2;
        public bool istrait3;

        public bool ismode1;
        public bool ismode2;

        public bool isdeatil01;
        public bool isdeatil02;
        public bool isdeatil03;
        public bool isdeatil04;

        /// <summary>
        /// Cost filter read by ScreenCardsInAllCards. 0 means none, 1–5 mean an exact cost, and 6
        /// means cost 6 or higher.
        /// </summary>
        public int chooseCost;

        /// <summary>
        /// Holds at most one character, because SetTechIsSingleChoice clears it before each add.
        /// </summary>
        public List<char> choosetech = new List<char>();
        /// <summary>
        /// Read by the query as an OR group over reradegree. In this class it is only ever cleared.
        /// </summary>
        public List<string> chooseRera = new List<string>();
        public List<string> choosetrait = new List<string>();
        public List<string> chooseMode = new List<string>();
        /// <summary>
        /// Only the first entry is read by the query. The single-choice helpers keep this list and
        /// chooseMode and choosetrait at no more than one item each.
        /// </summary>
        public List<string> choosetype = new List<string>();

        /// <summary>
        /// Reset to empty by ClearData. The query reads searchInput.text directly instead of this
        /// field.
        /// </summary>
        public string searchInputstr = "";

        /// <summary>
        /// Set by ChooseVersion and reset by ClearData. It is not part of the query built here.
        /// </summary>
        public string version = "全部版本";

        /// <summary>
        /// Positions of the chosen button in each group, with 0 for none. The four select… values
        /// other than selecteditionnum travel out through initTopShowAc and back in through
        /// InitData.
        /// </summary>
        private int selecteditionnum;
        private int selectdetailnnum;
        private int selectfightmodennum;
        private int selecttechnnum;
        private int selectcostnnum;

        /// <summary>
        /// Raised first when the select button is clicked, before initTopShowAc and before the
        /// panel hides.
        /// </summary>
        public Action SelectCardsAc;
        /// <summary>
        /// The arguments are in the order tech, cost, fight mode, detail. That order matches the
        /// first four parameters of InitData, so the values can be fed straight back.
        /// </summary>
        public Action<int, int, int, int> initTopShowAc;

        // Once: the panel is shown again for each filter choice.
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            // FindElement must run before ElementInit, because ElementInit attaches listeners to
            // the references it fills.
            FindElement();
            ElementInit();
        }

        /// <summary>
        /// Resolves every widget by path under this view; most of them live under "otherbtn". A
        /// missing path leaves its field unset, and the matching AddListener in ElementInit would
        /// then fail.
        /// </summary>
        public void FindElement()
        {
            // The close button is the child named "Image".
            closeBtn = this.FindChild<Button>("Image");
            selectBtn = this.FindChild<Button>("selectbtn");
            cancletBtn = this.FindChild<Button>("cancletbtn");

            editionTxtGo = FindChild("otherbtn/editionTxt");
            editionBg = FindChild("otherbtn/editionBg");

            // This is the label of the edition button. The button itself gets no listener here.
            editionBtnTxt = this.FindChild<Text>("otherbtn/editionBtn/Text");

            orderBtn = this.FindChild<Button>("otherbtn/orderBtn");
            freeBtn = this.FindChild<Button>("otherbtn/freeBtn");
            huangxieBtn = this.FindChild<Button>("otherbtn/huangxieBtn");

            honorBtn = this.FindChild<Button>("otherbtn/honorBtn");
            xinyangBtn = this.FindChild<Button>("otherbtn/xinyangBtn");
            mofaBtn = this.FindChild<Button>("otherbtn/mofaBtn");

            shiBtn = this.FindChild<Button>("otherbtn/shiBtn");
            tongBtn = this.FindChild<Button>("otherbtn/tongBtn");
            yinBtn = this.FindChild<Button>("otherbtn/yinBtn");
            jinBtn = this.FindChild<Button>("otherbtn/jinBtn");
            zuanBtn = this.FindChild<Button>("otherbtn/zuanBtn");
            
            searchInput = this.FindChild<InputField>("otherbtn/findInput");

            cost1NumBtn = this.FindChild<Button>("otherbtn/oneNumbtn");
            cost2NumBtn = this.FindChild<Button>("otherbtn/tweNumbtn");
            cost3NumBtn = this.FindChild<Button>("otherbtn/threeNumbtn");
            cost4NumBtn = this.FindChild<Button>("otherbtn/fourNumbtn");
            cost5NumBtn = this.FindChild<Button>("otherbtn/fiveNumbtn");
            cost6NumBtn = this.FindChild<Button>("otherbtn/sixNumbtn");

            trait1Btn = this.FindChild<Button>("otherbtn/trait01Btn");
            trait2Btn = this.FindChild<Button>("otherbtn/trait02Btn");
            trait3Btn = this.FindChild<Button>("otherbtn/trait03Btn");

            mode1Btn = this.FindChild<Button>("otherbtn/fightMode01Btn");
            mode2Btn = this.FindChild<Button>("otherbtn/fightMode02Btn");


            deatil01Btn = this.FindChild<Button>("otherbtn/detail01Btn");
            deatil02Btn = this.FindChild<Button>("otherbtn/detail02Btn");
            deatil03Btn = this.FindChild<Button>("otherbtn/detail03Btn");
            deatil04Btn = this.FindChild<Button>("otherbtn/detail04Btn");
        }

        /// <summary>
        /// Wires every button once. Each toggle follows one pattern: if already on, turn it off and
        /// remove its value; otherwise clear its group, then turn it on and add its value. The
        /// method finishes with ClearData so the panel starts empty.
        /// </summary>
        public void ElementInit()
        {
            // Close and cancel both discard every choice before hiding. Select hides without
            // clearing, so the choices stay for the caller.
            closeBtn.onClick.AddListener((() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");

                ClearData();
                IsShow = false;

            }));

            // The callbacks run while the panel still holds the chosen state, so they can read it.
            // The panel is hidden only after both have run.
            selectBtn.onClick.AddListener((() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                SelectCardsAc?.Invoke();
                initTopShowAc?.Invoke(selecttechnnum, selectcostnnum, selectfightmodennum, selectdetailnnum);
                IsShow = false;
            }));

            // Behaves the same as the close button.
            cancletBtn.onClick.AddListener((() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");

                ClearData();
                IsShow = false;

            }));
            #region 技能

            // Example: with order on, clicking free calls SetTechIsSingleChoice, which removes 'O'
            // and hides order's marker. Free then adds 'F' and sets selecttechnnum to 2.
            orderBtn.onClick.AddListener((() =>
            {
                // Turning a button off sets selecttechnnum back to 0 so initTopShowAc reports no
                // technique.
                if (isorder)
                {
                    isorder = false;

                    orderBtn.transform.GetChild(0).gameObject.SetActive(false);
                    selecttechnnum = 0;

                    choosetech.Remove('O');
                }
                else
                {
                    // The group must be cleared before the flag is set, or the new flag would be
                    // reset as well.
                    SetTechIsSingleChoice();

                    isorder = true;

                    orderBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selecttechnnum = 1;
                    
                    choosetech.Add('O');
                }
            }));

            freeBtn.onClick.AddListener((() =>
            {
                if (isfree)
                {
                    isfree = false;

                    freeBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('F');
                    selecttechnnum = 0;

                }
                else
                {
                    SetTechIsSingleChoice();

                    isfree = true;

                    freeBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('F');
                    selecttechnnum = 2;

                }
            }));

            huangxieBtn.onClick.AddListener((() =>
            {
                if (ishuangxie)
                {
                    ishuangxie = false;

                    huangxieBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('E');
                    selecttechnnum = 0;

                }
                else
                {
                    SetTechIsSingleChoice();

                    ishuangxie = true;

                    huangxieBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('E');
                    selecttechnnum = 3;

                }
            }));

            honorBtn.onClick.AddListener((() =>
            {
                if (ishonor)
                {
                    ishonor = false;

                    honorBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('H');
                    selecttechnnum = 0;

                }
                else
                {
                    SetTechIsSingleChoice();

                    ishonor = true;

                    honorBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('H');
                    selecttechnnum = 4;

                }
            }));

            xinyangBtn.onClick.AddListener((() =>
            {
                if (isxinyang)
                {
                    isxinyang = false;

                    xinyangBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('B');
                    selecttechnnum = 0;

                }
                else
                {
                    SetTechIsSingleChoice();

                    isxinyang = true;

                    xinyangBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('B');
                    selecttechnnum = 5;

                }
            }));

            mofaBtn.onClick.AddListener((() =>
            {
                if (ismofa)
                {
                    ismofa = false;

                    mofaBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('M');
                    selecttechnnum = 0;

                }
                else
                {
                    SetTechIsSingleChoice();

                    ismofa = true;

                    mofaBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('M');
                    selecttechnnum = 6;

                }
            }));

            #endregion

            #region 类型
            // Detail group. The handlers mirror the technique pattern, but write to choosetype and
            // selectdetailnnum.
            deatil01Btn.onClick.AddListener((() =>
            {
                if (isdeatil01)
                {
                    isdeatil01 = false;

                    choosetype.Remove("1");
                    deatil01Btn.transform.GetChild(0).gameObject.SetActive(false);
                    selectdetailnnum = 0;

                }
                else
                {
                    SetDeatilIsSingleChoice();

                    isdeatil01 = true;

                    deatil01Btn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetype.Add("1");
                    selectdetailnnum = 1;
                }
            }));

            deatil02Btn.onClick.AddListener((() =>
            {
                if (isdeatil02)
                {
                    isdeatil02 = false;

                    choosetype.Remove("2");
                    deatil02Btn.transform.GetChild(0).gameObject.SetActive(false);
                    selectdetailnnum = 0;

                }
                else
                {
                    SetDeatilIsSingleChoice();

                    isdeatil02 = true;

                    deatil02Btn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetype.Add("2");
                    selectdetailnnum = 2;
                }
            }));

            deatil03Btn.onClick.AddListener((() =>
            {
                if (isdeatil03)
                {
                    isdeatil03 = false;

                    choosetype.Remove("3");
                    deatil03Btn.transform.GetChild(0).gameObject.SetActive(false);
                    selectdetailnnum = 0;

                }
                else
                {
                    SetDeatilIsSingleChoice();
                    Debug.Log("The deatil03Btn.onClick");

                    isdeatil03 = true;

                    deatil03Btn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetype.Add("3");
                    selectdetailnnum = 3;
                }
            }));

            deatil04Btn.onClick.AddListener((() =>
            {
                if (isdeatil04)
                {
                    isdeatil04 = false;

                    // Button 04 stores "5" rather than "4"; the query turns "5" into type2='4'.
                    choosetype.Remove("5");
                    deatil04Btn.transform.GetChild(0).gameObject.SetActive(false);
                    selectdetailnnum = 0;

                }
                else
                {
                    SetDeatilIsSingleChoice();

                    isdeatil04 = true;

                    deatil04Btn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetype.Add("5");
                    selectdetailnnum = 4;
                }
            }));
            #endregion

            #region 战法类型
            // Fight mode group. It writes chooseMode and selectfightmodennum, and is cleared by
            // SetHeroIsSingleChoice.
            mode1Btn.onClick.AddListener((() =>
            {
                if (ismode1)
                {
                    ismode1 = false;

                    chooseMode.Remove("1");
                    mode1Btn.transform.GetChild(0).gameObject.SetActive(false);
                    selectfightmodennum = 0;

                }
                else
                {
                    SetHeroIsSingleChoice();

                    ismode1 = true;

                    mode1Btn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseMode.Add("1");
                    selectfightmodennum = 1;

                }
            }));

            mode2Btn.onClick.AddListener((() =>
            {
                if (ismode2)
                {
                    ismode2 = false;

                    chooseMode.Remove("2");
                    mode2Btn.transform.GetChild(0).gameObject.SetActive(false);
                    selectfightmodennum = 0;

                }
                else
                {
                    SetHeroIsSingleChoice();

                    ismode2 = true;

                    mode2Btn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseMode.Add("2");
                    selectfightmodennum = 2;

                }
            }));

            #endregion

            #region 特性
            // Trait buttons change only choosetrait and their markers. No select… index is set, so
            // a trait is not carried through initTopShowAc or InitData.
            trait1Btn.onClick.AddListener((() =>
            {
                if (istrait1)
                {
                    istrait1 = false;

                    choosetrait.Remove("1");
                    trait1Btn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetTraitIsSingleChoice();

                    istrait1 = true;

                    trait1Btn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetrait.Add("1");

                }
            }));

            trait2Btn.onClick.AddListener((() =>
            {
                if (istrait2)
                {
                    istrait2 = false;

                    choosetrait.Remove("2");
                    trait2Btn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetTraitIsSingleChoice();

                    istrait2 = true;

                    trait2Btn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetrait.Add("2");

                }
            }));

            trait3Btn.onClick.AddListener((() =>
            {
                if (istrait3)
                {
                    istrait3 = false;

                    choosetrait.Remove("3");
                    trait3Btn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetTraitIsSingleChoice();

                    istrait3 = true;

                    trait3Btn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetrait.Add("3");

                }
            }));
            #endregion

            #region 费用
            // Cost group. Turning a cost off sets both chooseCost and selectcostnnum to 0.
            cost1NumBtn.onClick.AddListener((() =>
            {
                if (is1cost)
                {
                    is1cost = false;

                    // Both fields are cleared together so the query and initTopShowAc agree that
                    // there is no cost filter.
                    selectcostnnum = chooseCost = 0;
                    cost1NumBtn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetCostIsSingleChoice();

                    is1cost = true;

                    cost1NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selectcostnnum = chooseCost = 1;

                }
            }));

            cost2NumBtn.onClick.AddListener((() =>
            {
                if (is2cost)
                {
                    is2cost = false;

                    selectcostnnum = chooseCost = 0;
                    cost2NumBtn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetCostIsSingleChoice();

                    is2cost = true;

                    cost2NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selectcostnnum = chooseCost = 2;

                }
            }));

            cost3NumBtn.onClick.AddListener((() =>
            {
                if (is3cost)
                {
                    is3cost = false;

                    selectcostnnum = chooseCost = 0;
                    cost3NumBtn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetCostIsSingleChoice();

                    is3cost = true;

                    cost3NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selectcostnnum = chooseCost = 3;

                }
            }));

            cost4NumBtn.onClick.AddListener((() =>
            {
                if (is4cost)
                {
                    is4cost = false;

                    selectcostnnum = chooseCost = 0;
                    cost4NumBtn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetCostIsSingleChoice();

                    is4cost = true;

                    cost4NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selectcostnnum = chooseCost = 4;

                }
            }));

            cost5NumBtn.onClick.AddListener((() =>
            {
                if (is5cost)
                {
                    is5cost = false;

                    selectcostnnum = chooseCost = 0;
                    cost5NumBtn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetCostIsSingleChoice();

                    is5cost = true;

                    cost5NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selectcostnnum = chooseCost = 5;

                }
            }));

            cost6NumBtn.onClick.AddListener((() =>
            {
                if (is6cost)
                {
                    is6cost = false;

                    selectcostnnum = chooseCost = 0;
                    cost6NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    // SetCostIsSingleChoice resets chooseCost but not selectcostnnum. The
                    // assignment below then sets both to the new value.
                    SetCostIsSingleChoice();

                    is6cost = true;
                    cost6NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selectcostnnum = chooseCost = 6;
                }
            }));
            #endregion 

            #region 版本
            
            // Builds one clickable entry per card version by cloning the template under editionBg.
            editionList = GameStaticData.GetCardVersion();
            Debug.Log("editionList.Count : " + editionList.Count);
            for (int i = 0; i < editionList.Count; i++)
            {
                // The template is cloned and the clone is activated, so the template itself can
                // stay hidden.
                GameObject go = Instantiate(editionTxtGo);
                go.transform.SetParent(editionBg.transform);
                go.SetActive(true);
                // The clone's name holds the version key. Both the visible label and the click
                // handler read it back from go.name.
                go.name = editionList[i].cversion;
                go.transform.localScale = Vector3.one;

                go.GetComponent<TextMeshProUGUI>().text = GameStaticData.GetCardVersion_CN(go.name);
                // go is declared inside the loop, so each lambda captures its own clone and passes
                // its own version key.
                go.GetComponent<Button>().onClick.AddListener((() =>
                {
                    ChooseVersion(go.name);
                }));
            }
            #endregion

            // ClearData also hides editionBg, so the edition list stays closed until something in
            // the program opens it.
            ClearData();
        }

        /// <summary>
        /// Hides the edition list, records the position of the chosen version, then updates the
        /// label and version only if the choice differs from what the label shows.
        /// </summary>
        public void ChooseVersion(string versions)
        {
            isedition = false;
            editionBg.SetActive(false);
            for (int i = 0; i < editionList.Count; i++)
            {
                // If no entry matches, selecteditionnum keeps its previous value.
                if (versions.Equals(editionList[i].cversion))
                {
                    selecteditionnum = i;
                    break;
                }
            }

            // The label is mapped back to a version key. If it already matches the choice, the
            // method returns early, after selecteditionnum has already been updated.
            if (versions.Equals(GameStaticData.GetCardCN_Version(editionBtnTxt.text)))
            {
                return;
            }

            // Label and version are set together so the next comparison above sees the new choice.
            editionBtnTxt.text = GameStaticData.GetCardVersion_CN(versions);
            version = versions;
        }


        /// <summary>
        /// Rebuilds the panel from saved indices. It clears everything, then invokes the button
        /// handlers for each nonzero index. ClearData left every flag false, so each invoked
        /// handler takes its turn-on branch and restores list, marker and index alike. Example:
        /// technnum 3 clicks huangxieBtn, which adds 'E' and sets selecttechnnum to 3.
        /// </summary>
        public void InitData(int technnum, int costnnum, int fightmodennum, int detailnnum, string editionstr, int reraType)
        {
            // Clearing first is required: a flag left true would make the replayed click turn that
            // button off instead of on.
            ClearData();

            // Only the label is set. version keeps the default that ClearData gave it.
            editionBtnTxt.text = editionstr;

            // These assignments are overwritten by the replayed clicks for values 1–6. An index
            // outside a group's cases is kept here, but no button is selected for it.
            selectdetailnnum = detailnnum;
            selectfightmodennum = fightmodennum;
            selecttechnnum = technnum;
            selectcostnnum = costnnum;


            // Index 0, or any value without a case, leaves the technique group empty.
            switch (technnum)
            {
                case 1:
                    orderBtn.onClick.Invoke();
                    break;
                case 2:
                    freeBtn.onClick.Invoke();
                    break;
                case 3:
                    huangxieBtn.onClick.Invoke();
                    break;
                case 4:
                    honorBtn.onClick.Invoke();
                    break;
                case 5:
                    xinyangBtn.onClick.Invoke();
                    break;
                case 6:
                    mofaBtn.onClick.Invoke();
                    break;

            }

            switch (costnnum)
            {
                case 1:
                    cost1NumBtn.onClick.Invoke();
                    break;
                case 2:
                    cost2NumBtn.onClick.Invoke();
                    break;
                case 3:
                    cost3NumBtn.onClick.Invoke();
                    break;
                case 4:
                    cost4NumBtn.onClick.Invoke();
                    break;
                case 5:
                    cost5NumBtn.onClick.Invoke();
                    break;
                case 6:
                    cost6NumBtn.onClick.Invoke();
                    break;
            }

            switch (fightmodennum)
            {
                case 1:
                    mode1Btn.onClick.Invoke();
                    break;
                case 2:
                    mode2Btn.onClick.Invoke();
                    break;
            }

            switch (detailnnum)
            {
                case 1:
                    deatil01Btn.onClick.Invoke();
                    break;
                case 2:
                    deatil02Btn.onClick.Invoke();
                    break;
                case 3:
                    deatil03Btn.onClick.Invoke();
                    break;
                case 4:
                    deatil04Btn.onClick.Invoke();
                    break;
            }

            // Only the marker is shown. No rarity flag or chooseRera entry is set, so the query
            // built later does not filter by rarity.
            switch (reraType)
            {
                case 1:
                    tongBtn.transform.GetChild(0).gameObject.SetActive(true);
                    break;
                case 2:
                    yinBtn.transform.GetChild(0).gameObject.SetActive(true);
                    break;
                case 3:
                    jinBtn.transform.GetChild(0).gameObject.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// Empties the technique group: list, flags and markers. selecttechnnum is left to the
        /// caller.
        /// </summary>
        public void SetTechIsSingleChoice()
        {
            choosetech.Clear();

            isorder = false;
            isfree = false;
            ishuangxie = false;

            ishonor = false;
            isxinyang = false;
            ismofa = false;


            orderBtn.transform.GetChild(0).gameObject.SetActive(false);
            freeBtn.transform.GetChild(0).gameObject.SetActive(false);
            huangxieBtn.transform.GetChild(0).gameObject.SetActive(false);
            honorBtn.transform.GetChild(0).gameObject.SetActive(false);
            xinyangBtn.transform.GetChild(0).gameObject.SetActive(false);
            mofaBtn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Resets rarity state the same way as the other helpers.
        /// </summary>
        public void SetRareIsSingleChoice()
        {
            chooseRera.Clear();

            isshi = false;
            istong = false;
            isyin = false;
            isjin = false;
            iszuan = false;

            shiBtn.transform.GetChild(0).gameObject.SetActive(false);
            tongBtn.transform.GetChild(0).gameObject.SetActive(false);
            yinBtn.transform.GetChild(0).gameObject.SetActive(false);
            jinBtn.transform.GetChild(0).gameObject.SetActive(false);
            zuanBtn.transform.GetChild(0).gameObject.SetActive(false);


        }

        /// <summary>
        /// Resets the detail group. selectdetailnnum is left to the caller.
        /// </summary>
        public void SetDeatilIsSingleChoice()
        {
            choosetype.Clear();

            isdeatil01 = false;
            isdeatil02 = false;
            isdeatil03 = false;
            isdeatil04 = false;
            

            deatil01Btn.transform.GetChild(0).gameObject.SetActive(false);
            deatil02Btn.transform.GetChild(0).gameObject.SetActive(false);
            deatil03Btn.transform.GetChild(0).gameObject.SetActive(false);
            deatil04Btn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Resets the fight mode group, the one backed by chooseMode.
        /// </summary>
        public void SetHeroIsSingleChoice()
        {
            chooseMode.Clear();

            ismode1 = false;
            ismode2 = false;

            mode1Btn.transform.GetChild(0).gameObject.SetActive(false);
            mode2Btn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Resets the trait group.
        /// </summary>
        public void SetTraitIsSingleChoice()
        {
            choosetrait.Clear();

            istrait1 = false;
            istrait2 = false;
            istrait3 = false;

            trait1Btn.transform.GetChild(0).gameObject.SetActive(false);
            trait2Btn.transform.GetChild(0).gameObject.SetActive(false);
            trait3Btn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Resets chooseCost and all six cost markers. selectcostnnum is not touched here.
        /// </summary>
        public void SetCostIsSingleChoice()
        {
            chooseCost = 0;

            is1cost = false;
            is2cost = false;
            is3cost = false;
            is4cost = false;
            is5cost = false;
            is6cost = false;

            cost1NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost2NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost3NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost4NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost5NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost6NumBtn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns the panel to its empty state: no search text, the default edition label and
        /// version, the edition list hidden, and every group cleared. The select… indices and
        /// selecteditionnum are not reset here.
        /// </summary>
        public void ClearData()
        {
            isedition = false;
            searchInputstr = "";
            searchInput.text = "";
            editionBtnTxt.text = "全部版本"; 
            version = "全部版本";
            editionBg.SetActive(false);

            SetTechIsSingleChoice();
            SetRareIsSingleChoice();
            SetDeatilIsSingleChoice();
            SetHeroIsSingleChoice();
            SetTraitIsSingleChoice();
            SetCostIsSingleChoice();

        }
        
        /// <summary>
        /// Builds a SELECT over card_property from the current choices and runs it with
        /// GameStaticData.db.Query. Each active group adds one parenthesised clause, and a clause
        /// is joined to the ones before it with AND only when an earlier group is active. Example:
        /// tech 'F' with cost 3 gives "SELECT * FROM card_property WHERE (tech LIKE '%F%') AND
        /// (cost=3)".
        /// </summary>
        public List<CardProperty> ScreenCardsInAllCards()
        {
            // This starts as " WHERE" and is discarded near the end if no filter applies.
            string selectsql = " WHERE";
            List<object> sqlArgs = new List<object>();
            // Technique entries would be joined with AND, but the single-choice reset keeps at
            // most one letter here.
            if (choosetech.Count != 0)
            {
                for (int i = 0; i < choosetech.Count; i++)
                {
                    if (i == 0)
                    {
                        selectsql += " (tech LIKE '%" + choosetech[i] + "%'";
                    }
                    else
                    {
                        selectsql += " AND tech LIKE '%" + choosetech[i] + "%'";
                    }
                }
                selectsql += ")";
            }


            // Rarity entries are joined with OR inside one parenthesised group.
            if (chooseRera.Count != 0)
            {
                if (choosetech.Count != 0)
                {
                    selectsql += " AND";
                }
                for (int i = 0; i < chooseRera.Count; i++)
                {
                    if (i == 0)
                    {
                        selectsql += " (reradegree='" + chooseRera[i] + "'";
                    }
                    else
                    {
                        selectsql += " OR reradegree='" + chooseRera[i] + "'";
                    }
                }
                selectsql += ")";
            }

            // Only choosetype[0] is read. The detail and fight mode clauses both add type1='1'.
            if (choosetype.Count != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0)
                {
                    selectsql += " AND";
                }

                // Detail "5" is matched as type2='4'.
                if (choosetype[0].Equals("5"))
                {
                    selectsql += " (type1='1') AND (type2='" + 4 + "')";
                }
                else
                {
                    // For "3", the value is written without quotes, giving type2=3. The other
                    // details are compared as quoted strings.
                    if (choosetype[0].Equals("3"))
                    {
                        selectsql += " (type1='1') AND (type2=" + choosetype[0] + ")";
                    }
                    else
                    {
                        selectsql += " (type1='1') AND (type2='" + choosetype[0] + "')";
                    }
                }

            }

            // Fight mode is matched against type3. It is joined with AND even if the detail clause
            // already added type1='1'.
            if (chooseMode.Count != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0 || choosetype.Count != 0)
                {
                    selectsql += " AND";
                }

                selectsql += " (type1='1') AND (type3='" + chooseMode[0] + "')";
            }

            // Example: trait "2" matches a row whose trait is exactly "2" or contains "2|".
            if (choosetrait.Count != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0)
                {
                    selectsql += " AND";
                }

                // The pattern needs "|" after the number, so a trait value elsewhere in a list
                // matches only when a "|" follows it. A bare value matches only through the
                // equality test.
                selectsql += " (trait LIKE '%" + choosetrait[0] + "|%' OR trait='" + choosetrait[0] + "')";
            }

            // Cost 6 is treated as "6 or more"; every other cost must match exactly.
            if (chooseCost != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0 || choosetrait.Count != 0)
                {
                    selectsql += " AND";

                }

                Debug.Log("The chooseCost is:   " + chooseCost);
                // Example: chooseCost 6 adds " (cost>= 6)", while chooseCost 4 adds " (cost=4)".
                if (chooseCost == 6)
                {
                    selectsql += " (cost>= " + chooseCost + ")";
                }
                else
                {
                    selectsql += " (cost=" + chooseCost + ")";
                }
            }

            // The test uses the untrimmed text, but the query uses the trimmed text. So text made
            // only of spaces still adds a clause, with the pattern "%%".
            if (!string.IsNullOrEmpty(searchInput.text) && !GameStaticData.IsSensitiveWord(searchInput.text))
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0 || choosetrait.Count != 0 || chooseCost != 0)
                {
                    selectsql += " AND";
                }
                else
                {
                    if (choosetech.Count != 0)
                    {
                        selectsql += " AND";

                    }
                    if (chooseRera.Count != 0)
                    {
                        selectsql += " AND";

                    }
                }

                // Search text is passed as ? parameters through sqlArgs. It is matched against
                // NAME and FEATURE with a contains pattern, one argument for each placeholder.
                selectsql += " (NAME LIKE ?";
                selectsql += " OR FEATURE LIKE ?";
                sqlArgs.Add("%" + searchInput.text.Trim() + "%");
                sqlArgs.Add("%" + searchInput.text.Trim() + "%");
                
                Debug.Log("searchInput.text.Trim():" + searchInput.text.Trim());
                
                // GetTrait returning "0" is treated as no trait for this text. Otherwise the trait
                // value is added as a third OR alternative with its own parameter, and the group's
                // closing parenthesis is written in both branches.
                if (GameStaticData.GetTrait(searchInput.text.Trim()) != "0")
                {
                    selectsql += " OR trait = ?)";
                    sqlArgs.Add(GameStaticData.GetTrait(searchInput.text.Trim()));
                }
                else
                {
                    selectsql += ")";
                }
            }
            else
            {
                // Empty or flagged text is wiped from the input field. The empty-filter test below
                // then sees no search and can drop the WHERE.
                searchInput.text = "";
            }


            // This repeats the checks on every group and the search text. With nothing chosen, the
            // bare " WHERE" is removed and every card is returned.
            if (choosetech.Count == 0 &&
                chooseRera.Count == 0 &&
                choosetype.Count == 0 &&
                chooseMode.Count == 0 &&
                choosetrait.Count == 0 &&
                chooseCost == 0 &&
                string.IsNullOrEmpty(searchInput.text)
                )
            {
                
                selectsql = "";
            }

            // The table name is prepended last, so the result is either the plain SELECT or the
            // SELECT followed by the WHERE clauses.
            selectsql = "SELECT * FROM card_property" + selectsql;

            Debug.Log("+++++++++ The Select SQL is:  " + selectsql);

            // sqlArgs holds two or three entries when a search clause was added, and none
            // otherwise, matching the number of ? placeholders.
            var Cards = GameStaticData.db.Query<CardProperty>(selectsql, sqlArgs.ToArray());

            return Cards;
        }

    }
}
