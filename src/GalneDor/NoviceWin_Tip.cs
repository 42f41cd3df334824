/*
 * A guide tip view whose prefab is loaded once from an asset bundle and instantiated under a
 * parent through ViewFactory. It starts fully transparent. A caller places it with SetData, which
 * sets position, text and a flip direction, and then uses PlayAnim to slide the background and
 * fade the whole group in or out. PlayAnim keeps only one DOTween sequence alive at a time, and
 * each call replaces the previous one.
 */
using DG.Tweening;
using System;
using TMPro;
using BrinoVex;
using UnityEngine;

namespace GalneDor
{
    public class NoviceWin_Tip : AView
    {
        static GameObject objItem;
        private Transform tran_img_back;
        private Transform tran_text_info;
        private CanvasGroup canvasGroup;
        private TextMeshProUGUI text_info;
        private Sequence sequence;
        private float animTime = 0.6f;

        /// <summary>
        /// Background positions when hidden and when shown: showing slides it from x 210 to x 240
        /// at the same height.
        /// </summary>
        Vector3 startPos = new Vector3(210, 24, 0f);
        Vector3 toPos = new Vector3(240, 24, 0f);
        public static NoviceWin_Tip Init(Transform _parent, object data = null)
        {
            // The prefab is cached in a static field, so every instance after the first reuses the
            // loaded asset.
            if (objItem == null)
            {
                objItem = Zero.ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_Tip.prefab");
            }
            return ViewFactory.Create<NoviceWin_Tip>(objItem, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            canvasGroup = transform.GetComponent<CanvasGroup>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();
            // Stays invisible until PlayAnim(true) fades it in.
            canvasGroup.alpha = 0;
        }

        public void SetData(string _str, Vector3 _pos, int _dir)
        {
            transform.localPosition = _pos;
            SetInfo(_str);
            SetDir(_dir);
        }

        public void SetInfo(string _str)
        {
            if (text_info == null)
            {
                return;
            }
            text_info.text = _str;
        }

        public void SetDir(int _dir)
        {
            Vector3 newScale = Vector3.one;
            Vector3 newpos = new Vector3(40f, 52f, 0f);
            // 1 keeps normal orientation, 2 flips vertically, 3 flips horizontally and 4 flips
            // both; any other value falls back to the same values as 1. The text gets the same
            // scale as its parent, so the two flips cancel and the text still reads upright, e.g.
            // with dir 4 (-1,-1) times (-1,-1) gives (1,1).
            switch (_dir)
            {
                case 1:
                    newScale = new Vector3(1f, 1f, 1f);
                    newpos = new Vector3(40f, 52f, 0f);
                    break;
                case 2:
                    newScale = new Vector3(1f, -1f, 1f);
                    newpos = new Vector3(40f, -10f, 0f);
                    break;
                case 3:
                    newScale = new Vector3(-1f, 1f, 1f);
                    newpos = new Vector3(40f, 52f, 0f);
                    break;
                case 4:
                    newScale = new Vector3(-1f, -1f, 1f);
                    newpos = new Vector3(40f, -10f, 0f);
                    break;
            }
            transform.localScale = newScale;
            tran_text_info.localScale = newScale;
            tran_text_info.localPosition = newpos;
        }

        public void PlayAnim(bool _isShow = true, Action _event = null)
        {
            Vector3 newPos = toPos;
            float newAlpha = 1;
            if (!_isShow)
            {
                newPos = startPos;
                newAlpha = 0;
            }
            // Killing the running sequence stops a show and a hide from tweening the same
            // properties at once; with DOTween's default Kill its onComplete callback does not
            // run.
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }
            sequence = DOTween.Sequence();
            sequence.Join(tran_img_back.DOLocalMove(newPos, animTime));
            // Without a CanvasGroup only the slide plays.
            if (canvasGroup != null)
            {
                sequence.Join(canvasGroup.DOFade(newAlpha, animTime));
            }
            // The callback runs only if this sequence finishes rather than being killed by a later
            // PlayAnim.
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
