/*
 * Drives the store's slide-in side bar and the transitions between store panels. OnInit wires four
 * bar buttons to the matching main-view buttons and to the panels they open, then records the
 * bar's resting layout. Each bar-button click reaches its target panel through SecondSensePopUp,
 * starting either from the store main page or from the current panel. SenseMove, SenseMoveBack and
 * the horizontal variants slide whole panels with DOTween and move the bar in or out through
 * ButtonDown and ButtonUp. Every transition raises the Blocker overlay for the animation time to
 * swallow clicks, and stores the outgoing panel in previousSense so CloseSense can hide it shortly
 * after.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using GalneDor;
using TMPro;

using static AudioDeviceData;

namespace GalneDor
{
    /// <summary>
    /// 商店ui动画界面
    /// </summary>
    public class StoreUIFxViewMobile : AView
    {
        /// <summary>
        /// Set in OnInit, so static callers reach the most recently initialised instance.
        /// </summary>
        public static StoreUIFxViewMobile Self;

        /// <summary>
        /// Full-screen image that BlackScreenIE fades from opaque to nearly transparent and then
        /// deactivates.
        /// </summary>
        public Image BlackScreen;
        /// <summary>
        /// Default Blocker time in seconds, used by BlackIn when it is given zero; the fade itself
        /// is fixed at two seconds in BlackScreenIE.
        /// </summary>
        private const float durateion = 2f;
        /// <summary>
        /// 主界面的四个按钮
        /// </summary>
        public UnityEngine.UI.Button MainPack;
        public UnityEngine.UI.Button PreDeck;
        public UnityEngine.UI.Button Items;
        public UnityEngine.UI.Button GoldStore;
        /// <summary>
        /// 记录移动物体的字典
        /// </summary>
        Dictionary<UnityEngine.UI.Button, Vector3> TargetPos = new Dictionary<UnityEngine.UI.Button, Vector3>();
        /// <summary>
        /// 存储按钮关系的字典
        /// </summary>
        Dictionary<UnityEngine.UI.Button, UnityEngine.UI.Button> b2bReflection = new Dictionary<UnityEngine.UI.Button, UnityEngine.UI.Button>();
        /// <summary>
        /// Button和text的联系字典
        /// </summary>
        Dictionary<UnityEngine.UI.Button, TextMeshProUGUI> button2TMP = new Dictionary<UnityEngine.UI.Button, TextMeshProUGUI>();
        /// <summary>
        /// bar被点击之后选中的背景
        /// </summary>
        Dictionary<UnityEngine.UI.Button, GameObject> button2Bg = new Dictionary<UnityEngine.UI.Button, GameObject>();
        /// <summary>
        /// Root of the slide bar; ButtonDown and ButtonUp activate it, and ButtonUp hides it again
        /// once the bar has slid out.
        /// </summary>
        private GameObject canvas;//主要背景

        /// <summary>
        /// Parent of the four bar buttons and the Arrow; its RectTransform is what the bar tweens
        /// move.
        /// </summary>
        private GameObject controller;
        /// <summary>
        /// 上一个界面
        /// </summary>
        private GameObject previousSense;
        /// <summary>
        /// 控制背景颜色
        /// </summary>
        private Image Blocker;

        /// <summary>
        /// Shared canvas rect whose width and height size every slide distance in this class.
        /// </summary>
        public static RectTransform UICanvas;
        /// <summary>
        /// Rect of the top panel, read once in OnInit.
        /// </summary>
        public static RectTransform topPanel;
        /// <summary>
        /// Extra horizontal margin: the left-right transitions move panels by the canvas width plus
        /// twice this value, so they end fully past the canvas edge.
        /// </summary>
        private float deltaX = 466.36f;
        /// <summary>
        /// Length in seconds of every panel and bar tween, and of the Blocker during those tweens.
        /// </summary>
        private readonly float animeTime_move = 0.80f;
        /// <summary>
        /// Easing shared by all panel and bar tweens.
        /// </summary>
        private readonly Ease selectedEase = Ease.InOutQuint;
        /// <summary>
        /// 控制bar的父物体
        /// </summary>
        private RectTransform controllertf;
        /// <summary>
        /// Anchored position of the bar captured at the end of OnInit; ButtonDown slides the bar
        /// back to it.
        /// </summary>
        private Vector2 recordPos;
        /// <summary>
        /// Marker placed on the selected bar button and hidden by ResetBarPos.
        /// </summary>
        private GameObject Arrow;
        /// <summary>
        /// 存储位置的字典
        /// </summary>
        Dictionary<GameObject, int> goPosDic = new Dictionary<GameObject, int>();


        #region Init

        /// <summary>
        /// Must run once per instance, because the dictionaries are filled with Add, which throws
        /// on a key already present. Order matters: ResetBarPos needs the buttons and Arrow found
        /// first, and recordPos and TargetPos are read after ResetBarPos so they hold the reset
        /// layout.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;

            BlackScreen = FindChild<Image>("BlackScreen");
            Blocker = FindChild<Image>("Blocker");
            // The Blocker needs its own Canvas on the UI sorting layer so it draws over the panels
            // and catches clicks; it starts hidden until a transition raises it.
            Blocker.GetComponent<Canvas>().sortingLayerName = "UI";
            Blocker.gameObject.SetActive(false);

            topPanel = MainTopPanelView.Instance.gameObject.GetComponent<RectTransform>();
            UICanvas = ILContent.UICanvas.GetComponent<RectTransform>();

            print(topPanel.rect.position.y);
            // Starts the two-second fade and holds the Blocker for the default time, so the store
            // cannot be clicked while it fades in.
            BlackIn();

            //button init
            MainPack = FindChild<Button>("SlideBar/LeftBar/Bg/MainPack/Button");
            PreDeck = FindChild<Button>("SlideBar/LeftBar/Bg/PreDeck/Button");
            Items = FindChild<Button>("SlideBar/LeftBar/Bg/Items/Button");
            GoldStore = FindChild<Button>("SlideBar/LeftBar/Bg/GoldStore/Button");
            controller = FindChild("SlideBar/LeftBar/Bg");
            Arrow = FindChild("SlideBar/LeftBar/Bg/Arrow");
            canvas = FindChild("SlideBar");
            Arrow.SetActive(false);
            controllertf = controller.GetComponent<RectTransform>();

            // The bar buttons pair with the desktop or the mobile main view depending on
            // isPhoneShow; MoveBar uses this map to find the bar button for a main-view button.
            if (!GameStaticData.configvo.isPhoneShow)
            {
                b2bReflection.Add(StoreMainView.Self.MainPack, MainPack);
                b2bReflection.Add(StoreMainView.Self.PreDeck, PreDeck);
                b2bReflection.Add(StoreMainView.Self.Items, Items);
                b2bReflection.Add(StoreMainView.Self.GoldStore, GoldStore);
            }
            else
            {
                b2bReflection.Add(StoreMainViewMobile.Self.MainPack, MainPack);
                b2bReflection.Add(StoreMainViewMobile.Self.PreDeck, PreDeck);
                b2bReflection.Add(StoreMainViewMobile.Self.Items, Items);
                b2bReflection.Add(StoreMainViewMobile.Self.GoldStore, GoldStore);

            }

            // Each store panel gets a fixed number from 1 to 5, taken from the desktop or the
            // mobile panel set according to the same flag.
            if (!GameStaticData.configvo.isPhoneShow)
            {
                goPosDic.Add(StorePanelView.mainPackView.gameObject, 2);
                goPosDic.Add(StorePanelView.preDeckView.gameObject, 1);
                goPosDic.Add(StorePanelView.packageView.gameObject, 4);
                goPosDic.Add(StorePanelView.giftPack.gameObject, 3);
                goPosDic.Add(StorePanelView.goldStoreView.gameObject, 5);
            }
            else
            {
                goPosDic.Add(StorePanelViewMobile.mainPackView.gameObject, 2);
                goPosDic.Add(StorePanelViewMobile.prePackView.gameObject, 1);
                goPosDic.Add(StorePanelViewMobile.packageView.gameObject, 4);
                goPosDic.Add(StorePanelViewMobile.giftPack.gameObject, 3);
                goPosDic.Add(StorePanelViewMobile.goldStoreView.gameObject, 5);
            }


            // The label found under each button is what MoveBar recolours.
            button2TMP.Add(MainPack, MainPack.GetComponentInChildren<TextMeshProUGUI>());
            button2TMP.Add(PreDeck, PreDeck.GetComponentInChildren<TextMeshProUGUI>());
            button2TMP.Add(Items, Items.GetComponentInChildren<TextMeshProUGUI>());
            button2TMP.Add(GoldStore, GoldStore.GetComponentInChildren<TextMeshProUGUI>());

            ResetBarPos();
            AddButtonListener();

            FindChild<Canvas>("SlideBar").sortingLayerName = "UI";
            recordPos = controllertf.anchoredPosition;
            // Stored as world positions after the layout reset; ShowAllBarAtDestiny and
            // ButtonFollow snap the buttons back to them.
            TargetPos[MainPack] = MainPack.transform.position;
            TargetPos[PreDeck] = PreDeck.transform.position;
            TargetPos[Items] = Items.transform.position;
            TargetPos[GoldStore] = GoldStore.transform.position;
        }
        #endregion


        /// <summary>
        /// 打开面板之后
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            ResetBarPos();
        }
        /// <summary>
        /// 该面板关闭的时候触发，触发时，栏复原到默认状态，显示所有栏，栏显示的选择按钮也恢复为可交互状态。
        /// </summary>
        protected override void OnDisable()
        {
            // Besides resetting the bar, this asks the mobile main view to show its own bar
            // buttons again, so that view must exist whenever this one is disabled.
            base.OnDisable();
            ResetBarPos();
            StoreMainViewMobile.Self.ShowBarButtons();
        }
        /// <summary>
        /// 添加事件监听
        /// </summary>
        #region ButtonListener
        protected void AddButtonListener()
        {
            // Each bar listener follows one pattern. On first entry from the store main page
            // (IsSecond false), it closes an open friends list, shows the panel and slides the
            // target in. It then sets the title, records nowPanel, registers BackToStoreMainPanel
            // under the title and sets IsSecond. Once inside, a click only swaps from nowPanel to
            // the target.
            MainPack.onClick.AddListener(() =>
            {//点击主线补充包按钮之后的动作
                AudioDeviceData.PalyAudioEffect("1","3");
                if (!StorePanelViewMobile.IsSecond)
                {
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                    // This button shows the itemDetail panel in StorePanelViewMobile while sliding
                    // in mainPackView.
                    StorePanelViewMobile.ShowPanel(StorePanelViewMobile.itemDetail);//直接显示商品详情，
                    SecondSensePopUp(StorePanelViewMobile.storeMain, StorePanelViewMobile.mainPackView.gameObject);
                    MainTopPanelView.Instance.titleName.text = "主线补充包";
                    StorePanelViewMobile.nowPanel = StorePanelViewMobile.mainPackView.gameObject;
                    // The back action is keyed by the title text assigned just above, so the title
                    // must be set first.
                    MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, StoreMainViewMobile.Self.BackToStoreMainPanel);
                    StorePanelViewMobile.IsSecond = true;
                }
                else
                {
                    SecondSensePopUp(StorePanelViewMobile.nowPanel, StorePanelViewMobile.mainPackView.gameObject);
                }
                // Disabling the clicked button means the tab already shown cannot fire again until
                // another tab or ResetBarPos re-enables it.
                SetButtonState(MainPack);
                Arrow.transform.position = MainPack.transform.position;
                Arrow.SetActive(true);
            });
            PreDeck.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1","3");
                Arrow.transform.position = PreDeck.transform.position;
                Arrow.SetActive(true);
                // The view type is set before either branch, so the pre-deck view is switched to
                // prePack on every click.
                StorePanelViewMobile.prePackView.curViewType = StoreView.ViewType.prePack;
                if (!StorePanelViewMobile.IsSecond)
                {
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                    StorePanelViewMobile.ShowPanel(StorePanelViewMobile.preDeck);
                    SecondSensePopUp(StorePanelViewMobile.storeMain, StorePanelViewMobile.prePackView.gameObject);
                    MainTopPanelView.Instance.titleName.text = "起始预组";
                    StorePanelViewMobile.nowPanel = StorePanelViewMobile.prePackView.gameObject;
                    MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, StoreMainViewMobile.Self.BackToStoreMainPanel);
                    StorePanelViewMobile.IsSecond = true;
                }
                else
                {
                    SecondSensePopUp(StorePanelViewMobile.nowPanel, StorePanelViewMobile.prePackView.gameObject);
                }
                SetButtonState(PreDeck);
            });
            Items.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1","3");
                Arrow.transform.position = Items.transform.position;
                Arrow.SetActive(true);
                if (!StorePanelViewMobile.IsSecond)
                {
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                    StorePanelViewMobile.ShowPanel(StorePanelViewMobile.package);
                    SecondSensePopUp(StorePanelViewMobile.storeMain, StorePanelViewMobile.packageView.gameObject);
                    MainTopPanelView.Instance.titleName.text = "道具";
                    StorePanelViewMobile.nowPanel = StorePanelViewMobile.packageView.gameObject;
                    MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, StoreMainViewMobile.Self.BackToStoreMainPanel);
                    StorePanelViewMobile.IsSecond = true;
                }
                else
                {
                    SecondSensePopUp(StorePanelViewMobile.nowPanel, StorePanelViewMobile.packageView.gameObject);
                }
                SetButtonState(Items);
            });
            GoldStore.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1","3");

                Arrow.transform.position = GoldStore.transform.position;
                Arrow.SetActive(true);
                // Without isOpenCheat no panel opens and a popup built from two word-table entries
                // is shown instead, yet the button is still marked selected below.
                if (GameStaticData.configvo.isOpenCheat)
                {
                    if (!StorePanelViewMobile.IsSecond)
                    {
                        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow = false;
                        }
                        StorePanelViewMobile.ShowPanel(StorePanelViewMobile.goldStore);
                        SecondSensePopUp(StorePanelViewMobile.storeMain, StorePanelViewMobile.goldStoreView.gameObject);
                        MainTopPanelView.Instance.titleName.text = "充值";
                        StorePanelViewMobile.nowPanel = StorePanelViewMobile.goldStoreView.gameObject;
                        MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, StoreMainViewMobile.Self.BackToStoreMainPanel);
                        StorePanelViewMobile.IsSecond = true;
                    }
                    else
                    {
                        SecondSensePopUp(StorePanelViewMobile.nowPanel, StorePanelViewMobile.goldStoreView.gameObject);
                    }
                }
                else
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(413), null,null,GameStaticData.GetWordValue(405));
                }
                SetButtonState(GoldStore);
            });
        }

        #endregion

        /// <summary>
        /// Forces the black screen opaque and visible, then runs the two-second fade and a Blocker
        /// lasting time seconds; zero picks durateion. Example: BlackIn() blocks input for 2 s,
        /// while BlackIn(0.5f) blocks it for 0.5 s even though the fade still runs 2 s.
        /// </summary>
        public void BlackIn(float time = 0)
        {

            // Only an alpha of exactly 0 is reset here; BlackScreenIE sets alpha to 1 on its first
            // frame in any case.
            if (BlackScreen.color.a == 0)
            {
                Color temp = BlackScreen.color;
                temp.a = 1;
                BlackScreen.color = temp;
            }
            if (!BlackScreen.gameObject.activeSelf)
            {
                BlackScreen.gameObject.SetActive(true);
            }
            StartCoroutine(BlackScreenIE());
            if (time == 0)
            {
                time = durateion;
            }

            StartCoroutine(ScreenCoverIE(time));
        }

        #region 隐藏显示按钮相关函数
        /// <summary>
        /// 整个界面背后的按钮组合，保持与栏不动
        /// </summary>
        /// <returns></returns>
        IEnumerator ButtonFollow()
        {
            // While MainPack is below its recorded height, all four bar buttons copy the desktop
            // main view's button positions each frame; once it reaches that height, they snap to
            // TargetPos.
            while (MainPack.transform.position.y < TargetPos[MainPack].y)
            {
                MainPack.transform.position = StoreMainView.Self.MainPack.transform.position;
                PreDeck.transform.position = StoreMainView.Self.PreDeck.transform.position;
                Items.transform.position = StoreMainView.Self.Items.transform.position;
                GoldStore.transform.position = StoreMainView.Self.GoldStore.transform.position;
                yield return null;
            }
            MainPack.transform.position = TargetPos[MainPack];
            PreDeck.transform.position = TargetPos[PreDeck];
            Items.transform.position = TargetPos[Items];
            GoldStore.transform.position = TargetPos[GoldStore];
        }
        /// <summary>
        /// 栏整体下沉
        /// </summary>
        void ButtonDown()
        {
            canvas.SetActive(true);
            controller.gameObject.SetActive(true);
            // Finishes any tween targeting the controller transform before new ones start.
            controller.transform.DOComplete();
            // A zero-length tween first jumps the bar one canvas width to the right, for example x
            // = 1920 on a 1920-wide canvas. Its onComplete then eases the bar back to recordPos
            // over animeTime_move.
            DOTween.To(() =>
            {
                return controllertf.anchoredPosition;
            }, v1 => { controllertf.anchoredPosition = v1; }, new Vector2(UICanvas.rect.width, 0f), 0).onComplete = () =>
            {
                DOTween.To(() =>
                {
                    return controllertf.anchoredPosition;
                }, v2 => { controllertf.anchoredPosition = v2; }, recordPos, animeTime_move).SetEase(selectedEase);
            };
        }
        /// <summary>
        /// 栏整体收起
        /// </summary>
        void ButtonUp()
        {
            canvas.SetActive(true);
            controller.gameObject.SetActive(true);
            controller.transform.DOComplete();
            // The bar slides from where it is to one canvas width right; the slide bar is hidden
            // and the buttons reset only after it arrives.
            DOTween.To(() =>
            {
                return controllertf.anchoredPosition;
            }, v1 => { controllertf.anchoredPosition = v1; }, new Vector2(UICanvas.rect.width, 0f), animeTime_move).SetEase(selectedEase).onComplete = () =>
            {
                canvas.SetActive(false);
                ResetBarPos();
                ResetButtonColor();
            };
        }
        #endregion

        #region 背景动画

        IEnumerator BlackScreenIE()
        {
            float startTime = 0;
            // Alpha follows Lerp(1, 0.001, t/2) over two seconds of frame time; at t = 1 it is
            // about 0.5. The loop ends near 0.001, not 0, and the object is then deactivated.
            while (startTime < 2)
            {
                Color temp = BlackScreen.color;
                temp.a = Mathf.Lerp(1, 0.001f, startTime / 2);
                BlackScreen.color = temp;
                startTime += Time.deltaTime;
                yield return null;
            }
            BlackScreen.gameObject.SetActive(false);

        }

        /// <summary>
        /// Blocker(Canvas,Image) 协程，保证在动画一段时间内屏蔽用户点击
        /// </summary>
        /// <param name="duration"></param>
        /// <returns></returns>
        IEnumerator ScreenCoverIE(float duration)
        {
            var passedTime = 0f;
            Blocker.gameObject.SetActive(true);
            // The <= keeps the Blocker up for at least one frame, even for a zero duration.
            // Overlapping calls run separate timers, and the first to finish hides the Blocker.
            while (passedTime <= duration)
            {
                passedTime += Time.deltaTime;
                yield return null;
            }
            Blocker.gameObject.SetActive(false);
        }

        #endregion

        /// <summary>
        /// bar后退之前的动作
        /// </summary>
        public void BarMoveBack()
        {
            StoreMainViewMobile.Self.ShowBarButtons();
        }
        /// <summary>
        /// 覆盖层的关闭和开启
        /// </summary>
        public void BlockerActive()
        {
            Blocker.gameObject.SetActive(true);
        }

        public void BlockerDeActive()
        {
            Blocker.gameObject.SetActive(false);
        }
        /// <summary>
        /// Bar的移动
        /// </summary>
        /// <param name="button"></param>
        public void MoveBar(UnityEngine.UI.Button button)
        {

            // A main-view button with no paired bar button skips the highlight, but all bar
            // buttons are still shown.
            if (b2bReflection.TryGetValue(button, out UnityEngine.UI.Button buttonOld))
            {
                buttonOld.interactable = false;

                // The paired button is disabled and, where a mapping exists, gets a white label
                // and its selected background.
                if (button2TMP.TryGetValue(buttonOld, out TextMeshProUGUI tmp))
                {
                    tmp.color = Color.white;
                }
                if (button2Bg.TryGetValue(buttonOld, out GameObject bg))
                {
                    bg.SetActive(true);
                }
            }
            ShowAllBar();
        }
        /// <summary>
        /// 重置bar的位置
        /// </summary>
        public void ResetBarPos()
        {
            // Re-enables all four bar buttons and hides the Arrow; OnInit, OnEnable, OnDisable and
            // the end of ButtonUp all go through here.
            CloseAllBar();

            MainPack.interactable = true;
            PreDeck.interactable = true;
            Items.interactable = true;
            GoldStore.interactable = true;
            Arrow.SetActive(false);
        }
        public void CloseAllBar()
        {
        }
        /// <summary>
        /// bar展开
        /// </summary>
        public void ShowAllBar()
        {

            MainPack.gameObject.SetActive(true);
            PreDeck.gameObject.SetActive(true);
            Items.gameObject.SetActive(true);
            GoldStore.gameObject.SetActive(true);
        }
        /// <summary>
        /// 展开bar且为原位置
        /// </summary>
        public void ShowAllBarAtDestiny()
        {
            // TargetPos holds the positions recorded in OnInit, so this restores that layout
            // wherever ButtonFollow left the buttons.
            MainPack.transform.position = TargetPos[MainPack];
            PreDeck.transform.position = TargetPos[PreDeck];
            Items.transform.position = TargetPos[Items];
            GoldStore.transform.position = TargetPos[GoldStore];
            MainPack.gameObject.SetActive(true);
            PreDeck.gameObject.SetActive(true);
            Items.gameObject.SetActive(true);
            GoldStore.gameObject.SetActive(true);
        }
        /// <summary>
        /// 界面位置的切换
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        #region SensePos
        public void SenseMove(GameObject from, GameObject to)
        {
            // Vertical forward move: from rises to +height while to starts at -height and rises to
            // 0. For example, on a 1080-high canvas, to goes from y = -1080 to 0. The bar slides
            // in at the same time.
            previousSense = from;
            if (!to.gameObject.activeSelf)
            {
                to.SetActive(true);
            }
            StartCoroutine(ScreenCoverIE(animeTime_move));
            ButtonDown();
            // When from finishes, ResetSense hides whatever previousSense holds 0.1 s later.
            from.transform.DOLocalMoveY(UICanvas.rect.height, animeTime_move).SetEase(selectedEase).onComplete = ResetSense;
            to.transform.localPosition = new Vector3(0, -UICanvas.rect.height, 0);
            to.transform.DOLocalMoveY(0, animeTime_move).SetEase(selectedEase);
            StorePanelViewMobile.nowPanel = to;
            PalyAudioEffect("3", "3");
        }
        public void SenseMoveHorizenL2R(GameObject from, GameObject to)
        {
            previousSense = from;
            if (!to.gameObject.activeSelf)
            {
                to.SetActive(true);
            }
            StartCoroutine(ScreenCoverIE(animeTime_move));
            // On a 1920-wide canvas, from moves to x = 1920 + 2 × 466.36 = 2852.72 and to starts
            // at -2852.72, so the new panel enters from the left.
            from.transform.DOLocalMoveX(UICanvas.rect.width + 2 * deltaX, animeTime_move).SetEase(selectedEase).onComplete = ResetSense;
            to.transform.localPosition = new Vector3(-UICanvas.rect.width - 2 * deltaX, 0, 0);
            to.transform.DOLocalMoveX(0, animeTime_move).SetEase(selectedEase);
            StorePanelViewMobile.nowPanel = to;
            PalyAudioEffect("3", "3");
        }

        public void SenseMoveHorizenR2L(GameObject from, GameObject to)
        {
            previousSense = from;
            if (!to.gameObject.activeSelf)
            {
                to.SetActive(true);
            }
            StartCoroutine(ScreenCoverIE(animeTime_move));
            // Mirror of the left-to-right move: from exits left and to enters from the right.
            from.transform.DOLocalMoveX(-UICanvas.rect.width - 2 * deltaX, animeTime_move).SetEase(selectedEase).onComplete = ResetSense;
            to.transform.localPosition = new Vector3(UICanvas.rect.width + 2 * deltaX, 0, 0);
            to.transform.DOLocalMoveX(0, animeTime_move).SetEase(selectedEase);
            StorePanelViewMobile.nowPanel = to;
            PalyAudioEffect("3", "3");
        }
        /// <summary>
        /// 弹出二级界面的调用，bar不动
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public void SecondSensePopUp(GameObject from, GameObject to)
        {
            // No tween here calls ResetSense, so the from panel is hidden only by the CanvasGroup
            // fade below.
            previousSense = from;
            if (!to.gameObject.activeSelf)
            {
                to.SetActive(true);
            }
            // The store main page is never faded; any other from panel fades out through its
            // CanvasGroup, and a panel without one stays active.
            if (from != StoreMainViewMobile.Self.gameObject)
            {
                CanvasGroup group = from.GetComponent<CanvasGroup>();
                if (group != null)
                {
                    group.DOComplete();
                    group.alpha = 1;
                    group.DOFade(0, animeTime_move).SetEase(selectedEase).onComplete = () =>
                    {
                        // Alpha goes back to 1 after deactivation so the panel is opaque the next
                        // time it is shown.
                        group.gameObject.SetActive(false);
                        group.alpha = 1;
                    };
                }
                              
            }
            // Moving to the main page only fades the old panel; any other target slides in from
            // -width to 0 under the Blocker and becomes nowPanel.
            if (to != StoreMainViewMobile.Self.gameObject)
            {
                StartCoroutine(ScreenCoverIE(animeTime_move));
                to.transform.localPosition = new Vector3(-UICanvas.rect.width, 0, 0);
                to.transform.DOLocalMoveX(0, animeTime_move).SetEase(selectedEase);
                StorePanelViewMobile.nowPanel = to;
                PalyAudioEffect("3", "3");
            }
        }
        /// <summary>
        /// 回退到mainmenu
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public void SenseMoveBack(GameObject from, GameObject to)
        {
            // Reverse of SenseMove: from drops to -height and to comes down from +height.
            // Meanwhile the bar slides out via ButtonUp and the main view's own bar buttons are
            // shown again.
            previousSense = from;
            StartCoroutine(ScreenCoverIE(animeTime_move));
            ButtonUp();
            from.transform.DOLocalMoveY(-UICanvas.rect.height, animeTime_move).SetEase(selectedEase).onComplete = ResetSense;
            to.transform.localPosition = new Vector3(0, UICanvas.rect.height, 0);
            to.transform.DOLocalMoveY(0, animeTime_move).SetEase(selectedEase);
            StorePanelViewMobile.nowPanel = to;
            PalyAudioEffect("3", "3");
            BarMoveBack();
        }
        /// <summary>
        /// 重置之间的动画
        /// </summary>
        public void ResetSense()
        {
            StartCoroutine(CloseSense());
        }
        #endregion

        private void ResetButtonColor()
        {

        }
        private void SetButtonState(UnityEngine.UI.Button button)
        {
            // All four buttons are re-enabled before the chosen one is disabled, so exactly one
            // bar button is non-interactable after a click.
            ResetButtonColor();

            MainPack.interactable = true;
            PreDeck.interactable = true;
            Items.interactable = true;
            GoldStore.interactable = true;

            button.interactable = false;
            if (button2Bg.TryGetValue(button, out GameObject temp))
            {
                temp.SetActive(true);
            }
        }

        public IEnumerator CloseSense()
        {
            // Waits 0.1 s after the outgoing tween ends, then moves the panel in previousSense
            // back to the origin and hides it. previousSense is read at this point, so if another
            // transition started meanwhile, the panel that transition recorded is the one hidden.
            yield return new WaitForSeconds(0.1f);
            if (previousSense != null)
            {
                previousSense.transform.localPosition = Vector3.zero;
                previousSense.SetActive(false);
                previousSense = null;
            }
        }
    }
}
