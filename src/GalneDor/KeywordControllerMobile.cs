/*
 * Holds a static Self field and show/hide sequence fields, but only two methods act. HideAni runs
 * its callback at once and ignores Anitime and isHide. CloseTab calls HideAni, then deactivates
 * the GameObject.
 */
using System;
using DG.Tweening;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class KeywordControllerMobile : AView
    {
        public static KeywordControllerMobile Self;
        public Action EnableAc;
        #region Ani
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        #endregion

        public void HideAni(Action ac = null, float Anitime = 0, bool isHide = false)
        {
            if (ac != null)
            {
                ac.Invoke();
            }
        }
        private void ChangeUIFX()
        {
        }
        private void ImageAndTextFade(Action ac = null)
        {
        }
        private void ImageAndTextShow()
        {
        }
        public void StartShowView()
        {
        }
        public void CloseTab(Action ac = null)
        {
            // The callback runs before the GameObject is deactivated.
            HideAni(ac, 0.5f);
            this.gameObject.SetActive(false);
        }
    }
}
