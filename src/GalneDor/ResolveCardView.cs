/*
 * Binds the breakdown confirmation panel's canvas group and its two buttons; cancel plays the
 * click sound and then runs the same fade-out close that the details panel can call.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 分解卡牌面板 of the card details: after a breakdown answer the details panel makes it
    /// answer clicks again (SetResolveClickState) and fades it away (CloseResolveAni).
    /// </summary>
    public class ResolveCardView : AView
    {
        public CanvasGroup resolveCanvas;
        public Button resolveSureBtn;
        public Button resolveCancelBtn;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            resolveCanvas = AudoGetComponent<CanvasGroup>();
            resolveSureBtn = FindChild<Button>("resolveBg/sureBtn");
            resolveCancelBtn = FindChild<Button>("resolveBg/cancelBtn");
            resolveCancelBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                CloseResolveAni();
            });
        }

        public void SetResolveClickState()
        {
            resolveSureBtn.interactable = true;
            resolveCancelBtn.interactable = true;
        }

        public void CloseResolveAni()
        {
            // Finishing any running fade first keeps a second close from stacking a new fade on
            // one already under way.
            resolveCanvas.DOComplete();
            resolveCanvas.DOFade(0, 0.3f).OnComplete(() =>
            {
                IsShow = false;
                // Alpha goes back to 1 after hiding, so the panel is opaque again the next time it
                // is shown.
                resolveCanvas.alpha = 1;
            });
        }
    }
}
