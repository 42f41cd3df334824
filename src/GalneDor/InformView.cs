/*
 * Scrolls one notice text leftward across a masked strip with a DOTween sequence, then snaps it
 * back and reports the end through a callback. OnEnable finds the text's RectTransform and
 * TextMeshPro component. SetInform sizes the text to its content and starts the scroll. The stored
 * end action is cleared before it is called, whether the sequence completes or the view is
 * destroyed.
 */
using UnityEngine;
using BrinoVex;
using DG.Tweening;
using TMPro;
using System;

namespace GalneDor
{
    public class InformView : AView
    {
        public RectTransform informRec;   //滚动的通知公告
        public TextMeshProUGUI informTxt; //滚动的通知公告文本
        private float moveDistance;       //移动的距离
        private float duartion;           //移动时间
        private Sequence rollWords;
        private Action endAc;
        protected override void OnEnable()
        {
            base.OnEnable();
            informRec = this.FindChild<RectTransform>("Mask/Text");
            informTxt = this.FindChild<TextMeshProUGUI>("Mask/Text");

        }

        public void SetInform(Inform inform,Action _endAc)
        {
            endAc = _endAc;
            informRec.anchoredPosition = Vector2.zero;
            IsShow = true;
            informTxt.text = inform.text;
            informRec.sizeDelta = new Vector2(informTxt.preferredWidth, informRec.sizeDelta.y);
            // Travel is the text's own width plus a fixed 895 units, so a 400-wide text moves 1295
            // units.
            moveDistance = informRec.sizeDelta.x + 895.0f;
            // Speed is fixed at 100 units per second, so 1295 units takes 12.95 seconds.
            duartion = moveDistance / 100.0f;

            // A new notice stops any scroll still running before it reuses informRec.
            if (rollWords != null) rollWords.Kill();
            rollWords = DOTween.Sequence();
            rollWords.Append(informRec.DOAnchorPosX(-moveDistance, duartion)).
            SetEase(Ease.Linear);
            // This zero-length tween returns the text to its start once the scroll ends.
            rollWords.Append(informRec.DOAnchorPosX(0.0f, 0.0f));
            rollWords.OnComplete(() =>
            {
                IsShow = false;
                rollWords.Kill();
                // The action is copied and cleared before the call, so a callback that calls
                // SetInform again keeps its new end action.
                Action ac = endAc;
                endAc = null;
                ac();
            });
            rollWords.Play();  
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (rollWords != null) rollWords.Kill();
            Action ac = endAc;
            endAc = null;
            ac?.Invoke();
        }
    }
}
