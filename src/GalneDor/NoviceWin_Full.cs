/*
 * Drives a full-screen tutorial panel: the prefab is loaded once from a bundle, and each view is
 * created through ViewFactory. Callers store a click callback, call SetTitle (which may switch to
 * a "hand" mode and set the fade time), then call PlayAnim to fade the panel in. When the fade-in
 * completes, a click target is enabled: the background image if CombatManage_Novice.Self exists,
 * otherwise the button. Clicking fades the panel out, destroys it and runs the callback after a
 * short delay. In hand mode, HandBackAnim does this on its own with no click, so SetTitle has to
 * run before PlayAnim.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class NoviceWin_Full : AView
    {

        /// <summary>
        /// Prefab cached in a static field after the first load, so later Init calls reuse it.
        /// </summary>
        private static GameObject hurtObj;
        public static NoviceWin_Full Init(Transform _parent, object data = null)
        {
            if (hurtObj == null)
            {
                hurtObj = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_Full.prefab");
            }
            return ViewFactory.Create<NoviceWin_Full>(hurtObj, _parent, data);
        }

        private Transform tran_noviceWin;
        private Transform tran_btn_click;
        private Transform tran_text_info, tran_text_title;
        private Transform tran_img_back, tran_img_infoBack, tran_btn, tran_info, tran_img_black;
        private CanvasGroup canvasGroup, canvasGroup_info;
        private Image img_black, img_back, img_infoback;
        private Button btn_click;
        private Text text_info;
        private TMPro.TextMeshProUGUI text_title;

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            transform.localPosition = Vector3.up * 1999f;

            canvasGroup = tran_noviceWin.GetComponent<CanvasGroup>();
            canvasGroup_info = tran_info.GetComponent<CanvasGroup>();
            img_back = tran_img_back.GetComponent<Image>();
            img_infoback = tran_img_infoBack.GetComponent<Image>();
            btn_click = tran_btn.GetComponent<Button>();

            // The panel starts fully transparent, and PlayAnim fades it up to 1.
            canvasGroup.alpha = 0;

            if (CombatManage_Novice.Self != null)
            {
                tran_btn.gameObject.SetActive(false);

                // The background stays unclickable until PlayAnim's completion turns raycasts on;
                // the handler turns them off again so a second tap cannot run ClickEvent twice.
                img_back.raycastTarget = false;
                AEventListener<PointerClickEventListener>.Get(img_back.gameObject).onEvent
                    += (a) =>
                    {
                        img_back.raycastTarget = false;
                        ClickEvent();
                    };
                // In combat the button stays hidden and never gets a listener.
                return;
            }

            tran_btn.gameObject.SetActive(true);
            // The button starts disabled and is enabled by PlayAnim or by InfoAnim showing; the
            // listener disables it again to block repeat clicks.
            btn_click.interactable = false;
            btn_click.onClick.AddListener(() =>
            {
                btn_click.interactable = false;
                ClickEvent();
            });
        }

        /// <summary>
        /// In combat this reads noviceData, so the NoviceData overload of SetClickEvent must have
        /// been called first; t is the delay before the stored callback runs.
        /// </summary>
        public void ClickEvent()
        {
            float t = 0.2f;

            if (CombatManage_Novice.Self != null)
            {
                // ShowType "5_2" gives ss[1] == "2": the mesh back is turned on and the delay
                // stays 0.2 s; "5_1" turns it off, shows the combat buttons and sets the delay to
                // 0.8 s. A value with no underscore changes nothing.
                var ss = noviceData.ShowType.Split('_');
                if (ss.Length > 1)
                {
                    if (ss[1] == "2")
                    {
                        CombatManage_Novice.Self.SetMeshBack(true);
                    }
                    else
                    {
                        t = 0.8f;
                        CombatManage_Novice.Self.SetMeshBack(false);
                        CombatManage_Novice.Self.SetBtnShow(true);
                    }
                }
            }
            // The fade-out runs for _animTime and then destroys the view; the callback delay runs
            // separately, so with 0.2 s the callback fires while the panel is still fading.
            DOTweenModuleUI.DOFade(canvasGroup, 0, _animTime).onComplete += Destroy;
            // The final true makes the delayed call ignore Time.timeScale.
            DOVirtual.DelayedCall(t, () =>
            {
                if (event_click != null)
                {
                    event_click();
                }
            }, true);
        }

        /// <summary>
        /// event_click is run by both ClickEvent and HandBackAnim.
        /// </summary>
        private Action event_click, event_des;
        /// <summary>
        /// This overload stores both callbacks; the NoviceData overload below replaces only the
        /// click callback.
        /// </summary>
        public void SetClickEvent(Action _event, Action _desEvent)
        {
            event_click = _event;
            event_des = _desEvent;
        }
        private NoviceData noviceData;
        public void SetClickEvent(NoviceData _noviceData, Action _event)
        {
            noviceData = _noviceData;
            event_click = _event;
        }
        /// <summary>
        /// _str has the form "&lt;key&gt;_&lt;mode&gt;": the key picks both sprites, and the mode
        /// places the info panel. "1" puts it at x=580, "2" at x=-580, and any other value centres
        /// it and turns on hand mode. Example: "3_0" loads img_newhelp_back_3 and
        /// img_newhelp_text_3 and sets _animTime to 2. The string needs an underscore, and hand
        /// mode needs CombatManage_Novice.Self.
        /// </summary>
        public void SetTitle(string _str)
        {
            string imgName = "img_newhelp_back_";
            string infoName = "img_newhelp_text_";
            var sss = _str.Split('_');
            if (sss[1] == "1")
            {
                tran_info.localPosition = Vector3.right * 580;
            }
            else if (sss[1] == "2")
            {
                tran_info.localPosition = Vector3.right * -580;
            }
            else
            {
                CombatManage_Novice.Self.SetMeshBack(true);
                tran_btn.gameObject.SetActive(false);
                _ishand = true;
                // The longer fade time is also used by PlayAnim, HandBackAnim and ClickEvent.
                _animTime = 2f;

                tran_info.localPosition = Vector3.zero;
            }
            Sprite sp = ResMgr.Ins.Load<Sprite>("fight_novice/texture.ab", (imgName + sss[0]));
            Sprite sp_info = ResMgr.Ins.Load<Sprite>("fight_novice/texture.ab", (infoName + sss[0]));
            img_back.sprite = sp;
            img_infoback.sprite = sp_info;
            img_infoback.SetNativeSize();
        }
        private bool _ishand;
        public void SetInfo(string _str)
        {
        }

        private Tween infoTween;
        /// <summary>
        /// Any running info fade is killed first so two fades don't fight. The info group then
        /// fades to 1 or 0 over 0.6 s after a delay of _time. A completed show also enables the
        /// button.
        /// </summary>
        public void InfoAnim(bool _isShow, float _time, Action _event)
        {
            if (infoTween != null)
            {
                infoTween.Kill();
                infoTween = null;
            }
            float _toValue = _isShow ? 1 : 0;
            infoTween = DOTweenModuleUI.DOFade(canvasGroup_info, _toValue, 0.6f).SetDelay(_time);
            infoTween.onComplete += () =>
            {
                if (_isShow)
                {
                    btn_click.interactable = true;
                }
                if (_event != null)
                {
                    _event();
                }
            };
        }

        /// <summary>
        /// With _animTime 1, the panel fades in over 0–1 s and the info fades in over 0.8–1.4 s. In
        /// hand mode (_animTime 2) the panel uses InQuint over 0–2 s and the info fades in over
        /// 1.2–2.4 s. Only the last sequence assigned gets a completion handler.
        /// </summary>
        public void PlayAnim()
        {
            Debug.Log(" ------  全屏窗口  -------- PlayAnim --------- ");
            Debug.Log(" -----------  canvasGroup_info = " + canvasGroup_info);
            sequence = DOTween.Sequence();
            if (canvasGroup != null)
            {
                sequence.Join(DOTweenModuleUI.DOFade(canvasGroup, 1, _animTime).SetEase(Ease.InCubic));
            }
            if (canvasGroup_info != null)
            {
                sequence.Insert(_animTime * 0.8f, DOTweenModuleUI.DOFade(canvasGroup_info, 1, _animTime * 0.6f));
            }
            // In hand mode, the panel fades back out through HandBackAnim once both fades finish;
            // otherwise completion enables input.
            if (_ishand)
            {
                sequence = DOTween.Sequence();
                if (canvasGroup != null)
                {
                    sequence.Join(DOTweenModuleUI.DOFade(canvasGroup, 1, _animTime).SetEase(Ease.InQuint));
                }
                if (canvasGroup_info != null)
                {
                    sequence.Insert(_animTime * 0.6f, DOTweenModuleUI.DOFade(canvasGroup_info, 1, _animTime * 0.6f));
                }
                sequence.onComplete += HandBackAnim;
            }
            else
            {
                sequence = DOTween.Sequence();
                if (canvasGroup != null)
                {
                    sequence.Join(DOTweenModuleUI.DOFade(canvasGroup, 1, _animTime).SetEase(Ease.InCubic));
                }
                if (canvasGroup_info != null)
                {
                    sequence.Insert(_animTime * 0.8f, DOTweenModuleUI.DOFade(canvasGroup_info, 1, _animTime * 0.6f));
                }
                // With no combat manager the button is enabled; in combat, background taps are
                // enabled instead.
                sequence.onComplete += () =>
                {
                    if (CombatManage_Novice.Self == null)
                    {
                        btn_click.interactable = true;
                        return;
                    }
                    img_back.raycastTarget = true;
                };
            }
        }
        private Sequence sequence;
        /// <summary>
        /// Waits 1 s, fades the panel out over _animTime and then destroys it. The callback fires
        /// at _animTime + 0.5 s, ignoring time scale: with _animTime 2 that is at 2.5 s, before the
        /// fade ends at 3 s.
        /// </summary>
        public void HandBackAnim()
        {
            sequence = DOTween.Sequence();
            sequence.Insert(1f, DOTweenModuleUI.DOFade(canvasGroup, 0, _animTime));
            sequence.onComplete += () =>
            {
                Destroy();
            };

            DOVirtual.DelayedCall(_animTime + 0.5f, () =>
            {
                if (event_click != null)
                {
                    event_click();
                }

            }, true);
        }

        private float animTime = 0.2f;
        /// <summary>
        /// Fade duration: 1 s by default, changed to 2 s by SetTitle in hand mode.
        /// </summary>
        private float _animTime = 1;

        /// <summary>
        /// Fades the panel to full opacity after 1 s, over _animTime; the completion handler does
        /// nothing.
        /// </summary>
        public void ToSwitch()
        {
            sequence = DOTween.Sequence();
            sequence.Insert(1f, DOTweenModuleUI.DOFade(canvasGroup, 1, _animTime));
            sequence.onComplete += () =>
            {
            };
        }

        /// <summary>
        /// Creates CombatManage_Novice from the combat prefab as a sibling under this view's parent
        /// and names its GameObject after the prefab.
        /// </summary>
        public void CombatInit()
        {
            var f = ResMgr.Ins.Load<GameObject>("combat.ab", "CombatManage.prefab");
            CombatManage_Novice c = ViewFactory.Create<CombatManage_Novice>(f, this.transform.parent);
            c.gameObject.name = f.name;
        }
    }
}
