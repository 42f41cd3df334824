/*
 * Drives a slide-in panel from a cached prefab: PlayAnim moves the background between two fixed
 * local positions while fading the view, and tapping the background runs event_back and then
 * destroys the view.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class NoviceWin_GetCroup : AView
    {

        private static GameObject objItem;
        public static NoviceWin_GetCroup Init(Transform _parent, object data = null)
        {
            if (objItem == null)
            {
                objItem = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_GetCroup.prefab");
            }
            return ViewFactory.Create<NoviceWin_GetCroup>(objItem, _parent, data);
        }

        public Action event_back;

        private float animTime = 0.6f;

        private Transform tran_img_back, tran_text_groupName, tran_img_icon;
        private Transform tran_img_tech;

        private TextMeshProUGUI text_info;
        private CanvasGroup canvasGroup;
        private Vector3 startPos = new Vector3(210, 24, 0);
        private Vector3 toPos = new Vector3(240, 24, 0);

        private Transform tran_text_info;
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            canvasGroup = transform.GetComponent<CanvasGroup>();
            text_info = tran_text_groupName.GetComponent<TextMeshProUGUI>();

            AEventListener<PointerClickEventListener>.Get(tran_img_back.gameObject).onEvent += OnClick_Back;
        }

        /// <summary>
        /// The callback runs before Destroy, so it can still reach this view.
        /// </summary>
        private void OnClick_Back(PointerEventData obj)
        {
            if (event_back != null)
            {
                event_back();
            }
            Destroy();
        }
        private Sequence sequence;
        /// <summary>
        /// Showing moves tran_img_back to (240,24,0) and fades to 1; hiding moves it to (210,24,0)
        /// and fades to 0, both over 0.6 s. The previous sequence is killed first, so a reversal
        /// starts from the current position, and a killed sequence never calls its _event.
        /// </summary>
        public void PlayAnim(bool _isShow, Action _event = null)
        {
            Vector3 endPos = toPos;
            float endValue = 1f;

            if (!_isShow)
            {
                endPos = startPos;
                endValue = 0f;
            }
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }
            sequence = DOTween.Sequence();
            sequence.Join(tran_img_back.DOLocalMove(endPos, animTime));
            if (canvasGroup != null)
            {
                sequence.Join(canvasGroup.DOFade(endValue, animTime));
            }
            sequence.onComplete += () =>
            {
                if (_event != null)
                {
                    _event();
                }
            };
        }


    }
}
