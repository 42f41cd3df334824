/*
 * An AView that shows a margin text. OnInit resolves the Text component from MarginTxt, and the
 * enable, disable and destroy overrides pass straight to the base view.
 */
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class ImmovableElement : AView
    {
        private Transform MarginTxt;
        private RectTransform _immovableElement;
        private Text _marginTxt;
        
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
            // If MarginTxt's object has no Text component, GetComponent returns null and
            // _marginTxt stays null.
            _marginTxt = MarginTxt.GetComponent<Text>();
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
    }
}
