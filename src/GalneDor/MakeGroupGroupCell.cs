/*
 * Shows one saved deck as a clickable cell in a deck list. SetGroupData stores the deck, its list
 * index and a callback, writes the deck name, sets the tech icon and frame from sprite lists held
 * by MakeCardGroupController_phone.Instance, and shows or hides the unfinished marker. It relies
 * on the widgets that FindElement looks up on each OnEnable, which also wires the head button. A
 * click then passes the stored index back through the callback.
 */
using GalneDor;
using System;
using UnityEngine;
using UnityEngine.UI;
using GalneDor;
using Lorlania;
using TMPro;
using Zero;
using BrinoVex;
using GalneDor;

namespace GalneDor
{
    public class MakeGroupGroupCell : AView
    {
        /// <summary>
        /// Starts as an empty deck and is replaced by the deck passed to each SetGroupData call.
        /// </summary>
        private UserCardGroup cardGroup = new UserCardGroup();
        public Button groupBtn;
        public Image techKuang;
        public TextMeshProUGUI groupName;
        public Image techIcon;
        public GameObject nofinishGo;

        /// <summary>
        /// Index handed back on click; SetGroupIndex overwrites it without changing the callback.
        /// </summary>
        private int groupIndex;
        private Action<int> action;
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();

        }

        public void FindElement()
        {
            // The button and the frame image come from the same clickHead child, so the frame
            // sprite chosen in ReturnSprite is drawn on the clickable head itself.
            groupBtn = this.FindChild<Button>("clickHead");
            techKuang= this.FindChild<Image>("clickHead");
            groupName = this.FindChild<TextMeshProUGUI>("groupName");
            techIcon = this.FindChild<Image>("techIcon");

            nofinishGo = FindChild("nofinish");
        }

        public void ElementInit()
        {
            // The listener is removed before it is added on every OnEnable, so disabling and
            // re-enabling the cell keeps a single handler and fires the callback once per click.
            groupBtn.onClick.RemoveListener(OnGroupBtnClick);
            groupBtn.onClick.AddListener(OnGroupBtnClick);
        }

        private void OnGroupBtnClick()
        {
            // Until SetGroupData supplies a callback, a click does nothing.
            action?.Invoke(groupIndex);
        }

        public void SetGroupIndex(int index)
        {
            groupIndex = index;
        }

        public void SetGroupData(UserCardGroup cardGroup, int index, Action<int> ac)
        {
            IsShow = true;
            action = ac;
            groupIndex = index;
            this.cardGroup = cardGroup;
            groupName.text = cardGroup.Name;
            ReturnSprite(cardGroup.Tech);
            // Only a States value of exactly "0" shows the marker; null, empty or any other text
            // such as "1" hides it, and the else branch clears a marker left from a previous deck.
            if (!string.IsNullOrEmpty(cardGroup.States) &&cardGroup.States.Equals("0"))
            {
                nofinishGo.SetActive(true);
            }
            else
            {
                nofinishGo.SetActive(false);
            }
                
            
        }
        /// <summary>
        /// Builds the asset name from the tech letter, so "O" loads img_lightimgO.png from the card
        /// group bundle.
        /// </summary>
        public Sprite ReturnLightSprite(string tech)
        {
            string str = "img_lightimg" + tech + ".png";
            return ResMgr.Ins.Load<Sprite>("ui_art/cardgroupart.ab", str);

        }
        public void ReturnSprite(string tech)
        {

            // Letters O, F, E, H, B and M pick entries 1 to 6 of both controller lists, so "E"
            // uses index 3 for icon and frame; entry 0 is never chosen here, and any other letter
            // returns with both sprites unchanged.
            if (tech.Equals("O"))
            {
                techIcon.sprite = MakeCardGroupController_phone.Instance.groupTechList[1];
                techKuang.sprite = MakeCardGroupController_phone.Instance.groupTechKuangList[1];
                return;
            }
            if (tech.Equals("F"))
            {
                techIcon.sprite = MakeCardGroupController_phone.Instance.groupTechList[2];
                techKuang.sprite = MakeCardGroupController_phone.Instance.groupTechKuangList[2];
                return;
            }
            if (tech.Equals("E"))
            {
                techIcon.sprite = MakeCardGroupController_phone.Instance.groupTechList[3];
                techKuang.sprite = MakeCardGroupController_phone.Instance.groupTechKuangList[3];
                return;
            }
            if (tech.Equals("H"))
            {
                techIcon.sprite = MakeCardGroupController_phone.Instance.groupTechList[4];
                techKuang.sprite = MakeCardGroupController_phone.Instance.groupTechKuangList[4];
                return;
            }
            if (tech.Equals("B"))
            {
                techIcon.sprite = MakeCardGroupController_phone.Instance.groupTechList[5];
                techKuang.sprite = MakeCardGroupController_phone.Instance.groupTechKuangList[5];
                return;
            }
            if (tech.Equals("M"))
            {
                techIcon.sprite = MakeCardGroupController_phone.Instance.groupTechList[6];
                techKuang.sprite = MakeCardGroupController_phone.Instance.groupTechKuangList[6];
                return;
            }
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void OnDestroyGO()
        {

            base.OnDestroyGO();
            // Runs the base cleanup first, then removes the cell's game object.
            DestoryGameObject();

        }

    }
}
