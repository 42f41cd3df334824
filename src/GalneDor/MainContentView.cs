/*
 * Holds a block of TextMeshPro text and resizes this view's height to fit it: SetText sets the
 * string and starts a coroutine that waits one frame, then sizes the view from the text child's
 * rect.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using BrinoVex;
namespace GalneDor
{
    public class MainContentView: AView
    {
        private TextMeshProUGUI content;
        private RectTransform rectTransform;


        protected override void OnInit(object data)
        {
            base.OnInit(data);
            InitUIElements();
        }

        private void InitUIElements()
        {
            content = this.FindChild<TextMeshProUGUI>("Text (TMP)");
            rectTransform = this.GetComponent<RectTransform>();
        }
        
        private void SetHight()
        {
            this.StartCoroutine(SetHightIE());
        }
        public void SetText(string str)
        {
            content.SetText(str);
            SetHight();
        }
        IEnumerator SetHightIE()
        {
            yield return null;  
            // The height is the negated rect y of the text child, so a rect y of -340 gives a
            // height of 340.
            rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, -content.GetComponent<RectTransform>().rect.y);
        }
    }
}
