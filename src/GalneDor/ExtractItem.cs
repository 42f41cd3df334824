/*
 * A toggleable list entry for one card token. Each click flips isClick and the clickBg highlight,
 * then reports the new state and cardIden to ClickAc, which matches the signature of
 * ExtractCardView.ClickItemReturn. SetItemData resets the selection before storing the label, id
 * and callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class ExtractItem : AView
    {
        public Button itemBtn;
        public Text cardNumber;

        public GameObject clickBg;

        public string cardIden;
        public bool isClick;
        /// <summary>
        /// Receives the selected state and token id after each toggle; when null, a click only
        /// changes the highlight.
        /// </summary>
        public Action<bool, string> ClickAc;
        private bool listenerAdded;
        protected override void OnEnable()
        {
            base.OnEnable();
            // Listeners are added only on the first enable, so each click has one handler.
            FindElement();
            if (!listenerAdded)
            {
                ElementInit();
                listenerAdded = true;
            }
        }

        public void FindElement()
        {
            // Components are looked up again on every enable; only the listener setup is guarded.
            itemBtn = gameObject.GetComponent<Button>();
            cardNumber = this.FindChild<Text>("Label");
            clickBg = this.FindChild("clickbg");
        }

        public void ElementInit()
        {
            itemBtn.onClick.AddListener(() =>
            {
                if (isClick)
                {
                    isClick = false;
                    clickBg.SetActive(false);
                }
                else
                {
                    isClick = true;
                    clickBg.SetActive(true);
                }
                ClickAc?.Invoke(isClick, cardIden);
            });
        }

        public void SetItemData(string num, Action<bool, string> ac)
        {
            InitData();
            // The same string is both the id reported on click and the visible label.
            cardIden = num;
            ClickAc = ac;
            cardNumber.text = num;
        }

        public void InitData()
        {
            // Clears the selection without invoking ClickAc, so the owner's count is not changed.
            isClick = false;
            cardIden = "";
            clickBg.SetActive(false);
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
