/*
 * Runs the two-sided middle panel of the main hall screen. Init finds every child node by path,
 * then ElementInit loads two sets of six button sprites, wires the six button click handlers and
 * snaps the layout to rest. ChooseIndex (0 after InitData, otherwise 1 or 2) picks the texts,
 * sprites, role icons, background shader progress and the action each button runs. Clicks are
 * debounced by isClick, which M_Update clears once delayTime passes 0.5 seconds. Each animation is
 * a DOTween sequence kept in a field, so every restart kills the previous one, and isStartAni
 * stays true until a sequence's end callback or a reset clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Zero;
using BrinoVex;
using DG.Tweening;
using TMPro;
using UnityEngine.UI;

namespace GalneDor
{
    public class MainMiddlePanelView : AView
    {
        /// <summary>
        /// Static handle that OnEnable and OnInit overwrite, so it points at the most recently
        /// enabled or initialised instance.
        /// </summary>
        public static MainMiddlePanelView Instance;

        #region ===左右大的面板===

        //左右panl节点
        public RectTransform leftrectTrans;
        /// <summary>
        /// Both side panels slide to x 0 and back during StartMakeAnimator; their rest positions
        /// are kept in leftRectVec and rightRectVec.
        /// </summary>
        public RectTransform rightrectTrans;
        /// <summary>
        /// Overlay that StartShowAniBgAni fades in and StartHideAniBgAni fades out; it is
        /// deactivated whenever no fade is running.
        /// </summary>
        public CanvasGroup aniBgCanvas;
        /// <summary>
        /// Material of the left background image, taken in Init; its "_Progress" float is set to 1
        /// or 0, or tweened between them, depending on ChooseIndex.
        /// </summary>
        public Material mainBgMater;
        #endregion

        #region ===按钮节点===
        //按钮节点
        public RectTransform leftoneRect;
        /// <summary>
        /// Whole button groups, which collapse to Vector2.zero and fly back to the fixed rest
        /// positions used in LeftCircleFinalPos and RightCircleFinalPos.
        /// </summary>
        public RectTransform leftTweRect;
        public RectTransform leftThreeRect;
        public RectTransform rightoneRect;
        public RectTransform rightTweRect;
        public RectTransform rightThreeRect;
        //按钮节点
        public Button leftoneBtn;
        public Button leftTweBtn;
        public Button leftThreeBtn;
        public Button rightoneBtn;
        public Button rightTweBtn;
        public Button rightThreeBtn;
        /// <summary>
        /// Icon images that ButtonVoluationOfName fills from duiSpriteList or colSpriteList, with
        /// index 0 to 5 meaning left one, two, three, then right one, two, three.
        /// </summary>
        public Image leftoneBtnIcon;
        public Image leftTweBtnIcon;
        public Image leftThreeBtnIcon;
        public Image rightoneBtnIcon;
        public Image rightTweBtnIcon;
        public Image rightThreeBtnIcon;
        /// <summary>
        /// Six sprites used when ChooseIndex is not 2, filled once in ElementInit.
        /// </summary>
        private List<Sprite> duiSpriteList = new List<Sprite>();
        /// <summary>
        /// Six sprites used when ChooseIndex is 2, in the same button order as duiSpriteList.
        /// </summary>
        private List<Sprite> colSpriteList = new List<Sprite>();
        #endregion

        #region===职业图标圆圈===
        /// <summary>
        /// Outer circle and inner role image for each side, scaled down to 0.9 and back during
        /// StartMakeAnimator.
        /// </summary>
        public RectTransform leftIncircleBg;
        public RectTransform leftInroleImage;
        public RectTransform rightIncircleBg;
        public RectTransform rightInroleImage;

        #endregion
        #region===文本===
        /// <summary>
        /// Button titles written by ButtonVoluationOfName.
        /// </summary>
        public TextMeshPro leftoneTxt;
        public TextMeshPro leftTweTxt;
        public TextMeshPro leftThreeTxt;
        public TextMeshPro rightoneTxt;
        public TextMeshPro rightTweTxt;
        public TextMeshPro rightThreeTxt;
        /// <summary>
        /// Title containers, hidden at 0.15 s and shown again at 1.03 s of StartMakeAnimator.
        /// </summary>
        public RectTransform leftoneTxtGo;
        public RectTransform leftTweTxtGo;
        public RectTransform leftThreeTxtGo;
        public RectTransform rightoneTxtGo;
        public RectTransform rightTweTxtGo;
        public RectTransform rightThreeTxtGo;
        #endregion

        #region===图标===
        /// <summary>
        /// Icon background that turns about Y to -90 degrees (edge-on) and back, so that the
        /// icon1/icon2 swap at 0.64 s happens while it is edge-on.
        /// </summary>
        public RectTransform leftImgIconBgRect;
        /// <summary>
        /// Ring that spins to ±180 degrees and back during StartMakeAnimator.
        /// </summary>
        public RectTransform leftImgIconQuan;
        /// <summary>
        /// icon1 is shown when ChooseIndex is 1 and icon2 otherwise; the same rule applies on the
        /// right.
        /// </summary>
        public GameObject leftImgOneIcon;
        public GameObject leftImgTweIcon;
        public RectTransform rightImgIconBgRect;
        public RectTransform rightImgIconQuan;
        public GameObject rightImgOneIcon;
        public GameObject rightImgTweIcon;
        #endregion
        #region===右边按钮===
        /// <summary>
        /// Whole right button group, active only while ChooseIndex is 1.
        /// </summary>
        public GameObject rightBtnsGo;
        #endregion


        #region===分左右panel===
        /// <summary>
        /// Root objects of the two halves; MainStartRe hides the left one.
        /// </summary>
        public GameObject leftPanelGo;
        public GameObject rightPanelGo;
        #endregion

        #region===动画===

        /// <summary>
        /// Sequence handles kept so that ClearDotween and the start methods can kill a running
        /// sequence before building a new one.
        /// </summary>
        public Sequence quencShoweAni;
        public Sequence quenceHideAni;
        public Sequence mainquencShoweAni;
        public Sequence mainquenceHideAni;
        public Sequence showAniquenceAni;
        public Sequence hideAniquenceAni;
        #endregion
        /// <summary>
        /// Rest anchored position of the left panel, captured in ElementInit; StartMakeAnimator
        /// slides the panel to x 0 and back to it, and LeftCircleFinalPos restores it.
        /// </summary>
        private Vector2 leftRectVec;
        /// <summary>
        /// Rest anchored position of the right panel, used the same way as leftRectVec.
        /// </summary>
        private Vector3 rightRectVec;
        /// <summary>
        /// True while a fade or the button animation plays; sequence end callbacks, InitData,
        /// InitView, SetLeftPanelSpeed and ResetAllAnime set it back to false.
        /// </summary>
        public bool isStartAni;
        /// <summary>
        /// Current mode: 1 shows the right buttons and the first sprite set, 2 shows the second set
        /// with empty right titles, and 0 is the value after InitData.
        /// </summary>
        public int ChooseIndex;
        public Action finishAc;
        /// <summary>
        /// Click lock, set by any handler that gets past its guards and cleared by M_Update after
        /// 0.5 s or by InitData or ResetAllAnime.
        /// </summary>
        private bool isClick;
        /// <summary>
        /// Seconds since the last accepted click; each handler resets it to 0 and M_Update adds
        /// each frame's time.
        /// </summary>
        private float delayTime;
        /// <summary>
        /// Last value StartMakeAnimator wrote to the background shader's "_Progress".
        /// </summary>
        private float ProgressNum = 1f;
        /// <summary>
        /// Registers this view as Instance each time it is enabled.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }
        /// <summary>
        /// Lookups must come first, because ElementInit reads leftrectTrans, rightrectTrans and the
        /// buttons; InitData then clears the mode and lock flags.
        /// </summary>
        public void Init()
        {
            Image leftImg = FindChild<Image>("Imagebg/leftImage");
            mainBgMater = leftImg.material;
            // Starts the background at progress 1, the same value SetShowAnimater uses for mode 1.
            mainBgMater.SetFloat("_Progress", 1);
            leftrectTrans = FindChild<RectTransform>("leftPanel");
            rightrectTrans = FindChild<RectTransform>("rightPanel");
            aniBgCanvas = FindChild<CanvasGroup>("aniBg");
            leftoneRect = FindChild<RectTransform>("leftPanel/buttonGo/button01");
            leftTweRect = FindChild<RectTransform>("leftPanel/buttonGo/button02");
            leftThreeRect = FindChild<RectTransform>("leftPanel/buttonGo/button03");
            rightoneRect = FindChild<RectTransform>("rightPanel/buttonGo/button01");
            rightTweRect = FindChild<RectTransform>("rightPanel/buttonGo/button02");
            rightThreeRect = FindChild<RectTransform>("rightPanel/buttonGo/button03");
            leftoneBtn = FindChild<Button>("leftPanel/buttonGo/button01/button");
            leftTweBtn = FindChild<Button>("leftPanel/buttonGo/button02/button");
            leftThreeBtn = FindChild<Button>("leftPanel/buttonGo/button03/button");
            rightoneBtn = FindChild<Button>("rightPanel/buttonGo/button01/button");
            rightTweBtn = FindChild<Button>("rightPanel/buttonGo/button02/button");
            rightThreeBtn = FindChild<Button>("rightPanel/buttonGo/button03/button");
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
            // rightBtnsGo is the right button container, which ButtonVoluationOfName toggles as a
            // whole.
            rightBtnsGo = FindChild("rightPanel/buttonGo");
            leftImgIconBgRect = FindChild<RectTransform>("leftPanel/InroleImage/Imageicon");
            leftImgIconQuan = FindChild<RectTransform>("leftPanel/InroleImage/iconquan");
            leftImgOneIcon = FindChild("leftPanel/InroleImage/Imageicon/icon1");
            leftImgTweIcon = FindChild("leftPanel/InroleImage/Imageicon/icon2");
            rightImgIconBgRect = FindChild<RectTransform>("rightPanel/InroleImage/Imageicon");
            rightImgIconQuan = FindChild<RectTransform>("rightPanel/InroleImage/iconquan");
            rightImgOneIcon = FindChild("rightPanel/InroleImage/Imageicon/icon1");
            rightImgTweIcon = FindChild("rightPanel/InroleImage/Imageicon/icon2");
            leftPanelGo = FindChild("leftPanel");
            rightPanelGo = FindChild("rightPanel");
            // ElementInit also captures the rest positions and snaps the layout, so it must run
            // after all the lookups above.
            ElementInit();
            InitData();

        }

        /// <summary>
        /// Loads the sprites, adds one click listener per button, stores the panel rest positions,
        /// then kills any sequences and snaps both sides to rest.
        /// </summary>
        public void ElementInit()
        {
            //职业1世界 位图 ：全部圆形
            Sprite duitexIcon01 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_pipei.png");
            duiSpriteList.Add(duitexIcon01);
            Sprite duitexIcon02 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_paiwei.png");
            duiSpriteList.Add(duitexIcon02);
            Sprite duitexIcon03 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_renji.png");
            duiSpriteList.Add(duitexIcon03);
            Sprite duitexIcon04 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_cardCol.png");
            duiSpriteList.Add(duitexIcon04);
            Sprite duitexIcon05 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_collect.png");
            duiSpriteList.Add(duitexIcon05);
            Sprite duitexIcon06 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_pve.png");
            duiSpriteList.Add(duitexIcon06);
            ///职业2冒险图 位图
            Sprite chadexIcon01 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_prop.png");
            colSpriteList.Add(chadexIcon01);
            Sprite chadexIcon02 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_guanzhan.png");
            colSpriteList.Add(chadexIcon02);
            Sprite duitexIcon3 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_world.png");
            colSpriteList.Add(duitexIcon3);

            Sprite duitexIcon4 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_world.png");
            colSpriteList.Add(duitexIcon4);
            Sprite duitexIcon5 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_world.png");
            colSpriteList.Add(duitexIcon5);
            Sprite duitexIcon6 = ResMgr.Ins.Load<Sprite>("ui_art/mainart.ab", "icon_world.png");
            colSpriteList.Add(duitexIcon6);
            // Each handler ignores the click while isClick is set. It then acts on ChooseIndex,
            // and if no branch returned early it locks clicks, zeroes delayTime and sets
            // IsNeedUpdate so that M_Update releases the lock. The lock is set even when
            // ChooseIndex matches no branch.
            leftoneBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左一按钮");
                if (isClick)
                {
                    return;
                }
                // Mode 1 cancels any pending match, opens deck choice with 5, then closes the
                // friends list if it is open.
                if (ChooseIndex == 1)
                {
                    
                    MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
                    MainHallPanelController.Instance.OpenChooseDeckForMatch(5);
                    // Closing the friends list also clears the top view's isClickFriend flag,
                    // which keeps the two in step.
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                }
                if (ChooseIndex == 2)
                { //道具菜单
                    // While a match is in progress this returns before the lock is set, so the
                    // click is neither acted on nor debounced.
                    if (MainHallPanelController.Instance.isBattleMatch)
                    {
                        return;
                    }

                    Debug.Log("道具背包");
                    
                    // Shows the loading view, then the prop bag. If RetrunAniState is true the bag
                    // animation plays at once; otherwise OpenOtherView fades the overlay in and
                    // runs PropbagViewAni as its end callback.
                    GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                    MainHallPanelController.Instance.OpenPropbagView();
                    if (MainHallPanelController.Instance.RetrunAniState())
                    {
                        MainHallPanelController.Instance.PropbagViewAni();
                    }
                    else
                    {
                        OpenOtherView(MainHallPanelController.Instance.PropbagViewAni);
                    }
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                }
                this.isClick = true;
                delayTime = 0;
                IsNeedUpdate = true;
            });
            // Left two: mode 1 opens deck choice with 5's neighbour 6, and mode 2 shows a popup
            // with word ids 412 and 594.
            leftTweBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左二按钮");
                if (isClick)
                {
                    return;
                }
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
                    string desc = GameStaticData.GetWordValue(412);
                    string tipsdesc = GameStaticData.GetWordValue(594);
                    PublicMethodUtils.Instance.SetPopupWindows(1, desc, null, null, tipsdesc, 1, false);

                }
                this.isClick = true;
                delayTime = 0;
                IsNeedUpdate = true;
            });
            // Left three: mode 1 sets the main hall controller's isAICombat to true and the login
            // controller's to false before opening deck choice with 7; mode 2 shows the same popup
            // as left two.
            leftThreeBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击左三按钮");
                if (isClick)
                {
                    return;
                }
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
                if (ChooseIndex == 2)
                {
                    Debug.Log("世界观");
                    string desc = GameStaticData.GetWordValue(412);
                    string tipsdesc = GameStaticData.GetWordValue(594);
                    PublicMethodUtils.Instance.SetPopupWindows(1, desc, null, null, tipsdesc, 1, false);
                }
                this.isClick = true;
                delayTime = 0;
                IsNeedUpdate = true;
            });
            // Unlike the left handlers, every right handler rejects clicks during a match in any
            // mode, before playing the click sound and before setting the lock.
            rightoneBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击右一按钮");
                if (isClick)
                {
                    return;
                }
                if (MainHallPanelController.Instance.isBattleMatch)
                {
                    return;
                }
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (ChooseIndex == 1)
                {
                    // Requests collection 2, then shows the loading view.
                    MainHallPanelController.Instance.SendMessageOfGetCollection(2);
                    GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                }
                this.isClick = true;
                delayTime = 0;
                IsNeedUpdate = true;
            });
            rightTweBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击右二按钮");
                if (isClick)
                {
                    return;
                }
                if (MainHallPanelController.Instance.isBattleMatch)
                {
                    return;
                }
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (ChooseIndex == 1)
                {
                    // Right two in mode 1 requests user card group 1.
                    MainHallPanelController.Instance.SendGetUserCardGroup(1);
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                }
                this.isClick = true;
                delayTime = 0;
                IsNeedUpdate = true;
            });
            rightThreeBtn.onClick.AddListener(() =>
            {
                Debug.Log("点击右三游戏");
                if (isClick)
                {
                    return;
                }
                if (MainHallPanelController.Instance.isBattleMatch)
                {
                    return;
                }
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (ChooseIndex == 1)
                {
                    string desc1 = GameStaticData.GetWordValue(412);
                    string desc2 = GameStaticData.GetWordValue(594);
                    // Right three in mode 1 requests card group 100 and the adventure chapter
                    // data.
                    MainHallPanelController.Instance.SendGetUserCardGroup(100);
                    MainHallPanelController.Instance.SendGetAdventureUserChapter();
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                }
                this.isClick = true;
                delayTime = 0;
                IsNeedUpdate = true;
            });
            // Rest positions must be captured here, before LeftCircleFinalPos and
            // RightCircleFinalPos copy them back into the panels.
            leftRectVec = new Vector2(leftrectTrans.anchoredPosition.x, leftrectTrans.anchoredPosition.y);
            rightRectVec = new Vector2(rightrectTrans.anchoredPosition.x, rightrectTrans.anchoredPosition.y);
            // Hides the overlay and kills every stored sequence before the layout is snapped to
            // rest.
            ClearDotween();
            LeftCircleFinalPos();
            RightCircleFinalPos();
        }

        #region //新添加

        /// <summary>
        /// Cancels any match, gets the controller if it has none yet, shows it, and registers the
        /// title with its close callback in the top view's reAcList. The ContainsKey check means
        /// each title is added only once.
        /// </summary>
        public void OpenWatchVideoView()
        {
            MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
            if (WatchVideoPanelController.Instance == null)
            {
                WatchVideoPanelController.Instance = GameUIMgr.GetSingleController<WatchVideoPanelController>();
            }
            WatchVideoPanelController.Instance.IsShow = true;
            if (!MainTopPanelView.Instance.reAcList.ContainsKey("录像回放"))
            {
                MainTopPanelView.Instance.titleName.text = "录像回放";
                MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, CloseWatchVideoView);
            }
        }

        /// <summary>
        /// Hides the watch and download buttons, then the panel; it does nothing when the
        /// controller is missing or already hidden.
        /// </summary>
        public void CloseWatchVideoView(bool haveAc)
        {
            if (WatchVideoPanelController.Instance != null && WatchVideoPanelController.Instance.IsShow)
            {
                WatchVideoPanelController.Instance.watchbtn.gameObject.SetActive(false);
                WatchVideoPanelController.Instance.downbtn.gameObject.SetActive(false);
                WatchVideoPanelController.Instance.IsShow = false;
            }
        }

        /// <summary>
        /// Same flow as OpenWatchVideoView, but RefuseData is also called on the combat controller
        /// each time the view opens.
        /// </summary>
        public void OpenWatchCombatView()
        {
            MainHallPanelController.Instance.topPanelView.UserCancelMatchBattle();
            if (WatchCombatPanelController.Instance == null)
            {
                WatchCombatPanelController.Instance = GameUIMgr.GetSingleController<WatchCombatPanelController>();
            }
            WatchCombatPanelController.Instance.IsShow = true;
            WatchCombatPanelController.Instance.RefuseData();
            if (!MainTopPanelView.Instance.reAcList.ContainsKey("观战大厅"))
            {
                MainTopPanelView.Instance.titleName.text = "观战大厅";
                MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, CloseWatchCombatView);
            }
        }

        /// <summary>
        /// Hides the combat panel only if it exists and is shown.
        /// </summary>
        public void CloseWatchCombatView(bool haveAc)
        {
            if (WatchCombatPanelController.Instance != null && WatchCombatPanelController.Instance.IsShow)
            {
                WatchCombatPanelController.Instance.IsShow = false;
            }
        }


        /// <summary>
        /// Only stores the mode. Texts, sprites and layout change only when ButtonVoluationOfName,
        /// InitView or an animation later reads ChooseIndex.
        /// </summary>
        public void SetChooseState(int index)
        {
            ChooseIndex = index;
        }

        #endregion

        /// <summary>
        /// Stops every sequence and clears the animation and update flags, but leaves nodes
        /// wherever the killed tweens left them.
        /// </summary>
        public void SetLeftPanelSpeed()
        {
            ClearDotween();
            isStartAni = false;
            IsNeedUpdate = false;

        }

        public void SetAniIsRun(bool isRun)
        {
            isStartAni = isRun;
        }

        /// <summary>
        /// Hides the left half, then passes control to the controller's StartReturnAni.
        /// </summary>
        public void MainStartRe()
        {
            Debug.Log("MainMiddlePanelView:isleftPlay = false");
            leftPanelGo.SetActive(false);
            MainHallPanelController.Instance.StartReturnAni();
        }

        /// <summary>
        /// Resets the mode to 0 and clears the lock and animation flags; it does not touch the
        /// layout.
        /// </summary>
        public void InitData()
        {
            ChooseIndex = 0;
            isClick = false;
            isStartAni = false;
            IsNeedUpdate = false;
        }

        /// <summary>
        /// Deactivates the overlay first, so a fade killed halfway does not leave it partly
        /// visible.
        /// </summary>
        public void ClearDotween()
        {
            aniBgCanvas.gameObject.SetActive(false);
            if (quencShoweAni != null)
            {
                quencShoweAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            if (mainquencShoweAni != null)
            {
                mainquencShoweAni.Kill();
            }
            if (mainquenceHideAni != null)
            {
                mainquenceHideAni.Kill();
            }
            if (showAniquenceAni != null)
            {
                showAniquenceAni.Kill();
            }
            if (hideAniquenceAni != null)
            {
                hideAniquenceAni.Kill();
            }
        }

        //文本赋值
        public void ButtonVoluationOfName()
        {
            //根据选中状态显示右边的按钮
            if (ChooseIndex == 1)
            {
                // Right buttons exist only in mode 1, so in mode 2 the right titles are emptied
                // and the right icons are set from colSpriteList while the group stays hidden.
                rightBtnsGo.SetActive(true);
            }
            else
            {
                rightBtnsGo.SetActive(false);
            }
            
            if (ChooseIndex == 2)
            {
                // Mode 2 titles use word ids 17, 57 and 58; every other mode, including 0, uses 51
                // to 55 and 786.
                leftoneTxt.text = GameStaticData.GetWordValue(17);
                leftTweTxt.text = GameStaticData.GetWordValue(57);
                leftThreeTxt.text = GameStaticData.GetWordValue(58);
                rightoneTxt.text = "";
                rightTweTxt.text = "";
                rightThreeTxt.text = "";
                leftoneBtnIcon.sprite = colSpriteList[0];
                leftTweBtnIcon.sprite = colSpriteList[1];
                leftThreeBtnIcon.sprite = colSpriteList[2];
                rightoneBtnIcon.sprite = colSpriteList[3];
                rightTweBtnIcon.sprite = colSpriteList[4];
                rightThreeBtnIcon.sprite = colSpriteList[5];
            }
            else
            {
                leftoneTxt.text = GameStaticData.GetWordValue(51);
                leftTweTxt.text = GameStaticData.GetWordValue(52);
                leftThreeTxt.text = GameStaticData.GetWordValue(53);
                rightoneTxt.text = GameStaticData.GetWordValue(54);
                rightTweTxt.text = GameStaticData.GetWordValue(55);
                rightThreeTxt.text = GameStaticData.GetWordValue(786);
                leftoneBtnIcon.sprite = duiSpriteList[0];
                leftTweBtnIcon.sprite = duiSpriteList[1];
                leftThreeBtnIcon.sprite = duiSpriteList[2];
                rightoneBtnIcon.sprite = duiSpriteList[3];
                rightTweBtnIcon.sprite = duiSpriteList[4];
                rightThreeBtnIcon.sprite = duiSpriteList[5];
            }
        }

        //左按钮最终位置
        public void LeftCircleFinalPos()
        {
            // Rest coordinates, which must match the fly-out targets at 0.917 s in
            // StartMakeAnimator or the buttons jump when a snap follows an animation.
            leftoneRect.anchoredPosition = new Vector2(467.1f, 186);
            leftTweRect.anchoredPosition = new Vector2(543.06f, 0);
            leftThreeRect.anchoredPosition = new Vector2(436.26f, -186);
            leftoneRect.gameObject.SetActive(true);
            leftTweRect.gameObject.SetActive(true);
            leftThreeRect.gameObject.SetActive(true);
            leftrectTrans.anchoredPosition = leftRectVec;
            // Vector4.one converts to opaque white, clearing any tint on the icons.
            leftoneBtnIcon.color = Vector4.one;
            leftTweBtnIcon.color = Vector4.one;
            leftThreeBtnIcon.color = Vector4.one;
            // Undoes the scale and rotation tweens, so that calling this mid-animation leaves the
            // panel in its finished state.
            leftIncircleBg.localScale = Vector3.one;
            leftInroleImage.localScale = Vector3.one;
            leftoneTxtGo.gameObject.SetActive(true);
            leftTweTxtGo.gameObject.SetActive(true);
            leftThreeTxtGo.gameObject.SetActive(true);
            leftImgIconBgRect.localEulerAngles = Vector3.zero;
            leftImgIconQuan.localEulerAngles = Vector3.zero;
        }

        //右按钮最终位置
        public void RightCircleFinalPos()
        {
            // Right side mirrors the left with negative x; these values also match the right
            // fly-out targets in StartMakeAnimator.
            rightoneRect.anchoredPosition = new Vector2(-464.7f, 186);
            rightTweRect.anchoredPosition = new Vector2(-550.8f, 0);
            rightThreeRect.anchoredPosition = new Vector2(-449.8f, -186);
            rightoneRect.gameObject.SetActive(true);
            rightTweRect.gameObject.SetActive(true);
            rightThreeRect.gameObject.SetActive(true);
            rightrectTrans.anchoredPosition = rightRectVec;

            rightoneBtnIcon.color = Vector4.one;
            rightTweBtnIcon.color = Vector4.one;
            rightThreeBtnIcon.color = Vector4.one;
            rightIncircleBg.localScale = Vector3.one;
            rightInroleImage.localScale = Vector3.one;
            rightoneTxtGo.gameObject.SetActive(true);
            rightTweTxtGo.gameObject.SetActive(true);
            rightThreeTxtGo.gameObject.SetActive(true);
            rightImgIconBgRect.localEulerAngles = Vector3.zero;
            rightImgIconQuan.localEulerAngles = Vector3.zero;
        }

        //界面打开的时候初始化位置
        public void InitView(int index)
        {
            // Applies the mode's contents and snaps to rest with no animation, clearing the
            // animation flags.
            ChooseIndex = index;
            ButtonVoluationOfName();
            isStartAni = false;
            IsNeedUpdate = false;
            LeftCircleFinalPos();
            RightCircleFinalPos();
        }
        //打开其他界面的时候
        public void OpenOtherView(Action act=null, int index = 0)
        {
            // An index of 0 keeps the current mode.
            if (index != 0) 
            {
                ChooseIndex = index;
            }
            // Marks animation running, plays the bottom panel's down animation and fades the
            // overlay in; act runs only when that fade finishes.
            isStartAni = true;
            MainBottomPanelView.Instance.StartDownAni();
            StartShowAniBgAni(act);
        }

        public void SetShowAnimater(int index)
        {
            // From any mode other than 1 or 2 (such as 0 after InitData), the background progress
            // is set at once, the contents snap to rest and the overlay fades out. Otherwise the
            // full swap animation plays. For example, ChooseIndex 0 with index 2 sets _Progress to
            // 0 and uses colSpriteList, while ChooseIndex 1 with index 2 runs StartMakeAnimator,
            // which tweens _Progress from 1 down to 0.
            if (!(ChooseIndex == 1 || ChooseIndex == 2))
            {
                ChooseIndex = index;
                if (ChooseIndex == 1)
                {
                    mainBgMater.SetFloat("_Progress", 1);
                }
                else
                {
                    mainBgMater.SetFloat("_Progress", 0);
                }
                ButtonVoluationOfName();
                LeftCircleFinalPos();
                RightCircleFinalPos();
                isStartAni = true;
                MainBottomPanelView.Instance.StartUpAni();
                StartHideAniBgAni();
            }
            else
            {
                ChooseIndex = index;
                aniBgCanvas.gameObject.SetActive(false);
                isStartAni = true;
                MainBottomPanelView.Instance.SetObjectShow();
                StartMakeAnimator();
            }
        }

        //隐藏底层背景动态
        public void StartHideAniBgAni(bool haveDelay = false)
        {
            // Kills both overlay sequences so that only one fade drives the alpha.
            if (showAniquenceAni != null)
            {
                showAniquenceAni.Kill();
            }
            if (hideAniquenceAni != null)
            {
                hideAniquenceAni.Kill();
            }
            hideAniquenceAni = DOTween.Sequence();
            aniBgCanvas.gameObject.SetActive(true);
            aniBgCanvas.alpha = 1;
            if (haveDelay)
            {
                // Inserting at 0.4 s into an empty sequence delays the fade, so it runs from 0.4 s
                // to 0.9 s instead of from 0 s to 0.5 s.
                hideAniquenceAni.Insert(0.4f, aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.InCubic));
            }
            else
            {
                hideAniquenceAni.Join(aniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.InCubic));
            }
            // End callback clears isStartAni and hides the overlay once its alpha reaches 0.
            hideAniquenceAni.AppendCallback(() =>
            {
                isStartAni = false;
                aniBgCanvas.gameObject.SetActive(false);
            });
            hideAniquenceAni.Play();
        }

        /// <summary>
        /// Fades the overlay from 0 to 1 over 0.5 s, then hides it and invokes act. If this
        /// sequence is killed first, by ClearDotween or another fade, act never runs.
        /// </summary>
        public void StartShowAniBgAni(Action act = null)
        {
            if (showAniquenceAni != null)
            {
                showAniquenceAni.Kill();
            }
            if (hideAniquenceAni != null)
            {
                hideAniquenceAni.Kill();
            }
            showAniquenceAni = DOTween.Sequence();
            aniBgCanvas.gameObject.SetActive(true);
            aniBgCanvas.alpha = 0;
            showAniquenceAni.Join(aniBgCanvas.DOFade(1, 0.5f).SetEase(Ease.InCubic));
            showAniquenceAni.AppendCallback(() =>
            {
                isStartAni = false;
                aniBgCanvas.gameObject.SetActive(false);
                act?.Invoke();
            });
            showAniquenceAni.Play();
        }

        //按钮被点击 首次
        public void StartMakeAnimator()
        {
            // Timeline: from 0 s the circles shrink, from 0.1 s to 0.4 s the buttons collapse to
            // the centre, at 0.4 s the buttons hide and their contents swap, and from 0.3 s to
            // 0.584 s the panels slide to x 0. From 0.817 s they return, at 0.917 s the buttons
            // fly out, and at 1.25 s to 1.5 s the circles pop back. The end callback therefore
            // fires at 1.5 s.
            if (quencShoweAni != null)
            {
                quencShoweAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quencShoweAni = DOTween.Sequence();
            //圆圈变小
            quencShoweAni.Join(leftIncircleBg.DOScale(Vector3.one * 0.9f, 0.15f));
            quencShoweAni.Join(rightIncircleBg.DOScale(Vector3.one * 0.9f, 0.15f));
            // Rings spin to ±180 degrees over 0.73 s, then back to 0 from 0.73 s to 1.46 s.
            quencShoweAni.Join(leftImgIconQuan.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -180), 0.73f));
            quencShoweAni.Join(rightImgIconQuan.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 180), 0.73f));
            quencShoweAni.Insert(0.73f, leftImgIconQuan.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.73f));
            quencShoweAni.Insert(0.73f, rightImgIconQuan.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.73f));
            quencShoweAni.Insert(0.1f, leftoneRect.DOAnchorPos(Vector2.zero, 0.3f));
            quencShoweAni.Insert(0.1f, leftTweRect.DOAnchorPos(Vector2.zero, 0.3f));
            quencShoweAni.Insert(0.1f, leftThreeRect.DOAnchorPos(Vector2.zero, 0.3f));
            quencShoweAni.Insert(0.1f, rightoneRect.DOAnchorPos(Vector2.zero, 0.3f));
            quencShoweAni.Insert(0.1f, rightTweRect.DOAnchorPos(Vector2.zero, 0.3f));
            quencShoweAni.Insert(0.1f, rightThreeRect.DOAnchorPos(Vector2.zero, 0.3f));
            quencShoweAni.InsertCallback(0.15f, () =>
            {
                leftoneTxtGo.gameObject.SetActive(false);
                leftTweTxtGo.gameObject.SetActive(false);
                leftThreeTxtGo.gameObject.SetActive(false);

                rightoneTxtGo.gameObject.SetActive(false);
                rightTweTxtGo.gameObject.SetActive(false);
                rightThreeTxtGo.gameObject.SetActive(false);

            });
            quencShoweAni.InsertCallback(0.4f, () =>
            {
                leftoneRect.gameObject.SetActive(false);
                leftTweRect.gameObject.SetActive(false);
                leftThreeRect.gameObject.SetActive(false);
                rightoneRect.gameObject.SetActive(false);
                rightTweRect.gameObject.SetActive(false);
                rightThreeRect.gameObject.SetActive(false);
                // Contents are swapped while every button is hidden, so the new sprites and titles
                // appear only when the buttons fly back out.
                ButtonVoluationOfName();
            });

            //内圈变小
            quencShoweAni.Insert(0.184f, leftInroleImage.DOScale(Vector3.one * 0.9f, 0.12f));
            quencShoweAni.Insert(0.184f, rightInroleImage.DOScale(Vector3.one * 0.9f, 0.12f));
            //滑动面板
            quencShoweAni.Insert(0.30f, leftrectTrans.DOAnchorPos(new Vector2(0, leftRectVec.y), 0.284f));
            quencShoweAni.Insert(0.30f, rightrectTrans.DOAnchorPos(new Vector2(0, rightRectVec.y), 0.284f));
            // ProgressNum is reset here, before the progress tween starts.
            ProgressNum = 0;
            quencShoweAni.InsertCallback(0.30f, () =>
            {
                // DOVirtual.Float is its own tween, not part of quencShoweAni, so killing the
                // sequence after 0.3 s does not stop it; it runs to about 1.5 s. ChooseIndex is
                // read on every update, and a value of 0.25 writes 0.25 in mode 1 and 0.75
                // otherwise.
                DOVirtual.Float(0, 1, 1.2f, (value) =>
                {
                    if (ChooseIndex == 1)
                    {
                        ProgressNum = value;
                    }
                    else
                    {
                        ProgressNum = 1 - value;
                    }
                    mainBgMater.SetFloat("_Progress", ProgressNum);
                }).SetEase(Ease.OutQuad);
            });
            // Turns the icon background edge-on over 0.42 s to 0.64 s, so the icon swap at 0.64 s
            // cannot be seen, then turns it back by 0.86 s.
            quencShoweAni.Insert(0.42f, leftImgIconBgRect.DOLocalRotateQuaternion(Quaternion.Euler(0, -90, 0), 0.22f));
            quencShoweAni.Insert(0.42f, rightImgIconBgRect.DOLocalRotateQuaternion(Quaternion.Euler(0, -90, 0), 0.22f));
            quencShoweAni.Insert(0.64f, leftImgIconBgRect.DOLocalRotateQuaternion(Quaternion.identity, 0.22f));
            quencShoweAni.Insert(0.64f, rightImgIconBgRect.DOLocalRotateQuaternion(Quaternion.identity, 0.22f));
            // Chooses which role icon shows after the turn: icon1 for mode 1, icon2 for anything
            // else.
            quencShoweAni.InsertCallback(0.64f, () =>
            {
                if (ChooseIndex == 1)
                {
                    leftImgOneIcon.SetActive(true);
                    leftImgTweIcon.SetActive(false);
                    rightImgOneIcon.SetActive(true);
                    rightImgTweIcon.SetActive(false);
                }
                else
                {
                    leftImgOneIcon.SetActive(false);
                    leftImgTweIcon.SetActive(true);
                    rightImgOneIcon.SetActive(false);
                    rightImgTweIcon.SetActive(true);
                }
            });
            // Panels slide back to their captured rest positions from 0.817 s to 1.101 s.
            quencShoweAni.Insert(0.817f, leftrectTrans.DOAnchorPos(new Vector2(leftRectVec.x, leftRectVec.y), 0.284f));
            quencShoweAni.Insert(0.817f, rightrectTrans.DOAnchorPos(new Vector2(rightRectVec.x, rightRectVec.y), 0.284f));
            // Buttons are reactivated at 0.9 s, just before they fly out from the centre.
            quencShoweAni.InsertCallback(0.9f, () =>
            {
                leftoneRect.gameObject.SetActive(true);
                leftTweRect.gameObject.SetActive(true);
                leftThreeRect.gameObject.SetActive(true);
                rightoneRect.gameObject.SetActive(true);
                rightTweRect.gameObject.SetActive(true);
                rightThreeRect.gameObject.SetActive(true);
            });
            // Fly-out targets repeat the rest coordinates of LeftCircleFinalPos and
            // RightCircleFinalPos.
            quencShoweAni.Insert(0.917f, leftoneRect.GetComponent<RectTransform>().DOAnchorPos(new Vector2(467.1f, 186), 0.33f));
            quencShoweAni.Insert(0.917f, leftTweRect.GetComponent<RectTransform>().DOAnchorPos(new Vector2(543.06f, 0), 0.33f));
            quencShoweAni.Insert(0.917f, leftThreeRect.GetComponent<RectTransform>().DOAnchorPos(new Vector2(436.26f, -186), 0.33f));
            quencShoweAni.Insert(0.917f, rightoneRect.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-464.7f, 186), 0.33f));
            quencShoweAni.Insert(0.917f, rightTweRect.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-550.8f, 0), 0.33f));
            quencShoweAni.Insert(0.917f, rightThreeRect.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-449.8f, -186), 0.33f));
            // Titles reappear at 1.03 s, while the buttons are still moving.
            quencShoweAni.InsertCallback(1.03f, () =>
            {
                leftoneTxtGo.gameObject.SetActive(true);
                leftTweTxtGo.gameObject.SetActive(true);
                leftThreeTxtGo.gameObject.SetActive(true);

                rightoneTxtGo.gameObject.SetActive(true);
                rightTweTxtGo.gameObject.SetActive(true);
                rightThreeTxtGo.gameObject.SetActive(true);

            });
            quencShoweAni.Insert(1.1f, leftInroleImage.DOScale(Vector3.one, 0.12f));
            quencShoweAni.Insert(1.1f, rightInroleImage.DOScale(Vector3.one, 0.12f));
            // OutBack makes the outer circles overshoot slightly before settling at full size by
            // 1.5 s.
            quencShoweAni.Insert(1.25f, leftIncircleBg.DOScale(Vector3.one, 0.25f).SetEase(Ease.OutBack));
            quencShoweAni.Insert(1.25f, rightIncircleBg.DOScale(Vector3.one, 0.25f).SetEase(Ease.OutBack));
            // Appended after the longest tween, at 1.5 s, to mark the animation finished.
            quencShoweAni.AppendCallback(() =>
            {
                isStartAni = false;
            });
            quencShoweAni.Play();
        }

        /// <summary>
        /// Once more than 0.5 s of frame time has passed since the last click, clicks are unlocked
        /// and IsNeedUpdate is cleared. At 30 frames per second this happens on about the sixteenth
        /// frame.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            delayTime += Time.deltaTime;
            if (delayTime > 0.5f)
            {
                isClick = false;
                IsNeedUpdate = false;

            }
        }

        /// <summary>
        /// 初始化所有动画
        /// </summary>
        public void ResetAllAnime()
        {
            // Snaps both sides to rest and clears the flags, but kills no sequences, so one still
            // playing keeps moving the nodes after this call.
            LeftCircleFinalPos();
            RightCircleFinalPos();
            isClick = false;
            isStartAni = false;
            IsNeedUpdate = false;
        }

        /// <summary>
        /// Sets Instance before Init so that other code sees this view while Init builds it; Init's
        /// path lookups need the child hierarchy to be present.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            Init();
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
