/*
 * Full-screen guide window that loads its prefab once, keeps it in a static field and creates
 * instances under a given parent. OnInit starts the window hidden: alpha 0, background scaled up,
 * button disabled. PlayAnim fades the window in and shrinks the background, then enables the
 * button and runs the callback set by the first SetClickEvent. A click disables the button again,
 * fades out and destroys the window when NoviceData.ShowType asks for it, and calls the click
 * callback. InfoAnim fades the info text separately and also enables the button when showing.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 全屏窗口
    /// </summary>
    public class NoviceExces : AView
    {
        //加载预制体
        private static GameObject hurtObj;
        /// <summary>
        /// These transforms must point at their objects once base.OnInit returns, because OnInit
        /// reads them without null checks.
        /// </summary>
        private Transform tran_noviceWin;
        private Transform tran_btn_click;
        private Transform tran_text_info;
        private Transform tran_text_title;
        private Transform tran_img_back;

        private CanvasGroup canvasGroup;

        private Button btn_click;
        private Text text_info;
        private TextMeshProUGUI text_title;


        private NoviceData noviceData;

        //事件
        private Action event_click;
        private Action event_des;

        private float animTime = 0.2f;
        /// <summary>
        /// Holds the running info-text fade so that a new InfoAnim call can stop it before it
        /// starts another.
        /// </summary>
        private Tween infoTween;
        //传入父类的transform
        public static NoviceExces Init(Transform _parent, object data = null)
        {
            //实例化预制体 预制体 路径
            if (hurtObj == null)
            {
                // The prefab is loaded only on the first Init and reused for every later window.
                hurtObj = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceExces.prefab");
            }
            return ViewFactory.Create<NoviceExces>(hurtObj, _parent, data);
        }


        protected override void OnInit(object data)
        {
            base.OnInit(data);
            canvasGroup = tran_noviceWin.GetComponent<CanvasGroup>();
            btn_click = tran_btn_click.GetComponent<Button>();
            text_info = tran_text_info.GetComponent<Text>();
            text_title = tran_text_title.GetComponent<TextMeshProUGUI>();
            // The background starts at 1.4 scale and PlayAnim shrinks it to 1 over 2 seconds, so
            // it appears to zoom in as the window fades in.
            tran_img_back.localScale = Vector3.one * 1.4f;
            canvasGroup.alpha = 0;
            btn_click.interactable = false; //设置为不可交互 
            //添加点击事件
            btn_click.onClick.AddListener(() =>
            {
                btn_click.interactable = false; //设置为不可交互 
                Debug.Log($" ---------- 000000000 ---------  noviceData = {noviceData}");
                // Only the part after the first underscore is checked, and only "1" fades the
                // window out. For example, "a_1" fades out over 1 second and then destroys the
                // window, while "a" (no second part) or "a_2" leaves it on screen.
                if (noviceData != null && !string.IsNullOrEmpty(noviceData.ShowType))
                {
                    Debug.Log($" ---------- 000000000 ---------  noviceData.ShowType = {noviceData.ShowType}");
                    string[] strDes = noviceData.ShowType.Split('_');
                    if (strDes.Length > 1)
                    {
                        switch (strDes[1])
                        {
                            case "1":
                                canvasGroup.DOFade(0, 1f).onComplete += Destroy;
                                break;
                        }
                    }
                }


                // The callback runs right away and does not wait for the fade-out.
                event_click?.Invoke();
            });
        }

        /// <summary>
        /// 点击回调
        /// </summary>
        public void SetClickEvent(Action _event, Action _desEvent)
        {
            // This overload leaves noviceData as it was. The other overload leaves event_des as it
            // was. Both replace event_click.
            event_click = _event;
            event_des = _desEvent;
        }

        /// <summary>
        /// 点击回调
        /// </summary>
        public void SetClickEvent(NoviceData _noviceData, Action _event)
        {
            noviceData = _noviceData;
            event_click = _event;
        }


        public void SetTitle(string _str)
        {
            if (text_title != null)
            {
                text_title.text = _str;
            }
        }

        public void SetInfo(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return;
            }

            if (text_info != null)
            {
                // Only the second underscore part is shown. "x_Hello" shows "Hello", "a_b_c" shows
                // "b", and "Hello" with no underscore leaves the text unchanged.
                string[] descStr = _str.Split('_');
                if (descStr.Length > 1)
                {
                    text_info.text = descStr[1];
                }
            }
        }

        public void InfoAnim(bool _isShow, Action _event)
        {
            // Stopping the old tween keeps its onComplete from firing later and enabling the
            // button or running a stale callback.
            if (infoTween != null)
            {
                infoTween.Kill();
                infoTween = null;
            }

            float _startFloat = _isShow ? 1 : 0;
            // Fades to alpha 1 when showing and to 0 when hiding. This requires text_info to have
            // been found in OnInit.
            infoTween = text_info.DOFade(_startFloat, 0.6f);
            infoTween.onComplete += () =>
            {
                if (_isShow)
                {
                    btn_click.interactable = true;
                }

                _event?.Invoke();
            };
        }

        /// <summary>
        /// 播放遮罩动画
        /// </summary>
        public void PlayAnim()
        {
            Debug.Log($" ------  全屏窗口  -------- PlayAnim --------- ");
            if (canvasGroup != null)
            {
                // The button becomes clickable only after the 2.6-second fade ends, so a click
                // cannot arrive while the window is half visible.
                canvasGroup.DOFade(1, 2.6f).onComplete += () =>
                {
                    btn_click.interactable = true;
                    event_des?.Invoke();
                };
            }

            if (tran_img_back != null)
            {
                tran_img_back.DOScale(1f, 2f).SetEase(Ease.InExpo);
            }
        }
    }
}
