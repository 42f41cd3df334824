/*
 * Runs a mobile card-opening scene: six card slots on a 3D table are dealt cards from a queue of
 * boxes of packs, turned over by tapping, held to inspect, and dealt again until the queue is
 * empty, then the scene fades to a result panel. A BoxAnimeStage listener drives the flow. Each
 * stage write runs PlayActionByStage, which starts sounds and UI fades and queues the Animator
 * state of the same name. AnimeEndIEnum waits for that state to finish, clears the isPlayAnime
 * lock and chooses the next stage or deals the next pack. Input comes from the M_Update raycast,
 * EventTriggers on the card models, table and box, and the Skip button; most of it is ignored
 * while the lock is held or the stage does not match. Per-slot data lives in dictionaries keyed by
 * each CardDraw_n root: its SortingGroup, OpenCardView and press/release clip names.
 */
using DG.Tweening;
using Lorlania;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class DrawMainBoxControllerMobile : AView
    {
        #region 属性

        /// <summary>
        /// Set in OnInit, so each new initialization overwrites it with the latest instance.
        /// </summary>
        public static DrawMainBoxControllerMobile Self;

        /// <summary>
        /// 3d相机
        /// </summary>
        private Camera camT;
        /// <summary>
        /// 桌子对象
        /// </summary>
        private GameObject table;

        /// <summary>
        /// 对象与其下属spriteRenders对应
        /// </summary>
        Dictionary<GameObject, List<SpriteRenderer>> SpriteRendererDic;

        /// <summary>
        /// 对象与其下属TMPRO
        /// </summary>
        Dictionary<GameObject, List<TextMeshPro>> TextMeshProDic;

        /// <summary>
        /// 对象与其下属TMP_SubMesh
        /// </summary>
        Dictionary<GameObject, List<TMP_SubMesh>> TMP_SubMeshDic;

        /// <summary>
        /// 卡牌本体 
        /// </summary>
        private List<GameObject> tranCard_UI;

        /// <summary>
        /// 镜头工具
        /// </summary>
        private CameraInvented cameraInvented;
        /// <summary>
        /// 传入摄像机,序号,震动列表
        /// </summary>
        public Dictionary<GameObject, CameraShake> cameraShakes;

        /// <summary>
        /// 动画Animator
        /// </summary>
        public Animator drawAnim;
        /// <summary>
        /// 跳过按钮
        /// </summary>
        private Button Skip;
        /// <summary>
        /// 继续图片
        /// </summary>
        private GameObject Continue;
        /// <summary>
        /// 卡牌对象Renderer本体
        /// </summary>
        public List<Renderer> card;
        /// <summary>
        /// 逻辑阶段状态监听
        /// </summary>
        private BasicListenerUtils<BoxAnimeStage> animeStage = new BasicListenerUtils<BoxAnimeStage>();
        /// <summary>
        /// 翻开卡牌数量监听,用于进入下一个阶段
        /// </summary>
        private CardNumUtil CardNum = new CardNumUtil();
        /// <summary>
        /// 光源改变
        /// </summary>
        public float lightTime;
        /// <summary>
        /// 灯光
        /// </summary>
        public Light lLight;
        /// <summary>
        /// 动画逻辑执行过程锁
        /// </summary>
        private bool isPlayAnime;
        /// <summary>
        /// 备选卡包
        /// </summary>
        List<CardBoxLocal> cardBoxes = new List<CardBoxLocal>();
        /// <summary>
        /// 备选卡组
        /// </summary>
        List<CardPackLocal> cardPacks = new List<CardPackLocal>();
        /// <summary>
        /// 所有卡牌ui脚本
        /// </summary>
        List<OpenCardView> CardChildList;

        /// <summary>
        /// 已打开卡牌顺序数
        /// </summary>
        public int openedCard = 0;

        private bool isFirst = true;

        /// <summary>
        /// 卡箱
        /// </summary>
        private GameObject jar_largebox;

        /// <summary>
        /// 卡包上的错开执行协程
        /// </summary>
        private Coroutine show1;
        /// <summary>
        /// 卡牌上的错开执行协程
        /// </summary>
        private Coroutine show2;

        /// <summary>
        /// 卡箱描述
        /// </summary>
        private GameObject TextA;
        /// <summary>
        /// 卡箱光效
        /// </summary>
        private GameObject TextB;
        /// <summary>
        /// 旁边ui
        /// </summary>
        private GameObject TextD;

        /// <summary>
        /// Panel that holds the pack counter. It fades in when cardDrawEnd_BoxA or cardDrawEnd_BoxB
        /// finishes and fades out when cardDrawEnd_BoxC starts.
        /// </summary>
        private GameObject residue;
        /// <summary>
        /// Filled with word 164, whose "&amp;" is replaced by "curpackageNum/readyPackageNum".
        /// </summary>
        private Text residueTxt;

        private SpriteRenderer blackOut;

        /// <summary>
        /// TextA对应文本
        /// </summary>
        public TextMeshProUGUI tipsTxt1;

        /// <summary>
        /// TextB对应文本
        /// </summary>
        public TextMeshProUGUI tipsTxt2;

        /// <summary>
        /// TextD对应文本
        /// </summary>
        public TextMeshProUGUI tipsTxt3;

        /// <summary>
        /// Label of the Skip button, set from word 166 in OnInit.
        /// </summary>
        public Text btnTxt;

        /// <summary>
        /// Keyed by each CardDraw_n root. Order 1 is the resting layer, 3 marks a pressed card, and
        /// opening a card raises the order through ChangeUISort.
        /// </summary>
        private Dictionary<GameObject, UnityEngine.Rendering.SortingGroup> go2GroupDic = new Dictionary<GameObject, UnityEngine.Rendering.SortingGroup>();

        /// <summary>
        /// Uses the same root keys and maps each to the OpenCardView created on it in
        /// AddDataRefesher; used to show or close effect details.
        /// </summary>
        private Dictionary<GameObject, OpenCardView> go2OpenCardViewDic = new Dictionary<GameObject, OpenCardView>();

        /// <summary>
        /// Set by the first accepted Skip press so later presses do nothing until OnEnable or
        /// OnDisable clears it.
        /// </summary>
        private bool isSkip = false;
        //记录动画挤压帧数
        readonly Dictionary<string, int> animeFrameDic = new Dictionary<string, int>()
    {
        {"CardOpenA_M",51},
        {"CardOpenB_M",60 },
        {"CardOpenC_M",65 },
        {"CardOpenD_M",65 },
        {"CardOpenE_M",74 }
    };

        /// <summary>
        /// Press clip per slot root: slots 1-3 use CardRehoverStartB and slots 4-6 use
        /// CardRehoverStartT. releaseGo2Anime holds the matching Finish clips.
        /// </summary>
        private Dictionary<GameObject, string> pressGo2Anime = new Dictionary<GameObject, string>();

        private Dictionary<GameObject, string> releaseGo2Anime = new Dictionary<GameObject, string>();
        /// <summary>
        /// Full-screen image that covers the scene in black; StartShowAnime fades it out and
        /// HideShowAnime fades it in.
        /// </summary>
        private Image BlackScreen;

        /// <summary>
        /// Holds the slot root that is currently pressed. Assigning Basic passes the previous and
        /// the new value to OnSelectCard.
        /// </summary>
        private BasicListenerUtils<GameObject> SelectedObject = new BasicListenerUtils<GameObject>();
        /// <summary>
        /// Builds every lookup in a fixed order. The slot renderers come first, because
        /// AddDataRefesher, InitUIScript and the shaker loop all walk card or go2GroupDic. Cameras,
        /// UI references and listeners follow. The view ends inactive, with the counter, Skip and
        /// TextA at alpha 0.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            SelectedObject.AddAction(OnSelectCard);
            SpriteRendererDic = new Dictionary<GameObject, List<SpriteRenderer>>();
            TextMeshProDic = new Dictionary<GameObject, List<TextMeshPro>>();
            TMP_SubMeshDic = new Dictionary<GameObject, List<TMP_SubMesh>>();
            cameraShakes = new Dictionary<GameObject, CameraShake>();
            CardChildList = new List<OpenCardView>();

            tranCard_UI = new List<GameObject>();

            // Each renderer sits three levels below its CardDraw_n root (CardPrefab,
            // tran_CardData, CombatCardChild, CardDraw_n). That is why parent.parent.parent recurs
            // throughout as the slot key.
            var card_1 = FindChild<Renderer>("CardDraw_1/CombatCardChild/tran_CardData/CardPrefab");
            var card_2 = FindChild<Renderer>("CardDraw_2/CombatCardChild/tran_CardData/CardPrefab");
            var card_3 = FindChild<Renderer>("CardDraw_3/CombatCardChild/tran_CardData/CardPrefab");
            var card_4 = FindChild<Renderer>("CardDraw_4/CombatCardChild/tran_CardData/CardPrefab");
            var card_5 = FindChild<Renderer>("CardDraw_5/CombatCardChild/tran_CardData/CardPrefab");
            var card_6 = FindChild<Renderer>("CardDraw_6/CombatCardChild/tran_CardData/CardPrefab");
            card = new List<Renderer>() { card_1, card_2, card_3, card_4, card_5, card_6 };
            // Add throws on a repeated key, so the six paths must resolve to six distinct roots.
            go2GroupDic.Add(card_1.transform.parent.parent.parent.gameObject, card_1.transform.parent.parent.parent.gameObject.GetComponent<UnityEngine.Rendering.SortingGroup>());
            go2GroupDic.Add(card_2.transform.parent.parent.parent.gameObject, card_2.transform.parent.parent.parent.gameObject.GetComponent<UnityEngine.Rendering.SortingGroup>());
            go2GroupDic.Add(card_3.transform.parent.parent.parent.gameObject, card_3.transform.parent.parent.parent.gameObject.GetComponent<UnityEngine.Rendering.SortingGroup>());
            go2GroupDic.Add(card_4.transform.parent.parent.parent.gameObject, card_4.transform.parent.parent.parent.gameObject.GetComponent<UnityEngine.Rendering.SortingGroup>());
            go2GroupDic.Add(card_5.transform.parent.parent.parent.gameObject, card_5.transform.parent.parent.parent.gameObject.GetComponent<UnityEngine.Rendering.SortingGroup>());
            go2GroupDic.Add(card_6.transform.parent.parent.parent.gameObject, card_6.transform.parent.parent.parent.gameObject.GetComponent<UnityEngine.Rendering.SortingGroup>());
            pressGo2Anime.Add(card_1.transform.parent.parent.parent.gameObject, "CardRehoverStartB");
            pressGo2Anime.Add(card_2.transform.parent.parent.parent.gameObject, "CardRehoverStartB");
            pressGo2Anime.Add(card_3.transform.parent.parent.parent.gameObject, "CardRehoverStartB");
            pressGo2Anime.Add(card_4.transform.parent.parent.parent.gameObject, "CardRehoverStartT");
            pressGo2Anime.Add(card_5.transform.parent.parent.parent.gameObject, "CardRehoverStartT");
            pressGo2Anime.Add(card_6.transform.parent.parent.parent.gameObject, "CardRehoverStartT");
            releaseGo2Anime.Add(card_1.transform.parent.parent.parent.gameObject, "CardRehoverFinishB");
            releaseGo2Anime.Add(card_2.transform.parent.parent.parent.gameObject, "CardRehoverFinishB");
            releaseGo2Anime.Add(card_3.transform.parent.parent.parent.gameObject, "CardRehoverFinishB");
            releaseGo2Anime.Add(card_4.transform.parent.parent.parent.gameObject, "CardRehoverFinishT");
            releaseGo2Anime.Add(card_5.transform.parent.parent.parent.gameObject, "CardRehoverFinishT");
            releaseGo2Anime.Add(card_6.transform.parent.parent.parent.gameObject, "CardRehoverFinishT");

            // Must come after card is filled, since it walks card to create one OpenCardView per
            // slot; InitUIScript then relies on go2GroupDic built above.
            AddDataRefesher();
            InitUIScript();

            InitTranUI();

            camT = FindChild<Camera>("Main Camera/CamT");
            BlackScreen = FindChild<Image>("Canvas/BlackScreen");

            // This CameraInvented is handed to every shaker below, and SetCardMain resets its
            // position for each pack.
            cameraInvented = CreateChildView<CameraInvented>(camT.gameObject);
            
            openedCard = 0;
            curpackageNum = 0;
            readyPackageNum = 0;

            for (int num = 0; num < card.Count; num++)
            {
                // One shaker per slot is created on the renderer's parent. shakenum is 1-based, so
                // index 0 gets 1.
                CameraShake cShake = CreateChildView<CameraShake>(card[num].gameObject.transform.parent.gameObject);
                cShake.camT = cameraInvented;
                cShake.shakenum = num + 1;
                cameraShakes.Add(cShake.transform.parent.parent.gameObject, cShake);
                SetCardModelMovement(card[num].gameObject);
            }
            // Runs only after all six shakers are registered, so each one receives the complete
            // list, itself included.
            for (int i = 0; i < cameraShakes.Count; i++)
            {
                cameraShakes.Values.ToList()[i].SetOtherList(cameraShakes.Values.ToList());
            }
            lLight = FindChild<Light>("Directional Light");
            drawAnim = GetComponent<Animator>();
            table = FindChild("desk13");
            jar_largebox = FindChild("jar_largebox");
            Skip = FindChild<Button>("Canvas/TextC");
            TextA = FindChild("Canvas/TextA");
            TextB = FindChild("Canvas/TextB");
            TextD = FindChild("Canvas/TextD");
            residue = FindChild("Canvas/residue");
            residueTxt = FindChild<Text>("Canvas/residue/packnum");
            // Whenever CardNum's listener fires, the stage switches to cardDrawEnd_BoxC and the
            // opening phase ends; the count condition lives in CardNumUtil.
            CardNum.numListener += OnOpenCardEqual6;
            // From here on, every write to animeStage.Basic calls PlayActionByStage with the
            // previous and the new stage.
            animeStage.AddAction(PlayActionByStage);
            // Deactivated once the listeners are attached; OnEnable rebuilds the round each time
            // the view is switched on again.
            gameObject.SetActive(false);

            Skip.GetComponent<CanvasGroup>().alpha = 0;
            residue.GetComponent<CanvasGroup>().alpha = 0;
            // Crossfading to the disappear clips puts both light effects in their hidden state
            // from the start.
            TextB.GetComponent<Animation>().CrossFade("fx_light_1xiaoshi");
            TextD.GetComponent<Animation>().CrossFade("fx_light_xiaoshi");
            this.TextA.GetComponent<CanvasGroup>().alpha = 0;

            this.tipsTxt1 = FindChild<TextMeshProUGUI>("Canvas/TextA");
            this.tipsTxt2 = FindChild<TextMeshProUGUI>("Canvas/TextB");
            this.tipsTxt3 = FindChild<TextMeshProUGUI>("Canvas/TextD");
            this.btnTxt = FindChild<Text>("Canvas/TextC/Text");
            // All four UI strings come from the GameStaticData word table by id.
            tipsTxt1.text = GameStaticData.GetWordValue(168);

            tipsTxt2.text = GameStaticData.GetWordValue(167);

            tipsTxt3.text = GameStaticData.GetWordValue(165);

            btnTxt.text = GameStaticData.GetWordValue(166);

            this.IsNeedUpdate = true;
            // The table, box and Skip handlers read state when they are clicked, so they can
            // attach once at the end of setup.
            AddTableListener();
            AddCallBackOnButton();
        }
        /// <summary>
        /// Creates one OpenCardView per slot root, in card order, so CardChildList[i] and card[i]
        /// are the same slot. SetCardMain relies on this when it assigns pack card i to
        /// CardChildList[i].
        /// </summary>
        private void AddDataRefesher()
        {
            if (card != null)
            {
                foreach (var item in card)
                {
                    OpenCardView open = CreateChildView<OpenCardView>(item.transform.parent.parent.parent.gameObject);
                    go2OpenCardViewDic.Add(item.transform.parent.parent.parent.gameObject, open);
                    CardChildList.Add(open);
                }
            }
        }
        /// <summary>
        /// Acts only after all cards are turned (cardDrawEnd_BoxC) and while no Animator state
        /// holds the lock. The new card rises to order 3 above the resting 1, plays its press clip
        /// and shows its details. The previous card plays its release clip, and at 80% of that clip
        /// its details close and its order returns to 1.
        /// </summary>
        private void OnSelectCard(GameObject before, GameObject after)
        {
            if (isPlayAnime || animeStage.Basic != BoxAnimeStage.cardDrawEnd_BoxC)
            {
                return;
            }
            if (after != null)
            {
                go2GroupDic[after].sortingOrder = 3;
                after.GetComponent<Animation>().Play(pressGo2Anime[after]);
                if (go2OpenCardViewDic.TryGetValue(after, out var card))
                {
                    card.ShowEffectDetail();
                }
            }
            if (before != null)
            {
                // Waiting for the release clip keeps the card above the others while it settles
                // back.
                StartCoroutine(CheckEndAnimeAndReset(before.GetComponent<Animation>(), releaseGo2Anime[before], () =>
                    {
                        if (go2OpenCardViewDic.TryGetValue(before, out var card))
                        {
                            card.CloseEffectDetail();
                        }
                        go2GroupDic[before].sortingOrder = 1;
                    }));
            }
        }
        //商店卡牌放大效果调整
        private void SetCardModelMovement(GameObject @object)
        {
            // Pointer down selects the slot root and pointer up clears the selection, so a card
            // shows its details only while it is held. Both are ignored outside cardDrawEnd_BoxC
            // or while the Animator lock is held.
            EventTrigger eventTrigger = @object.AddComponent<EventTrigger>();
            EventTrigger.Entry entry_PointerDown = new EventTrigger.Entry();
            entry_PointerDown.eventID = EventTriggerType.PointerDown;
            entry_PointerDown.callback.AddListener((data) => {
                if (!isPlayAnime && animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxC)
                {
                    SelectedObject.Basic = @object.transform.parent.parent.parent.gameObject;
                }
            });
            eventTrigger.triggers.Add(entry_PointerDown);
            EventTrigger.Entry entry_PointerUp = new EventTrigger.Entry();
            entry_PointerUp.eventID = EventTriggerType.PointerUp;
            entry_PointerUp.callback.AddListener((data) => {
                if (!isPlayAnime && animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxC)
                {
                    SelectedObject.Basic = null;
                }
            });
            eventTrigger.triggers.Add(entry_PointerUp);
        }
        /// <summary>
        /// Puts every slot's SortingGroup on order 1, the resting layer that ResetUISort and
        /// SetLayerToDefault also restore.
        /// </summary>
        private void InitUIScript()
        {
            foreach (var item in go2GroupDic)
            {
                item.Value.sortingOrder = 1;
            }
        }
        /// <summary>
        /// 获取桌面上展示的卡牌
        /// </summary>
        private void InitTranUI()
        {
            // i runs from 1 to 6 to match the 1-based CardDraw_n names; each tran_CardUI starts
            // hidden.
            for (int i = 1; i < 7; i++)
            {
                GameObject findUI = this.FindChild<RectTransform>("CardDraw_" + i + "/CombatCardChild/tran_CardData/tran_CardUI").gameObject;
                tranCard_UI.Add(findUI);
                findUI.SetActive(false);
            }
        }

        /// <summary>
        /// 重置桌子上的卡牌特效
        /// </summary>
        public void ReSetCardEffect()
        {
            // Hides 6 slots × 5 circles = 30 effect objects; every one of these paths must exist.
            for (int card = 1; card <= 6; card++)
            {
                for (int effNum = 1; effNum <= 5; effNum++)
                {
                    FindChild("CardDraw_" + card + "/CombatCardChild/EffCircle_" + effNum).gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// 光效隐藏 + 重置状态机
        /// </summary>
        private void ResetAnimeAndObject()
        {
            // Render queues and rotation are reset first, then the effects are hidden, then each
            // slot is snapped to the first frame of CardClose. Playing the clip, setting its time
            // to 0, sampling it and disabling the state applies that pose at once without letting
            // the clip run.
            DrawReset();
            ReSetCardEffect();
            foreach (var item in card)
            {
                var anime = item.transform.parent.parent.parent.GetComponent<Animation>();
                anime.Play("CardClose");
                var animeState = anime["CardClose"];
                animeState.time = 0f;
                anime.Sample();
                animeState.enabled = false;
            }
        }
        /// <summary>
        /// 卡牌层级重置
        /// </summary>
        private void DrawReset()
        {
            // Restores the base render queues 2999 and 2450 that M_Update raises by 10 per opened
            // card; for example, the third card opened (CardOpenNum 2) was lifted to 3019 and
            // 2470. It also zeroes the Y rotation of CombatCardChild while keeping X and Z.
            foreach (var item in card)
            {
                item.materials[0].renderQueue = 2999;
                item.materials[1].renderQueue = 2450;
                item.transform.parent.parent.localEulerAngles = new Vector3(item.transform.parent.parent.localEulerAngles.x, 0, item.transform.parent.parent.localEulerAngles.z);
            }
        }
        /// <summary>
        /// 卡牌UI层级监听
        /// </summary>
        /// <param name="sortNum"></param>
        /// <param name="single_Card"></param>
        private void ChangeUISort(int sortNum, GameObject single_Card)
        {
            // Stores sortNum + 1, so index 0 gives order 1. The values 7 to 10 passed by
            // PlayAnimeByGameObject give 8 to 11, above the pressed-card order 3.
            go2GroupDic[single_Card.transform.parent.parent.parent.gameObject].sortingOrder = sortNum + 1;
        }

        /// <summary>
        /// 卡包还原原始层级
        /// </summary>
        /// <param name="single_Card"></param>
        private void ResetUISort(GameObject single_Card)
        {
            go2GroupDic[single_Card.transform.parent.parent.parent.gameObject].sortingOrder = 1;
        }

        private void SetLayerToDefault()
        {
            foreach (var item in go2GroupDic)
            {
                item.Value.sortingOrder = 1;
            }
        }
        /// <summary>
        /// Attached to CardNum's listener in OnInit.
        /// </summary>
        private void OnOpenCardEqual6()
        {
            animeStage.Basic = BoxAnimeStage.cardDrawEnd_BoxC;
        }
        /// <summary>
        /// Runs on every stage write with the new stage. Each case except wait starts the Animator
        /// state named like the stage through QueueOnAnime, so the state waits for any state still
        /// holding the lock. The sound and UI fades in the same case start at once. The chain
        /// continues in AnimeEndIEnum when the state finishes.
        /// </summary>
        private void PlayActionByStage(BoxAnimeStage beforeStage, BoxAnimeStage animeStage)
        {
            switch (animeStage)
            {
                case BoxAnimeStage.cardDrawStart:
                    ButtonDisable();
                    AudioClip audioClip = Zero.ResMgr.Ins.Load<AudioClip>("audios/openpackorbox/1.mp3");
                    StartCoroutine(QueueOnAnime(BoxAnimeStage.cardDrawStart.ToString()));
                    AudioDeviceData.PlayAuidoByAudioClip(audioClip, "3");
                    break;
                case BoxAnimeStage.cardDrawEnd_BoxA:
                    TextD.GetComponent<Animation>().CrossFade("fx_light_xiaoshi");
                    AudioClip audioClip1 = Zero.ResMgr.Ins.Load<AudioClip>("audios/openpackorbox/2.mp3");
                    StartCoroutine(QueueOnAnime(BoxAnimeStage.cardDrawEnd_BoxA.ToString()));
                    AudioDeviceData.PlayAuidoByAudioClip(audioClip1, "3");
                    break;
                case BoxAnimeStage.cardDrawEnd_BoxC:
                    // Entering inspection hides the light, the pack counter and the Skip button
                    // over fadetime (0.2 s).
                    TextB.GetComponent<Animation>().CrossFade("fx_light_1xiaoshi");
                    residue.GetComponent<CanvasGroup>().DOFade(0, fadetime);
                    Skip.GetComponent<CanvasGroup>().DOFade(0, fadetime);
                    AudioClip audioClip2 = Zero.ResMgr.Ins.Load<AudioClip>("audios/openpackorbox/4.mp3");
                    StartCoroutine(QueueOnAnime(BoxAnimeStage.cardDrawEnd_BoxC.ToString()));
                    AudioDeviceData.PlayAuidoByAudioClip(audioClip2, "3");
                    break;
                case BoxAnimeStage.cardDrawFinish_BoxB:
                    TextA.GetComponent<CanvasGroup>().DOFade(0, fadetime);
                    StartCoroutine(QueueOnAnime(BoxAnimeStage.cardDrawFinish_BoxB.ToString()));
                    break;
                case BoxAnimeStage.cardDrawEnd_BoxB:
                    // Every slot plays its CardClose clip before the BoxB end state is queued.
                    foreach (OpenCardView child in CardChildList)
                    {
                        child.GetComponent<Animation>().Play("CardClose");
                    }
                    StartCoroutine(QueueOnAnime(BoxAnimeStage.cardDrawEnd_BoxB.ToString()));
                    break;
                case BoxAnimeStage.cardDrawFinish_BoxA:
                    TextA.GetComponent<CanvasGroup>().DOFade(0, fadetime);
                    StartCoroutine(QueueOnAnime(BoxAnimeStage.cardDrawFinish_BoxA.ToString()));
                    break;
                case BoxAnimeStage.wait:
                    break;
            }
        }
        private void SetButtonVisiable()
        {
          
        }
        private void ButtonDisable()
        {
          
        }
        /// <summary>
        /// 根据点击的卡牌按钮执行动画
        /// </summary>
        /// <param name="card_open">UI上的卡牌</param>
        /// <param name="readyChangeSort">桌面上的卡牌</param>
        private void PlayAnimeByGameObject(GameObject card_open, GameObject readyChangeSort)
        {
            // card_open is the CombatCardChild of the hit card, so its parent is the slot root;
            // that root is compared with each OpenCardView's object to find the slot. Quality
            // selects the clip. Values 1 to 5 play CardOpenA_M to CardOpenE_M with a sort
            // listener; any other value plays CardOpenA with none. Every case shakes the slot's
            // shaker if one is registered.
            foreach (OpenCardView child in CardChildList)
            {
                if (card_open.transform.parent.gameObject.Equals(child.gameObject))
                {
                    AudioClip audioClip = Zero.ResMgr.Ins.Load<AudioClip>("audios/openpackorbox/3.mp3");
                    AudioDeviceData.PlayAuidoByAudioClip(audioClip, "3");
                    if (go2OpenCardViewDic.TryGetValue(child.gameObject, out var card))
                    {
                        card.CloseEffectDetail();
                    }
                    switch (child.int_quality)
                    {
                        // No CheckEndAnimeAndSetSort starts here, so the slot keeps the order set
                        // in M_Update and openedCard is not advanced.
                        default:
                            card_open.transform.parent.GetComponent<Animation>().Play("CardOpenA");
                            if (cameraShakes.TryGetValue(child.gameObject, out var sharker1))
                            {
                                sharker1.PlayShake();
                            }
                            break;
                        case 1:
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenA_M", readyChangeSort);
                            if (cameraShakes.TryGetValue(child.gameObject, out var sharker2))
                            {
                                sharker2.PlayShake();
                            }
                            break;
                        case 2:
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenB_M", readyChangeSort); ;
                            // Qualities 2 to 5 lift the slot to order 8 to 11 while their clip
                            // runs, until CheckEndAnimeAndSetSort replaces it.
                            ChangeUISort(7, readyChangeSort);
                            if (cameraShakes.TryGetValue(child.gameObject, out var sharker3))
                            {
                                sharker3.PlayShake();
                            }
                            break;
                        case 3:
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenC_M", readyChangeSort); ;
                            ChangeUISort(8, readyChangeSort);
                            if (cameraShakes.TryGetValue(child.gameObject, out var sharker4))
                            {
                                sharker4.PlayShake();
                            }
                            break;
                        case 4:
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenD_M", readyChangeSort); ;
                            ChangeUISort(9, readyChangeSort);
                            if (cameraShakes.TryGetValue(child.gameObject, out var sharker5))
                            {
                                sharker5.PlayShake();
                            }
                            break;
                        case 5:
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenE_M", readyChangeSort);
                            ChangeUISort(10, readyChangeSort);
                            if (cameraShakes.TryGetValue(child.gameObject, out var sharker6))
                            {
                                sharker6.PlayShake();
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 设置从卡牌ResourcePath找到卡牌base 
        /// </summary>
        private void SetCardMain()
        {
            // Deals the next pack to the six slots. If packs remain, pack 0 is used. If none
            // remain but boxes do, the first box's packs become the pack queue and the box is
            // dropped. Each pack needs at least six card id strings that int.Parse accepts. With
            // both queues empty no cards change, but the camera, layers, CardNum and openedCard
            // are still reset.
            if (cardPacks != null)
            {
                if (cardPacks.Count > 0)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        Debug.Log("int.Parse(cardPacks[0].cards[i]): " + int.Parse(cardPacks[0].cards[i]));
                        Card cardBase = GameStaticData.GetCardBase(int.Parse(cardPacks[0].cards[i]));
                        Debug.Log("c :" + cardBase.CardName);
                        CardProperty pr = GameStaticData.GetCardProperty(cardBase.Cpid);
                        //衍生学派图标
                        CardChildList[i].SetCardBaseData(pr, cardBase.Icon, null, null);
                    }
                    // The dealt pack leaves the queue, and curpackageNum counts it as the
                    // numerator of the counter text.
                    cardPacks.RemoveAt(0);
                    curpackageNum++;
                }
                else if (cardPacks.Count == 0)
                {
                    if (cardBoxes.Count > 0)
                    {
                        // The first box must hold at least one pack, or cardPacks[0] below throws.
                        cardPacks = cardBoxes[0].cardPacks;
                        cardBoxes.RemoveAt(0);
                        for (int i = 0; i < 6; i++)
                        {
                            Card cardBase = GameStaticData.GetCardBase(int.Parse(cardPacks[0].cards[i]));
                            CardProperty pr = GameStaticData.GetCardProperty(cardBase.Cpid);
                            //衍生学派图标
                            CardChildList[i].SetCardBaseData(pr, cardBase.Icon, null, null);
                        }
                        cardPacks.RemoveAt(0);
                        curpackageNum++;
                    }
                }
            }
            //6个ui和模型是对应的上
            cameraInvented.ResetCameraPos();

            SetLayerToDefault();

            // Resetting CardNum and openedCard restarts the open order from zero for the new pack.
            CardNum.Reset();
            openedCard = 0;
        }

        /// <summary>
        /// 在动画队列中播放指定动画
        /// </summary>
        /// <param name="animeName">播放的动画名</param>
        /// <returns></returns>
        public IEnumerator QueueOnAnime(string animeName)
        {
            // Polls once per frame until isPlayAnime is false. PlayAnimeFromAnimator sets the lock
            // in the same call that starts the state, so when several queued stages wake in one
            // frame, the first starts and the rest find the lock set again.
            while (isPlayAnime)
            {
                yield return null;
            }
            PlayAnimeFromAnimator(animeName);
        }
        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="animeName">动画名</param>
        private void PlayAnimeFromAnimator(string animeName)
        {
            drawAnim.Play(animeName);
            // AnimeEndIEnum clears this when the named state reaches its end.
            isPlayAnime = true;
            StartCoroutine(AnimeEndIEnum(animeName));
        }

        private void PlayAnimeAndAddListener(Animation a, string anime, GameObject readyChangeSort)
        {
            a.Play(anime);
            StartCoroutine(CheckEndAnimeAndSetSort(a, anime, readyChangeSort));
        }

        /// <summary>
        /// 动画协程
        /// </summary>
        /// <param name="a"></param>
        /// <param name="anime"></param>
        /// <param name="readyChangeSort"></param>
        /// <returns></returns>
        IEnumerator CheckEndAnimeAndSetSort(Animation a, string anime, GameObject readyChangeSort)
        {
            while (true)
            {
                // Clip time in seconds times 60 gives frames at 60 per second, compared with
                // animeFrameDic; CardOpenA_M reacts at 51 frames, which is 0.85 s. The slot's
                // order then becomes openedCard + 1, so the card that reaches this point first
                // gets order 1 and each later card sits above it.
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
        /// 当动画结束后
        /// </summary>
        /// <param name="animeName"></param>
        /// <returns></returns>
        public IEnumerator AnimeEndIEnum(string animeName)
        {
            // Watches Animator layer 0 every frame. It finishes only when the current state has
            // the given name and its normalizedTime reaches 1, so while another state is current
            // the lock stays set and the loop keeps waiting.
            while (isPlayAnime)
            {
                AnimatorStateInfo animeState = drawAnim.GetCurrentAnimatorStateInfo(0);
                if (animeState.normalizedTime >= 1 && animeState.IsName(animeName))
                {
                    // The lock is cleared before the branches, and StartCoroutine runs
                    // QueueOnAnime up to its first yield, so a stage written below starts its
                    // Animator state in this same frame.
                    isPlayAnime = false;
                    if (animeState.IsName("cardDrawFinish_BoxB"))
                    {
                        // When inspection finishes, another pack in the current box means the
                        // slots are reset, the pack is dealt and the stage moves to
                        // cardDrawEnd_BoxB. No pack left leads to cardDrawFinish_BoxA, which
                        // decides on the next box.
                        if (cardPacks.Count > 0)
                        {
                            ResetAnimeAndObject();
                            SetCardMain();
                            animeStage.Basic = BoxAnimeStage.cardDrawEnd_BoxB;
                        }
                        else if (cardPacks.Count == 0)
                        {
                            animeStage.Basic = BoxAnimeStage.cardDrawFinish_BoxA;
                        }
                    }
                    if (animeState.IsName("cardDrawStart"))
                    {
                        TextD.GetComponent<Animation>().CrossFade("fx_light_start");
                        TextD.GetComponent<Animation>().CrossFade("fx_light_middle");
                        // The box is laid out: idle until the box (or Skip) is tapped.
                        animeStage.Basic = BoxAnimeStage.wait;
                    }
                    if (animeState.IsName("cardDrawEnd_BoxA"))
                    {
                        TextB.GetComponent<Animation>().CrossFade("fx_light_1start");
                        TextB.GetComponent<Animation>().CrossFade("fx_light_1middle");
                        residue.GetComponent<CanvasGroup>().DOFade(1, fadetime);
                        Skip.GetComponent<CanvasGroup>().DOFade(1, fadetime);
                        // With 3 packs dealt out of 2 boxes, the text shows "3/30" in place of
                        // "&".
                        residueTxt.text = GameStaticData.GetWordValue(164).Replace("&", curpackageNum.ToString() + "/" + readyPackageNum.ToString());
                    }
                    if (animeState.IsName("cardDrawEnd_BoxB"))
                    {
                        TextB.GetComponent<Animation>().CrossFade("fx_light_1start");
                        TextB.GetComponent<Animation>().CrossFade("fx_light_1middle");
                        Skip.GetComponent<CanvasGroup>().DOFade(1, fadetime);
                        residue.GetComponent<CanvasGroup>().DOFade(1, fadetime);
                        residueTxt.text = GameStaticData.GetWordValue(164).Replace("&", curpackageNum.ToString() + "/" + readyPackageNum.ToString());
                    }
                    if (animeState.IsName("cardDrawEnd_BoxC"))
                    {
                        // TextA fades in and every slot returns to order 1, ready for
                        // press-to-inspect.
                        this.TextA.GetComponent<CanvasGroup>().DOFade(1, fadetime);
                        SetLayerToDefault();
                    }
                    // With no box left, the pack queue is cleared and the scene fades to the
                    // results. Otherwise the slots are reset, the next box's first pack is dealt
                    // and the round restarts at cardDrawStart.
                    if (animeState.IsName("cardDrawFinish_BoxA"))
                    {
                        //残余包数为0则停止
                        if (cardBoxes.Count == 0)
                        {
                            ButtonDisable();
                            cardPacks.Clear();
                            HideShowAnime();
                        }
                        //存在剩余包块，则继续
                        else if (cardBoxes.Count > 0)
                        {
                            ResetAnimeAndObject();
                            SetCardMain();
                            SetButtonVisiable();
                            animeStage.Basic = BoxAnimeStage.cardDrawStart;
                        }
                    }
                    yield break;
                }
                yield return null;
            }
        }

        /// <summary>
        /// 延时切换开
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="durTime"></param>
        /// <returns></returns>
        public IEnumerator ShowTag(GameObject tag, float durTime)
        {
            // durTime is multiplied by 60 before the wait, so a value of 0.5 waits 30 seconds.
            yield return new WaitForSeconds(durTime * 60);
            tag.gameObject.SetActive(true);
        }
        private void AddCallBackOnButton()
        {
            //条过按钮
            if (Skip != null)
            {
                // Accepted only with no lock, only once, and only in one of four idle stages. It
                // plays cardDrawEnd_BoxC directly on the Animator, bypassing the queue and the
                // lock. Both queues are emptied so nothing more is dealt, then the scene fades out
                // to the results.
                Skip.onClick.AddListener(() => {
                    if (!isPlayAnime && !isSkip)
                    {
                        if (animeStage.Basic == BoxAnimeStage.wait || animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxA ||
                            animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxC || animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxB)
                        {
                            drawAnim.Play(BoxAnimeStage.cardDrawEnd_BoxC.ToString());
                            cardPacks.Clear();
                            cardBoxes.Clear();
                            isSkip = true;
                            HideShowAnime();
                        }
                    }
                });
            }
            //继续按钮
            if (Continue != null)
            {
                var eventTrigger = Continue.AddComponent<EventTrigger>();
                EventTrigger.Entry entry = new EventTrigger.Entry();
                entry.eventID = EventTriggerType.PointerClick;
                // During cardDrawFinish_BoxB with packs left, deals the next pack and moves to
                // cardDrawEnd_BoxB without calling ResetAnimeAndObject.
                entry.callback.AddListener((data) => {
                    if (animeStage.Basic == BoxAnimeStage.cardDrawFinish_BoxB && cardPacks.Count != 0)
                    {
                        SetCardMain();
                        animeStage.Basic = BoxAnimeStage.cardDrawEnd_BoxB;
                    }
                });
                eventTrigger.triggers.Add(entry);
            }
        }
        private void AddTableListener()
        {
            if (table != null)
            {
                EventTrigger eventTrigger = table.AddComponent<EventTrigger>();
                EventTrigger.Entry entry = new EventTrigger.Entry();
                entry.eventID = EventTriggerType.PointerClick;
                // A table click ends inspection. Clearing the selection first lets OnSelectCard
                // release a held card while the stage is still cardDrawEnd_BoxC; the stage then
                // moves to cardDrawFinish_BoxB.
                entry.callback.AddListener((data) => {
                    if (animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxC && !isPlayAnime)
                    {
                        SelectedObject.Basic = null;
                        StopCoroutine(show1);
                        animeStage.Basic = BoxAnimeStage.cardDrawFinish_BoxB;
                    }
                });
                eventTrigger.triggers.Add(entry);
            }
            var eventTrigger2 = jar_largebox.AddComponent<EventTrigger>();
            EventTrigger.Entry entry2 = new EventTrigger.Entry();
            entry2.eventID = EventTriggerType.PointerClick;
            // Tapping the box while waiting opens it by moving the stage to cardDrawEnd_BoxA.
            entry2.callback.AddListener((data) => {
                    if (animeStage.Basic == BoxAnimeStage.wait && !isPlayAnime)
                    {
                        animeStage.Basic = BoxAnimeStage.cardDrawEnd_BoxA;
                    }
                   });
            eventTrigger2.triggers.Add(entry2);

        }
        /// <summary>
        /// 重置卡包
        /// </summary>
        /// <param name="readyBox"></param>
        public void SetNewPacksOrBoxes(List<CardBoxLocal> readyBox = null)
        {
            // A null list does nothing. Otherwise the view is turned on (OnEnable) before the given
            // list becomes the box queue itself, so the fade-in's StartDraw deals its first pack.
            if (readyBox != null)
            {
                gameObject.SetActive(true);
                cardBoxes = readyBox;
                // The counter assumes 15 packs per box, so 2 boxes give 30.
                readyPackageNum = readyBox.Count * 15;
                curpackageNum = 0;
                StartShowAnime();
            }
        }

        /// <summary>
        /// Plays the clip itself and calls ac once normalizedTime reaches 0.8, that is 80% through
        /// its first play; a null ac is skipped.
        /// </summary>
        IEnumerator CheckEndAnimeAndReset(Animation a, string anime, Action ac)
        {
            a.Play(anime);
            while (true)
            {
                if (a[anime].normalizedTime >= 0.8f)
                {
                    ac?.Invoke();
                    yield break;
                }
                yield return null;
            }
        }

        /// <summary>
        /// Every frame all six cards ease back, with z moving 40% of the way toward 0 and X
        /// rotation set to 90. The hovered CardPrefab then eases 40% toward z 1 in the same frame,
        /// so while hovered its z settles where z = 0.36z + 0.4, at 0.625. Only the Animator lock
        /// and the object name gate opening, not the stage.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            Ray ray = camT.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            for (int cardnum = 0; cardnum < 6; cardnum++)
            {
                card[cardnum].transform.localPosition = new Vector3(0, 0, Mathf.Lerp(card[cardnum].transform.localPosition.z, 0, 0.4f));
                //hover时抬起，hover结束后缓缓下落
                card[cardnum].transform.localEulerAngles = new Vector3(90, Mathf.Lerp(card[cardnum].transform.localPosition.y, 0, 0.4f), 0);
            }
            if (Physics.Raycast(ray, out hit, 2000))
            {
                GameObject hitObject = hit.collider.gameObject;//射击到的物体
                // The ray reaches 2000 units, and only the object named CardPrefab counts as a
                // card.
                if (hitObject.name == "CardPrefab" && !isPlayAnime)
                {
                    var card_open = hitObject.transform.parent.parent;
                    if (card_open.localPosition.z < 1)
                    {
                        hitObject.transform.localPosition = new Vector3(0, 0, Mathf.Lerp(hitObject.transform.localPosition.z, 1, 0.4f));
                        hitObject.transform.localEulerAngles = new Vector3(89, Mathf.Lerp(hitObject.transform.localPosition.y, -23, 0.4f), 0);
                    }
                    // GetMouseButton stays true on every held frame. Requiring the slot root's
                    // Animation to be idle stops the card from reopening each frame once its open
                    // clip starts.
                    if (Input.GetMouseButton(0))
                        if (card_open.localPosition.z < 1 && !card_open.parent.GetComponent<Animation>().isPlaying)
                        {
                            for (int t = 0; t < 2; t++)
                            {
                                // Both materials are raised by CardOpenNum × 10, so the first
                                // opened card gets +0 and the fourth +30, and later cards draw
                                // over earlier ones until DrawReset.
                                hitObject.GetComponent<Renderer>().materials[t].renderQueue = hitObject.GetComponent<Renderer>().materials[t].renderQueue + CardNum.CardOpenNum * 10;
                            }
                            // Uses the index before the increment, giving order CardOpenNum + 1;
                            // PlayAnimeByGameObject may override it for qualities 2 to 5.
                            ChangeUISort(CardNum.CardOpenNum, hitObject);
                            PlayAnimeByGameObject(card_open.gameObject, hitObject);
                            StopCoroutine(show2);
                            // Incremented after the open so the next card gets the next index;
                            // CardNum's listener ends the phase.
                            CardNum.CardOpenNum += 1;
                        }
                }
            }
        }

        /// <summary>
        /// Deals a pack and then sets cardDrawStart, so the first Animator state starts with cards
        /// already assigned.
        /// </summary>
        private void StartDraw()
        {
            SetCardMain();
            animeStage.Basic = BoxAnimeStage.cardDrawStart;
        }

        public void StartShowAnime()
        {
            BlackScreen.color = Color.black;
            BlackScreen.gameObject.SetActive(true);
            // Any tween still running on the image is completed first, so only the new fade stays
            // active.
            BlackScreen.DOComplete();
            BlackScreen.DOFade(0, 1f).onComplete += () =>
            {
                BlackScreen.gameObject.SetActive(false);
                StartDraw();
            };
        }

        public void HideShowAnime()
        {
            BlackScreen.gameObject.SetActive(true);
            BlackScreen.DOComplete();
            // Fades to black over 1 s, then deactivates the whole view, which runs OnDisable. The
            // result panel starts if it exists.
            BlackScreen.DOFade(1, 1f).onComplete += () =>
            {
                BlackScreen.gameObject.SetActive(false);
                gameObject.SetActive(false);
                if (ResultCardsPanelControllerMobile.Instance != null)
                {
                    ResultCardsPanelControllerMobile.Instance.StartShowView();
                }
            };
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Every time the view is enabled, the open count, packs-shown count, skip flag, UI
            // alpha and animation lock are reset, and cardDrawStart is started; the box queue is
            // still empty here, the fade-in's StartDraw deals its first pack.
            CardNum.Reset();
            lightTime = 0;
            // While this view is active, the 3D camera replaces the shared UI camera and canvas;
            // OnDisable swaps them back.
            ILContent.UICamera.gameObject.SetActive(false);
            ILContent.UICanvas.gameObject.SetActive(false);
            camT.gameObject.SetActive(true);
            // The slots are snapped closed and their render state is reset before SetCardMain
            // deals.
            ResetAnimeAndObject();
            SetCardMain();
            isPlayAnime = false;
            animeStage.Basic = BoxAnimeStage.cardDrawStart;
            IsNeedUpdate = true;
            isSkip = false;
            residue.GetComponent<CanvasGroup>().alpha = 0;
            Skip.GetComponent<CanvasGroup>().alpha = 0;
            TextA.GetComponent<CanvasGroup>().alpha = 0;
            curpackageNum = 0;
            TextB.GetComponent<Animation>().CrossFade("fx_light_1xiaoshi");
            TextD.GetComponent<Animation>().CrossFade("fx_light_xiaoshi");
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            ILContent.UICamera.gameObject.SetActive(true);
            ILContent.UICanvas.gameObject.SetActive(true);
            camT.gameObject.SetActive(false);
            // Both queues are emptied, so a later activation starts only with what
            // SetNewPacksOrBoxes supplies.
            cardPacks.Clear();
            cardBoxes.Clear();
            StopAllCoroutine();
            MainMiddlePanelView.Instance.ResetAllAnime();
            IsNeedUpdate = false;
            isSkip = false;
        }

        /// <summary>
        /// Packs dealt in the current session and the numerator of the counter; reset in OnEnable
        /// and SetNewPacksOrBoxes.
        /// </summary>
        private int curpackageNum;

        /// <summary>
        /// Denominator of the counter, set to 15 per box in SetNewPacksOrBoxes.
        /// </summary>
        private int readyPackageNum;

        /// <summary>
        /// Length in seconds of every CanvasGroup fade in this view.
        /// </summary>
        private float fadetime = 0.2f;
        #endregion
    }
}
