/*
 * Pops up a number in combat: the text starts at twice normal scale, then grows to 3.4 while
 * fading in over 0.2 s. After a 0.8 s hold the view destroys itself. Init caches the prefab in a
 * static field, and each SetHurtValue call starts its own sequence.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class UI_CountDown : AView
    {
        /// <summary>
        /// Shared prefab, loaded only the first time Init runs.
        /// </summary>
        static GameObject hurtObj;

        Transform tran_text_num;

        TextMeshProUGUI text_num;

        Material mat_text;

        private float animTime = 0.2f;
        public static UI_CountDown Init(UnityEngine.Transform _parent, object data = null)
        {
            if (hurtObj == null)
            {
                hurtObj = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_CountDown.prefab");
            }
            return ViewFactory.Create<UI_CountDown>(hurtObj, _parent, data);
        }
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            text_num = tran_text_num.GetComponent<TextMeshProUGUI>();
            // Start scale for the pop; SetHurtValue tweens it up to 3.4.
            tran_text_num.localScale = Vector3.one * 2f;
            mat_text = text_num.material;
        }
        public void SetHurtValue(int _value)
        {
            // Moved to last sibling so the number draws above the other children of its parent.
            transform.SetAsLastSibling();

            text_num.text = _value.ToString();

            Sequence seq = DOTween.Sequence();
            seq.Join(text_num.DOFade(1.0f, animTime));
            seq.Join(tran_text_num.DOScale(Vector3.one * 3.4f, animTime));
            seq.AppendInterval(0.8f);
            // The view is destroyed about 1 s after the call, so it is meant to show one value.
            seq.AppendCallback(() => {
                Destroy();
            });
        }
    }
}
