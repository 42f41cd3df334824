/*
 * Shows a scrollable bulletin text. OnInit resolves the button, scroll view, text and scrollbar
 * components from their Transforms, wires the close button and publishes the instance in a static
 * field, so other code can push text through ContentText. Closing only deactivates the GameObject,
 * so the instance and its listener stay in place for the next time the panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class BulletinBoardPanel : AView
    {
        private Transform OffBut;
        private Transform BullScrollView;
        private Transform ContentTxt;
        private Transform BullScrollbarV;
        private Image _bulletinBoardPanel;
        private Button _offBut;
        private ScrollRect _bullScrollView;
        private Text _contentTxt;
        private Scrollbar _bullScrollbarV;

        /// <summary>
        /// Set in OnInit and therefore null until a panel has been initialized; a later init
        /// replaces it.
        /// </summary>
        public static BulletinBoardPanel Instance;

        
        
        public void PopupOnce() {
        }
        
        public void PopupAll()
        {
        }
        
        public void BindEvent()
        {
            
        }
        
        public void Hide()
        {
        }
        
        public void Close()
        {
        }

        
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            _offBut = OffBut.GetComponent<Button>();
            _offBut.onClick.AddListener(_offBut_OnClickEvent);
            _bullScrollView = BullScrollView.GetComponent<ScrollRect>();
            _contentTxt = ContentTxt.GetComponent<Text>();
            _bullScrollbarV = BullScrollbarV.GetComponent<Scrollbar>();
            // On a vertical Scrollbar, 1 is the top, so the text starts scrolled to its beginning.
            _bullScrollbarV.value = 1;
        }

        protected override void OnEnable() {
            base.OnEnable();
        }
        protected override void OnDisable()
        {
            base.OnDisable();
        }
     
        protected override void OnDestroy() {
            base.OnDestroy();
        }


        public void _offBut_OnClickEvent()
        {
            this.gameObject.SetActive(false);
        }

        public void ContentText(string _txt)
        {
            _contentTxt.text = _txt;
        }

    }
}
