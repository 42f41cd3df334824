/*
 * Runs the 3D pack-opening scene. A caller passes packs to SetNewPacksOrBoxes, which activates the
 * view; OnEnable then hides the regular UI camera and canvas, loads the first pack's six cards and
 * sets the stage to the intro animation. Every stage change goes through AnimeStageUtil, whose
 * listener queues the matching Animator state, and AnimeEndIEnum waits for that state to end,
 * clears isPlayAnime and moves the flow on. Clicks on the pack model, the cards (found by a
 * raycast in M_Update) and the table advance the stage, and CardNumUtil turns the sixth opened
 * card into the end stage. After the finish animation the next pack loads, or the view closes and
 * OnDisable restores the UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using BrinoVex;
using Random = System.Random;

namespace GalneDor
{
    // 欧气系统开卡界面
    public class OpenPackView : AView
    {
        /// <summary>
        /// Set in OnInit to the instance that was initialized most recently.
        /// </summary>
        public static OpenPackView Self;
        /// <summary>
        /// Six CardPrefab renderers in CardDraw_1 to CardDraw_6 order. Indexes line up with
        /// CardChildList and tranCard_UI, and the loops below hard-code six iterations, so the
        /// scene must contain exactly these six card objects.
        /// </summary>
        public List<Renderer> card;

        /// <summary>
        /// Counts card clicks since the last reset. It is cleared in OnEnable and SetCardMain.
        /// </summary>
        public int cardnum;
        public float lightTime;
        public Light lLight;

        public int stage;
        public Animator drawAnim;
        public Camera mainCamera;

        //需解析的新卡牌
        public List<string> newCards;
        /// <summary>
        /// True while a stage animation on drawAnim is playing. It blocks card clicks, the pack,
        /// table and skip handlers, and the start of the next queued stage animation.
        /// </summary>
        bool isPlayAnime = false;
        /// <summary>
        /// 牌桌物体
        /// </summary>
        public GameObject table;

        /// <summary>
        /// 点击跳过物体
        /// </summary>
        private GameObject Skip;
        /// <summary>
        /// 点击继续按钮
        /// </summary>
        private GameObject Continue;
        /// <summary>
        /// 开包模型
        /// </summary>
        private GameObject PackModel;
        /// <summary>
        /// 包裹动画阶段变化
        /// </summary>
        private AnimeStageUtil animeStage;
        /// <summary>
        /// 已解开卡牌数量
        /// </summary>
        private CardNumUtil CardNum;

        #region 卡牌

        /// <summary>
        /// The dictionaries below are keyed by each CardPrefab GameObject. They hold the sprite and
        /// text renderers under its tran_CardData parent, which are collected once in InitUIScript
        /// so sorting orders can be shifted as a group.
        /// </summary>
        private Dictionary<GameObject, List<SpriteRenderer>> SpriteRendererDic;
        private Dictionary<GameObject, List<TextMeshPro>> TextMeshProDic;
        private Dictionary<GameObject, List<TMP_SubMesh>> TMP_SubMeshDic;
        /// <summary>
        /// The six tran_CardUI objects. InitTranUI collects and hides them.
        /// </summary>
        private List<GameObject> tranCard_UI;
        /// <summary>
        /// 卡牌对象
        /// </summary>
        private List<OpenCardView> CardChildList;
        
        /// <summary>
        /// Camera helper on the scene camera. Each CameraShake receives it, and SetCardMain resets
        /// its position for every new pack.
        /// </summary>
        private CameraInvented cameraInvented;
        /// <summary>
        /// Keyed by the CardDraw_i object, which is also the object the matching OpenCardView sits
        /// on. This lets PlayAnimeByGameObject look up the shake for a card it has found in
        /// CardChildList.
        /// </summary>
        public Dictionary<GameObject, CameraShake> cameraShakes;
        /// <summary>
        /// Counts cards whose open animation has reached its end frame. It doubles as the sorting
        /// tier the next finished card receives, so later cards draw above earlier ones.
        /// </summary>
        public int openedCard;

        /// <summary>
        /// Frame, counted at 60 frames per second, at which each open clip is treated as finished
        /// for sorting. For example, CardOpenB is done at 60/60 = 1.0 s, and CardOpenE at 74/60 ≈
        /// 1.23 s.
        /// </summary>
        readonly Dictionary<string, int> animeFrameDic = new Dictionary<string, int>()
        {
            { "CardOpenA", 51 },
            { "CardOpenB", 60 },
            { "CardOpenC", 65 },
            { "CardOpenD", 65 },
            { "CardOpenE", 74 },
        };

        #endregion

        /// <summary>
        /// 当前卡包卡牌集合
        /// </summary>
        private List<CardPackLocal> cardPacks = new List<CardPackLocal>();
        /// <summary>
        /// Handles of the delayed TextA and TextB reveals, kept so that a table click or a card
        /// click can stop them.
        /// </summary>
        private Coroutine show1,show2;
        private GameObject TextA;
        private GameObject TextB;
        
        /// <summary>
        /// Order matters here. The card list must exist before InitUIScript, InitTranUI and the
        /// per-card child views are built. The view is deactivated only after all listeners are
        /// wired, so it stays hidden until SetNewPacksOrBoxes activates it.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;

            newCards = new List<string>();
            SpriteRendererDic = new Dictionary<GameObject, List<SpriteRenderer>>();
            TextMeshProDic = new Dictionary<GameObject, List<TextMeshPro>>();
            TMP_SubMeshDic = new Dictionary<GameObject, List<TMP_SubMesh>>();
            cameraShakes = new Dictionary<GameObject, CameraShake>();
            CardChildList = new List<OpenCardView>();
            tranCard_UI = new List<GameObject>();
            
            card = new List<Renderer>();
            // Each path points at the clickable card mesh. Its parent is tran_CardData, then
            // CombatCardChild, then CardDraw_i, and CardDraw_i holds the per-card Animation.
            card.Add(FindChild<Renderer>("CardDraw_1/CombatCardChild/tran_CardData/CardPrefab"));
            card.Add(FindChild<Renderer>("CardDraw_2/CombatCardChild/tran_CardData/CardPrefab"));
            card.Add(FindChild<Renderer>("CardDraw_3/CombatCardChild/tran_CardData/CardPrefab"));
            card.Add(FindChild<Renderer>("CardDraw_4/CombatCardChild/tran_CardData/CardPrefab"));
            card.Add(FindChild<Renderer>("CardDraw_5/CombatCardChild/tran_CardData/CardPrefab"));
            card.Add(FindChild<Renderer>("CardDraw_6/CombatCardChild/tran_CardData/CardPrefab"));

            PackModel = FindChild("jar_cardpackage/bag");
            
            AddDataRefesher();
            InitUIScript(card);
            InitTranUI();

            mainCamera = FindChild<Camera>("Main Camera/CamT");
            cameraInvented = CreateChildView<CameraInvented>(mainCamera.gameObject);
            openedCard = 0;

            // Puts a CameraShake on each tran_CardData with shakenum 1 to 6 and registers it under
            // its CardDraw_i grandparent.
            for (int i = 0; i < card.Count; i++)
            {
                CameraShake cameraShake = CreateChildView<CameraShake>(card[i].gameObject.transform.parent.gameObject);
                cameraShake.camT = cameraInvented;
                cameraShake.shakenum = i+1;
                cameraShakes.Add(cameraShake.transform.parent.parent.gameObject,cameraShake);
            }
            
            // Gives every shake the full list of all six shakes, its own entry included.
            for (int i = 0; i < cameraShakes.Count; i++)
            {
                cameraShakes.Values.ToList()[i].SetOtherList(cameraShakes.Values.ToList());
            }

            lLight= FindChild<Light>("Directional Light");
            drawAnim = GetComponent<Animator>();
            table = FindChild<Transform>("desk13").gameObject;
            TextA=FindChild("Main Camera/TextA");
            TextB=FindChild("Main Camera/TextB");
            Skip = FindChild<Transform>("Main Camera/TextC").gameObject;

            TextA.gameObject.SetActive(false);
            TextB.gameObject.SetActive(false);

            animeStage = new AnimeStageUtil();
            CardNum = new CardNumUtil();
            
            // Wires the two state holders: opening the sixth card triggers OnOpenCardEqual6, and
            // every stage change triggers PlayActionByStage.
            CardNum.numListener += OnOpenCardEqual6;
            animeStage.stageListenser += PlayActionByStage;
            
            gameObject.SetActive(false);
            IsNeedUpdate = true;
            AddTableListener();
            AddCallBackOnButton();
        }

        /// <summary>
        /// Runs each time the view is activated. It resets the counters, switches from the UI
        /// camera to the scene camera and loads the next pack. Setting the stage last fires
        /// PlayActionByStage, and because isPlayAnime has just been cleared, the intro animation
        /// starts without waiting.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            
            CardNum.Reset();
            cardnum = 0;
            lightTime = 0f;
            stage = 0;
            
            ILContent.UICamera.gameObject.SetActive(false);
            ILContent.UICanvas.gameObject.SetActive(false);
            mainCamera.gameObject.SetActive(true);

            ResetAnimeAndObject();
            SetCardMain();

            isPlayAnime = false;
            // The setter notifies only when the value differs, so the intro is queued only if the
            // stage is not already cardDrawStart_packA.
            animeStage.AnimeStage = AnimeStage.cardDrawStart_packA;
        }

        public override void M_Update()
        {
            base.M_Update();

            // Runs every update. All six cards first ease back toward z = 0, and then the card
            // under the pointer eases toward z = 1. Because both steps happen in one frame, a
            // hovered card settles where z = 0.36·z + 0.4, which is z = 0.625, while the other
            // cards decay by a factor of 0.6 per frame.
            Ray mRay = mainCamera.ScreenPointToRay(Input.mousePosition);
            for (int i = 0; i < 6; i++)
            {
                card[i].transform.localPosition = new Vector3(0, 0, Mathf.Lerp(card[i].transform.localPosition.z, 0, 0.4f));
                // The y position was just set to 0, so this angle eases from 0 toward 0 and the
                // cards rest at (90, 0, 0).
                card[i].transform.localEulerAngles = new Vector3(90, Mathf.Lerp(card[i].transform.localPosition.y, 0, 0.4f), 0);
            }
            
            
            if (Physics.Raycast(mRay, out var hit,2000f))
            {
                GameObject ob = hit.collider.gameObject;
                if (ob.name == "CardPrefab" &&!isPlayAnime)
                {
                    // This is CombatCardChild, two levels above the mesh. Its parent, CardDraw_i,
                    // carries the Animation that must be idle before another click is accepted.
                    Transform transformBase = ob.transform.parent.parent;

                    if(transformBase.localPosition.z<1f)
                    {
                        ob.transform.localPosition = new Vector3(0, 0, Mathf.Lerp(ob.transform.localPosition.z, 1, 0.4f));
                        // Again the y position is 0, so the hovered tilt is a fixed lerp(0, -23,
                        // 0.4) = -9.2 degrees.
                        ob.transform.localEulerAngles = new Vector3(89, Mathf.Lerp(ob.transform.localPosition.y, -23, 0.4f), 0);
                    }

                    // GetMouseButton is true on every frame the button is held. The guard on the
                    // CardDraw_i Animation keeps a held button from reopening a card while its
                    // clip runs.
                    if (Input.GetMouseButton(0) && transformBase.localPosition.z < 1f && !transformBase.parent.GetComponent<Animation>().isPlaying)
                    {
                        // Raises both card materials by ten queue steps per card already opened.
                        // For example, the third card (CardOpenNum 2) moves from 2999 and 2450 to
                        // 3019 and 2470. DrawReset restores the base values.
                        for (int i = 0; i < 2; i++)
                        {
                            ob.GetComponent<Renderer>().materials[i].renderQueue += CardNum.CardOpenNum * 10;
                        }

                        // The count is read before the increment below. The first card therefore
                        // gets sorting tier 1, which adds 10 to its sprite and text orders.
                        ChangeUISort(CardNum.CardOpenNum,ob);
                        cardnum++;
                        PlayAnimeByGameObject(transformBase.gameObject,ob);
                        
                        StopCoroutine(show2);
                        TextB.SetActive(false);
                        // Incrementing from 5 to 6 fires numListener, which moves the stage to
                        // cardDrawEnd_Pack.
                        CardNum.CardOpenNum += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Undoes OnEnable. It brings back the UI camera and canvas, drops any packs still queued
        /// and stops this view's coroutines.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            
            ILContent.UICamera.gameObject.SetActive(true);
            ILContent.UICanvas.gameObject.SetActive(true);
            mainCamera.gameObject.SetActive(false);
            cardPacks.Clear();
            StopAllCoroutine();
            MainMiddlePanelView.Instance.ResetAllAnime();
        }

        #region 1.UI数据处理

        /// <summary>
        /// Puts an OpenCardView on each CardDraw_i, in card order, so that index i here matches
        /// card[i] and the card list of a pack.
        /// </summary>
        private void AddDataRefesher()
        {
            if (card!=null)
            {
                foreach (var item in card)
                {
                    CardChildList.Add(CreateChildView<OpenCardView>(item.transform.parent.parent.parent.gameObject));
                }
            }
        }

        /// <summary>
        /// Returns every card to its base render queues, 2999 for material 0 and 2450 for material
        /// 1, and to a y rotation of 0 on CombatCardChild. This clears the offsets added when cards
        /// were clicked.
        /// </summary>
        private void DrawReset()
        {
            foreach (Renderer item in card)
            {
                item.materials[0].renderQueue = 2999;
                item.materials[1].renderQueue = 2450;
                item.transform.parent.parent.localEulerAngles = new Vector3(
                    item.transform.parent.parent.localEulerAngles.x, 0,
                    item.transform.parent.parent.localEulerAngles.z);
            }
        }

        /// <summary>
        /// Attaches pointer-down handlers to the table and to the pack model. The table ends the
        /// current pack once all cards are shown and no animation runs. The pack model starts the
        /// opening animation only from NullAnime, which is the idle stage after the intro.
        /// </summary>
        private void AddTableListener()
        {
            if (table!=null)
            {
                EventTrigger table_EventTrigger = table.AddComponent<EventTrigger>();
                EventTrigger.Entry table_Entry = new EventTrigger.Entry();
                table_Entry.eventID = EventTriggerType.PointerDown;
                table_Entry.callback.AddListener((data) =>
                {
                    Debug.Log("TableOnClick");
                    if (animeStage.AnimeStage==AnimeStage.cardDrawEnd_Pack&&isPlayAnime==false)
                    {
                        StopCoroutine(show1);
                        TextA.SetActive(false);
                        animeStage.AnimeStage=AnimeStage.cardDrawFinish_Pack;
                    }
                });
                table_EventTrigger.triggers.Add(table_Entry);
            }
            
            if (PackModel!=null)
            {
                EventTrigger packModel_EventTrigger = PackModel.AddComponent<EventTrigger>();
                EventTrigger.Entry packModel_Entry = new EventTrigger.Entry();
                packModel_Entry.eventID = EventTriggerType.PointerDown;
                packModel_Entry.callback.AddListener((data) =>
                {
                    Debug.Log("PackModelOnClick");
                    if (animeStage.AnimeStage==AnimeStage.NullAnime&&!isPlayAnime)
                    {
                        animeStage.AnimeStage=AnimeStage.cardDrawStart_PackB;
                    }
                });
                packModel_EventTrigger.triggers.Add(packModel_Entry);
            }
        }

        /// <summary>
        /// The skip handler closes the view whenever no stage animation is playing. In the idle,
        /// opening and end stages it first empties the remaining packs, and OnDisable clears them
        /// in every case.
        /// </summary>
        private void AddCallBackOnButton()
        {
            
            //添加点击 跳过 监听
            if (Skip!=null)
            {
                EventTrigger Skip_EventTriger = Skip.AddComponent<EventTrigger>();
                EventTrigger.Entry Skip_Entry = new EventTrigger.Entry();
                Skip_Entry.eventID = EventTriggerType.PointerDown;
                Skip_Entry.callback.AddListener((data)=>
                {
                    if (!isPlayAnime)
                    {
                        if (animeStage.AnimeStage==AnimeStage.NullAnime||
                            animeStage.AnimeStage==AnimeStage.cardDrawStart_PackB||
                            animeStage.AnimeStage==AnimeStage.cardDrawEnd_Pack)
                        {
                            cardPacks.Clear();
                        }
                        gameObject.SetActive(false);
                    }
                });
                Skip_EventTriger.triggers.Add(Skip_Entry);
            }
        }

        /// <summary>
        /// Appends to the existing list without clearing it, so repeated calls accumulate entries
        /// and keep duplicates.
        /// </summary>
        public void SetNewCards(RepeatedField<string> newCards)
        {
            this.newCards.AddRange(newCards);

            Debug.Log(newCards.Count);
        }

        /// <summary>
        /// 
        /// 设置开启卡牌卡包 及卡牌
        /// 
        /// </summary>
        /// <param name="readyPack">准备开启的卡包</param>
        public void SetNewPacksOrBoxes(List<CardPackLocal> readyPack = null)
        {
            if (readyPack != null)
            {
                cardPacks = readyPack;
                gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 卡包主界面
        /// </summary>
        private void SetCardMain()
        {
            if (cardPacks != null && cardPacks.Count > 0)
            {
                for (int i = 0; i < 6; i++)
                {
                    Card CardBase_item = GameStaticData.GetCardBase(int.Parse(cardPacks[0].cards[i]));
                    CardProperty Cardproperty_item = GameStaticData.GetCardProperty(CardBase_item.Cpid);
                    CardChildList[i].SetCardBaseData(Cardproperty_item, CardBase_item.Icon, null, null);
                }
                
                cardPacks.RemoveAt(0);
            }
            
            cameraInvented.ResetCameraPos();
            SetLayerToDefault();
            cardnum = 0;
            CardNum.Reset();
            stage = 0;
            openedCard = 0;
        }

        /// <summary>
        /// Registers hover and click handlers on one card. It uses a different render-queue step,
        /// three per opened card over materials 0 to 3, and always plays CardOpenA.
        /// </summary>
        private void SetCardModelMovement(GameObject obj)
        {
            EventTrigger card_EventTrigger = obj.AddComponent<EventTrigger>();
            EventTrigger.Entry card_PointerEnter = new EventTrigger.Entry();
            card_PointerEnter.eventID = EventTriggerType.PointerEnter;
            card_PointerEnter.callback.AddListener((data) =>
            {
                if (!isPlayAnime)
                {
                    if (obj.transform.parent.parent.localPosition.z < 1f)
                    {
                        obj.transform.localPosition = new Vector3(0, 0,
                            Mathf.Lerp(obj.transform.localPosition.z, 1, 0.4f));
                        obj.transform.localEulerAngles = new Vector3(89,
                            Mathf.Lerp(obj.transform.localPosition.y, -23, 0.4f), 0);
                    }
                }
            });
            card_EventTrigger.triggers.Add(card_PointerEnter);

            EventTrigger.Entry card_PointerDown = new EventTrigger.Entry();
            card_PointerDown.eventID = EventTriggerType.PointerDown;
            card_PointerDown.callback.AddListener((data) =>
            {
                if (!isPlayAnime)
                {
                    Transform transformBase = obj.transform.parent.parent;
                    if (transformBase.localPosition.z < 1f && !transformBase.parent.GetComponent<Animation>().isPlaying)
                    {
                        for (int i = 0; i <= 3; i++)
                        {
                            obj.GetComponent<Renderer>().materials[i].renderQueue += CardNum.CardOpenNum * 3;
                        }

                        cardnum++;
                        transformBase.parent.GetComponent<Animation>().Play("CardOpenA");
                        CardNum.CardOpenNum += 1;
                    }
                }
            });
            card_EventTrigger.triggers.Add(card_PointerDown);
        }

        /// <summary>
        /// Builds and hides the six tran_CardUI objects in CardDraw_1 to CardDraw_6 order.
        /// </summary>
        private void InitTranUI()
        {
            for (int i = 1; i < 7; i++)
            {
                Debug.Log($"Card_Draw_{i}/CombatCardChild/tran_CardData/tran_CardUI");
                GameObject cardui = FindChild($"CardDraw_{i}/CombatCardChild/tran_CardData/tran_CardUI");
                tranCard_UI.Add(cardui);
                cardui.SetActive(false);
            }
        }

        /// <summary>
        /// Adds (sortNum + 1) × 10 to every sprite and text sorting order of one card. For example,
        /// sortNum 0 adds 10 and sortNum 8 adds 90. This relies on base orders staying between 0
        /// and 9, so that ResetUISort can recover them with % 10.
        /// </summary>
        private void ChangeUISort(int sortNum,GameObject single_Card)
        {
            sortNum++;

            foreach (var item in SpriteRendererDic[single_Card])
            {
                item.sortingOrder = item.sortingOrder + sortNum * 10;
            }

            foreach (var item in TextMeshProDic[single_Card])
            {
                item.sortingOrder += sortNum * 10;
            }

            foreach (var item in TMP_SubMeshDic[single_Card])
            {
                item.renderer.sortingOrder += sortNum * 10;
            }
        }

        /// <summary>
        /// Removes every tier offset from one card by keeping only the base digit. For example, an
        /// order of 37 returns to 7.
        /// </summary>
        private void ResetUISort(GameObject single_Card)
        {
            foreach (var item in SpriteRendererDic[single_Card])
            {
                item.sortingOrder = item.sortingOrder % 10;
            }

            foreach (var item in TextMeshProDic[single_Card])
            {
                item.sortingOrder %= 10;
            }

            foreach (var item in TMP_SubMeshDic[single_Card])
            {
                item.renderer.sortingOrder %= 10;
            }
        }

        /// <summary>
        /// The same % 10 reset as ResetUISort, applied to all six cards when a new pack loads.
        /// </summary>
        private void SetLayerToDefault()
        {
            foreach (var item in SpriteRendererDic)
            {
                foreach (SpriteRenderer sprite in item.Value)
                {
                    sprite.sortingOrder = sprite.sortingOrder % 10;
                }
            }

            foreach (var item in TextMeshProDic)
            {
                foreach (TextMeshPro textMeshPro in item.Value)
                {
                    textMeshPro.sortingOrder %= 10;
                }
            }

            foreach (var item in TMP_SubMeshDic)
            {
                foreach (TMP_SubMesh subMesh in item.Value)
                {
                    subMesh.renderer.sortingOrder %= 10;
                }
            }
        }

        /// <summary>
        /// Collects the sprite, TextMeshPro and TMP_SubMesh components under each card's
        /// tran_CardData. This must run before any ChangeUISort or ResetUISort call, because those
        /// index the dictionaries directly and throw for an unknown card.
        /// </summary>
        private void InitUIScript(List<Renderer> objects)
        {
            foreach (var item in objects)
            {
                List<SpriteRenderer> spritesChild = new List<SpriteRenderer>(item.transform.parent.GetComponentsInChildren<SpriteRenderer>());
                SpriteRendererDic.Add(item.gameObject, spritesChild);
                
                List<TextMeshPro> textmeshChild = new List<TextMeshPro>(item.transform.parent.GetComponentsInChildren<TextMeshPro>());
                TextMeshProDic.Add(item.gameObject, textmeshChild);

                List<TMP_SubMesh> tmp_submeshChild = new List<TMP_SubMesh>(item.transform.parent.GetComponentsInChildren<TMP_SubMesh>());
                TMP_SubMeshDic.Add(item.gameObject, tmp_submeshChild);
            }
        }

        #endregion

        #region 2.逻辑处理

        /// <summary>
        /// CardNumUtil calls this when the opened count goes from 5 to 6.
        /// </summary>
        private void OnOpenCardEqual6()
        {
            animeStage.AnimeStage = AnimeStage.cardDrawEnd_Pack;
        }

        /// <summary>
        /// 重置刷新卡牌特效
        /// </summary>
        public void ReSetCardEffect()
        {
            // Hides the five EffCircle effects under each of the six cards, 30 objects in all.
            for (int i = 1; i <= 6; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    FindChild($"CardDraw_{i}/CombatCardChild/EffCircle_{j}").gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 重置动画状态和数据
        /// </summary>
        private void ResetAnimeAndObject()
        {
            // Restores render queues and effects first, then poses each card's clip.
            DrawReset();
            ReSetCardEffect();

            foreach (var item in card)
            {
                // For each card, this plays CardClose, rewinds it to time 0, samples that pose and
                // disables the state. The card snaps to the first CardClose frame without the clip
                // continuing to run.
                Animation card_item_anime = item.transform.parent.parent.parent.GetComponent<Animation>();
                card_item_anime.Play("CardClose");
                AnimationState cardOpenAnimeState = card_item_anime["CardClose"];
                cardOpenAnimeState.time = 0.0f;
                card_item_anime.Sample();
                cardOpenAnimeState.enabled = false;
            }
        }

        private void CloseAllAI()
        {
        }

        /// <summary>
        /// 卡牌结束动画并关闭是否射线遮罩
        /// </summary>
        public IEnumerator AnimeEndIEnum(string animeName)
        {
            // Polls layer 0 of drawAnim every frame until the named state reports a normalized
            // time of at least 1. It then clears isPlayAnime and branches on the state that
            // finished.
            while (isPlayAnime)
            {
                AnimatorStateInfo mAniInfo = drawAnim.GetCurrentAnimatorStateInfo(0);
                if (mAniInfo.normalizedTime >= 1 && mAniInfo.IsName(animeName))
                {
                    isPlayAnime = false;
                    Debug.Log(animeName + "     动画完成了");

                    // Finishing a pack either loads the next queued pack and replays the intro, or
                    // closes the view when none remain.
                    if (mAniInfo.IsName(AnimeStage.cardDrawFinish_Pack.ToString()))
                    {
                        if (cardPacks.Count > 0)
                        {
                            ResetAnimeAndObject();
                            SetCardMain();
                            animeStage.AnimeStage = AnimeStage.cardDrawStart_packA;
                            
                        }
                        else
                        {
                            gameObject.SetActive(false);
                        }
                    }

                    // After the intro, the stage goes idle so that the pack model accepts a click.
                    if (mAniInfo.IsName(AnimeStage.cardDrawStart_packA.ToString()))
                    {
                        animeStage.AnimeStage = AnimeStage.NullAnime;
                    }

                    // The delayed TextB hint is started once the pack opens. A card click in
                    // M_Update stops it.
                    if (mAniInfo.IsName(AnimeStage.cardDrawStart_PackB.ToString()))
                    {
                        show2=StartCoroutine(ShowTag(TextB,1f));
                    }

                    // The delayed TextA hint is started once all cards are shown. A table click
                    // stops it.
                    if (mAniInfo.IsName(AnimeStage.cardDrawEnd_Pack.ToString()))
                    {
                        show1=StartCoroutine(ShowTag(TextA,1f));
                    }

                    yield break;
                }

                yield return null;
            }
        }

        /// <summary>
        /// Shows the skip and continue objects only while packs remain queued.
        /// </summary>
        private void SetButtonVisiable()
        {
            if (cardPacks.Count == 0)
            {
                Skip.SetActive(false);
                Continue.SetActive(false);
                return;
            }
            
            Skip.SetActive(true);
            Continue.SetActive(true);
        }

        private void ButtonDisable()
        {
            Skip.SetActive(false);
            Continue.SetActive(false);
        }

        /// <summary>
        /// 延时显示
        /// </summary>
        public IEnumerator ShowTag(GameObject tag,float durTime)
        {
            // The wait is durTime multiplied by 60 seconds. With the 1f passed by AnimeEndIEnum,
            // that is 60 seconds.
            yield return new WaitForSeconds(durTime*60);
            tag.gameObject.SetActive(true);
        }
        #endregion

        #region 3.卡片动画播放逻辑


        //队列播放
        public IEnumerator QueueOnAnime(string animeName)
        {
            while (isPlayAnime)
            {
                yield return null;
            }
            
            PlayAnimeFromAnimator(animeName);
        }

        /// <summary>
        /// Sets isPlayAnime immediately after starting the state. The end watcher and the input
        /// guards rely on it.
        /// </summary>
        private void PlayAnimeFromAnimator(string animeName)
        {
            drawAnim.Play(animeName);
            isPlayAnime = true;
            StartCoroutine(AnimeEndIEnum(animeName));
        }

        /// <summary>
        /// 播放集合动画
        /// </summary>
        private void PlayAnimeAndAddListener(Animation a, string anime,GameObject readyChangeSort)
        {
            a.Play(anime);
            StartCoroutine(CheckEndAnimeAndSetSort(a,anime,readyChangeSort));
        }

        /// <summary>
        /// 检测动画播放结束来修正改变UISort
        /// </summary>
        private IEnumerator CheckEndAnimeAndSetSort(Animation a,string anime,GameObject readyChangeSort)
        {
            while (true)
            {
                if (a[anime].time*60f>=animeFrameDic[anime])
                {
                    Debug.Log("DrawCardFinish");
                    ResetUISort(readyChangeSort);
                    ChangeUISort(openedCard,readyChangeSort);
                    openedCard++;
                    Debug.Log(openedCard);
                    yield break;
                }
                
                yield return null;
            }
        }

        /// <summary>
        /// 按点击的cardprefab挨个查询卡牌品质
        /// </summary>
        /// <param name="card_open">动画源物体</param>
        private void PlayAnimeByGameObject(GameObject card_open,GameObject readyChangeSort)
        {
            foreach (var item in CardChildList)
            {
                if (card_open.transform.parent.gameObject.Equals(item.gameObject))
                {
                    switch (item.int_quality)
                    {
                        case 1:
                            Debug.Log("A");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenA",readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject, out var cameraShake))
                            {
                                cameraShake.PlayShake();
                            }
                            break;
                        case 2:
                            Debug.Log("B");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenB",readyChangeSort);
                            ChangeUISort(7,readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject, out var cameraShake1))
                            {
                                cameraShake1.PlayShake();
                            }
                            break;
                        case 3:
                            Debug.Log("C");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenC",readyChangeSort);
                            ChangeUISort(8,readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject, out var cameraShake2))
                            {
                                cameraShake2.PlayShake();
                            }
                            break;
                        case 4:
                            Debug.Log("D");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenD",readyChangeSort);
                            ChangeUISort(9,readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject, out var cameraShake3))
                            {
                                cameraShake3.PlayShake();
                            }
                            break;
                        case 5:
                            Debug.Log("E");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(), "CardOpenE",readyChangeSort);
                            ChangeUISort(10,readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject, out var cameraShake4))
                            {
                                cameraShake4.PlayShake();
                            }
                            break;
                        default:
                            Debug.Log("F");
                            card_open.transform.parent.GetComponent<Animation>().Play("CardOpenA");
                            if (cameraShakes.TryGetValue(item.gameObject, out var cameraShake5))
                            {
                                cameraShake5.PlayShake();
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 按阶段播放动画
        /// </summary>
        private void PlayActionByStage(AnimeStage animeStage)
        {
            switch (animeStage)
            {
                case AnimeStage.cardDrawStart_packA:
                    foreach (OpenCardView item in CardChildList)
                    {
                        item.GetComponent<Animation>().Play("CardClose");//确保卡包关闭为基础状态
                    }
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

    /// <summary>
    /// 动画阶段状态
    /// </summary>
    public class AnimeStageUtil
    {
        /// <summary>
        /// The stage enum is shared with the Animator: stage names are used as state names.
        /// </summary>
        private AnimeStage _animeStage;

        public AnimeStage AnimeStage
        {
            get
            {
                return _animeStage;
            }
            // Listeners are invoked before the new value is stored and only when it differs.
            // Reassigning the same stage is silent.
            set
            {
                if (value!=_animeStage)
                {
                    stageListenser?.Invoke(value);
                }
                
                _animeStage = value;
            }
        }

        public Action<AnimeStage> stageListenser;

        /// <summary>
        /// The listener is null here, so setting the initial NullAnime notifies nobody.
        /// </summary>
        public AnimeStageUtil()
        {
            stageListenser = null;
            AnimeStage = AnimeStage.NullAnime;
        }
    }

    /// <summary>
    /// 动画播放卡片动画方式
    /// </summary>
    public class CardNumUtil
    {
        /// <summary>
        /// 已开启卡牌
        /// </summary>
        private int cardOpenNum;
        /// <summary>
        /// 监听事件
        /// </summary>
        public Action numListener;

        /// <summary>
        /// Counts opened cards for the current pack and signals the moment the sixth one opens.
        /// </summary>
        public CardNumUtil()
        {
            cardOpenNum = 0;
        }

        public void Reset()
        {
            cardOpenNum = 0;
        }

        public int CardOpenNum
        {
            get
            {
                return cardOpenNum;
            }
            // The listener fires only on the exact step from 5 to 6. Jumping from 4 to 6, going
            // past 6, or calling Reset never fires it.
            set
            {
                if (cardOpenNum==5&&value==6)
                {
                    cardOpenNum = value;
                    numListener?.Invoke();
                }
                else
                {
                    cardOpenNum = value;
                }                
            }
        }

    }
}
