/*
 * Shows a narration panel with a background icon on the left and typed-out text on the right.
 * SetData loads the text and icon for a SpecialEvent. AnimShow slides and fades the panel in,
 * AnimShow_Replace keeps it in place and fades only the icon, and AnimHide fades it out and can
 * destroy it; these three share one DOTween sequence and kill any running one first. AnimInfo
 * starts a per-frame typewriter, and StopAnimInfo shows the full text and reports completion
 * through the callback given to SetData.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;
using TMPro;

namespace GalneDor
{
    /// <summary>
    /// 剧情类型
    /// </summary>
    public class Panel_Plot : AView
    {
        float animTime = 0.8f;

        float charsPerSecond = 6f;

        string words = "";

        Transform tran_info;

        Transform tran_img_infoBack;

        Transform tran_text_info;

        Transform tran_backIcon;

        Transform tran_img_backIcon;

        Image img_infoBack;

        Image img_backIcon;

        TextMeshProUGUI text_info;

        CanvasGroup canvasGroup_plot;

        CanvasGroup canvasGroup_backIcon;

        AdventureSpecialEventResponse specialData;

        Action event_back;

        int currIndex;

        SpecialEvent specialEvent;

        /// <summary>
        /// Receives true from StopAnimInfo once the text is fully shown; the manager passes its
        /// SetComplete here.
        /// </summary>
        Action<bool> event_infoAnim;

        bool isComplete;

        Sequence sequence;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            canvasGroup_plot = transform.GetComponent<CanvasGroup>();
            canvasGroup_backIcon = tran_backIcon.GetComponent<CanvasGroup>();
            img_infoBack = tran_img_infoBack.GetComponent<Image>();
            img_backIcon = tran_img_backIcon.GetComponent<Image>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();
            // The update handler runs every frame but types only while isActive is set.
            AEventListener<UpdateEventListener>.Get(gameObject).onUpdate += OnStartWriter;
        }

        public void SetData(SpecialEvent _data, Action<bool> _clickEvent)
        {
            specialEvent = _data;
            event_infoAnim = _clickEvent;
            isComplete = false;
            words = specialEvent.Content;
            text_info.text = "";
            // The icon sprite is named from the event's HandName, not its PicName.
            string _path = "img_backIcon_" + _data.HandName;
            img_backIcon.sprite = ResMgr.Ins.Load<Sprite>("combat/dialogue/art.ab", _path);
        }

        /// <summary>
        /// Returns true only when _str is non-empty, an event is set, and _str differs from that
        /// event's PicName. In other words, true means the background icon changed and the manager
        /// should replace the panel.
        /// </summary>
        public bool BackIconCompare(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return false;
            }
            if (specialEvent == null)
            {
                return false;
            }
            if (specialEvent.PicName == _str)
            {
                return false;
            }
            return true;
        }


        public void AnimHide(bool _isDes = false)
        {
            if (sequence != null)
            {
                DG.Tweening.TweenExtensions.Kill(sequence, false);
                sequence = null;
            }
            sequence = DOTween.Sequence();
            // Fades the whole panel to 0 over animTime (0.8s); with _isDes set, the view's Destroy
            // runs when the fade completes.
            sequence.Join(canvasGroup_plot.DOFade(0, animTime));
            if (_isDes)
            {
                sequence.onComplete += Destroy;
            }
        }

        public void AnimShow(Action _event, float _waitTime = 0f)
        {
            if (sequence != null)
            {
                DG.Tweening.TweenExtensions.Kill(sequence, false);
                sequence = null;
            }
            // The start positions are 600 units off to each side; the slides end at x -550 and x
            // 140.
            tran_backIcon.localPosition = Vector3.left * 600;
            tran_info.localPosition = Vector3.right * 600;
            sequence = DOTween.Sequence();
            if (_waitTime != 0)
            {
                // Any non-zero wait delays the whole show, fade included.
                sequence.AppendInterval(_waitTime);
            }
            sequence.Append(canvasGroup_plot.DOFade(1, animTime));
            // Join starts both slides together with the fade. The slides run 1.2s against the
            // fade's 0.8s, so with no wait _event fires after 1.2s.
            sequence.Join(tran_backIcon.DOLocalMove(Vector3.left * 550, (animTime + 0.4f)));
            sequence.Join(tran_info.DOLocalMove(Vector3.right * 140, (animTime + 0.4f)));
            // The manager passes AnimInfo, so typing begins only once the panel is in place.
            sequence.onComplete = () =>
            {
                if (_event != null)
                {
                    _event();
                }
            }; 
        }
        public void AnimShow_Replace(Action _event)
        {
            if (sequence != null)
            {
                DG.Tweening.TweenExtensions.Kill(sequence, false);
                sequence = null;
            }
            // Snaps to AnimShow's end positions and fades in only the icon, over animTime × 3 =
            // 2.4s.
            tran_backIcon.localPosition = Vector3.left * 550;
            tran_info.localPosition = Vector3.right * 140;
            canvasGroup_plot.alpha = 1;
            canvasGroup_backIcon.alpha = 0;
            sequence = DOTween.Sequence();
            sequence.Join(canvasGroup_backIcon.DOFade(1, (animTime*3f)));
            sequence.onComplete = () =>
            {
                if (_event != null)
                {
                    _event();
                }
            }; 
        }







        public void AnimInfo()
        {
            isActive = true;
        }

        public void StopAnimInfo()
        {
            isComplete = true;
            text_info.text = words;
            isActive = false;
            timer = 0;
            // Unlike the dialogue bubble, this panel reports completion back, so the manager can
            // advance on the next click without a finishing click.
            if (event_infoAnim != null)
            {
                event_infoAnim(isComplete);
            }
        }

        float timer;

        bool isActive;

        private void OnStartWriter()
        {
            if (isActive)
            {
                try
                {
                    // Shows charsPerSecond × timer characters at the manager's shared rate of 8
                    // per second; at timer 1.0 that is 8 characters. Substring throws once the
                    // count exceeds the text length, and the catch finishes the line.
                    text_info.text = words.Substring(0, (int)(Panel_PlotManage.charsPerSecond * timer));
                    timer = timer + Time.deltaTime;
                }
                catch (Exception)
                {
                    StopAnimInfo();
                }
            }
        }
    }
}
