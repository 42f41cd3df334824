/*
 * Runs a battle-menu panel with two circular groups of three buttons, one on each side, that fly
 * out of a centre circle and fold back into it using DOTween sequences. Init finds the child
 * components by path, wires the six button listeners, stores each side panel's starting anchored
 * position, and resets state; the movement methods later tween back to those stored positions. Six
 * Sequence fields hold the running animations, and each builder kills the sequence in its slot
 * before making a new one. Completion callbacks chain steps, such as a hide followed by a show,
 * and they write isStartAni. Other hall views are reached through their static Instance fields.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// View on the panel's root object. OnEnable publishes it through the static Instance so other
    /// hall views can start its slide, show and hide animations.
    /// </summary>
    public class BattlePanelView : AView
    {
        /// <summary>
        /// Set on every OnEnable, so it points at whichever instance was enabled last.
        /// </summary>
        public static BattlePanelView Instance;
        private MatchingPanelController matchContorller;

        /// <summary>
        /// 组件
        /// </summary>
        public RectTransform RectTran;
        /// <summary>
        /// Half-spacing used when placing the side panels: SetRightPanelPos puts the right panel at
        /// x = viewSp + 15, and SetLeftMainPanelPos puts the left one at -15 - viewSp. With 622
        /// that gives 637 and -637.
        /// </summary>
        public float viewSp = 622;
        /// <summary>
        /// Horizontal distance the root is moved to park it off screen (SetMiddlePos,
        /// StartReturnMiddleAni). Init replaces it only on screens wider than 16:9; otherwise the
        /// serialized value stays.
        /// </summary>
        public float moveSpace = 2542;
        public RectTransform leftrectTrans;
        public RectTransform rightTrans;
        /// <summary>
        /// Overlay that covers the panels during transitions. It is faded by the slide-in and
        /// open-other paths and deactivated by ClearDotween.
        /// </summary>
        public CanvasGroup aniBgCanvas;
        public RectTransform mainBg;

        public GameObject leftbgGo;
        public GameObject rightbgGo;
        /// <summary>
        /// Button actions are chosen in ElementInit, mostly by the current ChooseIndex.
        /// </summary>
        public Button leftoneBtn;
        public Button leftTweBtn;
        public Button leftThreeBtn;
        public Button rightoneBtn;
        public Button rightTweBtn;
        public Button rightThreeBtn;

        public Image leftoneBtnIcon;
        public Image leftTweBtnIcon;
        public Image leftThreeBtnIcon;
        public Image rightoneBtnIcon;
        public Image rightTweBtnIcon;
        public Image rightThreeBtnIcon;

        public RectTransform leftImRect;
        public RectTransform rightImRect;

        public RectTransform leftIncircleBg;
        public RectTransform leftInroleImage;
        public RectTransform rightIncircleBg;
        public RectTransform rightInroleImage;

        /// <summary>
        /// Labels under each button's titleimg. InitData rewrites the second and third right labels
        /// when configvo.isOpenCheat is set.
        /// </summary>
        public TextMeshPro leftoneTxt;
        public TextMeshPro leftTweTxt;
        public TextMeshPro leftThreeTxt;
        public TextMeshPro rightoneTxt;
        public TextMeshPro rightTweTxt;
        public TextMeshPro rightThreeTxt;

        /// <summary>
        /// Label containers. The show and hide sequences switch them on and off at fixed points in
        /// time instead of fading them.
        /// </summary>
        public RectTransform leftoneTxtGo;
        public RectTransform leftTweTxtGo;
        public RectTransform leftThreeTxtGo;
        public RectTransform rightoneTxtGo;
        public RectTransform rightTweTxtGo;
        public RectTransform rightThreeTxtGo;

        public GameObject leftPanelGo;
        public GameObject rightPanelGo;
        public Animator leftAni;
        public Animator rightAni;

        /// <summary>
        /// One slot per animation. Every method that builds into a slot kills what was there first,
        /// and ClearDotween kills all six.
        /// </summary>
        public Sequence leftquencShoweAni;
        public Sequence leftquenceHideAni;
        public Sequence rightquencShoweAni;
        public Sequence rightquenceHideAni;
        public Sequence MoveOutquenceAni;
        public Sequence MoveInquenceAni;
        /// <summary>
        /// Home anchored positions of the left and right panels, captured once in ElementInit. Init
        /// must run while both panels sit at home, because whatever position they hold then becomes
        /// the target of every later return tween.
        /// </summary>
        private Vector2 leftRectVec;
        private Vector2 rightRectVec;

        /// <summary>
        /// 变量
        /// </summary>
        public bool isleftPlay;
        /// <summary>
        /// Written only by InitData and ResetAllAnime, which both set it to false.
        /// </summary>
        public bool isrightPlay;
        public bool isSwitch;
        /// <summary>
        /// Set true when a transition starts. It is reset either directly or through SetAniIsRun,
        /// which sequence completions call with their isRun argument.
        /// </summary>
        public bool isStartAni;
        /// <summary>
        /// Selects what the left buttons and the first right button do: 1 and 2 pick different
        /// actions, and any other value makes them do nothing but play the click sound. InitData
        /// resets it to 0. SetButtonDataOFLogin and SetDataOfTop change it.
        /// </summary>
        public int ChooseIndex;

        /// <summary>
        /// One-shot action run when a left show sequence completes. It is nulled right after
        /// running, so it fires once.
        /// </summary>
        public Action finishAc;

        #region Unity回调

        /// <summary>
        /// Every enable re-runs the full Init. That re-wires the buttons, kills running animations,
        /// and resets positions and flags.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            Init();
        }

  
        /// <summary>
        /// Order matters here. ElementInit needs the buttons found below and stores the home
        /// positions, and InitData then writes those positions back.
        /// </summary>
        public void Init()
        {

            // Example: a 2400x1080 screen has a ratio of 2.22, which is above 16:9 (1.78).
            // newWidth = 2400 * 1080 / 1080 = 2400, so moveSpace = 3022. A 1920x1080 screen is not
            // greater than 16:9, so moveSpace keeps its existing value.
            float res = (float)Screen.width / (float)Screen.height;
            float standres = 16f / 9f;
            if (res > standres)
            {
                float newWidth = (Screen.width * 1080f) / Screen.height;
                moveSpace = newWidth + 622;
            }



            // Each path is relative to this transform and must match the prefab hierarchy exactly.
            RectTran = transform.GetComponent<RectTransform>();
            leftrectTrans = FindChild<RectTransform>("leftPanel");
            rightTrans = FindChild<RectTransform>("rightPanel");
            mainBg = FindChild<RectTransform>("Imagebg");
            // The untyped FindChild overload is assigned to GameObject fields. The background
            // halves are shown and hidden through SetImgShowOrHide.
            leftbgGo = FindChild("Imagebg/leftImage");
            rightbgGo = FindChild("Imagebg/rightImage");

            aniBgCanvas = FindChild<CanvasGroup>("Imagebg/aniBg");
            leftoneBtn = FindChild<Button>("leftPanel/buttonGo/button01");
            leftTweBtn = FindChild<Button>("leftPanel/buttonGo/button02");
            leftThreeBtn = FindChild<Button>("leftPanel/buttonGo/button03");

            rightoneBtn = FindChild<Button>("rightPanel/buttonGo/button01");
            rightTweBtn = FindChild<Button>("rightPanel/buttonGo/button02");
            rightThreeBtn = FindChild<Button>("rightPanel/buttonGo/button03");

            leftoneBtnIcon = FindChild<Image>("leftPanel/buttonGo/button01/buttonicon");
            leftTweBtnIcon = FindChild<Image>("leftPanel/buttonGo/button02/buttonicon");
            leftThreeBtnIcon = FindChild<Image>("leftPanel/buttonGo/button03/buttonicon");
            rightoneBtnIcon = FindChild<Image>("rightPanel/buttonGo/button01/buttonicon");
            rightTweBtnIcon = FindChild<Image>("rightPanel/buttonGo/button02/buttonicon");
            rightThreeBtnIcon = FindChild<Image>("rightPanel/buttonGo/button03/buttonicon");
            leftoneTxt = FindChild<TextMeshPro>("leftPanel/buttonGo/button01/titleimg/Text");
            leftTweTxt = FindChild<TextMeshPro>("leftPanel/buttonGo/button02/titleimg/Text");
            leftThreeTxt = FindChild<TextMeshPro>("leftPanel/buttonGo/button03/titleimg/Text");
            rightoneTxt = FindChild<TextMeshPro>("rightPanel/buttonGo/button01/titleimg/Text");
            rightTweTxt = FindChild<TextMeshPro>("rightPanel/buttonGo/button02/titleimg/Text");
            rightThreeTxt = FindChild<TextMeshPro>("rightPanel/buttonGo/button03/titleimg/Text");

            leftImRect = FindChild<RectTransform>("leftPanel/InroleImage/Image");
            rightImRect = FindChild<RectTransform>("rightPanel/InroleImage/Image");

            leftIncircleBg = FindChild<RectTransform>("leftPanel/IncircleImage");
            leftInroleImage = FindChild<RectTransform>("leftPanel/InroleImage");
            rightIncircleBg = FindChild<RectTransform>("rightPanel/IncircleImage");
            rightInroleImage = FindChild<RectTransform>("rightPanel/InroleImage");
            leftoneTxtGo = FindChild<RectTransform>("leftPanel/buttonGo/button01/titleimg");
            leftTweTxtGo = FindChild<RectTransform>("leftPanel/buttonGo/button02/titleimg");
            leftThreeTxtGo = FindChild<RectTransform>("leftPanel/buttonGo/button03/titleimg");
            rightoneTxtGo = FindChild<RectTransform>("rightPanel/buttonGo/button01/titleimg");
            rightTweTxtGo = FindChild<RectTransform>("rightPanel/buttonGo/button02/titleimg");
            rightThreeTxtGo = FindChild<RectTransform>("rightPanel/buttonGo/button03/titleimg");

            leftPanelGo = FindChild("leftPanel");
            rightPanelGo = FindChild("rightPanel");

            ElementInit();
            InitData();
        }



        /// <summary>
        /// 元素初始化
        /// </summary>
        public void ElementInit()
        {
            // RemoveAllListeners drops listeners added by code in an earlier Init, so repeated
            // enables don't stack duplicate click handlers. Listeners set in the inspector are not
            // removed by this call.
            leftoneBtn.onClick.RemoveAllListeners();
            leftTweBtn.onClick.RemoveAllListeners();
            leftThreeBtn.onClick.RemoveAllListeners();
            rightoneBtn.onClick.RemoveAllListeners();
            rightTweBtn.onClick.RemoveAllListeners();
            rightThreeBtn.onClick.RemoveAllListeners();
            // Left button one: with index 1 it cancels matching and opens deck choice with 5; with
            // index 2 it requests collection data with 2. Both branches also close the friends
            // list if it is open.
            leftoneBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左一按钮");
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (ChooseIndex == 1)
                {
                        // Pending matchmaking is cancelled before any other flow opens. The other
                        // match and watch actions below do the same.
                        MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
                        MainHallPanelController.Instance.OpenChooseDeckForMatch(5);
                        // Same friends-list close used in every branch: clear isClickFriend on the
                        // top view, then hide the list. It is skipped when the list controller
                        // doesn't exist or isn't showing.
                        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow = false;
                        }
                }
                else if (ChooseIndex == 2)
                {
                    MainHallPanelController.Instance.SendMessageOfGetCollection(2);
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                }
            });
            // Left button two: with index 1 it opens deck choice with 6; with index 2 it calls
            // SendGetUserCardGroup(1).
            leftTweBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左二按钮");
                AudioDeviceData.PalyAudioEffect("1", "3");

                if (ChooseIndex == 1)
                {

                        MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
                        MainHallPanelController.Instance.OpenChooseDeckForMatch(6);
                        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow = false;
                        }
                }
                else if (ChooseIndex == 2)
                {
                    List<int> newlist = new List<int>() { 1, 2, 3, 4, 5 };
                    newlist.Remove(6);
                    Debug.Log("+++++++++++++++++++++++New list is coutn is:   " + newlist.Count);
                    MainHallPanelController.Instance.SendGetUserCardGroup(1);
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                }
            });
            // Left button three acts only when ChooseIndex is 1. The two isAICombat flags are set
            // before OpenChooseDeckForMatch(7) runs.
            leftThreeBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左三按钮");
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (ChooseIndex == 1)
                {
                        MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
                        MainHallPanelController.Instance.isAICombat = true;
                        LoginRegisterPanelControler.Instance.isAICombat = false;
                        MainHallPanelController.Instance.OpenChooseDeckForMatch(7);
                        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow = false;
                        }

                }

            });
            // Right button one acts only when ChooseIndex is 1. It enters the fight scene through
            // ToFightScene_Novice(2, 1).
            rightoneBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击右一按钮");
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (ChooseIndex == 1)
                {

                        MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
                        FightStaticData.ToFightScene_Novice(2, 1);
                        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow = false;
                        }

                }
            });
            // Right buttons two and three ignore ChooseIndex. They act only when
            // configvo.isOpenCheat is set, the same flag that makes InitData relabel them.
            rightTweBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击右二按钮");
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (GameStaticData.configvo.isOpenCheat)
                {
                    OpenWatchCombatView();
                }
            });
            rightThreeBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击右三游戏");
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (GameStaticData.configvo.isOpenCheat)
                {
                    OpenWatchVideoView();
                }
                    
            });
            // After wiring, both circles are put in their collapsed state. The panels' current
            // positions are then recorded as home.
            ClearDotween();
            LeftCircleInitPos();
            RightCircleInitPos();
            leftRectVec = new Vector2(leftrectTrans.anchoredPosition.x, leftrectTrans.anchoredPosition.y);
            rightRectVec = new Vector2(rightTrans.anchoredPosition.x, rightTrans.anchoredPosition.y);
        }

        /// <summary>
        /// 打开录像回放
        /// </summary>
        public void OpenWatchVideoView()
        {
            // The controller is fetched from GameUIMgr only when Instance is null, and is then
            // shown.
            MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
            if (WatchVideoPanelController.Instance == null)
                WatchVideoPanelController.Instance = GameUIMgr.GetSingleController<WatchVideoPanelController>();
            WatchVideoPanelController.Instance.IsShow = true;
            // The title and its close callback are registered only when the key is absent, so
            // opening twice doesn't Add the same key again. The title text is also left unchanged
            // on a repeat open.
            if (!MainTopPanelView.Instance.reAcList.ContainsKey("录像回放")) {
                MainTopPanelView.Instance.titleName.text = "录像回放";
                MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, CloseWatchVideoView);
            }
        }
        /// <summary>
        /// 关闭录像回放
        /// </summary>
        public void CloseWatchVideoView(bool haveAc)
        {

            // Hides the watch and download buttons before hiding the panel. It does nothing when
            // the controller is missing or already hidden.
            if (WatchVideoPanelController.Instance != null && WatchVideoPanelController.Instance.IsShow)
            {
                WatchVideoPanelController.Instance.watchbtn.gameObject.SetActive(false);
                WatchVideoPanelController.Instance.downbtn.gameObject.SetActive(false);
                WatchVideoPanelController.Instance.IsShow = false;
            }
        }

        /// <summary>
        /// 打开观战大厅
        /// </summary>
        public void OpenWatchCombatView()
        {
                // Same pattern as OpenWatchVideoView, but it also calls RefuseData once the panel
                // is shown.
                MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
                if (WatchCombatPanelController.Instance == null)
                    WatchCombatPanelController.Instance = GameUIMgr.GetSingleController<WatchCombatPanelController>();
                WatchCombatPanelController.Instance.IsShow = true;
               WatchCombatPanelController.Instance.RefuseData();
            if (!MainTopPanelView.Instance.reAcList.ContainsKey("观战大厅"))
            {
                MainTopPanelView.Instance.titleName.text = "观战大厅";
                MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, CloseWatchCombatView);
            }
        }

        /// <summary>
        /// 关闭观战大厅
        /// </summary>
        public void CloseWatchCombatView(bool haveAc)
        {
            
                // Hides the panel only if it exists and is showing.
                if (WatchCombatPanelController.Instance != null && WatchCombatPanelController.Instance.IsShow)
                {
                    WatchCombatPanelController.Instance.IsShow = false;
                }
            
        }

        public void SetLeftPanelSpeed()
        {
            // Stops every stored sequence and snaps both circles to the collapsed state without
            // animating. It also clears isStartAni and the inherited IsNeedUpdate.
            ClearDotween();
            LeftCircleInitPos();
            RightCircleInitPos();
            isStartAni = false;
            IsNeedUpdate = false;
        }
        public void SetMiddlePos()
        {
            // Sets up the slide-in that StartShowMiddleAni plays. The root is parked at x =
            // -moveSpace (-2542 with the default) and moved to the last sibling so it draws above
            // its siblings.
            Debug.Log("++++++++++++++++++++++++Battle  public void SetControllerPos()Screen.width:   " + Screen.width);
            RectTran.localPosition = new Vector3(-moveSpace, 0, 0);
            RectTran.SetAsLastSibling();
            // Places the right panel at its offset start (viewSp + 15, 8), from which
            // StartShowMiddleAni tweens it home. The left panel goes straight to home, and the
            // right panel stays inactive until the slide starts.
            SetRightPanelPos();


            leftrectTrans.anchoredPosition = leftRectVec;

            rightPanelGo.SetActive(false);
        }
        public void StartShowMiddleAni()
        {
            // Both panels are reactivated first because SetMiddlePos and MoveBgAni deactivate the
            // right one.
            leftPanelGo.SetActive(true);
            rightPanelGo.SetActive(true);

            // ClearDotween kills any left show or hide mid-way. Only the right circle is collapsed
            // here; the left one is collapsed by LeftStartShowAni when the completion below runs.
            ClearDotween();
            RightCircleInitPos();
            if (MoveInquenceAni != null)
            {
                MoveInquenceAni.Kill();
            }
            MoveInquenceAni = DOTween.Sequence();
            // Both tweens are joined, so they run in parallel for 1.1s: the right panel returns
            // home while the root slides from -moveSpace to 0.
            MoveInquenceAni.Join(rightTrans.DOAnchorPos(rightRectVec, 1.1f).SetEase(Ease.OutCubic));
            MoveInquenceAni.Join(RectTran.DOLocalMoveX(0, 1.1f).SetEase(Ease.OutCubic).OnComplete(() =>
            {
                // The circle show animations and the bottom bar's check start only once the root
                // has arrived.
                StartShowAni();
                MainBottomPanelView.Instance.JudgeNeedUpAni();
            }));
            MoveInquenceAni.Play();

            // The background move starts together with the slide, not after it.
            MainBackPanelController.Instance.MoveBackGroundAni(1);

        }
        public void StartReturnMiddleAni()
        {
            Debug.Log("+++++++Battle StartReturnMiddleAni++++++++++++");
            if (MoveOutquenceAni != null)
            {
                MoveOutquenceAni.Kill();
            }
            // Slides the root from wherever it is to -moveSpace over 1.1s. At the end it clears
            // isStartAni and sets the inherited IsShow to false.
            MoveOutquenceAni = DOTween.Sequence();
            MoveOutquenceAni.Join(RectTran.DOLocalMoveX(-moveSpace, 1.1f).SetEase(Ease.OutCubic).OnComplete(() =>
            {
                Debug.Log("+++++++Battle StartReturnMiddleAni  transform.DOLocalMoveX ++++++++++++");
                Debug.Log("+++++++Battle  transform Name is:  ++++++++++++" + transform.name);

                isStartAni = false;

                IsShow = false;
            }));
            MoveOutquenceAni.Play();
        }
        public void SetLeftPanelPos()
        {

        }
        public void SetLeftMainPanelPos()
        {
            // Mirror of SetRightPanelPos: with viewSp 622 the left panel goes to (-637, 8).
            leftrectTrans.anchoredPosition = new Vector2(-15 - viewSp, 8);
        }
        public void SetRightPanelPos()
        {
            rightTrans.anchoredPosition = new Vector2(viewSp + 15, 8);

        }
        public void StartMoveAni()
        {
            // Collapses the left circle and tweens the left panel home over 1.1s. This tween is
            // not stored in a Sequence field, so ClearDotween cannot stop it.
            ClearDotween();
            LeftCircleInitPos();
            leftrectTrans.DOAnchorPos(leftRectVec, 1.1f).SetEase(Ease.OutCubic);
        }


        public void SetAniIsRun(bool isRun)
        {
            // Used as the completion step of the left sequences, which pass their isRun argument
            // here.
            isStartAni = isRun;

        }
        public void StartShowAni()
        {
            Debug.Log("+++++++++++++++++MainBattlerPanelView:StartShowAni+++++++++");
            // Restores full scale in case the panels were left scaled before the circles open.
            leftPanelGo.transform.localScale = Vector3.one;
            rightPanelGo.transform.localScale = Vector3.one;
            isStartAni = true;

            // Passing false makes isStartAni return to false when the left show ends, after 0.39s.
            // The right show has no completion effect, so the left side alone ends the busy state;
            // both sides take the same 0.39s.
            LeftStartShowAni(false);
            RightStartShowAni();
        }
        public void MainStartRe()
        {
            Debug.Log("MainMiddlePanelView:isleftPlay = false");
            // Asks the main hall to play its return animation, then sends the mail check with 0.
            MainHallPanelController.Instance.StartReturnAni();
            LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);

        }


        public void StartHideAni(bool haveSecondView, bool isTurn = true)
        {
            // With a second view, the panels start pinched at x = ±325 under an opaque overlay.
            // After a 0.4s delay the overlay fades out and the panels slide home over 0.5s, and
            // the callback then fires at 0.9s. The circles stay collapsed on this path.
            if (haveSecondView)
            {
                if (MoveInquenceAni != null)
                {
                    MoveInquenceAni.Kill();
                }
                MoveInquenceAni = DOTween.Sequence();
                isStartAni = true;
                aniBgCanvas.gameObject.SetActive(true);
                aniBgCanvas.alpha = 1;
                LeftCircleInitPos();
                RightCircleInitPos();

                leftrectTrans.anchoredPosition = new Vector2(-325, leftRectVec.y);
                rightTrans.anchoredPosition = new Vector2(325, rightRectVec.y);

                MoveInquenceAni.Insert(0.4f, aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.Linear));
                MoveInquenceAni.Insert(0.4f, leftrectTrans.DOAnchorPosX(leftRectVec.x, 0.5f).SetEase(Ease.OutCubic));
                MoveInquenceAni.Insert(0.4f, rightTrans.DOAnchorPosX(rightRectVec.x, 0.5f).SetEase(Ease.OutCubic));
                // Hides the overlay, then starts the hall's return and the top bar animation. The
                // phone user-info view animates too, but only if it is showing.
                MoveInquenceAni.AppendCallback(() =>
                {
                    aniBgCanvas.gameObject.SetActive(false);
                    MainStartRe();
                    MainTopPanelView.Instance.StartUpAni();
                    if (MainHallPanelController.Instance.userInfoController_Phone != null && MainHallPanelController.Instance.userInfoController_Phone.IsShow)
                    {
                        MainHallPanelController.Instance.userInfoController_Phone.StartUpAni();
                    }

                });
                MoveInquenceAni.Play();
            }
            else
            {
                // Without a second view, the top, bottom and phone animations start at once. The
                // panels snap home and both circles fold in; the left fold takes 0.35s and then
                // calls MainStartRe.
                if (MainHallPanelController.Instance.userInfoController_Phone != null && MainHallPanelController.Instance.userInfoController_Phone.IsShow)
                {
                    MainHallPanelController.Instance.userInfoController_Phone.StartUpAni();
                }
                MainTopPanelView.Instance.StartUpAni();
                MainBottomPanelView.Instance.StartDownAni();

                isStartAni = true;

                aniBgCanvas.gameObject.SetActive(false);
                leftrectTrans.anchoredPosition = leftRectVec;
                rightTrans.anchoredPosition = rightRectVec;

                LeftStartHideAni(false, MainStartRe);
                // isTurn is forwarded so the caller decides whether the right figure rotates back
                // to identity while folding.
                RightStartHideAni(null,isTurn);
            }

        }




        public void OpenOtherView(Action act)
        {
            // Folds both circles, then on the left's completion runs CircleMoveOutAni with act as
            // its mid-way callback. The overlay fade is a stand-alone tween outside the Sequence
            // fields.
            isStartAni = true;
            leftrectTrans.anchoredPosition = leftRectVec;
            rightTrans.anchoredPosition = rightRectVec;
            aniBgCanvas.gameObject.SetActive(true);
            aniBgCanvas.alpha = 0;
            aniBgCanvas.DOFade(1, 0.8f);
            // The left fold completes at 0.35s, writes isStartAni true and calls
            // CircleMoveOutAni(act). That pushes the panels out and later sets isStartAni false.
            LeftStartHideAni(true, null, CircleMoveOutAni, act);
            RightStartHideAni();
        }
        public void CircleMoveOutAni(Action ac)
        {

            if (MoveOutquenceAni != null)
            {
                MoveOutquenceAni.Kill();
            }

            MoveOutquenceAni = DOTween.Sequence();

            // The bottom bar starts moving down as soon as the panels start moving out.
            MainBottomPanelView.Instance.StartDownAni();


            // Both panels are joined, so they move together to x = ±400 over 0.5s.
            MoveOutquenceAni.Join(leftrectTrans.DOAnchorPosX(-400, 0.5f).SetEase(Ease.OutCubic));
            MoveOutquenceAni.Join(rightTrans.DOAnchorPosX(400, 0.5f).SetEase(Ease.OutCubic));
            // The caller's action runs 0.3s in, before the 0.5s slide finishes, so the next view
            // can start while the panels are still moving.
            MoveOutquenceAni.InsertCallback(0.3f, () =>
            {
                if (ac != null) 
                {
                    ac();
                }


            });
            MoveOutquenceAni.AppendCallback(() =>
            {
                // The appended callback runs at the end of the slide, at 0.5s, and marks the view
                // idle.
                SetAniIsRun(false);

            });
            MoveOutquenceAni.Play();
        }
        public void CircleMoveInAni(bool haveDelay=false)
        {

            if (MoveInquenceAni != null)
            {
                MoveInquenceAni.Kill();
            }

            MoveInquenceAni = DOTween.Sequence();
            // Reverse of CircleMoveOutAni. The overlay becomes opaque, the circles collapse, and
            // the panels jump to x = ±325, then return home and fade the overlay.
            isStartAni = true;

            aniBgCanvas.gameObject.SetActive(true);
            aniBgCanvas.alpha = 1;
            LeftCircleInitPos();
            RightCircleInitPos();

            leftrectTrans.anchoredPosition = new Vector2(-325, leftRectVec.y);
            rightTrans.anchoredPosition = new Vector2(325, rightRectVec.y);
            Debug.Log("+++++++++++++++++CircleMoveInAni leftRectVec.x pos is:  " + leftRectVec.x);
            // With the delay, the three tweens start at 0.4s and the callback fires at 0.9s.
            // Without it, they start together at 0 and the callback fires at 0.5s.
            if (haveDelay)
            {
                MoveInquenceAni.Insert(0.4f, aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.Linear));
                MoveInquenceAni.Insert(0.4f, leftrectTrans.DOAnchorPosX(leftRectVec.x, 0.5f).SetEase(Ease.OutCubic));
                MoveInquenceAni.Insert(0.4f, rightTrans.DOAnchorPosX(rightRectVec.x, 0.5f).SetEase(Ease.OutCubic));
            }
            else
            {
                MoveInquenceAni.Join(aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.Linear));
                MoveInquenceAni.Join(leftrectTrans.DOAnchorPosX(leftRectVec.x, 0.5f).SetEase(Ease.OutCubic));
                MoveInquenceAni.Join(rightTrans.DOAnchorPosX(rightRectVec.x, 0.5f).SetEase(Ease.OutCubic));
            }
           
            // Hides the overlay and opens both circles. The left show then sets isStartAni false
            // when it finishes.
            MoveInquenceAni.AppendCallback(() =>
            {
                Debug.Log("+++++++++++++++++CircleMoveInAni rightRectVec.x pos is:  " + rightRectVec.x);
                aniBgCanvas.gameObject.SetActive(false);
                ChangeNameAndStartAni();

            });
            MoveInquenceAni.Play();
        }
        public void InitData()
        {
            // Index 0 matches none of the button branches, so those buttons do nothing until an
            // index is set.
            ChooseIndex = 0;
            ClearDotween();
            isleftPlay = false;
            isrightPlay = false;
            isStartAni = false;
            isSwitch = false;

            // Centres the root again and restores both panels to the home positions captured in
            // ElementInit. This undoes the off-screen parking and the pinched offsets.
            RectTran.anchoredPosition = Vector2.zero;
            leftrectTrans.anchoredPosition = leftRectVec;
            rightTrans.anchoredPosition = rightRectVec;
            leftPanelGo.SetActive(true);
            rightPanelGo.SetActive(true);
            // The two right labels are overwritten only when the flag is set; otherwise they keep
            // their existing text.
            if (GameStaticData.configvo.isOpenCheat)
            {
                rightTweTxt.text = "观战大厅";
                rightThreeTxt.text = "录像回放";
            }
        }
        public void SetImgShowOrHide(bool isShow = false)
        {
            // Called with no argument, it hides both background halves.
            leftbgGo.SetActive(isShow);
            rightbgGo.SetActive(isShow);

        }

        public void SetButtonDataOFLogin(int index)
        {
            // Changes the button behaviour right away without replaying the switch animation,
            // unlike SetDataOfTop.
            ChooseIndex = index;
        }

        public void MoveBgAni()
        {
            // Hides the right panel and starts the off-screen slide. The collection callback below
            // is requested at once, not after the 1.1s slide.
            rightPanelGo.SetActive(false);
            StartReturnMiddleAni();
            Debug.Log("++++++++++++Battle MoveBgAni++++++++++++++");

            MainHallPanelController.Instance.SetCollectViewCallback();
        }

        public void StartLeaveBat(bool haveSecondView)
        {
            // Same two entry paths as StartHideAni, but both end in MoveBgAni. With a second view
            // the callback fires at 0.9s; otherwise it fires when the left fold completes at
            // 0.35s.
            if (haveSecondView)
            {
                if (MoveInquenceAni != null)
                {
                    MoveInquenceAni.Kill();
                }
                MoveInquenceAni = DOTween.Sequence();
                isStartAni = true;
                aniBgCanvas.gameObject.SetActive(true);
                aniBgCanvas.alpha = 1;
                LeftCircleInitPos();
                RightCircleInitPos();

                leftrectTrans.anchoredPosition = new Vector2(-325, leftRectVec.y);
                rightTrans.anchoredPosition = new Vector2(325, rightRectVec.y);

                MoveInquenceAni.Insert(0.4f, aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.Linear));
                MoveInquenceAni.Insert(0.4f, leftrectTrans.DOAnchorPosX(leftRectVec.x, 0.5f).SetEase(Ease.OutCubic));
                MoveInquenceAni.Insert(0.4f, rightTrans.DOAnchorPosX(rightRectVec.x, 0.5f).SetEase(Ease.OutCubic));
                MoveInquenceAni.AppendCallback(() =>
                {
                    aniBgCanvas.gameObject.SetActive(false);
                    MoveBgAni();

                });
                MoveInquenceAni.Play();
            }
            else
            {
                aniBgCanvas.gameObject.SetActive(false);
                leftrectTrans.anchoredPosition = leftRectVec;
                rightTrans.anchoredPosition = rightRectVec;

                isStartAni = true;

                // The left fold leaves isStartAni true. StartReturnMiddleAni, started by
                // MoveBgAni, clears it when the root reaches -moveSpace.
                LeftStartHideAni(true, MoveBgAni);
                RightStartHideAni();
            }


        }

        public void ChangeNameAndStartAni()
        {

            // Replays the opening of both circles. The left show's false argument ends the busy
            // state when it completes.
            LeftStartShowAni(false);
            RightStartShowAni();
        }
        public void SetDataOfTop(int index)
        {
            // The new index is stored before the fold starts, so clicks during the switch already
            // use it. Timing: the left fold ends at 0.35s, then the show runs for 0.39s, about
            // 0.74s in all. The right fold runs alongside and rotates the right figure.
            ChooseIndex = index;
            isStartAni = true;
            LeftStartHideAni(true, ChangeNameAndStartAni);
            RightStartHideAni();

        }
        /// <summary>
        /// 重置圆装饰物左侧在初始化的位置
        /// </summary>
        public void LeftCircleInitPos()
        {
            // Collapsed state, and the start values the show sequence tweens from. Buttons sit
            // stacked at the circle centre (0,0). Vector4.zero converts to a fully transparent
            // Color, so buttons and icons are invisible. The inner circle and figure sit at 0.9
            // scale, and the labels are off.
            leftoneBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            leftoneBtn.GetComponent<Image>().color = Vector4.zero;

            leftTweBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            leftTweBtn.GetComponent<Image>().color = Vector4.zero;

            leftThreeBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            leftThreeBtn.GetComponent<Image>().color = Vector4.zero;

            leftoneBtnIcon.color = Vector4.zero;
            leftTweBtnIcon.color = Vector4.zero;
            leftThreeBtnIcon.color = Vector4.zero;

            leftIncircleBg.localScale = Vector3.one * 0.9f;
            leftInroleImage.localScale = Vector3.one * 0.9f;

            leftoneTxtGo.gameObject.SetActive(false);
            leftTweTxtGo.gameObject.SetActive(false);
            leftThreeTxtGo.gameObject.SetActive(false);
        }

        /// <summary>
        /// 重置圆装饰物左侧在终点的位置
        /// </summary>
        public void LeftCircleFinalPos()
        {
            // Expanded state. The positions equal the show tween targets, and the hide sequence
            // snaps here first so it always folds from the full layout even if a show was cut
            // short.
            leftoneBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(467.1f, 186);
            leftoneBtn.GetComponent<Image>().color = Vector4.one;

            leftTweBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(543.06f, 0);
            leftTweBtn.GetComponent<Image>().color = Vector4.one;

            leftThreeBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(436.26f, -186);
            leftThreeBtn.GetComponent<Image>().color = Vector4.one;

            leftoneBtnIcon.color = Vector4.one;
            leftTweBtnIcon.color = Vector4.one;
            leftThreeBtnIcon.color = Vector4.one;

            leftIncircleBg.localScale = Vector3.one;
            leftInroleImage.localScale = Vector3.one;


            leftoneTxtGo.gameObject.SetActive(true);
            leftTweTxtGo.gameObject.SetActive(true);
            leftThreeTxtGo.gameObject.SetActive(true);
        }
        /// <summary>
        /// 清空所有动画
        /// </summary>
        public void ClearDotween()
        {
            // Kill does not complete a tween, so completion callbacks of interrupted sequences
            // never fire and any chained action is dropped. Positions are left where the tweens
            // stopped; callers follow with the InitPos methods.
            aniBgCanvas.gameObject.SetActive(false);
            if (leftquencShoweAni != null)
            {
                leftquencShoweAni.Kill();
            }
            if (leftquenceHideAni != null)
            {
                leftquenceHideAni.Kill();
            }
            if (rightquencShoweAni != null)
            {
                rightquencShoweAni.Kill();
            }
            if (rightquenceHideAni != null)
            {
                rightquenceHideAni.Kill();
            }
            if (MoveOutquenceAni != null)
            {
                MoveOutquenceAni.Kill();
            }
            if (MoveInquenceAni != null)
            {
                MoveInquenceAni.Kill();
            }
        }
        /// <summary>
        /// 左侧圆形浮现的动画
        /// </summary>
        /// <param name="isRun">是否允许动画再次被调用</param>
        public void LeftStartShowAni(bool isRun = true, Action ac = null)
        {
            // Both left slots are killed so a show and a hide never fight over the same objects.
            if (leftquencShoweAni != null)
            {
                leftquencShoweAni.Kill();
            }
            if (leftquenceHideAni != null)
            {
                leftquenceHideAni.Kill();
            }
            leftquencShoweAni = DOTween.Sequence();
            // Timeline: 0–0.27s the circle and figure scale to 1; 0.13–0.39s the buttons slide
            // out; 0.20–0.28s they fade in; at 0.34s the labels appear.
            LeftCircleInitPos();
            leftquencShoweAni.Join(leftIncircleBg.DOScale(Vector3.one, 0.27f));
            leftquencShoweAni.Join(leftInroleImage.DOScale(Vector3.one, 0.27f));
			leftquencShoweAni.Insert(0.13f, leftoneBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(467.1f, 186), 0.26f));
            leftquencShoweAni.Insert(0.13f, leftTweBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(543.06f, 0), 0.26f));
            leftquencShoweAni.Insert(0.13f, leftThreeBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(436.26f, -186), 0.26f));
            leftquencShoweAni.Insert(0.20f, leftoneBtnIcon.DOColor(Vector4.one, 0.08f));
            leftquencShoweAni.Insert(0.20f, leftTweBtnIcon.DOColor(Vector4.one, 0.08f));
            leftquencShoweAni.Insert(0.20f, leftThreeBtnIcon.DOColor(Vector4.one, 0.08f));
            leftquencShoweAni.Insert(0.20f, leftoneBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            leftquencShoweAni.Insert(0.20f, leftTweBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            leftquencShoweAni.Insert(0.20f, leftThreeBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            leftquencShoweAni.InsertCallback(0.34f, () =>
            {
                leftoneTxtGo.gameObject.SetActive(true);
                leftTweTxtGo.gameObject.SetActive(true);
                leftThreeTxtGo.gameObject.SetActive(true);

            });

            // Appended after the longest tween, so it runs at 0.39s. isStartAni is set to isRun,
            // so the default true leaves the view marked busy.
            leftquencShoweAni.AppendCallback(() =>
            {
                SetAniIsRun(isRun);
                // finishAc is nulled after running, so only the first left show to complete
                // triggers it.
                if (finishAc != null)
                {
                    finishAc();
                    finishAc = null;
                }
                if (ac != null)
                {
                    ac();
                }
            });
            leftquencShoweAni.Play();
        }


        public void LeftStartHideAni(bool isRun = true, Action ac = null, Action<Action> act = null, Action callBack = null)
        {
            // Parameters: ac runs with no argument; act receives callBack. OpenOtherView uses this
            // to hand its action to CircleMoveOutAni.
            if (leftquencShoweAni != null)
            {
                leftquencShoweAni.Kill();
            }
            if (leftquenceHideAni != null)
            {
                leftquenceHideAni.Kill();
            }

            leftquenceHideAni = DOTween.Sequence();
            // Timeline: snap to the expanded layout; 0–0.26s the buttons slide to the centre;
            // 0.04–0.12s they fade out; at 0.05s the labels hide; 0.12–0.35s the circle and figure
            // shrink to 0.9.
            LeftCircleFinalPos();
            leftquenceHideAni.Join(leftoneBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            leftquenceHideAni.Join(leftTweBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            leftquenceHideAni.Join(leftThreeBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
           
            leftquenceHideAni.Insert(0.04f, leftoneBtnIcon.DOColor(Vector4.zero, 0.08f));
            leftquenceHideAni.Insert(0.04f, leftTweBtnIcon.DOColor(Vector4.zero, 0.08f));
            leftquenceHideAni.Insert(0.04f, leftThreeBtnIcon.DOColor(Vector4.zero, 0.08f));
            leftquenceHideAni.Insert(0.04f, leftoneBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            leftquenceHideAni.Insert(0.04f, leftTweBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            leftquenceHideAni.Insert(0.04f, leftThreeBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            leftquenceHideAni.InsertCallback(0.05f, () =>
            {
                leftoneTxtGo.gameObject.SetActive(false);
                leftTweTxtGo.gameObject.SetActive(false);
                leftThreeTxtGo.gameObject.SetActive(false);

            });
            leftquenceHideAni.Insert(0.12f, leftIncircleBg.DOScale(Vector3.one * 0.9f, 0.23f));
            leftquenceHideAni.Insert(0.12f, leftInroleImage.DOScale(Vector3.one * 0.9f, 0.23f));
            leftquenceHideAni.AppendCallback(() =>
            {
                // Runs at 0.35s. isStartAni is set first, then ac, then act(callBack); a null ac
                // or act is skipped.
                SetAniIsRun(isRun);
                if (ac != null)
                    ac();
                if (act != null)
                    act(callBack);
            });
            leftquenceHideAni.Play();
        }


        /// <summary>
        /// 重置右侧圆装饰物在初始化的位置
        /// </summary>
        public void RightCircleInitPos()
        {
            // Mirror of LeftCircleInitPos. The right figure is also set to a 180° Y rotation, and
            // only the hide sequence turns it back to identity.
            rightoneBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            rightoneBtn.GetComponent<Image>().color = Vector4.zero;

            rightTweBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            rightTweBtn.GetComponent<Image>().color = Vector4.zero;

            rightThreeBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            rightThreeBtn.GetComponent<Image>().color = Vector4.zero;

            rightoneBtnIcon.color = Vector4.zero;
            rightTweBtnIcon.color = Vector4.zero;
            rightThreeBtnIcon.color = Vector4.zero;

            rightIncircleBg.localScale = Vector3.one * 0.9f;
            rightInroleImage.localScale = Vector3.one * 0.9f;
            rightImRect.localEulerAngles = new Vector3(0, 180, 0);
            

            rightoneTxtGo.gameObject.SetActive(false);
            rightTweTxtGo.gameObject.SetActive(false);
            rightThreeTxtGo.gameObject.SetActive(false);
        }
        /// <summary>
        /// 重置右侧圆装饰物在终点的位置
        /// </summary>
        public void RightCircleFinalPos()
        {
            // Expanded positions have negative x because the right buttons fan out leftward. They
            // match the RightStartShowAni targets.
            rightoneBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-464.7f, 186);
            rightoneBtn.GetComponent<Image>().color = Vector4.one;

            rightTweBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-550.8f, 0);
            rightTweBtn.GetComponent<Image>().color = Vector4.one;

            rightThreeBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-449.8f, -186);
            rightThreeBtn.GetComponent<Image>().color = Vector4.one;

            rightoneBtnIcon.color = Vector4.one;
            rightTweBtnIcon.color = Vector4.one;
            rightThreeBtnIcon.color = Vector4.one;

            rightImRect.localEulerAngles = new Vector3(0, 180, 0);
            rightIncircleBg.localScale = Vector3.one;
            rightInroleImage.localScale = Vector3.one;

            rightoneTxtGo.gameObject.SetActive(true);
            rightTweTxtGo.gameObject.SetActive(true);
            rightThreeTxtGo.gameObject.SetActive(true);
        }


        /// <summary>
        /// 右侧圆形浮现的动画
        /// </summary>
        public void RightStartShowAni(Action ac = null)
        {
            // Same 0.39s timeline as the left show, but it neither changes isStartAni nor runs
            // finishAc; only ac is called at the end.
            if (rightquencShoweAni != null)
            {
                rightquencShoweAni.Kill();
            }
            if (rightquenceHideAni != null)
            {
                rightquenceHideAni.Kill();
            }
            rightquencShoweAni = DOTween.Sequence();
            RightCircleInitPos();
            rightquencShoweAni.Join(rightIncircleBg.DOScale(Vector3.one, 0.27f));
            rightquencShoweAni.Join(rightInroleImage.DOScale(Vector3.one, 0.27f));
            rightquencShoweAni.Insert(0.13f, rightoneBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-464.7f, 186), 0.26f));
            rightquencShoweAni.Insert(0.13f, rightTweBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-550.8f, 0), 0.26f));
            rightquencShoweAni.Insert(0.13f, rightThreeBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-449.8f, -186), 0.26f));
            rightquencShoweAni.Insert(0.20f, rightoneBtnIcon.DOColor(Vector4.one, 0.08f));
            rightquencShoweAni.Insert(0.20f, rightTweBtnIcon.DOColor(Vector4.one, 0.08f));
            rightquencShoweAni.Insert(0.20f, rightThreeBtnIcon.DOColor(Vector4.one, 0.08f));
            rightquencShoweAni.Insert(0.20f, rightoneBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            rightquencShoweAni.Insert(0.20f, rightTweBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            rightquencShoweAni.Insert(0.20f, rightThreeBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f));
            rightquencShoweAni.InsertCallback(0.34f, () =>
            {
                rightoneTxtGo.gameObject.SetActive(true);
                rightTweTxtGo.gameObject.SetActive(true);
                rightThreeTxtGo.gameObject.SetActive(true);

            });
            rightquencShoweAni.AppendCallback(() =>
            {
                if (ac != null) 
                {
                    ac();
                }

            });
            rightquencShoweAni.Play();
        }
        /// <summary>
        /// 右侧圆形隐藏的动画
        /// </summary>
        public void RightStartHideAni(Action ac = null,bool isTrun=true)
        {
            // Same fold as the left side, but the shrink lasts 0.27s, so the right fold ends at
            // 0.39s instead of 0.35s.
            if (rightquencShoweAni != null)
            {
                rightquencShoweAni.Kill();
            }
            if (rightquenceHideAni != null)
            {
                rightquenceHideAni.Kill();
            }
            rightquenceHideAni = DOTween.Sequence();

            // The snap to the expanded layout also sets the figure back to 180° on Y before the
            // optional turn.
            RightCircleFinalPos();
            rightquenceHideAni.Join(rightoneBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            rightquenceHideAni.Join(rightTweBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            rightquenceHideAni.Join(rightThreeBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            if (isTrun)
            {
                // Rotates the figure from 180° on Y to identity over 0.26s. The next
                // RightCircleInitPos or RightCircleFinalPos snaps it back to 180°.
                rightquenceHideAni.Join(rightImRect.DOLocalRotateQuaternion(Quaternion.identity, 0.26f));
            }
                

            rightquenceHideAni.Insert(0.04f, rightoneBtnIcon.DOColor(Vector4.zero, 0.08f));
            rightquenceHideAni.Insert(0.04f, rightTweBtnIcon.DOColor(Vector4.zero, 0.08f));
            rightquenceHideAni.Insert(0.04f, rightThreeBtnIcon.DOColor(Vector4.zero, 0.08f));
            rightquenceHideAni.Insert(0.04f, rightoneBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            rightquenceHideAni.Insert(0.04f, rightTweBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            rightquenceHideAni.Insert(0.04f, rightThreeBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f));
            rightquenceHideAni.InsertCallback(0.05f, () =>
            {
                rightoneTxtGo.gameObject.SetActive(false);
                rightTweTxtGo.gameObject.SetActive(false);
                rightThreeTxtGo.gameObject.SetActive(false);

            });
            // The figure shrinks from 0.12s to 0.39s, after the buttons have faded.
            rightquenceHideAni.Insert(0.12f, rightIncircleBg.DOScale(Vector3.one * 0.9f, 0.27f));
            rightquenceHideAni.Insert(0.12f, rightInroleImage.DOScale(Vector3.one * 0.9f, 0.27f));

            rightquenceHideAni.AppendCallback(() =>
            {
                if (ac != null) 
                {
                    ac();
                }

            });
            rightquenceHideAni.Play();
        }
        #endregion

        #region  C# 回调
        public override void M_Update()
        {
            // Adds nothing to the base update.
            base.M_Update();
        }

        public void ResetAllAnime()
        {
            // Stops all stored animations and leaves both circles expanded at once, unlike
            // SetLeftPanelSpeed, which collapses them.
            isSwitch = false;
            //清空之前所有的动画
            ClearDotween();
            LeftCircleFinalPos();
            isrightPlay = false;
            RightCircleFinalPos();
            isleftPlay = false;
            isStartAni = false;
            IsNeedUpdate = false;
        }
        #endregion
        protected override void OnInit(object data)
        {
            // Forwards to the base initialisation only.
            base.OnInit(data);
        }

        #region 注销

        /// <summary>
        /// Instance is not cleared on disable, so it keeps pointing at this view until another
        /// OnEnable replaces it.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        #endregion




    }
}
