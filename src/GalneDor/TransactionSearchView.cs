/*
 * Runs a search filter panel with name, race and effect text fields and three groups of toggle
 * buttons: one tech letter, one rarity label and one cost from 0 to 6. Each group allows one
 * choice; picking a button first clears its whole group through SetTechIsSingleChoice,
 * SetRareIsSingleChoice or ClearCostNum, then sets that button's bool, its child-0 marker and the
 * group's chosen value, while clicking the selected button again only clears it. OnEnable looks up
 * the child controls every time but wires listeners once. Cancel and OpenSearchView reset
 * everything, and the search button only hides the panel.
 */
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor {
    public class TransactionSearchView:AView
    {
        /// <summary>
        /// Set to this view on each OnEnable so other code can reach the panel statically; nothing
        /// here clears it on disable.
        /// </summary>
        public static TransactionSearchView Instance;
        public InputField moreNameInput;
        public Button orderBtn ,freeBtn,huangxieBtn,honorBtn,xinyangBtn,mofaBtn;
        public Button cost0NumBtn ,cost1NumBtn,cost2NumBtn,cost3NumBtn,cost4NumBtn,cost5NumBtn,cost6NumBtn;
        public Button shiBtn ,tongBtn,yinBtn,jinBtn,zuanBtn;
        public InputField raceInput;
        public InputField effINput;
        public Button cancelBtn;
        public Button searchBtn;

        /// <summary>
        /// One-letter code of the selected tech button, or null when no tech is chosen.
        /// </summary>
        private string choosetech;
        /// <summary>
        /// Label text of the selected rarity button, or null when no rarity is chosen.
        /// </summary>
        private string chooseRera;
        /// <summary>
        /// -1 means no cost is chosen; 0 to 6 match cost0NumBtn to cost6NumBtn.
        /// </summary>
        private int chooseCost = -1;
        
        /// <summary>
        /// These flags record which button in each group is on, and the click handlers read them to
        /// choose between select and clear, so they have to stay in step with the child-0 markers
        /// and the chosen values.
        /// </summary>
        public bool isorder, isfree, ishuangxie, ishonor, isxinyang, ismofa;
        public bool isshi, istong, isyin, isjin, iszuan;
        public bool is0cost, is1cost, is2cost, is3cost, is4cost, is5cost, is6cost;
        
        /// <summary>
        /// AddListener stacks handlers, so without this flag every re-enable would wire each button
        /// again and one click would toggle it several times, selecting and clearing in turn.
        /// </summary>
        private bool listenersAdded;

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            FindElement();
            if (!listenersAdded)
            {
                listenersAdded = true;
                ElementInit();
            }
        }

        public void FindElement()
        {
            moreNameInput = FindChild<InputField>("bg/nameInput");
            orderBtn = FindChild<Button>("bg/techbg/orderBtn");
            freeBtn = FindChild<Button>("bg/techbg/freeBtn");
            huangxieBtn = FindChild<Button>("bg/techbg/huangxieBtn");
            honorBtn = FindChild<Button>("bg/techbg/honorBtn");
            xinyangBtn = FindChild<Button>("bg/techbg/xinyangBtn");
            mofaBtn = FindChild<Button>("bg/techbg/mofaBtn");
            cost0NumBtn = FindChild<Button>("bg/costnumbg/oneNumbtn");
            cost1NumBtn = FindChild<Button>("bg/costnumbg/tweNumbtn");
            cost2NumBtn = FindChild<Button>("bg/costnumbg/threeNumbtn");
            cost3NumBtn = FindChild<Button>("bg/costnumbg/fourNumbtn");
            cost4NumBtn = FindChild<Button>("bg/costnumbg/fiveNumbtn");
            cost5NumBtn = FindChild<Button>("bg/costnumbg/sixNumbtn");
            cost6NumBtn = FindChild<Button>("bg/costnumbg/jiaNumbtn");
            shiBtn = FindChild<Button>("bg/degreeBg/shiBtn");
            tongBtn = FindChild<Button>("bg/degreeBg/tongBtn");
            yinBtn = FindChild<Button>("bg/degreeBg/yinBtn");
            jinBtn = FindChild<Button>("bg/degreeBg/jinBtn");
            zuanBtn = FindChild<Button>("bg/degreeBg/zuanBtn");
            raceInput = FindChild<InputField>("bg/raceInput");
            effINput = FindChild<InputField>("bg/effInput");
            cancelBtn = FindChild<Button>("bg/cancleBtn");
            searchBtn = FindChild<Button>("bg/searchBtn");
        }

        public void ElementInit()
        {
            // When editing ends, each text field is emptied if GameStaticData reports a sensitive
            // word in it; otherwise the text is kept as typed.
            moreNameInput.onEndEdit.AddListener((string name) =>
            {
                if (GameStaticData.IsSensitiveWord(name))
                {
                    moreNameInput.text = "";
                }
            });
            raceInput.onEndEdit.AddListener((string name) =>
            {
                if (GameStaticData.IsSensitiveWord(name))
                {
                    raceInput.text = "";
                }
            });
            effINput.onEndEdit.AddListener((string name) =>
            {
                if (GameStaticData.IsSensitiveWord(name))
                {
                    effINput.text = "";
                }
            });

            // Example of the tech pattern: with order on, clicking freeBtn runs
            // SetTechIsSingleChoice, which turns off isorder, its marker and choosetech, then sets
            // isfree, shows its marker and sets choosetech to "F". Clicking freeBtn again turns
            // isfree off and sets choosetech back to null.
            orderBtn.onClick.AddListener(() => {
                if (isorder) {
                    isorder = false;
                    orderBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech = null;
                }
                else {
                    // Clearing the whole group first is what leaves just one marker showing;
                    // setting the new flag before this call would have it wiped at once.
                    SetTechIsSingleChoice();
                    isorder = true;
                    orderBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech = "O";
                }
            });
            freeBtn.onClick.AddListener(() => {
                if (isfree) {
                    isfree = false;
                    freeBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech = null;
                }
                else {
                    SetTechIsSingleChoice();
                    isfree = true;
                    freeBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech = "F";
                }
            });
            huangxieBtn.onClick.AddListener(() => {
                if (ishuangxie) {
                    ishuangxie = false;
                    huangxieBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech = null;
                }
                else {
                    SetTechIsSingleChoice();
                    ishuangxie = true;
                    huangxieBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech = "E";
                }
            });
            honorBtn.onClick.AddListener(() => {
                if (ishonor) {
                    ishonor = false;
                    honorBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech = null;
                }
                else {
                    SetTechIsSingleChoice();
                    ishonor = true;
                    honorBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech = "H";
                }
            });
            xinyangBtn.onClick.AddListener(() => {
                if (isxinyang) {
                    isxinyang = false;
                    xinyangBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech = null;
                }
                else {
                    SetTechIsSingleChoice();
                    isxinyang = true;
                    xinyangBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech = "B";
                }
            });
            mofaBtn.onClick.AddListener(() => {
                if (ismofa) {
                    ismofa = false;
                    mofaBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech = null;
                }
                else {
                    SetTechIsSingleChoice();
                    ismofa = true;
                    mofaBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech = "M";
                }
            });



            // The rarity buttons follow the same toggle pattern as the tech group, but store a
            // fixed label in chooseRera and clear the group with SetRareIsSingleChoice.
            shiBtn.onClick.AddListener(() => {
                if (isshi) { 
                    isshi = false;
                    chooseRera = null;
                    shiBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    SetRareIsSingleChoice();
                    isshi = true;
                    shiBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera = "原石";
                }
            });

            tongBtn.onClick.AddListener(() => {
                if (istong) { 
                    istong = false;
                    chooseRera = null;
                    tongBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    SetRareIsSingleChoice();
                    istong = true;
                    tongBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera = "黄铜";
                }
            });

            yinBtn.onClick.AddListener(() => {
                if (isyin) { 
                    isyin = false;
                    chooseRera = null;
                    yinBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    SetRareIsSingleChoice();
                    isyin = true;
                    yinBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera = "铸银";
                }
            });

            jinBtn.onClick.AddListener(() => {
                if (isjin) { 
                    isjin = false;
                    chooseRera = null;
                    jinBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    SetRareIsSingleChoice();
                    isjin = true;
                    jinBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera = "黄金";
                }
            });
            zuanBtn.onClick.AddListener(() => {
                if (iszuan) { 
                    iszuan = false;
                    chooseRera = null;
                    zuanBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    SetRareIsSingleChoice();
                    iszuan = true;
                    zuanBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera = "宝钻";
                }
            });


            // The cost buttons follow the same pattern; for example, clicking cost3NumBtn while
            // cost 5 is on runs ClearCostNum, leaving only is3cost on and chooseCost at 3, and
            // clicking it again puts chooseCost back to -1.
            cost0NumBtn.onClick.AddListener(() => {
                if (is0cost) { 
                    is0cost = false;
                    chooseCost = -1;
                    cost0NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    ClearCostNum();
                    is0cost = true;
                    cost0NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseCost = 0;
                }
            });
            cost1NumBtn.onClick.AddListener(() => {
                if (is1cost) { 
                    is1cost = false;
                    chooseCost = -1;
                    cost1NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    ClearCostNum();
                    is1cost = true;
                    cost1NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseCost = 1;
                }
            });
            cost2NumBtn.onClick.AddListener(() => {
                if (is2cost) { 
                    is2cost = false;
                    chooseCost = -1;
                    cost2NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    ClearCostNum();
                    is2cost = true;
                    cost2NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseCost = 2;
                }
            });
            cost3NumBtn.onClick.AddListener(() => {
                if (is3cost) { 
                    is3cost = false;
                    chooseCost = -1;
                    cost3NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    ClearCostNum();
                    is3cost = true;
                    cost3NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseCost = 3;
                }
            });
            cost4NumBtn.onClick.AddListener(() => {
                if (is4cost) { 
                    is4cost = false;
                    chooseCost = -1;
                    cost4NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    ClearCostNum();
                    is4cost = true;
                    cost4NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseCost = 4;
                }
            });
            cost5NumBtn.onClick.AddListener(() => {
                if (is5cost) { 
                    is5cost = false;
                    chooseCost = -1;
                    cost5NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    ClearCostNum();
                    is5cost = true;
                    cost5NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseCost = 5;
                }
            });
            cost6NumBtn.onClick.AddListener(() => {
                if (is6cost) { 
                    is6cost = false;
                    chooseCost = -1;
                    cost6NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else {
                    ClearCostNum();
                    is6cost = true;
                    cost6NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseCost = 6;
                }
            });



            // Cancel resets every filter and text field but leaves the panel open.
            cancelBtn.onClick.AddListener(() => {
                ClearData();
            });
            // Search only hides the panel; the chosen values stay set until ClearData runs.
            searchBtn.onClick.AddListener(() => {
                IsShow = false;
            });
        }

        /// <summary>
        /// Resets all three button groups to nothing chosen and empties the three text fields.
        /// </summary>
        public void ClearData()
        {
            SetTechIsSingleChoice();
            SetRareIsSingleChoice();
            ClearCostNum();
            moreNameInput.text = "";
            raceInput.text = "";
            effINput.text = "";
        }

        /// <summary>
        /// Clears first on both paths, so the panel opens with empty filters and any choices are
        /// dropped when it closes.
        /// </summary>
        public void OpenSearchView()
        {
            ClearData();
            if (IsShow)
            {
                IsShow = false;
            }
            else
            {
                IsShow = true;
            }
        }
        /// <summary>
        /// Turns off all six tech flags and markers and sets choosetech to null; a tech click
        /// handler calls this before selecting, and ClearData calls it to reset.
        /// </summary>
        public void SetTechIsSingleChoice()
        {
            choosetech = null;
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
        /// Same reset for the five rarity buttons, leaving chooseRera null.
        /// </summary>
        public void SetRareIsSingleChoice()
        {
            chooseRera = null;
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
        /// Same reset for the seven cost buttons, putting chooseCost back to -1.
        /// </summary>
        public void ClearCostNum()
        {
            chooseCost = -1;
            is0cost = false;
            is1cost = false;
            is2cost = false;
            is3cost = false;
            is4cost = false;
            is5cost = false;
            is6cost = false;
            cost0NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost1NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost2NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost3NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost4NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost5NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost6NumBtn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Walks str, counting characters above 127 as two units and others as one, and stops once
        /// the units reach num; each wide character seen takes one off temp, and an odd result is
        /// raised by one. Example: "中中中" with num 4 gives units 2 then 4 and temp 3 then 2, breaks
        /// at the third character and returns 2. "ab中" with num 4 ends at temp 3, which becomes 4.
        /// str must not be null.
        /// </summary>
        public int ReturnStrNumber(string str, int num)
        {
            int temp = num;
            int n = 0;
            for (int i = 0; i < str.Length; i++)
            {
                // The check comes before counting, so the character that pushes the units past num
                // is still counted.
                if (n >= num)
                {
                    break;
                }

                if ((int) str[i] > 127)
                {
                    n += 2;
                    temp -= 1;
                }
                else
                    n += 1;
            }

            // With a negative odd num the loop never runs and temp % 2 is -1, so no rounding
            // happens and num comes back as given.
            if (temp % 2 == 1)
                temp += 1;
            return temp;
        }
        
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }
}
