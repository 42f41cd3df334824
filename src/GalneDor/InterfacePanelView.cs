/*
 * Runs a radial menu of five buttons. On each enable it finds its child buttons, title images and
 * texts by hierarchy path, then wires every button to play a sound, start the hide tween and
 * report an index from 1 to 5 through `action`. Show and hide are DOTween sequences: buttons move
 * between the panel origin and fixed points on an arc, their images and texts fade, titles toggle,
 * and the two circle images scale between 0.9 and 1. `isClick` acts as a shared lock that a click
 * sets and only a finished sequence or the Animator check in M_Update clears. Init must run before
 * any animation method because they all dereference the found references.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BrinoVex;
using TMPro;

namespace GalneDor
{
    public class InterfacePanelView : AView
    {

        /// <summary>
        /// Points at whichever panel was enabled most recently; nothing in this class clears it on
        /// disable or destroy.
        /// </summary>
        public static InterfacePanelView Instance;
        /// <summary>
        /// The buttons and the fields below them are overwritten by the path lookups in Init on
        /// every enable, so values assigned in the Inspector do not survive.
        /// </summary>
        public Button battleBtn;
        public Button collectBtn;
        public Button communityBtn;
        public Button shopBtn;
        public Button personalBtn;
        public RectTransform incircleBg;
        public RectTransform inroleImage;

        public RectTransform titleImg1;
        public RectTransform titleImg2;
        public RectTransform titleImg3;
        public RectTransform titleImg4;
        public RectTransform titleImg5;

        /// <summary>
        /// These texts are tweened between Vector4.zero, which is transparent black, and
        /// Vector4.one, which is opaque white.
        /// </summary>
        public TextMeshPro text1Color;
        public TextMeshPro text2Color;
        public TextMeshPro text3Color;
        public TextMeshPro text4Color;
        public TextMeshPro text5Color;
        public RectTransform thisTrans;
        public Animator showAni;
        /// <summary>
        /// Receives 1 for battle, 2 for collect, 3 for community, 4 for shop and 5 for personal;
        /// while it is null, a click only plays the sound.
        /// </summary>
        public Action<int> action;
        /// <summary>
        /// Invoked at the end of the hide sequence and again when M_Update sees the Animator clip
        /// rewound to its start.
        /// </summary>
        public Action aniAc;

        /// <summary>
        /// Home position of the panel, captured in ElementInit and used as the slide target of
        /// StartMoveAni.
        /// </summary>
        private Vector2 thisRectVec;
        public Sequence quencShoweAni;
        public Sequence quenceHideAni;
        /// <summary>
        /// SetLeftPanelPos adds 142 to this value, so with the default the panel is placed at x =
        /// 764, y = -74.
        /// </summary>
        public float viewSp = 622.0f;

        /// <summary>
        /// True from a click until a show or hide sequence completes, so repeated clicks during a
        /// transition are ignored.
        /// </summary>
        public bool isClick;
        /// <summary>
        /// Chooses which end of the Animator clip M_Update waits for: the end when true, the start
        /// when false.
        /// </summary>
        public bool isplay;
        /// <summary>
        /// Init runs on every enable, so lookups and listeners are rebuilt each time the panel is
        /// shown.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            Init();
        }

        public void Init()
        {
            // Paths are relative to this panel; a renamed or moved child makes FindChild miss, and
            // later calls on that field then fail.
            battleBtn = FindChild<Button>("buttonGo/button01");
            collectBtn = FindChild<Button>("buttonGo/button02");
            communityBtn = FindChild<Button>("buttonGo/button03");
            shopBtn = FindChild<Button>("buttonGo/button04");
            personalBtn = FindChild<Button>("buttonGo/button05");

            incircleBg = FindChild<RectTransform>("IncircleImage");
            inroleImage = FindChild<RectTransform>("InroleImage");

            titleImg1 = FindChild<RectTransform>("buttonGo/button01/titleimg");
            titleImg2 = FindChild<RectTransform>("buttonGo/button02/titleimg");
            titleImg3 = FindChild<RectTransform>("buttonGo/button03/titleimg");
            titleImg4 = FindChild<RectTransform>("buttonGo/button04/titleimg");
            titleImg5 = FindChild<RectTransform>("buttonGo/button05/titleimg");

            text1Color = FindChild<TextMeshPro>("buttonGo/button01/titleimg/Text");
            text2Color = FindChild<TextMeshPro>("buttonGo/button02/titleimg/Text");
            text3Color = FindChild<TextMeshPro>("buttonGo/button03/titleimg/Text");
            text4Color = FindChild<TextMeshPro>("buttonGo/button04/titleimg/Text");
            text5Color = FindChild<TextMeshPro>("buttonGo/button05/titleimg/Text");
            // The panel's own RectTransform, moved by SetLeftPanelPos and StartMoveAni.
            thisTrans = transform.GetComponent<RectTransform>();
            // Must come after the lookups above because it reads thisTrans and the buttons.
            ElementInit();
        }

        public void ElementInit()
        {
            // Whatever position the panel has at enable time becomes its home, so enabling it
            // while it is offset keeps that offset as the target.
            thisRectVec = new Vector2(thisTrans.anchoredPosition.x, thisTrans.anchoredPosition.y);
            // Without clearing, each re-enable would stack another handler and one click would
            // fire action several times.
            battleBtn.onClick.RemoveAllListeners();
            battleBtn.onClick.AddListener(() =>
            {
                // The sound plays even when the click is then rejected by the guard below.
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (action != null && !isClick)
                {
                    isClick = true;
                    Debug.Log("+++++++++++++++++++++battleBtn.onClick.AddListener+++++++++++++++++++++++");
                    // The hide tween only starts here; action runs immediately afterwards, not
                    // when the tween finishes.
                    DownAniInter();
                    action(1);
                    //--发送异步消息-
                    LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
                }

            });

            collectBtn.onClick.RemoveAllListeners();
            collectBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (action != null && !isClick)
                {
                    isClick = true;
                    DownAniInter();
                    action(2);
                    // Only the battle and collect buttons send this message; community and shop do
                    // not.
                    LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
                }
            });

            communityBtn.onClick.RemoveAllListeners();
            communityBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (action != null && !isClick)
                {
                    isClick = true;
                    DownAniInter();
                    action(3);
                }
            });

            shopBtn.onClick.RemoveAllListeners();
            shopBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (action != null && !isClick)
                {
                    isClick = true;
                    DownAniInter();
                    action(4);
                }

            });

            personalBtn.onClick.RemoveAllListeners();
            personalBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (action != null && !isClick)
                {
                    isClick = true;
                    DownAniInter();
                    action(5);
                    Debug.Log("点击打开个人界面");
                    // The personal button also requests badge data after reporting index 5.
                    MainHallPanelController.Instance.SendUserBadgeData();
                }
            });

        }

        /// <summary>
        /// Public entry point that plays the opening animation with no completion callback.
        /// </summary>
        public void InitData()
        {
            ShowAniInter();
        }
        //特定情况下回界面显示时这个界面归位使用
        public void ShowReturnAni()
        {
            // Jumps the panel to its offset position, then slides it home; StartMoveAni also
            // collapses the buttons and does not reopen them.
            SetLeftPanelPos();
            StartMoveAni();

        }
        //设置区别于border的右侧Pos
        public void SetLeftPanelPos()
        {
            // Absolute placement, independent of thisRectVec, so the slide back covers the
            // distance between this point and the captured home.
            thisTrans.anchoredPosition = new Vector2(viewSp + 142.0f, -74.0f);
        }
        //元素初始位置
        public void InterfaceInitPos()
        {
            // Collapsed state: every button sits on the origin and is fully transparent, circles
            // are at 0.9 scale, and titles are inactive with transparent text.
            battleBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            battleBtn.GetComponent<Image>().color = Vector4.zero;
            collectBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            collectBtn.GetComponent<Image>().color = Vector4.zero;
            communityBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            communityBtn.GetComponent<Image>().color = Vector4.zero;
            shopBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            shopBtn.GetComponent<Image>().color = Vector4.zero;
            personalBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            personalBtn.GetComponent<Image>().color = Vector4.zero;

            // The first child of each button is assumed to carry an Image component; a different
            // child order breaks this and the tweens on it.
            battleBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.zero;
            collectBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.zero;
            communityBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.zero;
            shopBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.zero;
            personalBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.zero;


            incircleBg.localScale = Vector3.one * 0.9f;
            inroleImage.localScale = Vector3.one * 0.9f;

            titleImg1.gameObject.SetActive(false);
            titleImg2.gameObject.SetActive(false);
            titleImg3.gameObject.SetActive(false);
            titleImg4.gameObject.SetActive(false);
            titleImg5.gameObject.SetActive(false);

            text1Color.color = Vector4.zero;
            text2Color.color = Vector4.zero;
            text3Color.color = Vector4.zero;
            text4Color.color = Vector4.zero;
            text5Color.color = Vector4.zero;

        }
        //元素最终位置
        public void InterfaceFinalPos()
        {
            // Open state: the five points lie on a circle of radius 380 at 120, 150, 180, 210 and
            // 240 degrees, for example 380·cos120° = -190 and 380·sin120° ≈ 329.1.
            battleBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-190f, 329.1f);
            battleBtn.GetComponent<Image>().color = Vector4.one;
            collectBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-329.1f, 190f);
            collectBtn.GetComponent<Image>().color = Vector4.one;
            communityBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-380f, 0);
            communityBtn.GetComponent<Image>().color = Vector4.one;
            shopBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-329.1f, -190f);
            shopBtn.GetComponent<Image>().color = Vector4.one;
            personalBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-190f, -329.1f);
            personalBtn.GetComponent<Image>().color = Vector4.one;

            battleBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.one;
            collectBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.one;
            communityBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.one;
            shopBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.one;
            personalBtn.transform.GetChild(0).GetComponent<Image>().color = Vector4.one;


            incircleBg.localScale = Vector3.one;
            inroleImage.localScale = Vector3.one;

            titleImg1.gameObject.SetActive(true);
            titleImg2.gameObject.SetActive(true);
            titleImg3.gameObject.SetActive(true);
            titleImg4.gameObject.SetActive(true);
            titleImg5.gameObject.SetActive(true);

            text1Color.color = Vector4.one;
            text2Color.color = Vector4.one;
            text3Color.color = Vector4.one;
            text4Color.color = Vector4.one;
            text5Color.color = Vector4.one;

        }

        /// <summary>
        /// Kills both sequences without completing them, so their end callbacks do not run and
        /// isClick stays as it is.
        /// </summary>
        public void ClearDotween()
        {
            if (quencShoweAni != null)
            {
                quencShoweAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
        }

        /// <summary>
        /// Timeline: circles scale over 0–0.27 s, buttons fly out over 0.13–0.39 s and fade in over
        /// 0.2–0.28 s, and titles appear with their text fading in at 0.34 s. The appended callback
        /// then clears isClick and calls ac.
        /// </summary>
        public void StartShowAni(Action ac = null)
        {
            // Killing the previous sequences stops older tweens from fighting the new ones over
            // the same positions and colors.
            if (quencShoweAni != null)
            {
                quencShoweAni.Kill();
            }
            quencShoweAni = DOTween.Sequence();
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            // Snapping to the collapsed state first makes the show start from the same point even
            // when it interrupts a half-run hide.
            InterfaceInitPos();
            quencShoweAni.Join(incircleBg.DOScale(Vector3.one, 0.27f));
            quencShoweAni.Join(inroleImage.DOScale(Vector3.one, 0.27f));


            quencShoweAni.Insert(0.13f, battleBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-190f, 329.1f), 0.26f));
            quencShoweAni.Insert(0.13f, collectBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-329.1f, 190f), 0.26f));
            quencShoweAni.Insert(0.13f, communityBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-380f, 0), 0.26f));
            quencShoweAni.Insert(0.13f, shopBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-329.1f, -190f), 0.26f));
            quencShoweAni.Insert(0.13f, personalBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-190f, -329.1f), 0.26f));
            quencShoweAni.Insert(0.2f, battleBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, collectBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, communityBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, shopBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, personalBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, battleBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, collectBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, communityBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, shopBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            quencShoweAni.Insert(0.2f, personalBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.one, 0.08f));


            // The titles become active at the same moment their text starts fading from the
            // transparent color set by InterfaceInitPos.
            quencShoweAni.InsertCallback(0.34f, () =>
            {
                titleImg1.gameObject.SetActive(true);
                titleImg2.gameObject.SetActive(true);
                titleImg3.gameObject.SetActive(true);
                titleImg4.gameObject.SetActive(true);
                titleImg5.gameObject.SetActive(true);
            });
            quencShoweAni.Insert(0.34f, text1Color.DOColor(Vector4.one, 0.05f));
            quencShoweAni.Insert(0.34f, text2Color.DOColor(Vector4.one, 0.05f));
            quencShoweAni.Insert(0.34f, text3Color.DOColor(Vector4.one, 0.05f));
            quencShoweAni.Insert(0.34f, text4Color.DOColor(Vector4.one, 0.05f));
            quencShoweAni.Insert(0.34f, text5Color.DOColor(Vector4.one, 0.05f));

            // Appended after the last tween, so the callback fires only once the full sequence has
            // played; a killed sequence never reaches it.
            quencShoweAni.AppendCallback(() =>
            {
                isClick = false;
                if (ac != null)
                {
                    ac();
                }

            });
            quencShoweAni.Play();
        }

        /// <summary>
        /// Reverse of the show: the buttons move back to the origin within 0.26 s and fade, titles
        /// switch off at 0.05 s, and circles shrink to 0.9 over 0.12–0.39 s.
        /// </summary>
        public void StartHideAni(Action ac = null)
        {
            if (quencShoweAni != null)
            {
                quencShoweAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceHideAni = DOTween.Sequence();
            // Snapping to the open state first means an interrupted show jumps to fully open
            // before collapsing.
            InterfaceFinalPos();
            quenceHideAni.Join(battleBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            quenceHideAni.Join(collectBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            quenceHideAni.Join(communityBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            quenceHideAni.Join(shopBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            quenceHideAni.Join(personalBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            quenceHideAni.Insert(0.04f, battleBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            quenceHideAni.Insert(0.04f, collectBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            quenceHideAni.Insert(0.04f, communityBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            quenceHideAni.Insert(0.04f, shopBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            quenceHideAni.Insert(0.04f, personalBtn.transform.GetChild(0).GetComponent<Image>().DOColor(Vector4.zero, 0.08f));

            quenceHideAni.Join(text1Color.DOColor(Vector4.zero, 0.05f));
            quenceHideAni.Join(text2Color.DOColor(Vector4.zero, 0.05f));
            quenceHideAni.Join(text3Color.DOColor(Vector4.zero, 0.05f));
            quenceHideAni.Join(text4Color.DOColor(Vector4.zero, 0.05f));
            quenceHideAni.Join(text5Color.DOColor(Vector4.zero, 0.05f));

            quenceHideAni.Insert(0.04f, battleBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            quenceHideAni.Insert(0.04f, collectBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            quenceHideAni.Insert(0.04f, communityBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            quenceHideAni.Insert(0.04f, shopBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            quenceHideAni.Insert(0.04f, personalBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));

            quenceHideAni.InsertCallback(0.050f, () =>
            {
                titleImg1.gameObject.SetActive(false);
                titleImg2.gameObject.SetActive(false);
                titleImg3.gameObject.SetActive(false);
                titleImg4.gameObject.SetActive(false);
                titleImg5.gameObject.SetActive(false);
            });
            quenceHideAni.Insert(0.12f, incircleBg.DOScale(Vector3.one * 0.9f, 0.27f));
            quenceHideAni.Insert(0.12f, inroleImage.DOScale(Vector3.one * 0.9f, 0.27f));

            // aniAc runs before the per-call ac, and isClick is cleared before either runs, so
            // both callbacks may accept a new click.
            quenceHideAni.AppendCallback(() =>
            {
                isClick = false;
                if (aniAc != null)
                {
                    aniAc();
                }
                if (ac != null)
                {
                    ac();
                }
            });
            quenceHideAni.Play();
        }

        /// <summary>
        /// The slide is not stored in a field, so ClearDotween does not stop it; it runs 1.1 s with
        /// OutQuart easing toward the home captured in ElementInit.
        /// </summary>
        public void StartMoveAni() {
            InterfaceInitPos();
            thisTrans.DOAnchorPos(thisRectVec, 1.1f).SetEase(Ease.OutQuart);
        }

        public void ShowAniInter()
        {
            StartShowAni();
        }

        /// <summary>
        /// Uses a different effect id than the click sound, so a click plays two sounds in a row.
        /// </summary>
        public void DownAniInter()
        {
            Debug.Log("++++++++++++++++++++++++DownAniInter+++++++++++++++++++");
            AudioDeviceData.PalyAudioEffect("2", "3");
            StartHideAni();
        }

        /// <summary>
        /// Polls layer 0 of the Animator only while showAni is assigned and its object is active;
        /// Init never assigns it.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            if (showAni != null && showAni.gameObject.activeSelf)
            {
                AnimatorStateInfo info = showAni.GetCurrentAnimatorStateInfo(0);
                if (isplay)
                {
                    // Forward case: once the clip reaches normalizedTime 1, the panel stops
                    // polling, unlocks clicks and freezes the clip through the "speed" parameter.
                    if (info.IsName("fiveInsideCircle"))
                    {
                        if (info.normalizedTime >= 1.0f)
                        {
                            IsNeedUpdate = false;
                            isClick = false;
                            isplay = false;
                            showAni.SetFloat("speed", 0f);
                        }
                    }
                }
                else
                {
                    // Reverse case: the clip counts as finished when normalizedTime falls to 0 or
                    // below; the panel then also invokes aniAc, but leaves isplay unchanged.
                    if (info.IsName("fiveInsideCircle"))
                    {
                        if (info.normalizedTime <= 0f)
                        {
                            Debug.Log("+++++++++++++++++M_Update(): down++++++++++++++++++");
                            IsNeedUpdate = false;
                            isClick = false;
                            showAni.SetFloat("speed", 0f);
                            if (aniAc != null)
                            {
                                aniAc();
                            }
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Kills the sequences so their tweens and callbacks do not keep running on this panel's
        /// children once the object is destroyed.
        /// </summary>
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            ClearDotween();
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }
        protected override void OnDisable()
        {
            base.OnDisable();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
