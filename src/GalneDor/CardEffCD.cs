/*
 * Shows a card effect's cooldown as a radial fill plus a number, using the blue layer for effect
 * type 1 and the red layer for any other type. A negative count hides the whole indicator and
 * cancels pending tweens. A count of zero schedules a glow after 0.6 s and a full hide after 2.6
 * s. currNum stores the last count so that another zero does not restart those timers.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace GalneDor
{
    /// <summary>
    /// 卡牌效果 冷却
    /// </summary>
    public class CardEffCD : BrinoVex.AView
    {
        private Transform red;
        private Transform blue;
        private Transform fx;
        private Transform fx_red;
        private Transform tran_text_num;

        private Image img_red;
        private Image img_blue;
        private TextMeshProUGUI text_num;

        /// <summary>
        /// Last count passed to SetData; starts at -1, so the first zero always schedules the glow
        /// and hide.
        /// </summary>
        private int currNum = -1;
        private Tween fxCall;
        private Tween hideCall;

        protected override void OnInit(object data)
        {
            img_red = red.GetComponent<Image>();
            img_blue = blue.GetComponent<Image>();
            text_num = tran_text_num.GetComponent<TextMeshProUGUI>();
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="_effType">1 起动 蓝光  2 触发 红 光</param>
        /// <param name="_num">0冷 1冷 2冷 3冷 </param>
        public void SetData(int _effType, int _num,int _cdNum)
        {
            // A negative count means nothing to show. Killing both tweens here stops a pending
            // glow or hide from switching parts back on or off later.
            if (_num < 0)
            {
                red.gameObject.SetActive(false);
                blue.gameObject.SetActive(false);
                fx.gameObject.SetActive(false);
                fx_red.gameObject.SetActive(false);
                gameObject.SetActive(false);
                fxCall?.Kill();
                hideCall?.Kill();
                // Storing the negative value lets a later zero count as a new zero instead of a
                // repeat.
                currNum = _num;
                return;
            }

            // A repeated zero returns before the kills below, so the glow and hide timers already
            // running from the first zero finish undisturbed.
            if (currNum == 0 && _num == 0) return;
            // Cancels timers from an earlier zero so an old hide cannot switch off a count that
            // was just shown.
            fxCall?.Kill();
            hideCall?.Kill();
            if (_effType == 1)
            {
                blue.gameObject.SetActive(true);
                fx.gameObject.SetActive(false);
            }
            else
            {
                red.gameObject.SetActive(true);
                fx_red.gameObject.SetActive(false);
            }
            gameObject.SetActive(true);
            // The count is read as thirds: 2 gives 0.667, 1 gives 0.333, and 0 empties the ring.
            float fill = _num / 3.0f;
            img_blue.fillAmount = fill;
            img_red.fillAmount = fill;

            text_num.text = _num.ToString();

            if (_num == 0) 
            {
                // The third argument makes the delay ignore Unity's time scale. SetLink ties the
                // tween to this object's lifetime.
                fxCall = DOVirtual.DelayedCall(0.6f, delegate
                {
                    if (_effType == 1)
                    {
                        fx.gameObject.SetActive(true);
                    }
                    else
                    {
                        fx_red.gameObject.SetActive(true);
                    }
                }, true).SetLink(gameObject);

                // Hides every layer and the indicator 2 s after the glow appears.
                hideCall = DOVirtual.DelayedCall(2.6f, delegate
                {
                    red.gameObject.SetActive(false);
                    blue.gameObject.SetActive(false);
                    fx.gameObject.SetActive(false);
                    fx_red.gameObject.SetActive(false);
                    gameObject.SetActive(false);
                }, true).SetLink(gameObject);
            }
            currNum = _num;
        }
    } 
}
