/*
 * Runs the mobile card-pack opening scene. On enable it hides the main UI camera and canvas, turns
 * on its own camera and resets six card slots to a closed pose. It then steps an Animator through
 * draw stages as the player taps the pack, opens cards with the pointer and taps the table.
 * PlayActionByStage is subscribed to AnimeStageUtil's stage listener and queues the Animator state
 * with the same name as the stage. AnimeEndIEnum waits for that state to end, clears isPlayAnime
 * and runs the stage's follow-up: showing prompts, loading the next queued pack, or fading out to
 * the results panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using DG.Tweening;
using UnityEngine.EventSystems;
using System.Linq;
using Zero;
using BrinoVex;
using Object = System.Object;

namespace GalneDor
{
    /// <summary>
    /// 抽卡界面
    /// </summary>
    public class OpenPackViewMobile : AView
    {
        /// <summary>
        /// Set to the most recently initialised instance in OnInit, which gives other code a static
        /// handle to this view.
        /// </summary>
        public static OpenPackViewMobile Self;
        //6张卡片
        public List<Renderer> card;
        /// <summary>
        /// Counts cards opened by clicks in M_Update. It is reset to zero in OnEnable and whenever
        /// SetCardMain loads a pack.
        /// </summary>
        public int cardnum;
        public float lightTime;
        public Light lLight;
        public int stage;
        /// <summary>
        /// This object's own Animator. Its layer-0 states carry the same names as the AnimeStage
        /// values, and AnimeEndIEnum polls that layer to detect when a stage's state has finished.
        /// </summary>
        public Animator drawAnim;
        public Camera mainCamera;

        /// <summary>
        /// 从服务器接受到的新卡牌
        /// </summary>
        public List<string> newCards;

        /// <summary>
        /// 是否正在播放动画
        /// </summary>
        private bool isPlayAnime;

        /// <summary>
        /// Gets a pointer-click trigger in AddTableListener, so clicking the table at the end stage
        /// moves to the finish stage.
        /// </summary>
        public GameObject table;
        /// <summary>
        /// The button found at Canvas/TextC. It is faded and toggled per stage, and its label is
        /// btnTxt.
        /// </summary>
        Button Skip;
        GameObject Continue;
        GameObject PackModel;

        /// <summary>
        /// Holds the current draw stage. PlayActionByStage is subscribed to its listener in OnInit,
        /// and most of the flow here is driven by assigning AnimeStage.
        /// </summary>
        AnimeStageUtil animeStage;
        /// <summary>
        /// CardOpenNum gives the order in which cards are opened and raises their render queue and
        /// sorting order. Its numListener runs OnOpenCardEqual6.
        /// </summary>
        CardNumUtil CardNum;
        /// <summary>
        /// Filled by InitTranUI with one object per slot, CardDraw_1 to CardDraw_6. All of them are
        /// hidden at init.
        /// </summary>
        List<GameObject> tranCard_UI;  //6张卡牌显示后面一张的UI卡区域

        /// <summary>
        /// One OpenCardView per slot, in the same order as card, so index i in SetCardMain fills
        /// slot i.
        /// </summary>
        List<OpenCardView> CardChildList;
        /// <summary>
        /// Keyed by each card's slot object, found three parents above the card renderer. The same
        /// key is used by go2GroupDic, pressGo2Anime and releaseGo2Anime.
        /// </summary>
        Dictionary<GameObject, OpenCardView> go2OpenCardViewDic = new Dictionary<GameObject, OpenCardView>();
        /// <summary>
        /// A child view created on the scene camera. Every CameraShake receives this same instance
        /// as camT.
        /// </summary>
        CameraInvented cameraInvented;
        /// <summary>
        /// Keyed by the object two parents above each shake view's transform. PlayAnimeByGameObject
        /// looks up entries with an OpenCardView's gameObject.
        /// </summary>
        public Dictionary<GameObject, CameraShake> cameraShakes;
        /// <summary>
        /// Counts card-open animations that have reached their frame count in
        /// CheckEndAnimeAndSetSort. It feeds their final sorting order and is reset by SetCardMain.
        /// </summary>
        public int openedCard;
        /// <summary>
        /// Duration in seconds of every CanvasGroup fade in this view.
        /// </summary>
        public static float fadeTime = 0.2f;

        public int allCardPages;    //卡片总页数
        /// <summary>
        /// Derived in SetCardMain as allCardPages minus the packs still queued. With three packs,
        /// loading the first leaves two queued, giving 1.
        /// </summary>
        public int curPackIndex;    //当前开第几包卡的那一页
        /// <summary>
        /// Queue of packs still to show. SetCardMain always consumes index 0. The queue is cleared
        /// on disable, Skip and Stop.
        /// </summary>
        List<CardPackLocal> cardPacks = new List<CardPackLocal>();


        //抽卡的各阶段
        Coroutine show1, show2, show3;
        /// <summary>
        /// Prompt objects. TextA is faded by CanvasGroup, while TextB and TextD play Animation
        /// clips.
        /// </summary>
        GameObject TextA, TextB, TextD;
        /// <summary>
        /// Faded in only in gift mode. Clicking it ends the run and hands the stored gift results
        /// to the result controller.
        /// </summary>
        Button stopBtn;
        /// <summary>
        /// Pack-progress group. Its packnum child shows the current index over the total.
        /// </summary>
        GameObject residuePack;
        Text packnum;

        /// <summary>
        /// SortingGroup per slot. Order 1 is the resting value; larger values draw a slot above the
        /// others.
        /// </summary>
        Dictionary<GameObject, SortingGroup> go2GroupDic = new Dictionary<GameObject, SortingGroup>();

        /// <summary>
        /// Full-screen image faded from black to clear by StartShowAnime and from clear to black by
        /// HideShowAnime.
        /// </summary>
        Image BlackScreen;
        /// <summary>
        /// Set when Skip, Stop or the out-of-packs table click is used, so Skip cannot run twice.
        /// It is cleared on enable and disable.
        /// </summary>
        bool isSkip;

        /// <summary>
        /// Changes what the table click, pack click, Skip and the finish stage do.
        /// </summary>
        public bool isGivePack;//是不是在赠送卡包

        public TeachAssistantItem curFunctionTeach;//当前的引导

        /// <summary>
        /// Tutorial overlay step. At 0 the first tap reveals the hand hint; at 1 a tap opens the
        /// pack as if the pack were clicked.
        /// </summary>
        private int stepID;
        /// <summary>
        /// The three tip texts are the same objects as TextA, TextB and TextD, filled with
        /// localized words in OnInit.
        /// </summary>
        public TMPro.TextMeshProUGUI tipsTxt1;
        public TMPro.TextMeshProUGUI tipsTxt2;
        public TMPro.TextMeshProUGUI tipsTxt3;
        public Text btnTxt;
        
        /// <summary>
        /// list 0 before 1 after
        /// </summary>
        private BasicListenerUtils<GameObject> SelectedObject = new BasicListenerUtils<GameObject>();

        #region Anime Frame

        /// <summary>
        /// 动画名和其持续的帧数
        /// </summary>
        private readonly Dictionary<string, int> animeFrameDic = new Dictionary<string, int>()
        {
            { "CardOpenA_M", 51 },
            { "CardOpenB_M", 60 },
            { "CardOpenC_M", 65 },
            { "CardOpenD_M", 65 },
            { "CardOpenE_M", 74 }
        };

        #endregion

        /// <summary>
        /// 点击一个按钮的出最开始的动画
        /// </summary>
        private Dictionary<GameObject, string> pressGo2Anime = new Dictionary<GameObject, string>();

        /// <summary>
        /// 取消点击按钮出现的最终动画
        /// </summary>
        private Dictionary<GameObject, string> releaseGo2Anime = new Dictionary<GameObject, string>();

        #region Anime

        /// <summary>
        /// Builds every lookup once. It finds the six card renderers by fixed paths, then keys the
        /// hover animation names, sorting groups and OpenCardViews by each card's slot object. It
        /// creates a shake view per card, wires the pointer and button handlers, and finally hides
        /// the object so that later activations run OnEnable.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            newCards = new List<string>();

            cameraShakes = new Dictionary<GameObject, CameraShake>();

            CardChildList = new List<OpenCardView>();

            tranCard_UI = new List<GameObject>();
            card = new List<Renderer>();

            #region Action 添加

            // OnSelectCard is registered to receive the previous and new hovered slot when
            // SelectedObject.Basic is assigned.
            SelectedObject.AddAction(OnSelectCard);

            #endregion

            // The order of these lookups fixes each card's index in card, CardChildList and the
            // shake numbers 1 to 6.
            var inst_card0 = FindChild<Renderer>("CardDraw_1/CombatCardChild/tran_CardData/CardPrefab");
            var inst_card1 = FindChild<Renderer>("CardDraw_2/CombatCardChild/tran_CardData/CardPrefab");
            var inst_card2 = FindChild<Renderer>("CardDraw_3/CombatCardChild/tran_CardData/CardPrefab");
            var inst_card3 = FindChild<Renderer>("CardDraw_4/CombatCardChild/tran_CardData/CardPrefab");
            var inst_card4 = FindChild<Renderer>("CardDraw_5/CombatCardChild/tran_CardData/CardPrefab");
            var inst_card5 = FindChild<Renderer>("CardDraw_6/CombatCardChild/tran_CardData/CardPrefab");


            BlackScreen = FindChild<Image>("Canvas/BlackScreen");

            // M_Update and SetCardMain index slots 0 to 5, so card needs exactly these six entries
            // in slot order.
            card.Add(inst_card0);
            card.Add(inst_card1);
            card.Add(inst_card2);
            card.Add(inst_card3);
            card.Add(inst_card4);
            card.Add(inst_card5);

            #region 动画

            //初始化抽卡物体的动画
            pressGo2Anime.Add(inst_card0.transform.parent.parent.parent.gameObject, "CardRehoverStartB");
            pressGo2Anime.Add(inst_card1.transform.parent.parent.parent.gameObject, "CardRehoverStartB");
            pressGo2Anime.Add(inst_card2.transform.parent.parent.parent.gameObject, "CardRehoverStartB");
            // Slots 4 to 6 use the T variants of the hover clips, while slots 1 to 3 use the B
            // variants.
            pressGo2Anime.Add(inst_card3.transform.parent.parent.parent.gameObject, "CardRehoverStartT");
            pressGo2Anime.Add(inst_card4.transform.parent.parent.parent.gameObject, "CardRehoverStartT");
            pressGo2Anime.Add(inst_card5.transform.parent.parent.parent.gameObject, "CardRehoverStartT");

            // The release clip for each slot mirrors its press clip. OnSelectCard plays it when
            // hover leaves that slot.
            releaseGo2Anime.Add(inst_card0.transform.parent.parent.parent.gameObject, "CardRehoverFinishB");
            releaseGo2Anime.Add(inst_card1.transform.parent.parent.parent.gameObject, "CardRehoverFinishB");
            releaseGo2Anime.Add(inst_card2.transform.parent.parent.parent.gameObject, "CardRehoverFinishB");
            releaseGo2Anime.Add(inst_card3.transform.parent.parent.parent.gameObject, "CardRehoverFinishT");
            releaseGo2Anime.Add(inst_card4.transform.parent.parent.parent.gameObject, "CardRehoverFinishT");
            releaseGo2Anime.Add(inst_card5.transform.parent.parent.parent.gameObject, "CardRehoverFinishT");

            #endregion

            //初始化变级
            go2GroupDic.Add(inst_card0.transform.parent.parent.parent.gameObject,
                inst_card0.transform.parent.parent.parent.gameObject.GetComponent<SortingGroup>());
            // Each slot's SortingGroup is cached by slot object, so sort changes need no
            // GetComponent call later.
            go2GroupDic.Add(inst_card1.transform.parent.parent.parent.gameObject,
                inst_card1.transform.parent.parent.parent.gameObject.GetComponent<SortingGroup>());
            go2GroupDic.Add(inst_card2.transform.parent.parent.parent.gameObject,
                inst_card2.transform.parent.parent.parent.gameObject.GetComponent<SortingGroup>());
            go2GroupDic.Add(inst_card3.transform.parent.parent.parent.gameObject,
                inst_card3.transform.parent.parent.parent.gameObject.GetComponent<SortingGroup>());
            go2GroupDic.Add(inst_card4.transform.parent.parent.parent.gameObject,
                inst_card4.transform.parent.parent.parent.gameObject.GetComponent<SortingGroup>());
            go2GroupDic.Add(inst_card5.transform.parent.parent.parent.gameObject,
                inst_card5.transform.parent.parent.parent.gameObject.GetComponent<SortingGroup>());

            //卡包实例化
            PackModel = FindChild("jar_cardpackage/CardPackageModel");

            // Creates one OpenCardView per slot. CardChildList and go2OpenCardViewDic must be
            // filled before SetCardMain or any hover runs.
            AddDataRefesher();

            // Puts every slot's sorting order at the resting value of 1.
            InitUIScript();
            InitTranUI();

            //查找相机, 并创建子节点相机
            mainCamera = FindChild<Camera>("Main Camera/CamT");
            cameraInvented = CreateChildView<CameraInvented>((mainCamera).gameObject);
            openedCard = 0;
            allCardPages = 0;
            for (int i = 0; i < card.Count; i++)
            {
                // Creates one shake view per card on the card's parent. All of them share
                // cameraInvented.
                var shakev = CreateChildView<CameraShake>((card[i].gameObject.transform.parent).gameObject);
                shakev.camT = cameraInvented;

                shakev.shakenum = i + 1;    //枚举难以下手，那shakenum就是1-6
                cameraShakes.Add(shakev.transform.parent.parent.gameObject, shakev);
                //鼠标对卡牌的交互 
                SetCardModelMovement(card[i].gameObject);
            }

            // Each shake view receives the full list of shake views, its own included. The value
            // list is rebuilt by ToList on every pass.
            for (int i = 0; i < cameraShakes.Count; i++)
            {
                cameraShakes.Values.ToList()[i].SetOtherList(cameraShakes.Values.ToList());
            }


            lLight = FindChild<Light>("Directional Light");
            // drawAnim must be this object's Animator, because AnimeEndIEnum reads its layer 0.
            drawAnim = GetComponent<Animator>();
            table = FindChild<Transform>("desk13").gameObject;
            TextA = FindChild("Canvas/TextA");
            TextB = FindChild("Canvas/TextB");
            TextD = FindChild("Canvas/TextD");

            residuePack = FindChild("Canvas/residue");
            packnum = FindChild<Text>("Canvas/residue/packnum");

            // Skip is the button at Canvas/TextC; its label btnTxt is filled below.
            Skip = FindChild<Button>("Canvas/TextC");
            stopBtn = FindChild<Button>("Canvas/Stop");

            tipsTxt1 = FindChild<TMPro.TextMeshProUGUI>("Canvas/TextA");
            tipsTxt2 = FindChild<TMPro.TextMeshProUGUI>("Canvas/TextB");
            tipsTxt3 = FindChild<TMPro.TextMeshProUGUI>("Canvas/TextD");
            btnTxt = FindChild<Text>("Canvas/TextC/Text");

            // Each number selects a localized string from GameStaticData for the tips and the Skip
            // label.
            tipsTxt1.text = GameStaticData.GetWordValue(168);
            tipsTxt2.text = GameStaticData.GetWordValue(167);
            tipsTxt3.text = GameStaticData.GetWordValue(165);
            btnTxt.text = GameStaticData.GetWordValue(166);

            //初始化抽卡阶段
            animeStage = new AnimeStageUtil();
            // Both utilities are created here and then wired: numListener moves to the end stage,
            // and stageListenser queues the Animator state for a stage.
            CardNum = new CardNumUtil();

            // When CardNumUtil fires numListener, OnOpenCardEqual6 sets the end stage.
            CardNum.numListener += this.OnOpenCardEqual6;
            animeStage.stageListenser += PlayActionByStage;

            // Stays hidden until SetNewPacksOrBoxes or SetGivePack activates it. Each activation
            // runs OnEnable.
            gameObject.SetActive(false);

            // The table and pack triggers are added only after table and PackModel have been found
            // above.
            AddTableListener();

            AddCallBackOnButton();
        }

        /// <summary>
        /// Runs on every activation. It resets the counters and swaps the main UI camera and canvas
        /// for this scene's camera. It snaps every card back to its closed pose and plays the
        /// dismiss clips on TextB and TextD. OnDisable reverses the camera swap.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();

            CardNum.Reset();
            cardnum = 0;
            lightTime = 0;
            stage = 0;
            //获得或构建场景则会执行，修改该脚本在运行,将主场景摄像机UICamera关闭，实例化卡牌界面相机
            ILContent.UICamera.gameObject.SetActive(false);
            ILContent.UICanvas.gameObject.SetActive(false);
            mainCamera.gameObject.SetActive(true);

            // Resets render queues, yaw, effects and the CardClose pose before any stage plays.
            ResetAnimeAndObject();
            // Set true here and false in OnDisable, pairing with per-frame M_Update work.
            IsNeedUpdate = true;

            // Uses the same dismiss clips that are played when these prompts are closed elsewhere.
            TextB.GetComponent<Animation>().CrossFade("fx_light_1xiaoshi");
            TextD.GetComponent<Animation>().CrossFade("fx_light_xiaoshi");

            isSkip = false;

            InitMSG();
        }

        public void InitMSG()
        {
        }

        /// <summary>
        /// Each frame eases every card model back toward rest. It then raycasts from the pointer
        /// through the scene camera up to 2000 units. A hovered CardPrefab whose holder has local z
        /// below 1 is pulled forward and tilted. Holding the left button over it, while its slot's
        /// Animation is idle and no Animator stage is running, opens that card.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();

            var ray = mainCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Assumes card holds six entries.
            for (var i = 0; i < 6; i++)
            {
                // Each frame moves z 40 percent of the way to 0. A card at 1 goes to 0.6, then
                // 0.36, then about 0.22, unless hover pulls it back out the same frame.
                card[i].transform.localPosition = new Vector3(0f, 0f,
                    Mathf.Lerp(card[i].transform.localPosition.z, 0, 0.4f));
                card[i].transform.localEulerAngles = new Vector3(90f,
                    Mathf.Lerp(card[i].transform.localPosition.y, 0f, 0.4f), 0f);
            }

            if (Physics.Raycast(ray, out hit, 2000))
            {
                //获得的碰撞体物体
                var h = hit.collider.gameObject;
                //计算通向的路径
                if (h.name == "CardPrefab" && !isPlayAnime)
                {
                    // The holder two parents above the collider; its parent is the slot carrying
                    // the Animation component.
                    var modelpar = h.transform.parent.parent;
                    // Hover and opening only act while this holder's local z is below 1.
                    if (modelpar.localPosition.z < 1)
                    {
                        //鼠标覆盖在卡牌上相机的行为
                        h.transform.localPosition = new Vector3(0f, 0f,
                            Mathf.Lerp(h.transform.localPosition.z, 1f, 0.4f));
                        // The same 0.4 lerp, pulling the hovered card toward z of 1.
                        h.transform.localEulerAngles = new Vector3(89f,
                            Mathf.Lerp(h.transform.localPosition.y, -23f, 0.4f), 0f);
                    }

                    //当鼠标按下，播放卡牌开启动画
                    if (Input.GetMouseButton(0) && modelpar.localPosition.z < 1 &&
                        !modelpar.parent.GetComponent<Animation>().isPlaying)
                    {
                        //渲染改成最高层、
                        for (int i = 0; i < 2; i++)
                        {
                            // Only the first two materials are raised. When CardOpenNum is 2 (the
                            // third card opened), both gain 20 over the 2999 and 2450 set by
                            // DrawReset, so later-opened cards draw above earlier ones.
                            h.GetComponent<Renderer>().materials[i].renderQueue +=
                                CardNum.CardOpenNum * 10; //10是卡牌层级间的小差距，CardOpenNum是顺序方位
                        }

                        // The sorting order becomes CardOpenNum plus 1, so the first opened card
                        // gets 1 and the second gets 2.
                        ChangeUISort(CardNum.CardOpenNum, h);
                        cardnum++;
                        // Passes the holder and the collider object. The collider object is what
                        // the sort coroutine later re-sorts.
                        PlayAnimeByGameObject(modelpar.gameObject, h);
                        StopCoroutine(show2);
                        TextB.GetComponent<Animation>().CrossFade("fx_light_1xiaoshi");
                        // Incremented after use, so the first card opened uses 0 for both its
                        // render queue and its sort.
                        CardNum.CardOpenNum += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the main UI camera and canvas, turns off this scene's camera and drops queued
        /// packs. It also stops coroutines, zeroes the page count and resets the main panel's
        /// animations.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();

            ILContent.UICamera.gameObject.SetActive(true);
            ILContent.UICanvas.gameObject.SetActive(true);
            mainCamera.gameObject.SetActive(false);

            cardPacks.Clear();

            StopAllCoroutine();
            allCardPages = 0;

            MainMiddlePanelView.Instance.ResetAllAnime();
            IsNeedUpdate = false;
            isSkip = false;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 实例化卡牌背景UI
        /// </summary>
        private void AddDataRefesher()
        {
            // Runs in OnInit after card is filled. Each slot object three parents above a card
            // gets an OpenCardView, and CardChildList keeps slot order.
            if (card != null)
            {
                foreach (var c in card)
                {
                    var tmp = CreateChildView<OpenCardView>((c.transform.parent.parent.parent).gameObject);
                    //key是桌子上数量为6的卡面物体，value是OpenCardView对象
                    go2OpenCardViewDic.Add((c.transform.parent.parent.parent).gameObject, tmp);
                    CardChildList.Add(tmp);
                }
            }
        }

        /// <summary>
        /// 镜头重置
        /// </summary>
        private void DrawReset()
        {
            // Undoes what M_Update and hover change: material render queues go back to 2999 and
            // 2450, and the holder's yaw goes back to 0 while x and z are kept.
            foreach (var c in card)
            {
                c.materials[0].renderQueue = 2999;
                c.materials[1].renderQueue = 2450;
                c.transform.parent.parent.localEulerAngles = new Vector3(c.transform.parent.parent.localEulerAngles.x,
                    0, c.transform.parent.parent.localEulerAngles.z);
            }
        }

        /// <summary>
        /// 在抽卡界面桌子添加点击监听继续切换阶段
        /// </summary>
        private void AddTableListener()
        {
            //为桌子添加点击事件，在桌子上点击能够继续，进入下一阶段
            if (table != null)
            {
                
                // The table's click trigger. In normal mode, or in gift mode while packs remain,
                // it acts only at the end stage with no Animator state running. It clears hover
                // and moves to the finish stage, whose state end AnimeEndIEnum handles.
                var eventTrigger = table.AddComponent<EventTrigger>();
                var triggerEntryClick = new EventTrigger.Entry();
                triggerEntryClick.eventID = EventTriggerType.PointerClick;
                triggerEntryClick.callback.AddListener((data =>
                {
                    Debug.Log("点击桌子继续");
                    // In gift mode the branch depends on UserInfoModel's remaining pack count.
                    if (isGivePack)
                    {
                        if (UserInfoModel.Instance.cardPackCnt > 0)
                        {
                            if (animeStage.AnimeStage == AnimeStage.cardDrawEnd_Pack && !isPlayAnime)
                            {
                                // Cleared while the stage is still cardDrawEnd_Pack, so
                                // OnSelectCard's stage check passes and the hovered card can
                                // release. Changing the stage first would leave that card raised.
                                SelectedObject.Basic = null;
                                StopCoroutine(show1);

                                TextA.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                                // Through the stage listener, this queues the finish Animator
                                // state.
                                animeStage.AnimeStage = AnimeStage.cardDrawFinish_Pack;
                            }
                        }
                        else
                        {
                            // With no gift packs left, it sends an open request of type CircleTime
                            // with Num 0, fades out the controls and hides the view.
                            animeStage.AnimeStage = AnimeStage.NullAnime;
                            var tmp = new UserOpenCardPack();
                            tmp.Type = (int)PackType.CircleTime;
                            tmp.Num = 0;
                            // Flag on the results controller, set before the request is sent.
                            ResultCardsPanelControllerMobile.Instance.isOpenPack = true;
                            // 获取抽卡信息，并转换成抽卡动画
                            MainNetController.Ins.SendMessage("UserOpenCardPackHandler", tmp);

                            residuePack.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                            if (isGivePack)
                                stopBtn.GetComponent<CanvasGroup>().DOFade(0, fadeTime);

                            Skip.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                            // Disabling Stop and setting isSkip keeps Skip and Stop from running
                            // this path again.
                            stopBtn.enabled = false;
                            isSkip = true;

                            // Leaving gift mode here means a later finish stage takes the
                            // normal-queue branch.
                            isGivePack = false;
                            HideShowAnime();
                        }
                    }
                    else
                    {
                        // Same handling as the gift branch with packs remaining.
                        if (animeStage.AnimeStage == AnimeStage.cardDrawEnd_Pack && !isPlayAnime)
                        {
                            SelectedObject.Basic = null;
                            StopCoroutine(show1);

                            TextA.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                            animeStage.AnimeStage = AnimeStage.cardDrawFinish_Pack;
                        }
                    }
                }));
                eventTrigger.triggers.Add(triggerEntryClick);
            }

            // Tapping the pack acts only at NullAnime with no Animator state running, which is the
            // idle state that pack A leaves. It hides the counters and Skip, disables Stop and
            // starts pack B.
            if (PackModel != null)
            {
                var eventTrigger = PackModel.AddComponent<EventTrigger>();
                var triggerEntryClick = new EventTrigger.Entry();
                triggerEntryClick.eventID = EventTriggerType.PointerClick;
                triggerEntryClick.callback.AddListener(data =>
                {
                    if (animeStage.AnimeStage == AnimeStage.NullAnime && !isPlayAnime)
                    {
                        StopCoroutine(show3);
                        TextD.GetComponent<Animation>().CrossFade("fx_light_xiaoshi");

                        residuePack.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                        Skip.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                        // Stop is faded only in gift mode, matching where it is faded in at pack
                        // A.
                        if (isGivePack)
                            stopBtn.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                        stopBtn.enabled = false;
                        animeStage.AnimeStage = AnimeStage.cardDrawStart_PackB;

                        // In gift mode it also sends an open request of type GiveCardPack for one
                        // pack, but only while UserInfoModel still reports packs.
                        if (isGivePack)
                        {
                            var tmp = new UserOpenCardPack();
                            tmp.Type = (int)PackType.GiveCardPack;
                            tmp.Num = 1;
                            ResultCardsPanelControllerMobile.Instance.isOpenPack = true;
                            if (UserInfoModel.Instance.cardPackCnt > 0)
                            {
                                MainNetController.Ins.SendMessage("UserOpenCardPackHandler", tmp);
                            }
                        }
                    }
                });
                eventTrigger.triggers.Add(triggerEntryClick);
            }
        }

        //按钮全部增加点击回调的监听
        private void AddCallBackOnButton()
        {
            // Skip acts only when no Animator state is running, no skip has happened yet, and the
            // stage is NullAnime, pack B or the end stage. It empties the queue, sends a
            // CircleTime request with Num 0 in gift mode, fades the controls and closes the view.
            if (Skip != null)
            {
                //点击跳过立刻跳过
                Skip.onClick.AddListener((() =>
                {
                    Debug.Log("skip");
                    if (!isPlayAnime && !isSkip)
                    {
                        if (animeStage.AnimeStage == AnimeStage.NullAnime ||
                            animeStage.AnimeStage == AnimeStage.cardDrawStart_PackB ||
                            animeStage.AnimeStage == AnimeStage.cardDrawEnd_Pack)
                        {
                            cardPacks.Clear();

                            if (isGivePack)
                            {
                                var tmp = new UserOpenCardPack();
                                tmp.Type = (int)PackType.CircleTime;
                                tmp.Num = 0;
                                ResultCardsPanelControllerMobile.Instance.isOpenPack = true;
                                // 获取抽卡信息，并转换成抽卡动画
                                MainNetController.Ins.SendMessage("UserOpenCardPackHandler", tmp);
                            }


                            residuePack.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                            if (isGivePack)
                                stopBtn.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                            Skip.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                            stopBtn.enabled = false;
                            isSkip = true;

                            isGivePack = false;
                            HideShowAnime();
                        }
                    }
                }));

                // Registered only when Skip was found. Stop has no stage check. It passes the
                // stored gift results to the result controller, then closes the view the same way
                // Skip does.
                stopBtn.onClick.AddListener((() =>
                {
                    cardPacks.Clear();
                    Debug.Log("cunqilaide ka +" + StoreController.Self.giveCardresultShow.Count);
                    StoreController.resultPackController.SetCardData(StoreController.Self.giveCardresultShow);
                    residuePack.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                    Skip.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                    stopBtn.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                    stopBtn.enabled = false;
                    isSkip = true;

                    isGivePack = false;
                    HideShowAnime();
                }));
            }
        }

        /// <summary>
        /// 设置抽卡界面的新卡片内容  10 保证12 13
        /// </summary>
        /// <param name="newCards"></param>
        public void SetNewCards(RepeatedField<string> newCards)
        {
            // Appends without clearing, so cards from successive calls accumulate in newCards.
            this.newCards.AddRange(newCards);
            Debug.Log(newCards.Count);
        }

        public void SetNewPacksOrBoxes(List<CardPackLocal> readyPack = null)
        {
            //设置抽卡的卡包数量，用来加载卡包
            //卡包数量
            if (readyPack != null && !isGivePack) //进入条件：向服务器要卡包，并且不是赠送卡包
            {
                // Normal path. The passed list becomes the queue by reference, so SetCardMain's
                // RemoveAt also empties the caller's list.
                isGivePack = false;
                cardPacks = readyPack;
                // Total used for the counter text; curPackIndex is derived from it.
                allCardPages = readyPack.Count;
                // Activation runs OnEnable before StartShowAnime fades in and starts the draw.
                gameObject.SetActive(true);
                StartShowAnime();
                return;
            }

            // Gift path. The view is already showing, so the slots are filled at once from the
            // first pack in the list.
            if (readyPack != null && isGivePack)
            {
                // In gift mode the total comes from UserInfoModel rather than the list length.
                allCardPages = UserInfoModel.Instance.cardPackCnt;
                cardPacks = readyPack;
                SetCardMain(); //卡牌内容填充
            }
        }

        public void SetGivePack()
        {
            // Gift mode is set before activation, so OnEnable and the first StartDraw already run
            // with it on.
            isGivePack = true;
            allCardPages = UserInfoModel.Instance.cardPackCnt;
            gameObject.SetActive(true);
            StartShowAnime();
            // Also marks the results controller as showing a gift pack.
            ResultCardsPanelControllerMobile.Instance.isGiftPack = true;
        }

        /// <summary>
        /// 设置卡牌显示主体
        /// </summary>
        private void SetCardMain()
        {
            //从存储中获得对应的卡牌进行填充
            if (cardPacks != null && cardPacks.Count > 0)
            {
                // Reads cards 0 to 5 of the first queued pack, so each pack needs at least six
                // ids. int.Parse throws on any id that is not a number.
                for (int i = 0; i < 6; i++)
                {
                    // Card id string to card base, then to card property through Cpid. Both go to
                    // the slot's OpenCardView.
                    var cardbase = GameStaticData.GetCardBase(int.Parse(cardPacks[0].cards[i]));
                    var cardProp = GameStaticData.GetCardProperty(cardbase.Cpid);
                    CardChildList[i].SetCardBaseData(cardProp, cardbase.Icon);
                }

                // Removes the consumed pack. With three packs, successive calls give curPackIndex
                // 1, 2 and 3.
                cardPacks.RemoveAt(0);
                curPackIndex = allCardPages - cardPacks.Count;
            }

            // Runs even with an empty queue: resets the camera, sorting and all counters for a
            // fresh set of six.
            cameraInvented.ResetCameraPos();
            SetLayerToDefault();
            cardnum = 0;
            CardNum.Reset();
            stage = 0;
            openedCard = 0;
        }

        /// <summary>
        /// Hover changes matter only at the end stage with no Animator state running, when every
        /// card is face up.
        /// </summary>
        private void OnSelectCard(GameObject before, GameObject after)
        {
            //抽卡阶段播放动画的
            if (!isPlayAnime && animeStage.AnimeStage == AnimeStage.cardDrawEnd_Pack)
            {
                //选定者出现动画
                if (after != null)
                {
                    // Order 3 lifts the hovered slot above the resting value of 1. The slot then
                    // plays its press clip and shows its detail.
                    go2GroupDic[after].sortingOrder = 3;
                    after.GetComponent<Animation>().Play(pressGo2Anime[after]);

                    if (go2OpenCardViewDic.TryGetValue(after, out var tmp))
                    {
                        tmp.ShowEffectDetail();
                    }
                }

                // The slot losing hover plays its release clip. At 80 percent of that clip its
                // detail is closed and its order drops back to 1.
                if (before != null)
                {
                    //被取消的物体
                    StartCoroutine(CheckEndAnimeAndReset(before.GetComponent<Animation>(), releaseGo2Anime[before],
                        () =>
                        {
                            if (go2OpenCardViewDic.TryGetValue(before, out var tmp))
                            {
                                tmp.CloseEffectDetail();
                            }

                            go2GroupDic[before].sortingOrder = 1;
                        }));
                }
            }
        }

        /// <summary>
        /// 设置卡片随鼠标轨迹移动
        /// </summary>
        /// <param name="object"></param>
        private void SetCardModelMovement(GameObject @object)
        {
            // The enter and exit entries share one EventTrigger on the card renderer's object.
            // Both key hover by the slot object three parents up, matching the dictionaries.
            var eventTriggerMouseIn = @object.AddComponent<EventTrigger>();
            var triggerEntryMouseIn = new EventTrigger.Entry();

            triggerEntryMouseIn.eventID = EventTriggerType.PointerEnter;
            triggerEntryMouseIn.callback.AddListener((data =>
            {
                if (!isPlayAnime && animeStage.AnimeStage == AnimeStage.cardDrawEnd_Pack)
                {
                    //鼠标覆盖在卡牌上计算出绝对物体

                    SelectedObject.Basic = @object.transform.parent.parent.parent.gameObject;
                }
            }));

            eventTriggerMouseIn.triggers.Add(triggerEntryMouseIn);

            var triggerEntryMouseExit = new EventTrigger.Entry();

            triggerEntryMouseExit.eventID = EventTriggerType.PointerExit;
            triggerEntryMouseExit.callback.AddListener(data =>
            {
                if (!isPlayAnime && animeStage.AnimeStage == AnimeStage.cardDrawEnd_Pack)
                {
                    //鼠标离开卡牌取消选中
                    SelectedObject.Basic = null;
                }
            });
            // Exit is added to the same trigger as enter.
            eventTriggerMouseIn.triggers.Add(triggerEntryMouseExit);
        }

        //初始化6张卡顶部介绍区域
        private void InitTranUI()
        {
            // i runs 1 to 6 to match the CardDraw_1 to CardDraw_6 object names.
            for (var i = 1; i < 7; i++)
            {
                var c = FindChild("CardDraw_" + i + "/CombatCardChild/tran_CardData/tran_CardUI");
                tranCard_UI.Add(c);
                c.SetActive(false);
            }
        }

        /// <summary>
        /// single_Card is a card renderer's object; its slot three parents up keys the sorting
        /// group.
        /// </summary>
        private void ChangeUISort(int sortNum, GameObject single_Card)
        {
            // The order stored is sortNum plus 1, so passing 7 gives 8.
            go2GroupDic[single_Card.transform.parent.parent.parent.gameObject].sortingOrder = sortNum + 1;
        }

        private void ResetUISort(GameObject single_Card)
        {
            // Puts one slot back to the resting order of 1.
            go2GroupDic[single_Card.transform.parent.parent.parent.gameObject].sortingOrder = 1;
        }

        /// <summary>
        /// 初始化抽卡时卡片UI层级
        /// </summary>
        private void InitUIScript()
        {
            // Same result as SetLayerToDefault, run once at init.
            foreach (var i in go2GroupDic)
            {
                i.Value.sortingOrder = 1;
            }
        }

        /// <summary>
        /// 设置所有卡片的UI显示的层级
        /// </summary>
        private void SetLayerToDefault()
        {
            // The value list is rebuilt by ToList on each pass.
            for (var i = 0; i < go2GroupDic.Count; i++)
            {
                go2GroupDic.Values.ToList()[i].sortingOrder = 1;
            }
        }
        
        /// <summary>
        /// 当6张卡牌全部翻开切换抽卡阶段到达结束阶段
        /// </summary>
        private void OnOpenCardEqual6()
        {
            // Once every card is open, the stage moves to the end, and through the listener that
            // queues the end Animator state.
            animeStage.AnimeStage = AnimeStage.cardDrawEnd_Pack;
        }

        // 所有物体动画重新置位
        private void ResetAnimeAndObject()
        {
            // 镜头重新置位
            DrawReset();

            //所有特效取消
            ReSetCardEffect();
            foreach (var c in card)
            {
                // Plays CardClose, rewinds it to 0, samples once and disables the state. This
                // snaps the slot to the clip's first frame without letting it play on.
                var anim = c.transform.parent.parent.parent.GetComponent<Animation>();
                anim.Play("CardClose");
                var animState = anim["CardClose"];
                animState.time = 0f;
                anim.Sample();
                animState.enabled = false;
            }
        }

        private void CloseAllAI()
        {
        }

        #endregion

        #region OnAnimeEnd

        /// <summary>
        /// 动画播放后的行为
        /// </summary>
        /// <param name="animeName">动画播放后执行的逻辑播放名称</param>
        /// <returns></returns>
        public IEnumerator AnimeEndIEnum(string animeName)
        {
            // Polls each frame while isPlayAnime is set. When layer 0 is in the named state with
            // normalizedTime of at least 1, it clears the flag and runs that stage's follow-up
            // once. If isPlayAnime is cleared elsewhere first, it ends without running anything.
            while (isPlayAnime)
            {
                var current = drawAnim.GetCurrentAnimatorStateInfo(0);
                if (current.normalizedTime >= 1.0f && current.IsName(animeName))
                {
                    isPlayAnime = false;

                    // Finish stage. Tutorial value 13 closes the view, gift mode continues while
                    // allCardPages is above 0, and normal mode continues while packs remain
                    // queued.
                    if (current.IsName(AnimeStage.cardDrawFinish_Pack.ToString()))
                    {
                        // StartShowAnime's tutorial overlay sets this value to 13, so that session
                        // closes after a single pack.
                        if (GameStaticData.isFirstGame == 13)
                        {
                            //新手引导流程不继续；剩下一个新手包阶段了
                            HideShowAnime();
                        }
                        else if (isGivePack)
                        {
                            //赠送卡包
                            if (allCardPages > 0)
                            {
                                // Resetting the pose first keeps the old render queues and poses
                                // from carrying into the new pack.
                                ResetAnimeAndObject();
                                SetCardMain();
                                animeStage.AnimeStage = AnimeStage.cardDrawStart_packA;
                            }
                            else
                            {
                                HideShowAnime();
                            }
                        }
                        else if (cardPacks.Count > 0)
                        {
                            //还有剩余卡包，继续开包
                            ResetAnimeAndObject();
                            // Loading the next pack and setting pack A queues the pack A Animator
                            // state again.
                            SetCardMain();
                            animeStage.AnimeStage = AnimeStage.cardDrawStart_packA;
                        }
                        else
                        {
                            HideShowAnime();
                        }
                    }

                    // After pack B the cards can be opened: isPlayAnime is now false, Skip is
                    // hidden and TextB plays its prompt clips.
                    if (current.IsName(AnimeStage.cardDrawStart_PackB.ToString()))
                    {
                        Debug.Log("cardDrawStart_PackB 阶段 :");
                        Skip.gameObject.SetActive(false);
                        stopBtn.enabled = false;
                        TextB.GetComponent<Animation>().CrossFade("fx_light_1start");
                        TextB.GetComponent<Animation>().CrossFade("fx_light_1middle");
                    }

                    // End stage. Every slot returns to sorting order 1 and TextA fades in, after
                    // which the table click is accepted.
                    if (current.IsName(AnimeStage.cardDrawEnd_Pack.ToString()))
                    {
                        Debug.Log("cardDrawEnd_Pack 阶段 :");

                        SetLayerToDefault();
                        Skip.gameObject.SetActive(false);
                        stopBtn.enabled = false;
                        TextA.GetComponent<CanvasGroup>().DOFade(1, fadeTime);
                    }

                    // Pack A is laid out. TextD is shown and the counter is updated. Skip and Stop
                    // are enabled and faded in, Stop only in gift mode.
                    if (current.IsName(AnimeStage.cardDrawStart_packA.ToString()))
                    {
                        TextD.GetComponent<Animation>().CrossFade("fx_light_start");
                        TextD.GetComponent<Animation>().CrossFade("fx_light_middle");
                        // Replaces "&" in the word string with the index and total. The second of
                        // three packs shows "2/3".
                        packnum.text = GameStaticData.GetWordValue(164)
                            .Replace("&", curPackIndex + "/" + allCardPages); //因为每包数量是一样多的，一包开6张
                        Skip.gameObject.SetActive(true);
                        stopBtn.enabled = true;

                        residuePack.GetComponent<CanvasGroup>().DOFade(1, fadeTime);
                        Skip.GetComponent<CanvasGroup>().DOFade(1, fadeTime);
                        if (isGivePack)
                            stopBtn.GetComponent<CanvasGroup>().DOFade(1, fadeTime);
                        // Pack A is laid out: idle until the pack (or Skip) is tapped.
                        animeStage.AnimeStage = AnimeStage.NullAnime;
                    }

                    // Only the first matching completion is handled; the coroutine then ends.
                    yield break;
                }

                // Checked again next frame.
                yield return null;
            }
        }

        /// <summary>
        /// 设置按钮显示情况
        /// </summary>
        private void SetButtonVisiable()
        {
            // An empty queue hides both Skip and Continue; otherwise both are shown.
            if (cardPacks.Count == 0)
            {
                Skip.gameObject.SetActive(false);
                Continue.SetActive(false);
            }
            else
            {
                Skip.gameObject.SetActive(true);
                Continue.SetActive(true);
            }
        }

        /// <summary>
        /// 设置按钮不可用
        /// </summary>
        private void ButtonDisable()
        {
            Skip.gameObject.SetActive(false);
            Continue.SetActive(false);
        }

        public IEnumerator ShowTag(GameObject tag, float durTime)
        {
            // The wait is durTime times 60 seconds, so 0.5 waits 30 seconds before showing tag.
            yield return new WaitForSeconds(durTime * 60f);
            tag.gameObject.SetActive(true);
        }


        /// <summary>
        /// 协程让动画播放完毕后再进行下一段对应的动画；当设置了动画触发后一定会将协程挂起直到指定动画播放结束后再进行下一段对应动画
        /// </summary>
        /// <param name="animeName"></param>
        /// <returns></returns>
        public IEnumerator QueueOnAnime(string animeName)
        {
            // A stage requested while another Animator state is still running waits here until
            // isPlayAnime clears.
            while (isPlayAnime)
            {
                yield return null;
            }

            // Plays the state, sets isPlayAnime and starts AnimeEndIEnum for it.
            PlayAnimeFromAnimator(animeName);
        }

        /// <summary>
        /// 通过动画触发器反射式播放对应动画
        /// </summary>
        /// <param name="animeName">动画名</param>
        private void PlayAnimeFromAnimator(string animeName)
        {
            //反射式强制播放对应动画
            drawAnim.Play(animeName);

            //挂起 防止在播放动画还未结束前用户使用了不该使用的方法
            isPlayAnime = true;
            //异步检查动画是否播放完毕，当动画播放完毕将isPlayAnime赋值为false
            StartCoroutine(AnimeEndIEnum(animeName));
        }

        /// <summary>
        /// 播放一个已知名称播放动画为a的动画并且监听结束置位
        /// </summary>
        /// <param name="a">Animation组件</param>
        /// <param name="anime">动画名</param>
        /// <param name="readyChangeSort"></param>
        private void PlayAnimeAndAddListener(Animation a, string anime, GameObject readyChangeSort)
        {
            // The clip plays on the slot's Animation. A coroutine then re-sorts readyChangeSort
            // once the clip reaches its listed frame count.
            a.Play(anime);
            StartCoroutine(CheckEndAnimeAndSetSort(a, anime, readyChangeSort));
        }

        /// <summary>
        /// 重置所有卡片的光效
        /// </summary>
        public void ReSetCardEffect()
        {
            // Six slots times five EffCircle children: 30 objects are found by path and hidden on
            // every call.
            for (var i = 1; i <= 6; i++)
            {
                for (var j = 1; j <= 5; j++)
                {
                    FindChild("CardDraw_" + i + "/CombatCardChild/EffCircle_" + j).gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 检测当前动画的播放剩余帧数
        /// </summary>
        /// <param name="a"></param>
        /// <param name="anime"></param>
        /// <param name="readyChangeSort"></param>
        /// <returns></returns>
        IEnumerator CheckEndAnimeAndSetSort(Animation a, string anime, GameObject readyChangeSort)
        {
            while (true)
            {
                // Converts clip time to frames at 60 per second. CardOpenC_M, listed at 65 frames,
                // triggers after about 1.08 seconds. The final order is openedCard plus 1, so
                // cards are ranked by the order their clips finish.
                if (a[anime].time * 60 >= animeFrameDic[anime])
                {
                    ResetUISort(readyChangeSort);
                    ChangeUISort(openedCard, readyChangeSort);
                    openedCard++;
                    yield break;
                }

                yield return null;
            }
        }

        /// <summary>
        /// 检测当前动画的播放剩余帧数
        /// </summary>
        /// <param name="a"></param>
        /// <param name="anime"></param>
        /// <param name="ac"></param>
        /// <returns></returns>
        IEnumerator CheckEndAnimeAndReset(Animation a, string anime, Action ac)
        {
            a.Play(anime);
            while (true)
            {
                // Triggers at 80 percent of the release clip, so detail and sorting reset just
                // before the clip ends.
                if (a[anime].normalizedTime >= 0.8f)
                {
                    if (ac != null)
                    {
                        //需要做的事情
                        ac();
                    }

                    yield break;
                }

                yield return null;
            }
        }

        /// <summary>
        /// 播放开卡动画
        /// </summary>
        /// <param name="card_open"></param>
        /// <param name="readyChangeSort"></param>
        private void PlayAnimeByGameObject(GameObject card_open, GameObject readyChangeSort)
        {
            // Finds the OpenCardView whose object is the holder's parent slot and closes its
            // detail. It then plays the open clip for that card's quality and shakes the camera.
            // Qualities 2 to 5 raise the slot to orders 8 to 11 at once. CheckEndAnimeAndSetSort
            // later replaces that with the finish-order rank.
            foreach (var c in CardChildList)
            {
                if (card_open.transform.parent.gameObject.Equals(c.gameObject))
                {
                    go2OpenCardViewDic[c.gameObject].CloseEffectDetail();
                    switch (c.int_quality)
                    {
                        // Quality 1 keeps the order set in M_Update until its clip reaches 51
                        // frames.
                        case 1:
                            {
                                //播放开卡动画 并传入卡牌区域交由动画脚本来播放动画
                                PlayAnimeAndAddListener(
                                    card_open.transform.parent.GetComponent<Animation>(),
                                    "CardOpenA_M",
                                    readyChangeSort);
                                if (cameraShakes.TryGetValue(c.gameObject, out var came))
                                {
                                    came.PlayShake();
                                }
                            }
                            break;
                        case 2:
                            {
                                //播放开卡动画 并传入卡牌区域交由动画脚本来播放动画
                                PlayAnimeAndAddListener(
                                    card_open.transform.parent.GetComponent<Animation>(),
                                    "CardOpenB_M",
                                    readyChangeSort);
                                // ChangeUISort adds 1, so the slot sits at order 8 while its clip
                                // plays.
                                ChangeUISort(7, readyChangeSort);
                                if (cameraShakes.TryGetValue(c.gameObject, out var came))
                                {
                                    came.PlayShake();
                                }
                            }
                            break;
                        case 3:
                            {
                                //播放开卡动画 并传入卡牌区域交由动画脚本来播放动画
                                PlayAnimeAndAddListener(
                                    card_open.transform.parent.GetComponent<Animation>(),
                                    "CardOpenC_M",
                                    readyChangeSort);
                                ChangeUISort(8, readyChangeSort);
                                if (cameraShakes.TryGetValue(c.gameObject, out var came))
                                {
                                    came.PlayShake();
                                }
                            }
                            break;
                        case 4:
                            {
                                //播放开卡动画 并传入卡牌区域交由动画脚本来播放动画
                                PlayAnimeAndAddListener(
                                    card_open.transform.parent.GetComponent<Animation>(),
                                    "CardOpenD_M",
                                    readyChangeSort);
                                ChangeUISort(9, readyChangeSort);
                                if (cameraShakes.TryGetValue(c.gameObject, out var came))
                                {
                                    came.PlayShake();
                                }
                            }
                            break;
                        case 5:
                            {
                                //播放开卡动画 并传入卡牌区域交由动画脚本来播放动画
                                PlayAnimeAndAddListener(
                                    card_open.transform.parent.GetComponent<Animation>(),
                                    "CardOpenE_M",
                                    readyChangeSort);
                                ChangeUISort(10, readyChangeSort);
                                if (cameraShakes.TryGetValue(c.gameObject, out var came))
                                {
                                    came.PlayShake();
                                }
                            }
                            break;
                        // Any other quality plays the A clip without the sort coroutine, so
                        // openedCard is not advanced for that card.
                        default:
                            {
                                //播放开卡动画 并传入卡牌区域交由动画脚本来播放动画
                                card_open.transform.parent.GetComponent<Animation>().Play("CardOpenA_M");
                                if (cameraShakes.TryGetValue(c.gameObject, out var came))
                                {
                                    came.PlayShake();
                                }
                            }
                            break;
                    }
                }
            }
        }

        #endregion

        #region 流式调用动画工具

        /// <summary>
        /// Fills the slots from the first queued pack, sets pack A and queues that stage's Animator
        /// state.
        /// </summary>
        private void StartDraw()
        {
            SetCardMain();
            animeStage.AnimeStage = AnimeStage.cardDrawStart_packA;
            PlayActionByStage(AnimeStage.cardDrawStart_packA);
        }

        public void StartShowAnime()
        {
            
            // The tutorial overlay is built only when isFirstGame is 12. Its fade-in tween is
            // played after the black screen clears, and canUse ignores taps until that fade has
            // finished.
            Sequence quenceShowAni = null;
            if (GameStaticData.isFirstGame == 12)
            {
                bool canUse = false;
                var go = Instantiate(Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/newplayerteachprefab.ab", "PlayerFirstEnterGame_DrawMain.prefab"), FindChild("Canvas").transform);

                var canvasgroup = go.GetComponent<CanvasGroup>();
                canvasgroup.alpha = 0;
                quenceShowAni = DOTween.Sequence();
                quenceShowAni.Join(canvasgroup.DOFade(1f, 0.4f));
                quenceShowAni.AppendCallback((() => { canUse = true; }));
                
                FindChild<Button>("Canvas/PlayerFirstEnterGame_DrawMain(Clone)/Mask").onClick.AddListener((() =>
                {
                    if (!canUse)
                    {
                        return;
                    }

                    // First tap: shows the hand, hides the assistant image and sets the mask's
                    // uvRect to the full rect.
                    if (stepID == 0)
                    {
                        stepID = 1;
                        FindChild("Canvas/PlayerFirstEnterGame_DrawMain(Clone)/hand").SetActive(true);
                        FindChild("Canvas/PlayerFirstEnterGame_DrawMain(Clone)/assistant_19").SetActive(false);
                        FindChild<RawImage>("Canvas/PlayerFirstEnterGame_DrawMain(Clone)/Mask").uvRect = new Rect(0, 0, 1, 1);
                    }
                    else if (stepID == 1 && animeStage.AnimeStage == AnimeStage.NullAnime && !isPlayAnime)
                    {
                        //跳过阶段三的等待时间
                        StopCoroutine(show3);
                        TextD.GetComponent<Animation>().CrossFade("fx_light_xiaoshi");

                        residuePack.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                        Skip.GetComponent<CanvasGroup>().DOFade(0, fadeTime);
                        if (isGivePack)
                            stopBtn.GetComponent<CanvasGroup>().DOFade(0, fadeTime);

                        stopBtn.enabled = false;
                        // A second tap at the idle pack A stage does what a pack click does. It
                        // then hides the overlay, saves step "57" and sets isFirstGame to 13,
                        // which makes the finish stage close the view.
                        animeStage.AnimeStage = AnimeStage.cardDrawStart_PackB;

                        isGivePack = false;
                        go.SetActive(false);
                        MainBottomPanelView.Instance.saveCardBtm.gameObject.SetActive(false);

                        GameStaticData.SendSaveStep("57");
                        GameStaticData.isFirstGame = 13;
                    }
                }));
            }

            // The screen starts opaque. DOComplete first sends any fade still running on it to its
            // end.
            BlackScreen.color = Color.black;
            BlackScreen.gameObject.SetActive(true);
            BlackScreen.DOComplete();
            // After one second fully clear, the screen is hidden and the draw begins. In the
            // tutorial the overlay then fades in.
            BlackScreen.DOFade(0, 1).onComplete += (() =>
            {
                BlackScreen.gameObject.SetActive(false);
                StartDraw();
                if (GameStaticData.isFirstGame == 12 && quenceShowAni != null)
                {
                    quenceShowAni.Play();
                }
            });
        }

        /// <summary>
        /// Fades black over one second, then hides both the screen and this view, which runs
        /// OnDisable. It then starts the results panel if one exists.
        /// </summary>
        public void HideShowAnime()
        {
            BlackScreen.gameObject.SetActive(true);
            BlackScreen.DOComplete();
            BlackScreen.DOFade(1, 1).onComplete += (() =>
            {
                BlackScreen.gameObject.SetActive(false);
                // Deactivation restores the main UI camera and canvas through OnDisable.
                gameObject.SetActive(false);

                if (ResultCardsPanelControllerMobile.Instance != null)
                {
                    ResultCardsPanelControllerMobile.Instance.StartShowView();
                }
            });
        }

        /// <summary>
        /// The parameter shadows the animeStage field, so the switch reads the passed value. Every
        /// stage except NullAnime queues the Animator state with its own name, and pack A first
        /// plays CardClose on each slot.
        /// </summary>
        private void PlayActionByStage(AnimeStage animeStage)
        {
            switch (animeStage)
            {
                case AnimeStage.NullAnime:
                    break;
                case AnimeStage.cardDrawStart_packA:
                    foreach (var card in CardChildList) card.GetComponent<Animation>().Play("CardClose");
                    StartCoroutine(QueueOnAnime(AnimeStage.cardDrawStart_packA.ToString()));
                    break;
                case AnimeStage.cardDrawStart_PackB:
                    StartCoroutine(QueueOnAnime(AnimeStage.cardDrawStart_PackB.ToString()));
                    break;
                case AnimeStage.cardDrawEnd_Pack:
                    StartCoroutine(QueueOnAnime(AnimeStage.cardDrawEnd_Pack.ToString()));
                    break;
                case AnimeStage.cardDrawFinish_Pack:
                    StartCoroutine(QueueOnAnime(AnimeStage.cardDrawFinish_Pack.ToString()));
                    break;
            }
        }

        #endregion
    }
}
