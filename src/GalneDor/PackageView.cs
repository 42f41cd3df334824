/*
 * Runs a bag screen that filters item controllers by category. OnInit looks up four category
 * buttons and a highlight image, and maps the codes -1, 0, 1 and 2 to those buttons. Button clicks
 * set an observable int, whose change callback moves the highlight, shows or hides the controllers
 * and locks the chosen button. OnEnable rebuilds inGameItems from the store items whose Sort is 4,
 * and OnDisable destroys and forgets every controller.
 */
using Lorlania;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class PackageView : AView
    {
        /// <summary>
        /// Static handle, set to the most recently initialised instance.
        /// </summary>
        public static PackageView Self;

        /// <summary>
        /// Controllers that selectByType shows or hides and that OnDisable destroys.
        /// </summary>
        private List<BasicFlagController> insObj = new List<BasicFlagController>();

        private Button button_all;
        private Button button_ticket;
        private Button button_cardbook;
        private Button button_other;
        private Image selectLight;
        private ScrollRect rect;

        public List<InGameItem> inGameItems { get; private set; }

        private BasicListenerUtils<int> selecttype = new BasicListenerUtils<int>();
        /// <summary>
        /// Keys are category codes, where -1 means all; each button's local position is where the
        /// highlight is placed.
        /// </summary>
        private Dictionary<int, Button> type2posDic = new Dictionary<int, Button>();

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;

            inGameItems = new List<InGameItem>();

            rect = this.FindChild<ScrollRect>("RightUI/Scroll View");
            button_all = this.FindChild<Button>("LeftUI/Image/Button_all");
            button_ticket = this.FindChild<Button>("LeftUI/Image/Button_ticket");
            button_cardbook = this.FindChild<Button>("LeftUI/Image/Button_cardbook");
            button_other = this.FindChild<Button>("LeftUI/Image/Button_other");
            selectLight = this.FindChild<Image>("LeftUI/Image/selected");

            type2posDic.Add(-1, button_all);
            type2posDic.Add(0, button_ticket);
            type2posDic.Add(1, button_cardbook);
            type2posDic.Add(2, button_other);

            // Subscribed before the first assignment below, so that assignment can reach
            // SelectTypeChanged.
            selecttype.AddAction(SelectTypeChanged);

            selecttype.Basic = -1;
            BindButtonAction();
        }

        void BindButtonAction()
        {
            button_all.onClick.AddListener(() => { selecttype.Basic = -1; });
            button_ticket.onClick.AddListener(() => { selecttype.Basic = 0; });
            button_cardbook.onClick.AddListener(() => { selecttype.Basic = 1; });
            button_other.onClick.AddListener(() => { selecttype.Basic = 2; });
        }

        void SelectTypeChanged(int from, int to)
        {
            // Selecting the current category again changes nothing.
            if (from == to)
            {
                return;
            }

            // A code outside -1 to 2 throws KeyNotFoundException here.
            selectLight.transform.localPosition = type2posDic[to].transform.localPosition;
            selectLight.gameObject.SetActive(true);
            selectByType(to);

            // Only the selected category's button becomes non-interactable, so it cannot be
            // clicked again until another is chosen.
            foreach (var b in type2posDic)
            {
                if (b.Key != to)
                {
                    b.Value.interactable = true;
                }
                else
                {
                    b.Value.interactable = false;
                }
            }
        }

        void selectByType(int type)
        {
            foreach (var b in insObj)
            {
                // -1 shows everything; otherwise the Packcode text is compared with the code, so
                // type 1 shows only items whose Packcode is "1".
                if (type == -1)
                {
                    b.gameObject.SetActive(true);
                }
                else if (b.ThisItem.Packcode.Equals(type.ToString()))
                {
                    b.gameObject.SetActive(true);
                }
                else
                {
                    b.gameObject.SetActive(false);
                }
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            // Cleared first so that repeated enables do not duplicate entries.
            inGameItems.Clear();

            foreach (var b in StoreData.GetSingleton().items)
            {
                if (b.Sort == 4)
                {
                    inGameItems.Add(b);
                }
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            // Both the game object and the controller are destroyed before the list is emptied, so
            // the next enable starts with no controllers.
            foreach (var b in insObj)
            {
                b.DestoryGameObject();
                b.Destroy();
            }
            insObj.Clear();
        }
    }
}
