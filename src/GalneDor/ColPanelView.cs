/*
 * Drives a two-sided menu view: a left and a right panel, each with three round buttons that fan
 * out from the panel's centre when shown and collapse back when hidden, plus a full-view overlay
 * and a slide of the whole view on and off screen. Every enable finds the child components again
 * by path, wires the button listeners once per instance, collapses the circles and moves the
 * panels to home positions captured on the first enable. Motion is built from DOTween sequences
 * held in six fields; each method that builds one kills the previous one first, and ClearDotween
 * kills all six. Button actions depend on ChooseIndex, which InitData resets to 0 and
 * SetButtonDataOFLogin sets. Several actions first play the exit animation through OpenOtherView,
 * LeftStartHideAni and CircleMoveOutAni before the target action runs, while isStartAni tracks
 * whether such an animation is under way.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using DG.Tweening;


namespace GalneDor
{
    public class ColPanelView : AView
    {
        /// <summary>
        /// Points at the most recently enabled instance; OnEnable sets it each time and nothing in
        /// this class clears it.
        /// </summary>
        public static ColPanelView Instance;

        #region ===============聚合界面面板全局元素===============
        /// <summary>
        /// Every component reference from here down to rightPanelGo is reassigned by Init through
        /// FindChild on each enable, so values set elsewhere before enabling are replaced.
        /// </summary>
        public RectTransform RectTran;

        public RectTransform leftrectTrans;
        public RectTransform rightTrans;

        /// <summary>
        /// Overlay used as a fade curtain during transitions; ClearDotween deactivates it, and the
        /// transition methods set its alpha directly before fading it.
        /// </summary>
        public CanvasGroup aniBgCanvas;
        public RectTransform mainBg;

        /// <summary>
        /// Background images switched together by SetImgShowOrHide.
        /// </summary>
        public GameObject leftbgGo;
        public GameObject rightbgGo;
        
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
        
        /// <summary>
        /// Inner role image of the left panel; LeftStartHideAni can flip it 180 degrees around Y,
        /// and LeftCircleInitPos and LeftCircleFinalPos reset it to no rotation.
        /// </summary>
        public RectTransform leftImRect;
        public RectTransform rightImRect;
        
        /// <summary>
        /// The circle background and role image are at 0.9 scale when collapsed and at 1 when
        /// shown.
        /// </summary>
        public RectTransform leftIncircleBg;
        public RectTransform leftInroleImage;

        public RectTransform rightIncircleBg;
        public RectTransform rightInroleImage;

       

        /// <summary>
        /// Title texts; the only one written in this class is rightThreeTxt, by InitData when the
        /// cheat flag is on.
        /// </summary>
        public TextMeshPro leftoneTxt;
        public TextMeshPro leftTweTxt;
        public TextMeshPro leftThreeTxt;

        public TextMeshPro rightoneTxt;
        public TextMeshPro rightTweTxt;
        public TextMeshPro rightThreeTxt;

        /// <summary>
        /// Title containers above each button; they are switched active or inactive rather than
        /// faded.
        /// </summary>
        public RectTransform leftoneTxtGo;
        public RectTransform leftTweTxtGo;
        public RectTransform leftThreeTxtGo;

        public RectTransform rightoneTxtGo;
        public RectTransform rightTweTxtGo;
        public RectTransform rightThreeTxtGo;
        
        /// <summary>
        /// Panel roots: SetMiddlePos and MoveBgAni hide the left one, while StartShowMiddleAni and
        /// InitData activate both again.
        /// </summary>
        public GameObject leftPanelGo;
        public GameObject rightPanelGo;

        public Animator leftAni;
        public Animator rightAni;
        
        /// <summary>
        /// Handles kept so later calls can kill them; the show and hide methods of each side kill
        /// both sequences of that side, and ClearDotween kills all six.
        /// </summary>
        public Sequence leftquencShoweAni1=null;
        public Sequence leftquenceHideAni2 = null;

        public Sequence rightquencShoweAni1 = null;
        public Sequence rightquenceHideAni1 = null;

        /// <summary>
        /// MoveIn is used by the entry and second-view transitions, MoveOut by the slide of the
        /// whole view off screen and by CircleMoveOutAni.
        /// </summary>
        public Sequence MoveOutquenceAni1 = null;
        public Sequence MoveInquenceAni1 = null;

        //=========左右放回原始位置 
        private Vector2 leftRectVec;
        private Vector2 rightRectVec;
        /// <summary>
        /// Guards ElementInit so the button listeners are added once per instance; without it each
        /// re-enable would add another copy of every listener.
        /// </summary>
        private bool isElementInited;


        /// <summary>
        /// This class only resets isleftPlay, isrightPlay and isSwitch to false.
        /// </summary>
        public bool isleftPlay;
        public bool isrightPlay;
        public bool isSwitch;
        /// <summary>
        /// Set true by the transition methods and back to false by SetAniIsRun at the end of a
        /// sequence, by StartReturnMiddleAni's completion, or by the reset methods.
        /// </summary>
        public bool isStartAni = false;
        
        


        /// <summary>
        /// Set true only by the left third button when ChooseIndex is 1; nothing in this class sets
        /// it back.
        /// </summary>
        public bool isAICombat = false;
        /// <summary>
        /// Selects the button actions: 1 and 2 have cases in the left buttons and the first right
        /// button, while 0, which InitData restores, makes those buttons only log and play the
        /// click sound.
        /// </summary>
        public int ChooseIndex = 0;
        /// <summary>
        /// One-shot callback run at the end of the next left show animation and then cleared; the
        /// right show never runs it.
        /// </summary>
        public Action finishAc;
        
        
        /// <summary>
        /// Horizontal offset for the side panels: SetLeftMainPanelPos and SetRightPanelPos place
        /// them at -15 - 622 = -637 and 622 + 15 = 637.
        /// </summary>
        public float viewSp = 622f;

        /// <summary>
        /// Local X the whole view moves to when off screen; 2542 equals 1920 + 622, the value
        /// Init's formula gives on a 16:9 screen, and Init raises it on wider screens.
        /// </summary>
        public float moveSpace = 2542f;

        private MatchingPanelController matchContorller;
       
        #endregion

        #region ===============聚合界面面板全局方法===============

        /// <summary>
        /// Runs Init on every enable, after publishing this instance through Instance.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            Init();
        }

        public void Init()
        {
            // Widths are scaled to a 1080-high canvas. For 2400x1080, res is about 2.22, above
            // 16/9 (about 1.78), so newWidth is 2400 and moveSpace becomes 3022; screens at 16:9
            // or narrower keep the current value, 2542 unless changed.
            float res = (float)Screen.width / (float)Screen.height;
            float standres = 16f / 9;
            if (res > standres)
            {
                float newWidth = (Screen.width*1080f) / Screen.height;
                moveSpace = newWidth+622f;
            }
            // Each enable resolves the children by path again, so these paths must match the
            // prefab hierarchy.
            RectTran = transform.GetComponent<RectTransform>();
            
            leftrectTrans = this.FindChild<RectTransform>("leftPanel");
            rightTrans = this.FindChild<RectTransform>("rightPanel");
            mainBg = this.FindChild<RectTransform>("Imagebg");
            aniBgCanvas = this.FindChild<CanvasGroup>("Imagebg/aniBg");
            
            leftbgGo = FindChild("Imagebg/leftImage");
            rightbgGo = FindChild("Imagebg/rightImage");
            
            
            leftoneBtn = this.FindChild<Button>("leftPanel/buttonGo/button01");
            leftTweBtn = this.FindChild<Button>("leftPanel/buttonGo/button02");
            leftThreeBtn = this.FindChild<Button>("leftPanel/buttonGo/button03");

            rightoneBtn = this.FindChild<Button>("rightPanel/buttonGo/button01");
            rightTweBtn = this.FindChild<Button>("rightPanel/buttonGo/button02");
            rightThreeBtn = this.FindChild<Button>("rightPanel/buttonGo/button03");

            leftoneBtnIcon = this.FindChild<Image>("leftPanel/buttonGo/button01/buttonicon");
            leftTweBtnIcon = this.FindChild<Image>("leftPanel/buttonGo/button02/buttonicon");
            leftThreeBtnIcon = this.FindChild<Image>("leftPanel/buttonGo/button03/buttonicon");

            rightoneBtnIcon = this.FindChild<Image>("rightPanel/buttonGo/button01/buttonicon");
            rightTweBtnIcon = this.FindChild<Image>("rightPanel/buttonGo/button02/buttonicon");
            rightThreeBtnIcon = this.FindChild<Image>("rightPanel/buttonGo/button03/buttonicon");
           
            
            
            leftoneTxt = this.FindChild<TextMeshPro>("leftPanel/buttonGo/button01/titleimg/Text");
            leftTweTxt = this.FindChild<TextMeshPro>("leftPanel/buttonGo/button02/titleimg/Text");
            leftThreeTxt = this.FindChild<TextMeshPro>("leftPanel/buttonGo/button03/titleimg/Text");

            rightoneTxt = this.FindChild<TextMeshPro>("rightPanel/buttonGo/button01/titleimg/Text");
            rightTweTxt = this.FindChild<TextMeshPro>("rightPanel/buttonGo/button02/titleimg/Text");
            rightThreeTxt = this.FindChild<TextMeshPro>("rightPanel/buttonGo/button03/titleimg/Text");

            leftImRect = this.FindChild<RectTransform>("leftPanel/InroleImage/Image");
            rightImRect = this.FindChild<RectTransform>("rightPanel/InroleImage/Image");
            
            leftIncircleBg = this.FindChild<RectTransform>("leftPanel/IncircleImage");
            leftInroleImage = this.FindChild<RectTransform>("leftPanel/InroleImage");

            rightIncircleBg = this.FindChild<RectTransform>("rightPanel/IncircleImage");
            rightInroleImage = this.FindChild<RectTransform>("rightPanel/InroleImage");

            leftoneTxtGo = this.FindChild<RectTransform>("leftPanel/buttonGo/button01/titleimg");
            leftTweTxtGo = this.FindChild<RectTransform>("leftPanel/buttonGo/button02/titleimg");
            leftThreeTxtGo = this.FindChild<RectTransform>("leftPanel/buttonGo/button03/titleimg");

            rightoneTxtGo = this.FindChild<RectTransform>("rightPanel/buttonGo/button01/titleimg");
            rightTweTxtGo = this.FindChild<RectTransform>("rightPanel/buttonGo/button02/titleimg");
            rightThreeTxtGo = this.FindChild<RectTransform>("rightPanel/buttonGo/button03/titleimg");

            leftPanelGo = FindChild("leftPanel");
            rightPanelGo = FindChild("rightPanel");
          


            // The first enable wires listeners and captures home positions in ElementInit, which
            // also collapses the circles; later enables only stop the stored sequences and
            // collapse the circles again.
            if (!isElementInited)
            {
                isElementInited = true;
                ElementInit();
            }
            else
            {
                ClearDotween();
                LeftCircleInitPos();
                RightCircleInitPos();
            }
            // InitData runs last because it moves the panels to leftRectVec and rightRectVec,
            // which ElementInit fills on the first pass.
            InitData();
        }

        public void ElementInit()
        {
            // In the left buttons and the first right button, each case that acts also hides a
            // visible friends list and clears the top panel's isClickFriend flag.
            leftoneBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左一按钮 The ChooseIndex is:  " +  ChooseIndex);
                AudioDeviceData.PalyAudioEffect("1", "3");
                switch (ChooseIndex)
                {
                    case 1:
                        MainHallPanelController.Instance.OpenChooseDeckForMatch(5);
                        if (FriendsListPanelController.Instance != null&&FriendsListPanelController.Instance.IsShow==true)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow=false;
                        }
                        break;
                    case 2:
                        MainHallPanelController.Instance.SendMessageOfGetCollection(2);
                        GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                        if (FriendsListPanelController.Instance != null&&FriendsListPanelController.Instance.IsShow==true)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow=false;
                        }
                        break;
                }
            });
            leftTweBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左二按钮");
                AudioDeviceData.PalyAudioEffect("1", "3");
                switch (ChooseIndex)
                {
                    case 1:
                        MainHallPanelController.Instance.OpenChooseDeckForMatch(6);
                        if (FriendsListPanelController.Instance != null&&FriendsListPanelController.Instance.IsShow==true)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow=false;
                        }
                        break;
                    case 2:
                        List<int> list = new List<int> { 1, 2, 3, 4, 5 };
                        list.Remove(6);
                        Debug.Log(  "+++++++++++++++++++++++New list is coutn is:   "+list.Count);
                        MainHallPanelController.Instance.SendGetUserCardGroup(1);
                        if (FriendsListPanelController.Instance != null&&FriendsListPanelController.Instance.IsShow==true)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow=false;
                        }
                        break;
                }
            });
            leftThreeBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左三按钮");
                AudioDeviceData.PalyAudioEffect("1", "3");
                switch (ChooseIndex)
                {
                    case 1:
                        // isAICombat is set before the deck chooser opens, and only on this path.
                        isAICombat = true;
                        MainHallPanelController.Instance.OpenChooseDeckForMatch(7);
                        if (FriendsListPanelController.Instance != null&&FriendsListPanelController.Instance.IsShow==true)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow=false;
                        }

                        break;
                    case 2:
                        Debug.Log("道具背包");
                        GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                        MainHallPanelController.Instance.OpenPropbagView();
                        // When RetrunAniState returns true the bag animation starts at once;
                        // otherwise OpenOtherView plays this view's exit first and runs it about
                        // 0.65 s later (0.35 s left collapse plus 0.3 s into the slide-out).
                        if (MainHallPanelController.Instance.RetrunAniState())
                        {
                            MainHallPanelController.Instance.PropbagViewAni();
                            
                        }
                        else
                        {
                            OpenOtherView(() => MainHallPanelController.Instance.PropbagViewAni());
                        }

                        if (FriendsListPanelController.Instance != null&&FriendsListPanelController.Instance.IsShow==true)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow=false;
                        }
                        break;
                }
            });

           
            

            rightoneBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击右一按钮 The ChooseIndex is:  " +  ChooseIndex);
                AudioDeviceData.PalyAudioEffect("1", "3");
                switch (ChooseIndex)
                {
                    case 1:
                      // Case 1 here goes straight to the fight scene call, with no exit animation
                      // from this view.
                      FightStaticData.ToFightScene_Novice(2,1);
                      if (FriendsListPanelController.Instance != null&&FriendsListPanelController.Instance.IsShow==true)
                      { 
                          MainTopPanelView.Instance.isClickFriend = false;
                          FriendsListPanelController.Instance.IsShow=false;
                      }
                      
                        break;
                    case 2:
                        Debug.Log("世界观");
                        MainHallPanelController.Instance.OpenWorldView();
                        // Same choice as the bag button: run the world view animation directly, or
                        // after this view's exit through OpenOtherView.
                        if (MainHallPanelController.Instance.RetrunAniState())
                        {
                            MainHallPanelController.Instance.WorldViewAni();
                        }
                        else
                        {
                            OpenOtherView(() => MainHallPanelController.Instance.WorldViewAni());
                        }
                        if (FriendsListPanelController.Instance != null&&FriendsListPanelController.Instance.IsShow==true)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow=false;
                        }

                        break;
                }
            });
            // Only logs and plays the click sound; it has no ChooseIndex cases.
            rightTweBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击右二按钮");
                Debug.Log("拍卖行");
                AudioDeviceData.PalyAudioEffect("1", "3");

            });
            // Ignores ChooseIndex: it opens the adventure panel for any index, directly or after
            // the exit animation, and does not touch the friends list.
            rightThreeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                Debug.Log("点击右三游戏");

                if (MainHallPanelController.Instance.RetrunAniState())
                {
                    MainHallPanelController.Instance.OpenAdventurePanelView();
                }
                else
                {
                    OpenOtherView(() => MainHallPanelController.Instance.OpenAdventurePanelView());
                }

            });

            // Collapsing both sides puts the buttons at their panel centres before the home
            // positions below are read; the circle resets do not move the panels themselves.
            ClearDotween();
            LeftCircleInitPos();
            RightCircleInitPos();


            // The home positions are whatever the two panels hold when the view is first enabled.
            // Kill leaves a tween's target where it stopped, so later enables keep these values.
            leftRectVec = new Vector2(leftrectTrans.anchoredPosition.x, leftrectTrans.anchoredPosition.y);
            rightRectVec = new Vector2(rightTrans.anchoredPosition.x, rightTrans.anchoredPosition.y);
        }


        public void SetLeftPanelSpeed()
        {
            // Stops every stored sequence before collapsing, so none of their end callbacks can
            // change isStartAni afterwards.
            ClearDotween();
            LeftCircleInitPos();
            RightCircleInitPos();
            isStartAni = false;
            IsNeedUpdate = false;


        }
        
        
        public void SetMiddlePos()
        {
            Debug.Log("++++++++++++++++++++++++collect public void SetControllerPos()Screen.width:   " + Screen.width);
            // Parks the whole view off screen to the right at X = moveSpace and draws it above its
            // siblings, ready for StartShowMiddleAni to slide it in.
            RectTran.localPosition = new Vector3(moveSpace, 0f, 0f);
            RectTran.SetAsLastSibling();
            // The left panel starts at X = -637 and inactive; StartShowMiddleAni activates it and
            // slides it home while the view moves in.
            SetLeftMainPanelPos();
            rightTrans.anchoredPosition = rightRectVec;
            leftPanelGo.SetActive(false);
        }

        public void StartShowMiddleAni()
        {
            Debug.Log("++++++++++++collect StartShowMiddleAni++++++++++++++");
            leftPanelGo.SetActive(true);
            rightPanelGo.SetActive(true);
            // Only the left circles are collapsed here; the right side stays as it is until
            // StartShowAni rebuilds both.
            ClearDotween();
            LeftCircleInitPos();

            if (MoveInquenceAni1 != null) MoveInquenceAni1.Kill();
            MoveInquenceAni1 = DOTween.Sequence();
            // Both tweens start together and last 1.1 s; the completion callback sits on the
            // view's move, so the circle show and the bottom panel check begin once the view
            // reaches X = 0.
            MoveInquenceAni1.Join(leftrectTrans.DOAnchorPos(leftRectVec, 1.1f).SetEase(Ease.OutCubic));
            MoveInquenceAni1.Join(RectTran.DOLocalMoveX(0, 1.1f).SetEase(Ease.OutCubic).OnComplete(()=>
                {
                    StartShowAni();
                    MainBottomPanelView.Instance.JudgeNeedUpAni();
                }));
            MoveInquenceAni1.Play();
            // The background move starts at the same time as the slide, not after it.
            MainBackPanelController.Instance.MoveBackGroundAni(2);
        }

        public void StartReturnMiddleAni()
        {
            // Slides the view back to moveSpace over 1.1 s; isStartAni and IsShow are cleared only
            // on completion, so a kill before then leaves both as they were.
            if (MoveOutquenceAni1 != null) MoveOutquenceAni1.Kill();
            MoveOutquenceAni1 = DOTween.Sequence();
            MoveOutquenceAni1.Join(RectTran.DOLocalMoveX(moveSpace, 1.1f).SetEase(Ease.OutCubic).OnComplete(() =>
            {
                isStartAni = false;
                IsShow = false;
            }));




            MoveOutquenceAni1.Play();
        }

        public void SetLeftPanelPos()
        {
        }

        public void SetLeftMainPanelPos()
        {
            // -15 - 622 gives X = -637, the mirror of SetRightPanelPos.
            leftrectTrans.anchoredPosition =new Vector2(-15f - viewSp, 8f); ;
        }


        public void SetRightPanelPos()
        {
            rightTrans.anchoredPosition =new Vector2(viewSp+15f, 8f);
        }


        public void StartRightMoveAni()
        {
            ClearDotween();
            RightCircleInitPos();
            // This tween and the one in StartMoveAni are not stored in a field, so ClearDotween
            // does not stop them.
            rightTrans.DOAnchorPos(rightRectVec, 1.1f).SetEase(Ease.OutCubic);
        }

        public void StartMoveAni()
        {
            ClearDotween();
            LeftCircleInitPos();
            // Slides for 1 s, against the 1.1 s used by StartRightMoveAni.
            leftrectTrans.DOAnchorPos(leftRectVec, 1f).SetEase(Ease.OutCubic);
        }

        public void SetAniIsRun(bool isRun)
        {
            // Called from the end callbacks of the left show and hide sequences and of
            // CircleMoveOutAni to set isStartAni when they finish.
            isStartAni = isRun;
        }


        /// <summary>
        /// 从登录界面来第一启动动画
        /// </summary>
        public void StartShowAni()
        {
            // Resets both panel scales to 1 before the circle sequences; the left one runs with
            // isRun false, so isStartAni returns to false when its 0.39 s sequence ends.
            Debug.Log("+++++++++++++++++MaincollectPanelView:StartShowAni+++++++++");
            leftPanelGo.transform.localScale = Vector3.one;
            rightPanelGo.transform.localScale = Vector3.one;
            isStartAni = true;
             LeftStartShowAni(false);
            RightStartShowAni();
        }

        public void MainStartRe()
        {
            // Runs as the finishing callback of StartHideAni in both of its branches.
            Debug.Log("MainMiddlePanelView:isleftPlay = false");
            MainHallPanelController.Instance.StartReturnAni();
            LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
        }

        public void StartHideAni(bool haveSecondView, bool isTurn = true)
        {
            // With a second view the circles stay collapsed: the overlay starts opaque and the
            // panels start at X = -325 and 325, then after 0.4 s the overlay fades and the panels
            // return to home X over 0.5 s, ending at 0.9 s. StartLeaveCol and CircleMoveInAni use
            // the same opening and differ in what runs at the end.
            if (haveSecondView)
            {
                if (MoveInquenceAni1 != null) MoveInquenceAni1.Kill();
                MoveInquenceAni1 = DOTween.Sequence();
                isStartAni = true;
                aniBgCanvas.gameObject.SetActive(true);
                aniBgCanvas.alpha = 1;
                LeftCircleInitPos();
                RightCircleInitPos();
                leftrectTrans.anchoredPosition = new Vector2(-325f, leftRectVec.y);
                rightTrans.anchoredPosition = new Vector2(325f, rightRectVec.y);
              
                MoveInquenceAni1.Insert(0.4f, aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.OutQuad))
                .Insert(0.4f, leftrectTrans.DOAnchorPosX(leftRectVec.x, 0.5f).SetEase(Ease.OutCubic)).Insert(0.4f, rightTrans.DOAnchorPosX(rightRectVec.x, 0.5f).SetEase(Ease.OutCubic)).AppendCallback(() =>
                {
                    aniBgCanvas.gameObject.SetActive(false);
                    MainStartRe();
                    
                    MainTopPanelView.Instance.StartUpAni();
                });

                MoveInquenceAni1.Play();
            }
            else
            {
                // Without a second view the top and bottom panels start their moves at once and
                // both circle sets collapse from the home panel positions; the left hide passes
                // isRun false, so isStartAni is false again when it ends and MainStartRe runs.
                MainTopPanelView.Instance.StartUpAni();
                
                MainBottomPanelView.Instance.StartDownAni();
                 isStartAni = true;
                 aniBgCanvas.gameObject.SetActive(false);
                 leftrectTrans.anchoredPosition = leftRectVec;
                 rightTrans.anchoredPosition = rightRectVec;
                 LeftStartHideAni(false, MainStartRe,null,null,isTurn);
                 RightStartHideAni();
            }

        }


        public void OpenOtherView(Action act)
        {
            // Timeline: the left collapse takes 0.35 s and then calls CircleMoveOutAni(act), which
            // runs act 0.3 s into its 0.6 s slide, about 0.65 s after this call; isStartAni stays
            // true until that slide ends near 0.95 s. The overlay fade-in is not stored, so
            // ClearDotween does not stop it.
            isStartAni = true;
            leftrectTrans.anchoredPosition = leftRectVec;
            rightTrans.anchoredPosition = rightRectVec;
            aniBgCanvas.gameObject.SetActive(true);
            aniBgCanvas.alpha = 0f;
            aniBgCanvas.DOFade(1f, 0.8f);
            LeftStartHideAni(true, null, CircleMoveOutAni,act);
            RightStartHideAni();
        }


        public void CircleMoveOutAni(Action ac)
        {
            // Starts the bottom panel's down move and pushes the panels out to X = -400 and 400;
            // act, if given, runs halfway through at 0.3 s.
            if (MoveOutquenceAni1 != null) MoveOutquenceAni1.Kill();
            MoveOutquenceAni1 = DOTween.Sequence();
            MainBottomPanelView.Instance.StartDownAni();
            MoveOutquenceAni1.Join(leftrectTrans.DOAnchorPosX(-400f, 0.6f).SetEase(Ease.OutCubic))
                .Join(rightTrans.DOAnchorPosX(400f, 0.6f).SetEase(Ease.OutCubic))
                .InsertCallback(0.3f, () =>
                {
                    if (ac != null)
                    {
                        ac();
                    }
                }).AppendCallback(() =>
                {
                    SetAniIsRun(false);
                });
            MoveOutquenceAni1.Play();
        }

        public void CircleMoveInAni(bool haveDelay = false)
        {
            if (MoveInquenceAni1 != null) MoveInquenceAni1.Kill();
            MoveInquenceAni1 = DOTween.Sequence();
            // Same opening as the second-view branch of StartHideAni. With haveDelay the fade and
            // slides run from 0.4 s to 0.9 s, otherwise from 0 to 0.5 s; then the overlay is
            // deactivated and both circle sets play their show animation, the left one with isRun
            // false.
            isStartAni = true;
            aniBgCanvas.gameObject.SetActive(true);
            aniBgCanvas.alpha = 1;
            LeftCircleInitPos();
            RightCircleInitPos();
            leftrectTrans.anchoredPosition = new Vector2(-325f, leftRectVec.y);
            rightTrans.anchoredPosition = new Vector2(325f, rightRectVec.y);
            if (haveDelay)
            {
                
                MoveInquenceAni1.Insert(0.4f, aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.OutQuad))
                .Insert(0.4f, leftrectTrans.DOAnchorPosX(leftRectVec.x, 0.5f).SetEase(Ease.OutCubic))
                .Insert(0.4f, rightTrans.DOAnchorPosX(rightRectVec.x, 0.5f).SetEase(Ease.OutCubic));
            }
            else
            {
                MoveInquenceAni1.Join(aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.OutQuad))
                .Join(leftrectTrans.DOAnchorPosX(leftRectVec.x, 0.5f).SetEase(Ease.OutCubic))
                .Join(rightTrans.DOAnchorPosX(rightRectVec.x, 0.5f).SetEase(Ease.OutCubic));
            }
           
            MoveInquenceAni1.AppendCallback(() =>
                 {
                     aniBgCanvas.gameObject.SetActive(false);
                     LeftStartShowAni(false);
                     RightStartShowAni();

                 });
            MoveInquenceAni1.Play();
        }

        public void InitData()
        {
            // Back to 0, so the button handlers only log and play the sound until
            // SetButtonDataOFLogin assigns an index.
            ChooseIndex = 0;
            ClearDotween();

            isleftPlay = false;
            isrightPlay = false;
            isStartAni = false;
            isSwitch = false;
            // Resets the view's anchored position to (0, 0), replacing any off-screen offset from
            // SetMiddlePos or StartReturnMiddleAni.
            RectTran.anchoredPosition = Vector2.zero;
            leftrectTrans.anchoredPosition = leftRectVec;
            rightTrans.anchoredPosition = rightRectVec;
            leftPanelGo.SetActive(true);
            rightPanelGo.SetActive(true);
            // The third right button's title is replaced only when the config's cheat flag is on;
            // otherwise the prefab text stays.
            if (GameStaticData.configvo.isOpenCheat)
            {
                rightThreeTxt.text = "PVE关卡(1)";
            }
        }

        public void SetButtonDataOFLogin(int index)
        {
            // The index read by the button listeners; see ChooseIndex for which values have
            // actions.
            ChooseIndex = index;
        }

        public void SetImgShowOrHide(bool isShow = false)
        {
            // The default false hides both background images.
            leftbgGo.SetActive(isShow);
            rightbgGo.SetActive(isShow);
        }

        public void MoveBgAni()
        {
            // Hides the left panel, starts the 1.1 s slide off screen and calls the hall
            // controller's battle view callback at once, without waiting for the slide.
            leftPanelGo.SetActive(false);

            StartReturnMiddleAni();
            MainHallPanelController.Instance.SetBattleViewCallback();
        }

        public void StartLeaveCol(bool haveSecondView)
        {
            // Same overlay-and-slide opening as StartHideAni, ending with MoveBgAni at 0.9 s in
            // place of MainStartRe.
            if (haveSecondView)
            {
                if (MoveInquenceAni1 != null) MoveInquenceAni1.Kill();
                MoveInquenceAni1 = DOTween.Sequence();
                isStartAni = true;
                aniBgCanvas.gameObject.SetActive(true);
                aniBgCanvas.alpha = 1;
                LeftCircleInitPos();
                RightCircleInitPos();
                leftrectTrans.anchoredPosition = new Vector2(-325f, leftRectVec.y);
                rightTrans.anchoredPosition = new Vector2(325f, rightRectVec.y);

                MoveInquenceAni1.Insert(0.4f, aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.OutQuad))
                .Insert(0.4f, leftrectTrans.DOAnchorPosX(leftRectVec.x, 0.5f).SetEase(Ease.OutCubic)).Insert(0.4f, rightTrans.DOAnchorPosX(rightRectVec.x, 0.5f).SetEase(Ease.OutCubic)).AppendCallback(() =>
                {
                    aniBgCanvas.gameObject.SetActive(false);
                    MoveBgAni();
                   
                });

                MoveInquenceAni1.Play();
            }
            else
            {
                // Without a second view the left collapse runs with isRun true, so isStartAni
                // stays true through MoveBgAni until StartReturnMiddleAni's slide completes.
                aniBgCanvas.gameObject.SetActive(false);
                leftrectTrans.anchoredPosition = leftRectVec;
                rightTrans.anchoredPosition = rightRectVec;
                 isStartAni = true;
                 LeftStartHideAni(true, MoveBgAni);
                 RightStartHideAni();
            }
        }

        /// <summary>
        /// 左侧圆圈消失
        /// </summary>
        public void LeftCircleInitPos()
        {
            // Collapsed state: buttons at the panel centre, button and icon colours (0,0,0,0) so
            // they are invisible, circle and role image at 0.9 scale, no rotation, titles hidden.
            // LeftStartShowAni starts from this layout and LeftStartHideAni ends in it, apart from
            // the optional 180 degree flip.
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
            leftImRect.localEulerAngles = new Vector3(0, 0, 0);
            leftoneTxtGo.gameObject.SetActive(false);
            leftTweTxtGo.gameObject.SetActive(false);
            leftThreeTxtGo.gameObject.SetActive(false);
        }

        /// <summary>
        /// 左侧圆圈最终位置
        /// </summary>
        public void LeftCircleFinalPos()
        {
            // Fanned-out state with opaque white colours and titles shown; the three positions
            // must match the targets in LeftStartShowAni, since LeftStartHideAni snaps here before
            // collapsing.
            leftoneBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(467.1f, 186f);
            leftoneBtn.GetComponent<Image>().color = Vector4.one;

            leftTweBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(543.06f, 0f);
            leftTweBtn.GetComponent<Image>().color = Vector4.one;

            leftThreeBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(436.26f, -186f); ;
            leftThreeBtn.GetComponent<Image>().color = Vector4.one;

            leftoneBtnIcon.color = Vector4.one;
            leftTweBtnIcon.color = Vector4.one;
            leftThreeBtnIcon.color = Vector4.one;
            leftIncircleBg.localScale = Vector3.one;
            leftInroleImage.localScale = Vector3.one;

            leftImRect.localEulerAngles = new Vector3(0, 0, 0);
            leftoneTxtGo.gameObject.SetActive(true);
            leftTweTxtGo.gameObject.SetActive(true);
            leftThreeTxtGo.gameObject.SetActive(true);
        }

        public void ClearDotween()
        {
            // Killing leaves each target where it stopped and skips the sequence's remaining
            // callbacks, so callers reset positions and flags themselves; tweens not held in these
            // six fields keep running.
            aniBgCanvas.gameObject.SetActive(false);
            Debug.Log("++++++++++++++++++++++++++collect ClearDotween+++++++++++++++++");
            if (leftquencShoweAni1 != null)
            {
                leftquencShoweAni1.Kill();
            }

            if (leftquenceHideAni2 != null)
            {
                leftquenceHideAni2.Kill();
            }


            if (rightquencShoweAni1 != null)
            {
                rightquencShoweAni1.Kill();
            }

            if (rightquenceHideAni1 != null)
            {
                rightquenceHideAni1.Kill();
            }

            if (MoveOutquenceAni1 != null)
            {
                MoveOutquenceAni1.Kill();

            }

            if (MoveInquenceAni1 != null)
            {
                MoveInquenceAni1.Kill();

            }
        }

        /// <summary>
        /// 第一次启动左面板
        /// </summary>
        public void LeftStartShowAni(bool isRun = true,Action ac = null)
        {
            // Timeline: from 0 to 0.27 s the circle and role image grow from 0.9 to 1; from 0.13
            // to 0.39 s the buttons slide from the centre to their fanned positions; from 0.2 to
            // 0.28 s colours fade in; at 0.34 s the titles appear. At 0.39 s isStartAni is set to
            // isRun, then finishAc runs once, then ac.
            if (leftquencShoweAni1 != null)
            {
                leftquencShoweAni1.Kill();
            }


            if (leftquenceHideAni2 != null)
            {
                leftquenceHideAni2.Kill();
            }


            leftquencShoweAni1 = DOTween.Sequence();
            Debug.Log("+++++++++++++++++++++++collect  11111111111111111111111111+++++++++++++++++++++++++");
            // Collapsing first makes the show start from the same layout even when a hide was cut
            // off midway.
            LeftCircleInitPos();
            leftquencShoweAni1.Join(leftIncircleBg.DOScale(Vector3.one, 0.27f))
                .Join(leftInroleImage.DOScale(Vector3.one, 0.27f))
                .Insert(0.13f, leftoneBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(467.1f, 186f), 0.26f))
                .Insert(0.13f, leftTweBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(543.06f, 0f), 0.26f))
                .Insert(0.13f, leftThreeBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(436.26f, -186f), 0.26f))
                .Insert(0.2f, leftoneBtnIcon.DOColor(Vector4.one, 0.08f))
                .Insert(0.2f, leftTweBtnIcon.DOColor(Vector4.one, 0.08f)).Insert(0.2f, leftThreeBtnIcon.DOColor(Vector4.one, 0.08f))
                .Insert(0.2f, leftoneBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f))
                .Insert(0.2f, leftTweBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f))
                .Insert(0.2f, leftThreeBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f))
                .InsertCallback(0.34f, () =>
                {
                  
                    leftoneTxtGo.gameObject.SetActive(true);
                    leftTweTxtGo.gameObject.SetActive(true);

                    leftThreeTxtGo.gameObject.SetActive(true);
                })
                .AppendCallback(() =>
                 {
                    
                                SetAniIsRun(isRun);
                                // finishAc is set to null after it runs, so a new callback
                                // assigned inside it is discarded.
                                if (finishAc != null)
                                {
                                    finishAc();
                                    finishAc = null;
                                }
                    
                                if (ac!=null)
                                {
                                    ac();
                                }    
                 });
            leftquencShoweAni1.Play();
        }

        /// <summary>
        /// 左面板退出动画
        /// </summary>
        public void LeftStartHideAni(bool isRun = true, Action ac = null, Action<Action> act = null,Action callBack=null, bool isTurn = true)
        {
            // Timeline: the buttons slide to the centre over 0.26 s, and with isTurn the role
            // image also turns to 180 degrees around Y; colours fade out from 0.04 to 0.12 s;
            // titles hide at 0.05 s; circle and role image shrink to 0.9 from 0.12 to 0.35 s. At
            // 0.35 s isStartAni is set to isRun, then ac runs, then act is called with callBack.
            if (leftquencShoweAni1 != null)
            {
                leftquencShoweAni1.Kill();
            }


            if (leftquenceHideAni2 != null)
            {
                leftquenceHideAni2.Kill();
            }

            leftquenceHideAni2 = DOTween.Sequence();
            // Snapping to the fanned layout first makes the hide start from a known state even
            // when the show was interrupted.
            LeftCircleFinalPos();
            leftquenceHideAni2.Join(leftoneBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f))
                .Join(leftTweBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f))
                .Join(leftThreeBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f));
            if (isTurn)
            {
                leftquenceHideAni2.Join(leftImRect.DOLocalRotateQuaternion(Quaternion.Euler(0, 180, 0), 0.26f));
            }
            leftquenceHideAni2.Insert(0.04f, leftoneBtnIcon.DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, leftTweBtnIcon.DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, leftThreeBtnIcon.DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, leftoneBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, leftTweBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, leftThreeBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f))
                .InsertCallback(0.05f, () =>
                {
            
                    leftoneTxtGo.gameObject.SetActive(false);
                    leftTweTxtGo.gameObject.SetActive(false);
                    leftThreeTxtGo.gameObject.SetActive(false);
                }).Insert(0.12f, leftIncircleBg.DOScale(Vector3.one * 0.9f, 0.23f))
                .Insert(0.12f, leftInroleImage.DOScale(Vector3.one * 0.9f, 0.23f)).AppendCallback(() =>
                 {
                     SetAniIsRun(isRun);
                     if (ac != null)
                     {
                        ac();
                     }

                     if (act != null)
                     {
                         act(callBack);
                     }
                 });
           
            leftquenceHideAni2.Play();
        }

        /// <summary>
        /// 右面板初始化位置
        /// </summary>
        public void RightCircleInitPos()
        {
            // Right-side counterpart of LeftCircleInitPos; it resets no rotation, since the right
            // hide turns nothing.
            rightoneBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            rightoneBtn.GetComponent<Image>().color =  Vector4.zero;

            rightTweBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            rightTweBtn.GetComponent<Image>().color =  Vector4.zero;

            rightThreeBtn.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            rightThreeBtn.GetComponent<Image>().color =  Vector4.zero;

            rightoneBtnIcon.color = Vector4.zero;
            rightTweBtnIcon.color = Vector4.zero;
            rightThreeBtnIcon.color = Vector4.zero;
            rightIncircleBg.localScale = Vector3.one * 0.9f;
            rightInroleImage.localScale = Vector3.one * 0.9f;

            rightoneTxtGo.gameObject.SetActive(false);
            rightTweTxtGo.gameObject.SetActive(false);
            rightThreeTxtGo.gameObject.SetActive(false);
        }

        /// <summary>
        /// 右面板最终位置
        /// </summary>
        public void RightCircleFinalPos()
        {
            // These X values are not exact negatives of the left ones, so each side has its own
            // numbers; keep them equal to the targets in RightStartShowAni.
            rightoneBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-464.7f, 186f);
            rightoneBtn.GetComponent<Image>().color = Vector4.one;

            rightTweBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-550.8f, 0f);
            rightTweBtn.GetComponent<Image>().color = Vector4.one;

            rightThreeBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-449.8f, -186f); ;
            rightThreeBtn.GetComponent<Image>().color = Vector4.one;

            rightoneBtnIcon.color = Vector4.one;
            rightTweBtnIcon.color = Vector4.one;
            rightThreeBtnIcon.color = Vector4.one;
            rightIncircleBg.localScale = Vector3.one;
            rightInroleImage.localScale = Vector3.one;

            rightoneTxtGo.gameObject.SetActive(true);
            rightTweTxtGo.gameObject.SetActive(true);
            rightThreeTxtGo.gameObject.SetActive(true);
        }

        /// <summary>
        /// 右面板初始化动画
        /// </summary>
        public void RightStartShowAni(Action ac = null)
        {
            // Same timeline as LeftStartShowAni, ending at 0.39 s, but it neither changes
            // isStartAni nor runs finishAc; only ac is called at the end.
            if (rightquencShoweAni1 != null)
            {
                rightquencShoweAni1.Kill();
            }

            if (rightquenceHideAni1 != null)
            {
                rightquenceHideAni1.Kill();
            }
            rightquencShoweAni1 = DOTween.Sequence();
            RightCircleInitPos();
            rightquencShoweAni1.Join(rightIncircleBg.DOScale(Vector3.one, 0.27f)).Join(rightInroleImage.DOScale(Vector3.one, 0.27f))
                .Insert(0.13f, rightoneBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-464.7f, 186f), 0.26f))
                .Insert(0.13f, rightTweBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-550.8f, 0f), 0.26f))
                .Insert(0.13f, rightThreeBtn.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-449.8f, -186f), 0.26f))
                .Insert(0.2f, rightoneBtnIcon.DOColor(Vector4.one, 0.08f))
                .Insert(0.2f, rightTweBtnIcon.DOColor(Vector4.one, 0.08f)).Insert(0.2f, rightThreeBtnIcon.DOColor(Vector4.one, 0.08f))
                .Insert(0.2f, rightoneBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f))
                .Insert(0.2f, rightTweBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f))
                .Insert(0.2f, rightThreeBtn.GetComponent<Image>().DOColor(Vector4.one, 0.08f))
                .InsertCallback(0.34f, () =>
                {
                    
                    rightoneTxtGo.gameObject.SetActive(true);
                    rightTweTxtGo.gameObject.SetActive(true);
                    
                    rightThreeTxtGo.gameObject.SetActive(true);
                }).AppendCallback(() =>
                {
                    if (ac != null)
                            ac();
                });
           
            rightquencShoweAni1.Play();
        }


        /// <summary>
        /// 右面板退出动画
        /// </summary>
        public void RightStartHideAni(Action ac = null)
        {
            // Like LeftStartHideAni without the flip or the isStartAni change; its shrink lasts
            // 0.27 s, not 0.23 s, so it ends at 0.39 s, 0.04 s after the left hide, and the
            // callers in this class pass no ac to wait on it.
            if (rightquencShoweAni1 != null)
            {
                rightquencShoweAni1.Kill();
            }


            if (rightquenceHideAni1 != null)
            {
                rightquenceHideAni1.Kill();
            }

            rightquenceHideAni1 = DOTween.Sequence();
            RightCircleFinalPos();
            rightquenceHideAni1.Join(rightoneBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f))
                .Join(rightTweBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f))
                .Join(rightThreeBtn.GetComponent<RectTransform>().DOAnchorPos(Vector2.zero, 0.26f))
                .Insert(0.04f, rightoneBtnIcon.DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, rightTweBtnIcon.DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, rightThreeBtnIcon.DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, rightoneBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, rightTweBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f))
                .Insert(0.04f, rightThreeBtn.GetComponent<Image>().DOColor(Vector4.zero, 0.08f))
                .InsertCallback(0.05f, () =>
                {
                 
                    rightoneTxtGo.gameObject.SetActive(false);
                    rightTweTxtGo.gameObject.SetActive(false);
                    rightThreeTxtGo.gameObject.SetActive(false);
                }).Insert(0.12f, rightIncircleBg.DOScale(Vector3.one * 0.9f, 0.27f))
                .Insert(0.12f, rightInroleImage.DOScale(Vector3.one * 0.9f, 0.27f)).AppendCallback(() =>
                {
                    if (ac != null)
                        ac();
                });
            rightquenceHideAni1.Play();
        }

        /// <summary>
        /// Adds nothing to the base update.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
        }

        /// <summary>
        /// 设置初始化界面
        /// </summary>
        public void ResetAllAnime()
        {
            // Snaps both sides to the fanned layout and clears the flags without animating; unlike
            // SetLeftPanelSpeed it does not call ClearDotween, so a sequence still playing keeps
            // moving these elements.
            isSwitch = false;
            LeftCircleFinalPos();
            isrightPlay = false;
            RightCircleFinalPos();
            isleftPlay = false;
            isStartAni = false;
            IsNeedUpdate = false;
          
        }
        #endregion

        #region ====================AView的方法
        /// <summary>
        /// These lifecycle overrides only forward to the base view.
        /// </summary>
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
        #endregion
    }
}
