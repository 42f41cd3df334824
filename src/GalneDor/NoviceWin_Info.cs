/*
 * Drives a tip window: title text plus a vertical list of NoviceWin_InfoItem children cloned from
 * a template. SetData places the window and fills the list. WinShowAnim slides and fades the whole
 * window, and InfoShowAnim fades only the list, so text can be swapped by fading out, calling
 * ClearInfoList and SetInfo, then fading in. Both canvas groups start transparent, so nothing
 * shows until one of the animations runs.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class NoviceWin_Info : AView
    {
        private static GameObject objItem;
        public static NoviceWin_Info Init(Transform _parent, object data = null)
        {
            if (objItem == null)
            {
                objItem = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_Info.prefab");
            }
            return ViewFactory.Create<NoviceWin_Info>(objItem, _parent, data);
        }

        private Transform tran_list_info, tran_img_back;
        private Transform tran_text_tip_0, tran_text_tip_1;
        private Transform tran_infoItem, tran_btn_confirm;
        private CanvasGroup canvasGroup, canvasGroup_Info;
        private TextMeshProUGUI text_tip_0, text_tip_1;
        private Button btn_confirm;
        private float animTime = 0.4f;
        private float animTime_info = 0.2f;
        private Vector3 startPos = new Vector3(210, 24, 0);
        private Vector3 toPos = new Vector3(240, 24, 0);
        /// <summary>
        /// sequence animates the window and sequence_info the list; each is killed before it is
        /// replaced.
        /// </summary>
        private Sequence sequence, sequence_info;
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            canvasGroup = transform.GetComponent<CanvasGroup>();
            canvasGroup_Info = tran_list_info.GetComponent<CanvasGroup>();

            text_tip_0 = tran_text_tip_0.GetComponent<TextMeshProUGUI>();
            text_tip_1 = tran_text_tip_1.GetComponent<TextMeshProUGUI>();

            btn_confirm = tran_btn_confirm.GetComponent<Button>();

            canvasGroup.alpha = 0;
            canvasGroup_Info.alpha = 0;
        }

        /// <summary>
        /// Subtracting Vector3.left moves the start point 50 units right: _pos (240,24,0) gives
        /// startPos (290,24,0). The window is placed at _pos at once.
        /// </summary>
        public void SetData(string _str, Vector3 _pos)
        {
            startPos = _pos - Vector3.left * 50;
            toPos = _pos;
            Debug.Log(" ------------  startPos = " + startPos);
            transform.localPosition = _pos;

            SetInfo(_str);
        }

        /// <summary>
        /// "A|B" fills both tips; parts after the second are ignored, and a single part leaves the
        /// second tip unchanged.
        /// </summary>
        public void SetTitle(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return;
            }
            string[] strs = _str.Split('|');
            text_tip_0.text = strs[0];
            if (strs.Length > 1)
            {
                text_tip_1.text = strs[1];
            }
        }

        /// <summary>
        /// Literal "\n" sequences become real newlines, and each "|" segment becomes one item.
        /// Segments whose part before "_" is "3" are skipped, so "1_Hi|3_x|2_5" makes two items.
        /// Items are added to list_info, not swapped in; call ClearInfoList first to replace them.
        /// </summary>
        public void SetInfo(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return;
            }
            _str = _str.Replace("\\n", "\n");
            string[] strs = _str.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                string s = strs[i].Split('_')[0];
                if (s == "3")
                {
                    continue;
                }

                GameObject obj = InsObj(tran_infoItem, tran_list_info);
                NoviceWin_InfoItem _item = this.CreateChildView<NoviceWin_InfoItem>(obj, this);
                _item.SetData(strs[i]);
                obj.SetActive(true);
                list_info.Add(_item);
            }

            tran_list_info.gameObject.SetActive(false);
            tran_list_info.gameObject.SetActive(true);
        }
        public List<AView> list_info = new List<AView>();
        public void ClearInfoList()
        {
            if (list_info == null)
            {
                return;
            }
            for (int i = 0; i < list_info.Count; i++)
            {
                list_info[i].Destroy();
            }
            list_info.Clear();
        }

        /// <summary>
        /// Showing starts at startPos and moves to toPos while fading to 1. Hiding snaps to toPos
        /// and moves back to startPos while fading to 0, and it also kills any list fade. Both
        /// tweens wait _waitTime and last 0.4 s. With no canvas group, _event runs at once.
        /// </summary>
        public void WinShowAnim(float _waitTime, bool _isShow, Action _event = null)
        {
            Debug.Log(" 0000  窗口显示  切换窗口用 --- _isShow = " + _isShow);
            Vector3 endPos = toPos;
            float endValue = 1f;

            if (!_isShow)
            {
                endValue = 0f;
                transform.localPosition = toPos;

                endPos = startPos;
                if (sequence_info != null)
                {
                    sequence_info.Kill();
                    sequence_info = null;
                }
            }
            else
            {
                transform.localPosition = startPos;
                endPos = toPos;
            }
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }
            if (canvasGroup != null)
            {
                sequence = DOTween.Sequence();
                sequence.Join(transform.DOLocalMove(endPos, animTime).SetDelay(_waitTime));
                sequence.Join(canvasGroup.DOFade(endValue, animTime).SetDelay(_waitTime));
                sequence.onComplete += () =>
                {
                    if (_event != null)
                    {
                        _event();
                    }
                };
            }
            else
            {
                if (_event != null)
                {
                    _event();
                }
            }
        }

        /// <summary>
        /// Fades only the list over 0.2 s, killing any earlier list fade. Here _event is skipped
        /// when there is no list group.
        /// </summary>
        public void InfoShowAnim(bool _isShow, Action _event = null)
        {
            Debug.Log(" 0000  文字显示  换文字用 --- _isShow = " + _isShow);
            float endValue = 1f;
            if (!_isShow)
            {
                endValue = 0f;
            }
            if (sequence_info != null)
            {
                sequence_info.Kill();
                sequence_info = null;
            }

            if (canvasGroup_Info != null)
            {
                sequence_info = DOTween.Sequence();
                sequence_info.Join(canvasGroup_Info.DOFade(endValue, animTime_info));
                sequence_info.onComplete += () =>
                {
                    if (_event != null)
                    {
                        _event();
                    }
                };
            }
        }

        /// <summary>
        /// The clone's local position is reset to zero and its scale to one, so it starts at the
        /// parent's origin.
        /// </summary>
        public GameObject InsObj(Transform _tran, Transform _parent)
        {
            GameObject obj = GameObject.Instantiate(_tran.gameObject, _parent);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            return obj;
        }


    }
}
