/*
 * Runs a card filter panel. Toggle buttons in six groups (tech, rarity, detail, mode, trait,
 * cost), an edition dropdown and a search field feed a set of is* flags, choose* lists and
 * selected-index fields. Each toggle handler clears its own group before selecting, so a group
 * holds at most one choice. ScreenCardsInAllCards turns those lists, chooseCost and the search
 * text into a SELECT on card_property and runs it on GameStaticData.db. The select button reports
 * the version string and five indices, and InitData takes those same five indices back and replays
 * the matching clicks; OnEnable re-finds children each time, wires listeners only on the first
 * enable and clears state on later ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;

namespace GalneDor
{
    public class TransactionTopShow : BrinoVex.AView
    {
        /// <summary>
        /// Parent of the edition dropdown entries; shown and hidden by editionBtn and closed again
        /// by ChooseVersion and ClearData.
        /// </summary>
        public GameObject editionBg;
        /// <summary>
        /// Template object that is cloned once per card version under editionBg; it needs a
        /// TextMeshProUGUI and a Button component for the setup loop.
        /// </summary>
        public GameObject editionTxtGo;


        public Button editionBtn;
        public Text editionBtnTxt;
        public Button orderBtn;
        public Button freeBtn;
        public Button huangxieBtn;
        public Button honorBtn;
        public Button xinyangBtn;
        public Button mofaBtn;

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
        public Button deatil01Btn;
        public Button deatil02Btn;
        public Button deatil03Btn;
        public Button deatil04Btn;

        public Dictionary<string, GameObject> Versiongameobjects = new Dictionary<string, GameObject>();



        public Button closeBtn;
        public Button selectBtn;
        public Button cancletBtn;




        /// <summary>
        /// One flag per toggle button; true means that button is currently selected and its first
        /// child marker is shown.
        /// </summary>
        public bool isedition = false;
        public bool isorder = false;
        public bool isfree = false;
        public bool ishuangxie = false;
        public bool ishonor = false;
        public bool isxinyang = false;
        public bool ismofa = false;


        public bool isshi = false;
        public bool istong = false;
        public bool isyin = false;
        public bool isjin = false;
        public bool iszuan = false;

        public int isall = -1;

        public bool is1cost = false;
        public bool is2cost = false;
        public bool is3cost = false;
        public bool is4cost = false;
        public bool is5cost = false;
        public bool is6cost = false;

        public bool istrait1 = false;
        public bool istrait2 = false;
        public bool istrait3 = false;

        public bool ismode1 = false;
        public bool ismode2 = false;

        public bool isdeatil01 = false;
        public bool isdeatil02 = false;
        public bool isdeatil03 = false;
        public bool isdeatil04 = false;

        /// <summary>
        /// Cost value read by ScreenCardsInAllCards; 0 means no cost filter, 1 to 5 match exactly
        /// and 6 matches 6 or more.
        /// </summary>
        public int chooseCost = 0;

        /// <summary>
        /// Card versions loaded in ElementInit; selecteditionnum and InitData's editionnum are
        /// indexes into this list.
        /// </summary>
        public List<GameStaticData.Cversion> editionList = new List<GameStaticData.Cversion>();
        /// <summary>
        /// Tech codes of the selected tech button; the single-choice handlers keep it at zero or
        /// one entry.
        /// </summary>
        public List<char> choosetech = new List<char>();
        /// <summary>
        /// Rarity label of the selected rarity button, compared against the reradegree column.
        /// </summary>
        public List<string> chooseRera = new List<string>();
        public List<string> choosetrait = new List<string>();
        public List<string> chooseMode = new List<string>();
        /// <summary>
        /// Detail code of the selected detail button; detail04 stores "5" here, which the query
        /// maps to type2 '4'.
        /// </summary>
        public List<string> choosetype = new List<string>();
        /// <summary>
        /// Index fields reported through initTopShowAc. Edition starts at 0 and the others at -1,
        /// which matches no InitData switch case.
        /// </summary>
        int selecteditionnum = 0;
        int selectdetailnnum = -1;
        int selectfightmodennum = -1;
        int selecttechnnum = -1;
        int selectcostnnum = -1;
        /// <summary>
        /// Label shown when no single edition is chosen; ClearData and InitData write the same
        /// string to version and to the button text.
        /// </summary>
        public string searchInputstr = "";
        public string version = "全部版本";

        /// <summary>
        /// Receives the chosen version string when the select button is pressed.
        /// </summary>
        public Action<string> SelectCardsAc;
        /// <summary>
        /// Receives tech, cost, mode, detail and edition indices, in the same order as InitData's
        /// parameters, so the values can be fed back to restore the panel.
        /// </summary>
        public Action<int, int, int, int, int> initTopShowAc;
        /// <summary>
        /// Guards ElementInit so button listeners are added only once for the life of this object.
        /// </summary>
        private bool elementInited = false;



        /// <summary>
        /// base.OnEnable runs first, then child references are looked up again before they are
        /// used. Without the elementInited guard, each re-enable would add a second listener to
        /// every button and one click would toggle a choice twice, leaving it unchanged. Both
        /// branches end in a cleared state, because ElementInit also finishes with ClearData.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            if (!elementInited)
            {
                elementInited = true;
                ElementInit();
            }
            else
            {
                ClearData();
            }
        }
        /// <summary>
        /// Child paths are resolved relative to this view. Every toggle button found here must have
        /// at least one child, since the handlers use GetChild(0) as the selected marker and
        /// Transform.GetChild throws when the index is out of range.
        /// </summary>
        public void FindElement()
        {
            closeBtn = FindChild<Button>("Image");

            selectBtn = FindChild<Button>("selectbtn");
            cancletBtn = FindChild<Button>("cancletbtn");




            editionTxtGo = FindChild("otherbtn/editionTxt");


            editionBg = FindChild("otherbtn/editionBg");
            editionBtn = FindChild<Button>("otherbtn/editionBtn");
            editionBtnTxt = FindChild<Text>("otherbtn/editionBtn/Text");
            orderBtn = FindChild<Button>("otherbtn/orderBtn");
            freeBtn = FindChild<Button>("otherbtn/freeBtn");
            huangxieBtn = FindChild<Button>("otherbtn/huangxieBtn");
            honorBtn = FindChild<Button>("otherbtn/honorBtn");
            xinyangBtn = FindChild<Button>("otherbtn/xinyangBtn");
            mofaBtn = FindChild<Button>("otherbtn/mofaBtn");
            shiBtn = FindChild<Button>("otherbtn/shiBtn");
            tongBtn = FindChild<Button>("otherbtn/tongBtn");
            yinBtn = FindChild<Button>("otherbtn/yinBtn");
            jinBtn = FindChild<Button>("otherbtn/jinBtn");
            zuanBtn = FindChild<Button>("otherbtn/zuanBtn");
            searchInput = FindChild<InputField>("otherbtn/findInput");
            cost1NumBtn = FindChild<Button>("otherbtn/oneNumbtn");
            cost2NumBtn = FindChild<Button>("otherbtn/tweNumbtn");
            cost3NumBtn = FindChild<Button>("otherbtn/threeNumbtn");
            cost4NumBtn = FindChild<Button>("otherbtn/fourNumbtn");
            cost5NumBtn = FindChild<Button>("otherbtn/fiveNumbtn");
            cost6NumBtn = FindChild<Button>("otherbtn/sixNumbtn");
            trait1Btn = FindChild<Button>("otherbtn/trait01Btn");
            trait2Btn = FindChild<Button>("otherbtn/trait02Btn");
            trait3Btn = FindChild<Button>("otherbtn/trait03Btn");
            mode1Btn = FindChild<Button>("otherbtn/fightMode01Btn");
            mode2Btn = FindChild<Button>("otherbtn/fightMode02Btn");
            deatil01Btn = FindChild<Button>("otherbtn/detail01Btn");
            deatil02Btn = FindChild<Button>("otherbtn/detail02Btn");
            deatil03Btn = FindChild<Button>("otherbtn/detail03Btn");
            deatil04Btn = FindChild<Button>("otherbtn/detail04Btn");

        }
        /// <summary>
        /// Needs FindElement to have run first, because every listener below dereferences the found
        /// buttons. It also builds the edition dropdown from GameStaticData.
        /// </summary>
        public void ElementInit()
        {
            // Close and cancel both clear the selection before hiding. The select button hides
            // without clearing, and the next OnEnable clears instead.
            closeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClearData();
                IsShow = false;
            });
            selectBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                SelectCardsAc?.Invoke(version);
                // Only the index fields are reported, so rarity and trait choices are not part of
                // this tuple.
                initTopShowAc?.Invoke(selecttechnnum, selectcostnnum, selectfightmodennum, selectdetailnnum, selecteditionnum);
                IsShow = false;
            });
            cancletBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClearData();
                IsShow = false;
            });

            // Only opens or closes the dropdown; picking an entry goes through ChooseVersion,
            // which also closes it.
            editionBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isedition)
                {
                    isedition = false;
                    editionBg.SetActive(false);
                }
                else
                {
                    isedition = true;
                    editionBg.SetActive(true);
                }
            });
            // Every toggle handler below follows one pattern. Clicking a selected button deselects
            // it. Clicking an unselected one first clears its whole group, then sets the flag,
            // shows the marker and records the code.
            orderBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isorder)
                {
                    isorder = false;
                    // The button's first child is the visible selected marker for every toggle in
                    // this panel.
                    orderBtn.transform.GetChild(0).gameObject.SetActive(false);
                    // Deselecting writes 0, while ClearData writes -1; neither value matches a
                    // case in InitData's tech switch, so both restore no tech choice.
                    selecttechnnum = 0;
                    choosetech.Remove('O');
                }
                else
                {
                    // Clearing must happen before Add: clearing afterwards would wipe the new 'O'
                    // and leave nothing selected. Done in this order, choosetech ends holding
                    // exactly ['O'] and selecttechnnum is 1, matching case 1 in InitData.
                    SetTechIsSingleChoice();
                    isorder = true;
                    orderBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selecttechnnum = 1;
                    choosetech.Add('O');
                }


            });
            freeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
                    // Indices 1 to 6 across the tech buttons line up with the case values in
                    // InitData's tech switch.
                    selecttechnnum = 2;
                }

            });
            huangxieBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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

            });
            honorBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            xinyangBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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

            });
            mofaBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });


            // Rarity toggles change only the flag, the marker and chooseRera; they write no
            // selected-index field.
            shiBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isshi)
                {
                    isshi = false;
                    chooseRera.Remove("原石");
                    shiBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    // Clears all five rarity flags, markers and chooseRera, so chooseRera holds
                    // only this label after the Add.
                    SetRareIsSingleChoice();
                    isshi = true;
                    shiBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("原石");
                }

            });
            tongBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (istong)
                {
                    istong = false;
                    chooseRera.Remove("黄铜");
                    tongBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    SetRareIsSingleChoice();
                    istong = true;
                    tongBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("黄铜");
                }
            });
            yinBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isyin)
                {
                    isyin = false;
                    chooseRera.Remove("铸银");
                    yinBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    SetRareIsSingleChoice();
                    isyin = true;
                    yinBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("铸银");
                }
            });
            jinBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isjin)
                {
                    isjin = false;
                    chooseRera.Remove("黄金");
                    jinBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    SetRareIsSingleChoice();
                    isjin = true;
                    jinBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("黄金");
                }
            });
            zuanBtn.onClick.AddListener(() =>
            {

                AudioDeviceData.PalyAudioEffect("1", "3");
                if (iszuan)
                {
                    iszuan = false;
                    chooseRera.Remove("宝钻");
                    zuanBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    SetRareIsSingleChoice();
                    iszuan = true;
                    zuanBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("宝钻");
                }




            });



            // Detail toggles write both choosetype, which the query reads, and selectdetailnnum,
            // which is reported and replayed by InitData.
            deatil01Btn.onClick.AddListener(() =>
            {

                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            deatil02Btn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            deatil03Btn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            // This button's stored code "5" differs from its index 4. ScreenCardsInAllCards turns
            // "5" into type2='4', and InitData reaches this button through case 4.
            deatil04Btn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (isdeatil04)
                {
                    isdeatil04 = false;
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
            });
            // Mode buttons clear their group through SetHeroIsSingleChoice, which resets only
            // mode1 and mode2.
            mode1Btn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            mode2Btn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });

            // Trait toggles write no selected-index field, so a trait choice is not carried by
            // initTopShowAc.
            trait1Btn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            trait2Btn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            trait3Btn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });


            // Cost toggles keep two fields in step: chooseCost drives the query, and
            // selectcostnnum is reported and replayed.
            cost1NumBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (is1cost)
                {
                    is1cost = false;
                    // Chained assignment sets both fields to 0, so the query drops its cost clause
                    // and InitData's cost switch matches no case.
                    selectcostnnum = chooseCost = 0;
                    cost1NumBtn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    // SetCostIsSingleChoice resets chooseCost and the six flags and markers but
                    // not selectcostnnum, which the next line overwrites.
                    SetCostIsSingleChoice();
                    is1cost = true;
                    cost1NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    selectcostnnum = chooseCost = 1;
                }
            });
            cost2NumBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            cost3NumBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            cost4NumBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            cost5NumBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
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
            });
            cost6NumBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (is6cost)
                {
                    is6cost = false;
                    selectcostnnum = chooseCost = 0;
                    cost6NumBtn.transform.GetChild(0).gameObject.SetActive(false);

                }
                else
                {
                    SetCostIsSingleChoice();
                    is6cost = true;
                    cost6NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    // 6 is the top cost button; ScreenCardsInAllCards turns it into cost>= 6
                    // instead of an exact match.
                    selectcostnnum = chooseCost = 6;
                }
            });

            // Loaded once, because ElementInit runs only on the first enable, so the dropdown
            // entries are built a single time.
            editionList = GameStaticData.GetCardVersion();
            Debug.Log("editionList.Count : " + editionList.Count);
            for (int i = 0; i < editionList.Count; i++)
            {
                // A clone of the template is made for each version; the template keeps its own
                // state and serves only as the source.
                GameObject go = Instantiate(editionTxtGo);
                go.transform.SetParent(editionBg.transform);
                go.SetActive(true);
                go.name = editionList[i].cversion;
                // SetParent keeps world position by default, which can change local scale under a
                // scaled parent; resetting to one keeps entries at the template's size.
                go.transform.localScale = Vector3.one;
                go.GetComponent<TMPro.TextMeshProUGUI>().text = GameStaticData.GetCardVersion_CN(go.name);
                // go is declared inside the loop body, so each listener captures its own clone and
                // passes that entry's version name.
                go.GetComponent<Button>().onClick.AddListener(() =>
                {
                    ChooseVersion(go.name);
                });
            }
            // Leaves the freshly wired panel in the default state, with all groups empty and the
            // dropdown closed.
            ClearData();
        }
        /// <summary>
        /// Closes the dropdown, records the version's index and updates the label; it is called
        /// from the dropdown entries and from InitData.
        /// </summary>
        public void ChooseVersion(string versions)
        {
            isedition = false;
            editionBg.SetActive(false);
            // Linear scan that stops at the first match. A version string not in editionList
            // leaves selecteditionnum at its previous value.
            for (int i = 0; i < editionList.Count; i++)
            {
                if (versions.Equals(editionList[i].cversion))
                {
                    selecteditionnum = i;
                    break;
                }
            }

            // The label's text is mapped back to a version and compared with the requested one.
            // The label and the version field change only when the two differ; otherwise both stay
            // as they are.
            if (!versions.Equals(GameStaticData.GetCardCN_Version(editionBtnTxt.text)))
            {

                editionBtnTxt.text = GameStaticData.GetCardVersion_CN(versions);
                version = versions;
            }


        }
        /// <summary>
        /// Restores a selection from the five indices reported by initTopShowAc, in the same order.
        /// </summary>
        public void InitData(int technnum, int costnnum, int fightmodennum, int detailnnum, int editionnum)
        {
            // ClearData must come first: it sets every flag to false, so each onClick.Invoke below
            // takes the select branch instead of toggling off a choice that is already on.
            ClearData();
            version = "全部版本";
            editionBtnTxt.text = "全部版本";
            // The handlers invoked below write the same values again; values outside the switch
            // cases, such as -1 or 0, stay as passed and select no button.
            selecteditionnum = editionnum;
            selectdetailnnum = detailnnum;
            selectfightmodennum = fightmodennum;
            selecttechnnum = technnum;
            selectcostnnum = costnnum;
            // Example: technnum 3 runs huangxieBtn's handler, which sets ishuangxie, adds 'E' to
            // choosetech and leaves selecttechnnum at 3.
            switch (technnum)
            {
                case 1: orderBtn.onClick.Invoke(); break;
                case 2: freeBtn.onClick.Invoke(); break;
                case 3: huangxieBtn.onClick.Invoke(); break;
                case 4: honorBtn.onClick.Invoke(); break;
                case 5: xinyangBtn.onClick.Invoke(); break;
                case 6: mofaBtn.onClick.Invoke(); break;
            }
            switch (costnnum)
            {
                case 1: cost1NumBtn.onClick.Invoke(); break;
                case 2: cost2NumBtn.onClick.Invoke(); break;
                case 3: cost3NumBtn.onClick.Invoke(); break;
                case 4: cost4NumBtn.onClick.Invoke(); break;
                case 5: cost5NumBtn.onClick.Invoke(); break;
                case 6: cost6NumBtn.onClick.Invoke(); break;
            }
            switch (fightmodennum)
            {
                case 1: mode1Btn.onClick.Invoke(); break;
                case 2: mode2Btn.onClick.Invoke(); break;
            }
            switch (detailnnum)
            {
                case 1: deatil01Btn.onClick.Invoke(); break;
                case 2: deatil02Btn.onClick.Invoke(); break;
                case 3: deatil03Btn.onClick.Invoke(); break;
                case 4: deatil04Btn.onClick.Invoke(); break;
            }
            // editionnum must be a valid index into editionList, or the List indexer throws
            // ArgumentOutOfRangeException. A valid index routes through ChooseVersion, which sets
            // selecteditionnum again and updates the label.
            ChooseVersion(editionList[editionnum].cversion);
        }
        /// <summary>
        /// Each Set*IsSingleChoice method resets one group's list, flags and markers; none of them
        /// touches the selected-index fields, which the handlers and ClearData manage.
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
        public void SetHeroIsSingleChoice()
        {
            chooseMode.Clear();
            ismode1 = false;
            ismode2 = false;
            mode1Btn.transform.GetChild(0).gameObject.SetActive(false);
            mode2Btn.transform.GetChild(0).gameObject.SetActive(false);
        }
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
        /// Cost has no list; resetting chooseCost to 0 is what removes the cost clause from the
        /// query.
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
        /// Resets every filter group, the search text and the edition label. The selected-index
        /// fields return to their initial values.
        /// </summary>
        public void ClearData()
        {
            isedition = false;
            selecteditionnum = 0;
            selectdetailnnum = -1;
            selectfightmodennum = -1;
            selecttechnnum = -1;
            selectcostnnum = -1;
            searchInputstr = "";
            // The InputField itself is cleared because ScreenCardsInAllCards reads
            // searchInput.text directly.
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
        /// Builds the WHERE clause from the selected groups in a fixed order: tech, rarity, detail,
        /// mode, trait, cost, then search. Each clause is prefixed with AND only when an earlier
        /// group has already added one. Example: tech 'O' with cost 3 gives " WHERE (tech LIKE
        /// '%O%') AND (cost=3)".
        /// </summary>
        public List<Lorlania.CardProperty> ScreenCardsInAllCards()
        {
            // Starts with " WHERE"; the check near the end drops it when no filter applies, so no
            // bare WHERE is ever sent.
            string learnTemp = " WHERE";
            // Holds values for the ? placeholders. Only the search clause adds placeholders, so
            // this list stays empty otherwise.
            List<object> queryArgs = new List<object>();
            if (choosetech.Count != 0)
            {
                // With single choice the list has at most one code, so the output is " (tech LIKE
                // '%O%')". More codes would be joined with AND inside the same parentheses.
                for (int i = 0; i < choosetech.Count; i++)
                {
                    if (i == 0)
                    {
                        learnTemp += " (tech LIKE '%" + choosetech[i].ToString() + "%'";
                    }
                    else
                    {
                        learnTemp += " AND tech LIKE '%" + choosetech[i].ToString() + "%'";
                    }
                }
                learnTemp += ")";
            }
            if (chooseRera.Count != 0)
            {
                if (choosetech.Count != 0)
                    learnTemp += " AND";
                for (int i = 0; i < chooseRera.Count; i++)
                {
                    if (i == 0)
                    {

                        // Rarity labels are compared by equality, and further labels would be
                        // joined with OR.
                        learnTemp += " (reradegree='" + chooseRera[i] + "'";
                    }
                    else
                    {
                        learnTemp += " OR reradegree='" + chooseRera[i] + "'";
                    }
                }
                learnTemp += ")";
            }
            if (choosetype.Count != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0)
                {
                    learnTemp += " AND";
                }
                // Only the first detail code is used. "5" becomes " (type1='1') AND (type2='4')",
                // "3" is written without quotes as type2=3, and "1" or "2" are quoted as given.
                if (choosetype[0].Equals("5"))
                    learnTemp += " (type1='1') AND (type2='" + (4) + "')";
                else if (choosetype[0].Equals("3"))
                    learnTemp += " (type1='1') AND (type2=" + choosetype[0] + ")";
                else
                    learnTemp += " (type1='1') AND (type2='" + choosetype[0] + "')";
            }
            if (chooseMode.Count != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0 || choosetype.Count != 0)
                {
                    learnTemp += " AND";
                }
                // Example: mode "2" appends " (type1='1') AND (type3='2')".
                learnTemp += " (type1='1') AND (type3='" + chooseMode[0] + "')";
            }
            if (choosetrait.Count != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0)
                {
                    learnTemp += " AND";
                }
                // Example: trait "2" appends " (trait LIKE '%2|%' OR trait='2')", which matches
                // both a bare value and a value followed by a bar.
                learnTemp += " (trait LIKE '%" + choosetrait[0] + "|%' OR trait='" + choosetrait[0] + "')";
            }
            if (chooseCost != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0 || choosetrait.Count != 0)
                {
                    learnTemp += " AND";
                }
                Debug.Log("The chooseCost is:   " + chooseCost);
                // Example: chooseCost 6 gives " (cost>= 6)"; chooseCost 4 gives " (cost=4)".
                if (chooseCost == 6)
                {
                    learnTemp += " (cost>= " + chooseCost + ")";
                }
                else
                {
                    learnTemp += " (cost=" + chooseCost + ")";
                }
            }
            // The search clause is added only for non-empty text that
            // GameStaticData.IsSensitiveWord does not flag.
            if (!string.IsNullOrEmpty(searchInput.text) && !GameStaticData.IsSensitiveWord(searchInput.text))
            {
                if (choosetech.Count != 0 || chooseRera.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0 || choosetrait.Count != 0 || chooseCost != 0)
                {
                    learnTemp += " AND";
                }
                else
                {
                    if (choosetech.Count != 0)
                        learnTemp += " AND";
                    if (chooseRera.Count != 0)
                        learnTemp += " AND";
                }

                // The two Add calls must stay in the same order as the ? marks. Searching "fire"
                // binds "%fire%" for NAME and again for FEATURE, so either column can match.
                learnTemp += " (NAME LIKE ?";
                queryArgs.Add("%" + searchInput.text.Trim() + "%");
                learnTemp += " OR FEATURE LIKE ?";
                queryArgs.Add("%" + searchInput.text.Trim() + "%");
                Debug.Log("searchInput.text.Trim():" + searchInput.text.Trim());
                // A GetTrait result other than "0" adds a third alternative that matches the trait
                // column exactly, bound as the third parameter.
                if (GameStaticData.GetTrait(searchInput.text.Trim()) != "0")
                {
                    learnTemp += " OR trait = ?)";
                    queryArgs.Add(GameStaticData.GetTrait(searchInput.text.Trim()));
                }
                else
                {
                    learnTemp += ")";
                }

            }
            else
            {
                // Empty or flagged text is wiped from the field, so the empty-filter check below
                // sees no search text.
                searchInput.text = "";
            }

            // With every group empty and no search text, the WHERE prefix and any arguments are
            // discarded, and the query returns every row of card_property.
            if (choosetech.Count == 0 && chooseRera.Count == 0 && choosetype.Count == 0 && chooseMode.Count == 0 && choosetrait.Count == 0 && chooseCost == 0 && String.IsNullOrEmpty(searchInput.text))
            {
                learnTemp = "";
                queryArgs.Clear();

            }


            // Example result: "SELECT * FROM card_property WHERE (tech LIKE '%O%') AND (cost=3)",
            // or just "SELECT * FROM card_property" with no filters.
            string szSQl = "SELECT * FROM card_property" + learnTemp;
            Debug.Log("+++++++++ The Select SQL is:  " + szSQl);
            // The arguments array must supply exactly one value per ? in szSQl, in order; the rows
            // are mapped to Lorlania.CardProperty.
            return GameStaticData.db.Query<Lorlania.CardProperty>(szSQl, queryArgs.ToArray());
        }
    }

}
