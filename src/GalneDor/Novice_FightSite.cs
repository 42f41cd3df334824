/*
 * Fades a field marker in and out by tweening the "_Alpha" float on its material. The prefab is
 * loaded from the bundle on every Init call, not cached.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class Novice_FightSite : AView
    {
        public static Novice_FightSite Init(Transform _parent, object data = null)
        {
            return ViewFactory.Create<Novice_FightSite>(ResMgr.Ins.Load<GameObject>("fight_novice.ab", "Novice_FightSite.prefab"), _parent, data);
        }

        private Material mat_kuang;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Renderer.material gives this renderer its own material instance, so fading it leaves
            // other objects alone.
            mat_kuang = transform.GetComponent<Renderer>().material;
        }

        private Sequence colorTween;
        /// <summary>
        /// Tweens _Alpha from its current value to 1 or 0 over 0.4 s, killing any earlier tween so
        /// a reversal starts from the current value. On completion the exact target is set, then
        /// _event runs. With no material it returns without calling _event.
        /// </summary>
        public void ShowAnim(bool _isShow, Action _event = null)
        {
            if (mat_kuang == null)
            {
                return;
            }

            if (colorTween != null)
            {
                colorTween.Kill();
                colorTween = null;
            }

            float time = 0.4f;
            float fromValue = mat_kuang.GetFloat("_Alpha");
            float toValue = _isShow ? 1 : 0;
            colorTween = DOTween.Sequence();
            colorTween.Append(DOTween.To(
                (value) =>
                {
                    mat_kuang.SetFloat("_Alpha", value);
                }, fromValue, toValue, time));
            colorTween.onComplete += () =>
            {
                mat_kuang.SetFloat("_Alpha", toValue);
                if (_event != null)
                {
                    _event();
                }
            };
        }
    }
}
