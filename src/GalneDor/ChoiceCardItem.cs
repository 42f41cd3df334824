/*
 * Renders one card slot in a card-picking view. Each enable rebinds the child widgets, wraps the
 * NewCardItem child as the card view and hooks the icon button. SetCardData first clears anything
 * a previous card left behind, then stores the card and its click callback and toggles the owned
 * or not-owned and selected visuals. Flash cards get either an effect object instantiated under
 * the icon or a replacement material. Clicking the icon reports the card id and the flash flag to
 * the callback from the latest SetCardData.
 */
using UnityEngine;
using BrinoVex;
using UnityEngine.UI;
using Lorlania;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// 3 4 星卡牌抽取界面的子物体
    /// </summary>
    public class ChoiceCardItem : AView
    {
        public GameObject haveBg;
        public GameObject clickBg;
        public Text cardtypeTxt;
        public GameObject havenumbg;
        public Text haveNumTxt;
        public GameObject noHaveBg;
        public Text nohaveTxt;


        /// <summary>
        /// Assigned anew on every enable from the "NewCardItem" child, so listeners and effects are
        /// attached to whatever this holds at the time.
        /// </summary>
        NewCardItem cardView;

        GameObject flashGo;

        Card thisCard;

        int haveNum;

        bool isFlash;

        /// <summary>
        /// Set by SetCardData and cleared by InitData. The click delegate reads it when the click
        /// happens, so the most recent callback is the one invoked.
        /// </summary>
        System.Action<int,bool> clickAc;

        UnityEngine.Events.UnityAction iconClick;

        /// <summary>
        /// ElementInit runs on every enable and replaces its own click listener, so the
        /// callback fires once per click after re-enabling.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }

        

        public void FindElement()
        {
            haveBg = FindChild("havebg");
            clickBg = FindChild("havebg/clickbg");
            cardtypeTxt = this.FindChild<Text>("cardtype");
            havenumbg = FindChild("havenumbg");
            haveNumTxt = this.FindChild<Text>("havenumbg/havenum");
            noHaveBg = FindChild("nohave");
            nohaveTxt = noHaveBg.GetComponent<Text>();
            cardView = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
            nohaveTxt.text = GameStaticData.GetWordValue(455);
        }

        public void ElementInit()
        {
            // The delegate is built once and cached, so RemoveListener gets the same instance that
            // was added earlier.
            if (iconClick == null) iconClick = delegate
            {
                clickAc?.Invoke(thisCard.Id, isFlash);
            };
            cardView.iconBtn.onClick.RemoveListener(iconClick);
            cardView.iconBtn.onClick.AddListener(iconClick);
        }

        public void SetCardData(int Nums,Card car, System.Action<int,bool> ac, bool isFlash = false,bool isClick=false)
        {
            // InitData must run first: it drops the old callback, destroys the effect children and
            // clears the material an earlier flash card may have set.
            InitData();
            haveNum = Nums;
            thisCard = car;
            clickAc = ac;
            CardProperty cardPropert = GameStaticData.GetCardProperty(thisCard.Cpid);
            cardView.SetCardBaseData(cardPropert, thisCard.Icon);
            if (isClick)
            {
                clickBg.SetActive(true);
            }
            else
            {
                clickBg.SetActive(false);
            }
            // Type is a string parsed here, so a non-numeric value throws a FormatException. Any
            // type other than 1 gets one label, while type 1 chooses between two labels by
            // isFlash.
            if (int.Parse(thisCard.Type) != 1)
            {
                cardtypeTxt.text = GameStaticData.GetWordValue(460);
            }
            else
            {
                if (isFlash)
                {
                    cardtypeTxt.text = GameStaticData.GetWordValue(447);
                }
                else
                {
                    cardtypeTxt.text = GameStaticData.GetWordValue(459);
                }
            }
            // A count of zero or less shows the not-owned state and hides the count badge.
            if (haveNum <= 0)
            {
                haveBg.SetActive(false);
                havenumbg.SetActive(false);
                noHaveBg.SetActive(true);
            }
            else
            {
                haveBg.SetActive(true);
                havenumbg.SetActive(true);
                noHaveBg.SetActive(false);
                haveNumTxt.text = haveNum.ToString();
            }

            // Stored before SetCardFlash so that the click delegate reports the same flag that
            // drove the visuals.
            this.isFlash = isFlash;
            if (isFlash)
            {
                SetCardFlash();
            }
            IsShow = true;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitData()
        {
            clickAc = null;
            haveNum = 0;
            // Clears every child of the icon, which includes any effect object SetCardFlash
            // instantiated there.
            for (int i = cardView.img_icon.transform.childCount-1; i >=0; i--)
            {
                GameObject.Destroy(cardView.img_icon.transform.GetChild(i).gameObject);
            }

            flashGo = null;
            cardView.img_icon.material = null;
        }

        /// <summary>
        /// 设置炫彩卡牌显示
        /// </summary>
        public void SetCardFlash()
        {
            // Flashplatingtype "1" instantiates an effect prefab, "2" swaps the icon's material,
            // and any other value leaves the icon plain.
            if (thisCard.Flashplatingtype == "1")
            {
                GameObject go = ResMgr.Ins.Load<GameObject>("flashcard.ab", thisCard.Flashplatingicon);
                flashGo = GameObject.Instantiate(go);
                // Setting transform.parent keeps the world position, so the local position and
                // scale are then copied from the prefab.
                flashGo.transform.parent = cardView.img_icon.transform;
                flashGo.transform.localPosition = go.transform.localPosition;
                flashGo.transform.localScale = go.transform.localScale;
            }
            else if (thisCard.Flashplatingtype == "2")
            {
                cardView.img_icon.material = ResMgr.Ins.Load<Material>("ui_art/resolvecard/flashcardeffect.ab", "GreatCard.mat");
            }

            // Only the instantiated effect needs this. Its renderers are moved to the "UI" sorting
            // layer with a fixed order so they draw alongside the UI.
            if (flashGo != null)
            {
                Renderer[] renderers = flashGo.GetComponentsInChildren<Renderer>();
                for (int i = 0; i < renderers.Length; i++)
                {
                    renderers[i].sortingLayerName = "UI";
                    renderers[i].sortingOrder = 103;
                }
            }
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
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
