/*
 * Tracks the latest hint. SetHint destroys the stored hint, if any, then creates and stores a new
 * one under the parent. Clear only drops the reference, as UI_HintText.ToHide does when its hint
 * expires.
 */
using DG.Tweening;
using UnityEngine;
using BrinoVex;
namespace GalneDor
{
    public static class UI_HintTextManage
    {
        private static Tween tween;
        public static UI_HintText hintText_old;
        public static void SetHint(Transform _parent,string _str,float _time = 2f)
        {
            if (hintText_old != null)
            {
                hintText_old.Destroy();
                Clear();
                UI_HintText _temp = UI_HintText.Init(_parent);
                _temp.SetHint(_str, _time);
                hintText_old = _temp;
            }
            else
            {
                hintText_old = UI_HintText.Init(_parent);
                hintText_old.SetHint(_str, _time);
            }
        }

        public static void Clear()
        {
            hintText_old = null;
        }
    }

}
