/*
 * Drives the store's screen transitions. These are a black overlay that fades out on startup, an
 * input Blocker shown while a move runs, a slide bar of five tab buttons, and panels sliding in
 * and out sideways or vertically. OnInit caches the children and maps each main-view tab button to
 * its bar button. It also gives every store panel an order number and wires the bar clicks, which
 * compare those numbers to choose a slide direction. Each move stores the outgoing panel in
 * previousSense and sets StorePanelView.nowPanel to the incoming one at once. After the outgoing
 * tween ends, CloseSense moves that panel back to the origin and deactivates it. Self, UICanvas
 * and topPanel are static and are set in OnInit.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class StoreUIFxView : AView
    {

        public static StoreUIFxView Self;
        public Image BlackScreen;
        /// <summary>
        /// Length in seconds of every bar and panel tween, and of the Blocker shown during a move.
        /// </summary>
        private readonly float animeTime_move = 1f;
        /// <summary>
        /// Length of the BlackScreen fade, and the Blocker time BlackIn uses when given 0.
        /// </summary>
        private const float durateion = 2f;
        /// <summary>
        /// World positions of the bar buttons as found in OnInit; ButtonFollowDown waits until the
        /// main view's MainPack has dropped to that height.
        /// </summary>
        private Dictionary<Button, Vector3> TargetPos = new Dictionary<Button, Vector3>();
        /// <summary>
        /// Maps each tab button of StoreMainView or StoreMainViewMobile, chosen by the phone flag,
        /// to the matching bar button; MoveBar looks buttons up here.
        /// </summary>
        Dictionary<Button, Button> b2bReflection = new Dictionary<Button, Button>();
        /// <summary>
        /// Label of each bar button, recoloured by SetButtonState and ResetButtonColor.
        /// </summary>
        Dictionary<Button, TextMeshProUGUI> button2TMP = new Dictionary<Button, TextMeshProUGUI>();
        /// <summary>
        ///  预加成、主礼包、
        /// </summary>
        Button MainPack;
        Button PreDeck;
        Button StorePackage;
        Button Items;
        Button GoldStore;

        /// <summary>
        /// 控制器
        /// </summary>
        GameObject controller;
        /// <summary>
        /// Left-to-right order of the store panels: preDeck 1, mainPack 2, giftPack 3, package 4,
        /// goldStore 5; the click handlers compare these numbers.
        /// </summary>
        Dictionary<GameObject, int> goPosDic = new Dictionary<GameObject, int>();
        readonly Ease selectedEase = Ease.InOutQuart;

        /// <summary>
        /// Panel that the last move slid out; CloseSense deactivates it and sets this back to null.
        /// </summary>
        GameObject previousSense;

        Image Blocker;
        public static RectTransform UICanvas;
        /// <summary>
        /// 上方UI
        /// </summary>
        public static RectTransform topPanel;

        /// <summary>
        /// Extra horizontal margin: sideways moves park panels at canvas width plus 2 * deltaX,
        /// which is width + 932.72.
        /// </summary>
        float deltaX = 466.36f;

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this setup can run only once per instance;
        /// it also needs the chosen main view's Self and the panel views' statics to exist already.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            BlackScreen = FindChild<Image>("BlackScreen");
            Blocker = FindChild<Image>("Blocker");
            Blocker.GetComponent<Canvas>().sortingLayerName = "UI";
            Blocker.gameObject.SetActive(false);
            // ButtonDown later reads this rect's y to decide how far the bar drops.
            topPanel = MainTopPanelView.Instance.gameObject.GetComponent<RectTransform>();
            UICanvas = ILContent.UICanvas.GetComponent<RectTransform>();

            Debug.Log(topPanel.rect.position.y);
            // Called before the bar buttons are looked up; it only needs BlackScreen and Blocker,
            // found just above.
            BlackIn();

            MainPack = FindChild<Button>("SlideBar/NewSlider/MainPack");
            PreDeck = FindChild<Button>("SlideBar/NewSlider/PreDeck");
            StorePackage = FindChild<Button>("SlideBar/NewSlider/StorePackage");
            Items = FindChild<Button>("SlideBar/NewSlider/Items");
            GoldStore = FindChild<Button>("SlideBar/NewSlider/GoldStore");
            controller = FindChild("SlideBar/NewSlider");
            controllertf = controller.GetComponent<RectTransform>();

            TargetPos.Add(MainPack, MainPack.transform.position + Vector3.zero);
            TargetPos.Add(PreDeck, PreDeck.transform.position + Vector3.zero);
            TargetPos.Add(StorePackage, StorePackage.transform.position + Vector3.zero);
            TargetPos.Add(Items, Items.transform.position + Vector3.zero);
            TargetPos.Add(GoldStore, GoldStore.transform.position + Vector3.zero);

            if (!GameStaticData.configvo.isPhoneShow)
            {
                b2bReflection.Add(StoreMainView.Self.MainPack, MainPack);
                b2bReflection.Add(StoreMainView.Self.PreDeck, PreDeck);
                b2bReflection.Add(StoreMainView.Self.StorePackage, StorePackage);
                b2bReflection.Add(StoreMainView.Self.Items, Items);
                b2bReflection.Add(StoreMainView.Self.GoldStore, GoldStore);
            }
            else
            {
                b2bReflection.Add(StoreMainViewMobile.Self.MainPack, MainPack);
                b2bReflection.Add(StoreMainViewMobile.Self.PreDeck, PreDeck);
                b2bReflection.Add(StoreMainViewMobile.Self.StorePackage, StorePackage);
                b2bReflection.Add(StoreMainViewMobile.Self.Items, Items);
                b2bReflection.Add(StoreMainViewMobile.Self.GoldStore, GoldStore);
            }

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
                goPosDic.Add(StorePanelViewMobile.preDeckView.gameObject, 1);
                goPosDic.Add(StorePanelViewMobile.packageView.gameObject, 4);
                goPosDic.Add(StorePanelViewMobile.giftPack.gameObject, 3);
                goPosDic.Add(StorePanelViewMobile.goldStoreView.gameObject, 5);
            }

            button2TMP.Add(MainPack, MainPack.GetComponentInChildren<TextMeshProUGUI>());
            button2TMP.Add(PreDeck, PreDeck.GetComponentInChildren<TextMeshProUGUI>());
            button2TMP.Add(StorePackage, StorePackage.GetComponentInChildren<TextMeshProUGUI>());
            button2TMP.Add(Items, Items.GetComponentInChildren<TextMeshProUGUI>());
            button2TMP.Add(GoldStore, GoldStore.GetComponentInChildren<TextMeshProUGUI>());
            // Parks the bar and enables all five buttons before the listeners can fire.
            ResetBarPos();
            AddButtonListener();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            ResetBarPos();
        }

        /// <summary>
        /// Leaving the store resets the bar and shows the main view's tab buttons again through
        /// StoreMainView.Self.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            ResetBarPos();
            StoreMainView.Self.ShowBarButtons();

        }

        /// <summary>
        /// 添加按钮监听
        /// </summary>
        protected void AddButtonListener()
        {
            // Each handler highlights its button, then compares order numbers: if the current
            // panel's number is lower, the target lies to the right and slides in from the right
            // (R2L). Example: on preDeck (1), clicking MainPack (2) gives 1 < 2, so R2L.
            // SetButtonState disables the clicked button, so the current tab can't normally be
            // clicked again. The indexer throws KeyNotFoundException if nowPanel is not one of the
            // five keys.
            MainPack.onClick.AddListener(() =>
            {
                SetButtonState(MainPack);
                if (goPosDic[StorePanelView.nowPanel] < goPosDic[StorePanelView.mainPackView.gameObject]) //右侧
                {
                    SenseMoveHorizenR2L(StorePanelView.nowPanel, StorePanelView.mainPackView.gameObject);
                }
                else
                {
                    SenseMoveHorizenL2R(StorePanelView.nowPanel, StorePanelView.mainPackView.gameObject);
                }

            });

            PreDeck.onClick.AddListener(() =>
            {
                SetButtonState(PreDeck);
                if (goPosDic[StorePanelView.nowPanel] < goPosDic[StorePanelView.preDeckView.gameObject]) //右侧
                {
                    SenseMoveHorizenR2L(StorePanelView.nowPanel, StorePanelView.preDeckView.gameObject);
                }
                else
                {
                    SenseMoveHorizenL2R(StorePanelView.nowPanel, StorePanelView.preDeckView.gameObject);
                }

            });
            StorePackage.onClick.AddListener(() =>
            {
                SetButtonState(StorePackage);
                if (goPosDic[StorePanelView.nowPanel] < goPosDic[StorePanelView.giftPackView.gameObject]) //右侧
                {
                    SenseMoveHorizenR2L(StorePanelView.nowPanel, StorePanelView.giftPackView.gameObject);
                }
                else
                {
                    SenseMoveHorizenL2R(StorePanelView.nowPanel, StorePanelView.giftPackView.gameObject);
                }
            });
            Items.onClick.AddListener(() =>
            {
                SetButtonState(Items);
                if (goPosDic[StorePanelView.nowPanel] < goPosDic[StorePanelView.packageView.gameObject]) //右侧
                {
                    SenseMoveHorizenR2L(StorePanelView.nowPanel, StorePanelView.packageView.gameObject);
                }
                else
                {
                    SenseMoveHorizenL2R(StorePanelView.nowPanel, StorePanelView.packageView.gameObject);
                }
            });
            GoldStore.onClick.AddListener(() =>
            {
                SetButtonState(GoldStore);
                if (goPosDic[StorePanelView.nowPanel] < goPosDic[StorePanelView.goldStoreView.gameObject]) //右侧
                {
                    SenseMoveHorizenR2L(StorePanelView.nowPanel, StorePanelView.goldStoreView.gameObject);
                }
                else
                {
                    SenseMoveHorizenL2R(StorePanelView.nowPanel, StorePanelView.goldStoreView.gameObject);
                }
            });
        }

        /// <summary>
        /// Example: BlackIn() makes the overlay fully opaque if it is transparent and fades it over
        /// 2 s, while the Blocker covers input for the same 2 s; a nonzero time changes only the
        /// Blocker's length.
        /// </summary>
        public void BlackIn(float time = 0)
        {
            if (BlackScreen.color.a == 0)
            {
                Color color = BlackScreen.color;
                color.a = 1;
                BlackScreen.color = color;
            }
            if (!BlackScreen.gameObject.activeSelf)
            {
                BlackScreen.gameObject.SetActive(true);
            }
            StartCoroutine(BlackScreenIE());

            if (time == 0f)
                time = durateion;
            StartCoroutine(ScreenCoverIE(time));
        }

        /// <summary>
        /// DOComplete first finishes any tween targeting the controller transform, such as
        /// ResetBarPos's move, so it can't fight the new tween. Then the bar slides to y =
        /// topPanel.rect.y - 50 over 1 s.
        /// </summary>
        public void ButtonDown()
        {
            controller.gameObject.SetActive(true);
            controller.transform.DOComplete();
            DOTween.To(() => controllertf.anchoredPosition, (Vector2 v) => controllertf.anchoredPosition = v,
                new Vector2(0, topPanel.rect.position.y - 50), animeTime_move)
                .SetEase(selectedEase);
        }

        RectTransform controllertf;

        /// <summary>
        /// 缩回来
        /// </summary>
        private void ButtonUp()
        {
            controller.gameObject.SetActive(true);
            controller.transform.DOComplete();
            DOTween.To(() => controllertf.anchoredPosition, (Vector2 v) => controllertf.anchoredPosition = v,
                new Vector2(0, 50), animeTime_move)
                .SetEase(selectedEase).onComplete += () =>
                {
                    controller.gameObject.SetActive(false);
                    ResetBarPos();
                    ResetButtonColor();
                };
        }

        /// <summary>
        /// Polls once per frame until the main view's MainPack is no higher than the bar MainPack's
        /// stored y, then parks the bar and shows the main view's buttons.
        /// </summary>
        IEnumerator ButtonFollowDown()
        {
            while (StoreMainView.Self.MainPack.transform.position.y > TargetPos[MainPack].y)
            {
                yield return null;
            }
            ResetBarPos();
            StoreMainView.Self.ShowBarButtons();
        }

        /// <summary>
        /// Alpha goes from 1 toward 0.001 as startTime / 2 goes from 0 to 1, which matches
        /// durateion = 2; at 1 s the alpha is about 0.5. The overlay is deactivated once the time
        /// has passed.
        /// </summary>
        IEnumerator BlackScreenIE()
        {
            float startTime = 0;
            while (startTime < durateion)
            {
                Color color = BlackScreen.color;
                color.a = Mathf.Lerp(1, 0.001f, startTime / 2);
                BlackScreen.color = color;
                startTime += Time.deltaTime;
                yield return null;
            }
            BlackScreen.gameObject.SetActive(false);
        }

        /// <summary>
        /// Keeps the Blocker active for at least duration seconds of frame time, counted with
        /// Time.deltaTime.
        /// </summary>
        IEnumerator ScreenCoverIE(float duration)
        {
            float passedTime = 0;
            Blocker.gameObject.SetActive(true);
            while (passedTime <= duration)
            {
                passedTime += Time.deltaTime;
                yield return null;
            }
            Blocker.gameObject.SetActive(false);
        }

        public void BarMoveBack()
        {
            StoreMainView.Self.ShowBarButtons();
        }

        /// <summary>
        /// Disables the bar button mapped to the given main-view button and turns its label white,
        /// then shows all five bar buttons; an unmapped button only triggers ShowAllBar.
        /// </summary>
        public void MoveBar(Button button)
        {
            if (b2bReflection.TryGetValue(button, out Button key))
            {
                key.interactable = false;
                if (button2TMP.TryGetValue(key, out TextMeshProUGUI tmp))
                {
                    tmp.color = Color.white;
                }
            }
            ShowAllBar();
        }

        public void ResetBarPos()
        {
            // A zero-duration tween sets local Y to half the canvas height: 540 at height 1080,
            // 720 at height 1440.
            controller.transform.DOLocalMoveY(540 * (UICanvas.rect.height / 1080), 0);
            MainPack.interactable = true;
            PreDeck.interactable = true;
            StorePackage.interactable = true;
            Items.interactable = true;
            GoldStore.interactable = true;
        }
        public void ShowAllBar()
        {
            MainPack.gameObject.SetActive(true);
            PreDeck.gameObject.SetActive(true);
            StorePackage.gameObject.SetActive(true);
            Items.gameObject.SetActive(true);
            GoldStore.gameObject.SetActive(true);
        }

        /// <summary>
        /// Vertical move: the bar drops, the outgoing panel rises by one canvas height, and the
        /// incoming panel starts one canvas height below and rises to 0. nowPanel changes before
        /// the tweens finish.
        /// </summary>
        public void SenseMove(GameObject from, GameObject to)
        {
            previousSense = from;
            if (to.gameObject.activeSelf == false)
            {
                to.SetActive(true);
            }
            StartCoroutine(ScreenCoverIE(animeTime_move));

            ButtonDown();

            from.transform.DOLocalMoveY(UICanvas.rect.height, animeTime_move).SetEase(selectedEase).onComplete += () =>
              {
                  ResetSense();
              };
            to.transform.localPosition = new Vector3(0, -UICanvas.rect.height, 0);
            to.transform.DOLocalMoveY(0, animeTime_move).SetEase(selectedEase);
            StorePanelView.nowPanel = to;

            AudioDeviceData.PalyAudioEffect("3", "3");
        }

        /// <summary>
        /// The outgoing panel slides right to width + 2 * deltaX, and the incoming one starts at
        /// the mirrored left point and slides to 0. Example: width 1920 gives ±2852.72.
        /// </summary>
        public void SenseMoveHorizenL2R(GameObject from, GameObject to)
        {
            previousSense = from;
            if (to.gameObject.activeSelf == false)
            {
                to.SetActive(true);
            }
            StartCoroutine(ScreenCoverIE(animeTime_move));

            from.transform.DOLocalMoveX(UICanvas.rect.width + 2 * deltaX, animeTime_move).SetEase(selectedEase).onComplete += () =>
            {
                ResetSense();
            };
            to.transform.localPosition = new Vector3(-UICanvas.rect.width - 2 * deltaX, 0, 0);
            to.transform.DOLocalMoveX(0, animeTime_move).SetEase(selectedEase);
            StorePanelView.nowPanel = to;

            AudioDeviceData.PalyAudioEffect("3", "3");
        }

        /// <summary>
        /// Mirror of SenseMoveHorizenL2R: the outgoing panel exits left, and the incoming one
        /// enters from the right.
        /// </summary>
        public void SenseMoveHorizenR2L(GameObject from, GameObject to)
        {
            previousSense = from;
            if (to.gameObject.activeSelf == false)
            {
                to.SetActive(true);
            }
            StartCoroutine(ScreenCoverIE(animeTime_move));

            from.transform.DOLocalMoveX(-UICanvas.rect.width - 2 * deltaX, animeTime_move).SetEase(selectedEase).onComplete += () =>
            {
                ResetSense();
            };
            to.transform.localPosition = new Vector3(UICanvas.rect.width + 2 * deltaX, 0, 0);
            to.transform.DOLocalMoveX(0, animeTime_move).SetEase(selectedEase);
            StorePanelView.nowPanel = to;

            AudioDeviceData.PalyAudioEffect("3", "3");
        }

        /// <summary>
        /// Reverse of SenseMove: the bar retracts, the outgoing panel drops out below, the incoming
        /// one comes from above, and the main view's tab buttons are shown again.
        /// </summary>
        public void SenseMoveBack(GameObject from, GameObject to)
        {
            previousSense = from;
            StartCoroutine(ScreenCoverIE(animeTime_move));
            ButtonUp();
            from.transform.DOLocalMoveY(-UICanvas.rect.height, animeTime_move).SetEase(selectedEase).onComplete += () =>
              {
                  ResetSense();
              };
            to.transform.localPosition = new Vector3(0, UICanvas.rect.height, 0);
            to.transform.DOLocalMoveY(0, animeTime_move).SetEase(selectedEase);
            StorePanelView.nowPanel = to;
            AudioDeviceData.PalyAudioEffect("3", "3");

            BarMoveBack();
        }

        /// <summary>
        /// Runs from the outgoing panel's tween onComplete, so cleanup starts only after that panel
        /// has left the screen.
        /// </summary>
        public void ResetSense()
        {
            StartCoroutine(CloseSense());
        }
        /// <summary>
        /// Parses the hex colour for each label, then gives all five labels that unselected colour.
        /// </summary>
        private void ResetButtonColor()
        {
            foreach (var item in button2TMP)
            {
                if (ColorUtility.TryParseHtmlString("#7B6E5D", out Color color))
                {
                    item.Value.color = color;
                }
            }
        }

        /// <summary>
        /// Leaves exactly one disabled button with a white label; button2TMP's indexer throws for a
        /// button that is not one of the five.
        /// </summary>
        private void SetButtonState(Button button)
        {
            ResetButtonColor();
            MainPack.interactable = true;
            PreDeck.interactable = true;
            StorePackage.interactable = true;
            Items.interactable = true;
            GoldStore.interactable = true;

            button.interactable = false;
            button2TMP[button].color = Color.white;
        }

        /// <summary>
        /// After 0.1 s, puts the outgoing panel back at the origin and hides it; previousSense is
        /// read after the wait, so it holds whatever the latest move stored.
        /// </summary>
        public IEnumerator CloseSense()
        {
            yield return new WaitForSeconds(.1f);
            if (previousSense != null)
            {
                previousSense.transform.localPosition = Vector3.zero;
                previousSense.SetActive(false);
                previousSense = null;
            }
        }
    }
}
