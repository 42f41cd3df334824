/*
 * Shows one card in a grouped card list together with a badge giving how many copies are held. The
 * view wraps a child NewCardItem and a count background with its text, and finds both by name on
 * each enable. SetCardBaseData stores the card, its icon name and the count, and passes the card
 * and icon on to the inner item. SetCardState then uses the count to choose whether the badge
 * shows and which state flag the inner item gets.
 */
using Lorlania;
using UnityEngine;
using TMPro;
using Zero;
using BrinoVex;


namespace GalneDor
{
    public class NewAllGroupCardItem : AView
    {
        public NewCardItem cardItem;
        public string cardIconName = "";

        private CanvasGroup canGroup;
        public GameObject cardNumGo;
        public TextMeshProUGUI cardNumTxt;

        public CardProperty cardData;
        /// <summary>
        /// Number of copies held. Only SetCardState reads it, so it has to be set through
        /// SetCardBaseData first.
        /// </summary>
        int AllHaveCard;

        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            canGroup = gameObject.GetComponent<CanvasGroup>();
            cardNumGo = FindChild("cardnumBg");
            cardNumTxt = FindChild<TextMeshProUGUI>("cardnumBg/cardsNum");
            cardItem = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
        }

        public void ElementInit()
        {

        }

        public void SetCardBaseData(CardProperty cardpro, string cardIcon, int num)
        {
            cardData = cardpro;
            cardIconName = cardIcon;
            AllHaveCard = num;

            transform.localPosition = Vector3.zero;
            cardItem.SetCardBaseData(cardpro, cardIcon);
            SetCardState();
        }

        public void SetCardState()
        {
            // Counts 0 and 1 both hide the badge; they differ only in the flag given to the inner
            // item, false for 0 and true for 1. Any other value shows the badge with that number,
            // so 3 shows "3", and passes true.
            if (AllHaveCard == 0)
            {
                //隐藏数量
                cardNumGo.SetActive(false);
                cardNumTxt.text = "";
                cardItem.SetCardState(false);
            }
            else if (AllHaveCard == 1)
            {
                //隐藏数量
                cardNumGo.SetActive(false);
                cardNumTxt.text = "";
                cardItem.SetCardState(true);
            }
            else
            {
                cardNumGo.SetActive(true);
                cardNumTxt.text = AllHaveCard.ToString();
                cardItem.SetCardState(true);
            }
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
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
