/*
 * Runs a six-card box-opening sequence in which an Animator plays staged clips while the player
 * opens cards by clicking them. SetNewPacksOrBoxes stores a queue of boxes and activates the
 * object; OnEnable then hides the shared UI, loads the first pack into the six card views and sets
 * the stage to cardDrawStart. Stages advance by assigning animeStage.Basic, whose registered
 * action PlayActionByStage queues the matching Animator state behind the isPlayAnime flag.
 * AnimeEndIEnum waits for that state to end and picks the next stage, loading further packs and
 * boxes until none remain. Clicks on the jar, the table and the cards move between stages, and
 * per-card sorting orders and render queues keep opened cards layered in opening order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class DrawMainBoxController : AView
    {
        /// <summary>
        /// Set to the instance on each OnInit, so it refers to the most recently initialised
        /// controller.
        /// </summary>
        public static DrawMainBoxController Self;
        private Camera camT;
        private GameObject table;
        /// <summary>
        /// These three dictionaries are keyed by each card's CardPrefab renderer object and filled
        /// from its tran_CardData parent; the sort methods shift their sortingOrder in steps of
        /// ten.
        /// </summary>
        private Dictionary<GameObject, List<SpriteRenderer>> SpriteRendererDic;
        private Dictionary<GameObject, List<TextMeshPro>> TextMeshProDic;
        private Dictionary<GameObject, List<TMP_SubMesh>> TMP_SubMeshDic;
        private List<GameObject> tranCard_UI; //抽卡UI动画切换盘
        private CameraInvented cameraInvented;
        /// <summary>
        /// Keyed by each CardDraw_n root, the same object each OpenCardView in CardChildList sits
        /// on, so PlayAnimeByGameObject can look up a card's shake from its card view.
        /// </summary>
        public Dictionary<GameObject, CameraShake> cameraShakes;
        public Animator drawAnim;
        private Button Skip;
        private GameObject Continue;
        public List<Renderer> card;
        /// <summary>
        /// Current stage of the box sequence; transitions are made by assigning Basic, and
        /// PlayActionByStage is the action registered for them.
        /// </summary>
        private readonly BasicListenerUtils<BoxAnimeStage> animeStage = new BasicListenerUtils<BoxAnimeStage>();
        private readonly CardNumUtil CardNum = new CardNumUtil();
        public float lightTime;
        public Light lLight;
        /// <summary>
        /// True from the moment an Animator stage state is started until AnimeEndIEnum sees it
        /// finish; queued states and the click handlers wait on it.
        /// </summary>
        private bool isPlayAnime;
        /// <summary>
        /// Queue of boxes still to open; cardPacks holds the remaining packs of the current box,
        /// and SetCardMain consumes both from index 0.
        /// </summary>
        private List<CardBoxLocal> cardBoxes = new List<CardBoxLocal>();
        private List<CardPackLocal> cardPacks = new List<CardPackLocal>();
        private List<OpenCardView> CardChildList;
        /// <summary>
        /// Counts card-open clips that have passed their frame mark in CheckEndAnimeAndSetSort; it
        /// gives each card its final sorting layer and is reset whenever a pack is loaded.
        /// </summary>
        public int openedCard;
        bool isFirst = true;
        private GameObject jar_largebox;
        /// <summary>
        /// Pending delayed reveals of TextA and TextB, kept so the click handlers can stop them.
        /// </summary>
        private Coroutine show1;
        private Coroutine show2;
        private GameObject TextA;
        private GameObject TextB;

        /// <summary>
        /// Frame at which each quality's open clip has run far enough for the card's sort order to
        /// settle, counted at 60 frames per second; CardOpenA's 51 frames is 0.85 seconds of clip
        /// time.
        /// </summary>
        readonly Dictionary<string, int> animeFrameDic = new Dictionary<string, int>()
        {
            { "CardOpenA", 51 },
            { "CardOpenB", 60 },
            { "CardOpenC", 65 },
            { "CardOpenD", 65 },
            { "CardOpenE", 74 },
        };

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            Self = this;

            SpriteRendererDic = new Dictionary<GameObject, List<SpriteRenderer>>();
            TextMeshProDic = new Dictionary<GameObject, List<TextMeshPro>>();
            TMP_SubMeshDic = new Dictionary<GameObject, List<TMP_SubMesh>>();
            cameraShakes = new Dictionary<GameObject, CameraShake>();
            CardChildList = new List<OpenCardView>();
            tranCard_UI = new List<GameObject>();
            // Each path is CardDraw_n/CombatCardChild/tran_CardData/CardPrefab, so from a
            // renderer, parent is tran_CardData, parent.parent is CombatCardChild and
            // parent.parent.parent is the CardDraw_n root; later code relies on these depths.
            // Index order is card 1 to 6.
            card = new List<Renderer> ()
            {
                FindChild<Renderer>("CardDraw_1/CombatCardChild/tran_CardData/CardPrefab"),
                FindChild<Renderer>("CardDraw_2/CombatCardChild/tran_CardData/CardPrefab"),
                FindChild<Renderer>("CardDraw_3/CombatCardChild/tran_CardData/CardPrefab"),
                FindChild<Renderer>("CardDraw_4/CombatCardChild/tran_CardData/CardPrefab"),
                FindChild<Renderer>("CardDraw_5/CombatCardChild/tran_CardData/CardPrefab"),
                FindChild<Renderer>("CardDraw_6/CombatCardChild/tran_CardData/CardPrefab")
            };
            AddDataRefesher();
            // Runs before InitTranUI hides tran_CardUI, so components under it are still active
            // when gathered; GetComponentsInChildren skips inactive objects by default.
            InitUIScript(card);
            InitTranUI();

            camT = FindChild< Camera > ("Main Camera/CamT");
            cameraInvented = CreateChildView<CameraInvented>(camT.gameObject);
            openedCard = 0;

            for ( int i = 0; i < card.Count; i++)
            {
                // The shake sits on tran_CardData and is numbered 1 to 6; its key, two levels up,
                // is the CardDraw_n root.
                var shake = CreateChildView<CameraShake>(card[i].gameObject.transform.parent.gameObject);
                shake.camT = cameraInvented;
                shake.shakenum = i+1;
                cameraShakes.Add(shake.transform.parent.parent.gameObject,shake);
            }
            
            for (int i = 0; i < cameraShakes.Count; ++i)
            {
                // Gives every shake the full list of all six shakes, itself included.
                cameraShakes.Values.ToList()[i].SetOtherList(cameraShakes.Values.ToList());
            }
            
            lLight = FindChild<Light>("Directional Light");
            
            drawAnim = GetComponent<Animator>();
            table = FindChild("desk13");
            jar_largebox = FindChild("jar_largebox");
            Skip = FindChild<Button>("Canvas/TextC");
            TextA = FindChild("Canvas/TextA");
            TextB = FindChild("Canvas/TextB");
            
            // OnOpenCardEqual6 moves the stage to cardDrawEnd_BoxC whenever CardNum raises
            // numListener.
            CardNum.numListener += OnOpenCardEqual6;
            animeStage.AddAction(PlayActionByStage);
            
            // Stays hidden until SetNewPacksOrBoxes activates it, which runs OnEnable and starts
            // the sequence.
            gameObject.SetActive(false);
            IsNeedUpdate = true;
            
            TextA.gameObject.SetActive(false);
            TextB.gameObject.SetActive(false);
            
            AddTableListener();
            AddCallBackOnButton();
        }

        /// <summary>
        /// Creates one OpenCardView per card on its CardDraw_n root, in card order, so
        /// CardChildList[i] matches card[i] and the i-th card id of a pack in SetCardMain.
        /// </summary>
        void AddDataRefesher()
        {
            if (card!=null)
            {
                foreach (var cardRenderer in card)
                {
                    CardChildList.Add(CreateChildView<OpenCardView>(cardRenderer.transform.parent.parent.parent.gameObject));
                }
            }
        }

        /// <summary>
        /// Caches, per card, the sprites and TextMeshPro parts under its tran_CardData so sort
        /// changes need no repeated searches.
        /// </summary>
        void InitUIScript(List<Renderer> objects)
        {
            foreach (var VARIABLE in objects)
            {
                List<SpriteRenderer> rendererList = new List<SpriteRenderer> (VARIABLE.transform.parent.GetComponentsInChildren<SpriteRenderer>());
                SpriteRendererDic.Add(VARIABLE.gameObject, rendererList);

                List<TextMeshPro> textMeshList = new List<TextMeshPro> (VARIABLE.transform.parent.GetComponentsInChildren<TextMeshPro>());
                TextMeshProDic.Add(VARIABLE.gameObject, textMeshList);

                List<TMP_SubMesh> tmpsub = new List<TMP_SubMesh> (VARIABLE.transform.parent.GetComponentsInChildren<TMP_SubMesh>());
                TMP_SubMeshDic.Add(VARIABLE.gameObject, tmpsub);
            }
        }
        
        void InitTranUI()
        {
            // Covers cards 1 to 6, storing each card's tran_CardUI in tranCard_UI and hiding it.
            for (int i = 1; i < 7; i++)
            {
                Debug.Log("Card_Draw_" + i.ToString() + "/CombatCardChild/tran_CardData/tran_CardUI");
                GameObject tranui = FindChild<RectTransform>("CardDraw_" + i.ToString() +
                                                             "/CombatCardChild/tran_CardData/tran_CardUI").gameObject;
                tranCard_UI.Add(tranui);
                tranui.SetActive(false);
            }
        }

        /// <summary>
        /// Hides all five EffCircle effects on each of the six cards, 30 objects in all.
        /// </summary>
        public void ReSetCardEffect()
        {
            for (int i = 1; i <= 6; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    FindChild("CardDraw_" + i + "/CombatCardChild/EffCircle_" + j).gameObject.SetActive(false);
                }
            }
        }

        private void ResetAnimeAndObject()
        {
            DrawReset();
            ReSetCardEffect();
            foreach (var VARIABLE in card)
            {
                // Playing CardClose, rewinding to time 0, sampling and then disabling the state
                // poses the CardDraw_n root at the clip's first frame without letting the clip run
                // on.
                var anime = VARIABLE.transform.parent.parent.parent.GetComponent<Animation>();
                anime.Play("CardClose");
                var state = anime["CardClose"];
                state.time = 0;
                anime.Sample();
                state.enabled = false;
                
            }
        }

        void DrawReset()
        {
            foreach ( var VARIABLE in card)
            {
                // Base render queues are 2999 for material 0 and 2450 for material 1; opening a
                // card in M_Update raises both by ten per card already opened. The Y rotation of
                // CombatCardChild is zeroed while X and Z are kept.
                VARIABLE.materials[0].renderQueue = 2999;
                VARIABLE.materials[1].renderQueue = 2450;
                VARIABLE.transform.parent.parent.localEulerAngles = new Vector3(VARIABLE.transform.parent.parent.localEulerAngles.x, 0, VARIABLE.transform.parent.parent.localEulerAngles.z);
            }
        }

        /// <summary>
        /// Raises every sorting order of the card by (sortNum + 1) * 10, leaving the base order in
        /// the ones digit. Example: a sprite with base order 3 and sortNum 2 goes to 33. Calls add
        /// up, so ResetUISort is needed to return to the base.
        /// </summary>
        void ChangeUISort(int sortNum,GameObject single_Card)
        {
            sortNum += 1;
            
            foreach (var item in SpriteRendererDic[single_Card])
            {
                item.sortingOrder = item.sortingOrder + sortNum * 10;
            }

            foreach (var item in TextMeshProDic[single_Card])
            {
                item.sortingOrder += sortNum*10;
            }

            foreach (var item in TMP_SubMeshDic[single_Card])
            {
                item.renderer.sortingOrder += sortNum*10;
            }
        }

        /// <summary>
        /// Strips the added tens by taking the remainder of ten, so 103 becomes 3. This restores
        /// the base only when base orders lie from 0 to 9, since larger or negative values do not
        /// survive the remainder.
        /// </summary>
        void ResetUISort(GameObject single_Card)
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
        /// Same remainder reset as ResetUISort, applied to all six cards at once when a new pack is
        /// loaded.
        /// </summary>
        void SetLayerToDefault()
        {
            foreach (var item in SpriteRendererDic)
            {
                foreach (var itemlist in item.Value)
                {
                    itemlist.sortingOrder =  itemlist.sortingOrder % 10;
                }
            }

            foreach (var item in TextMeshProDic)
            {
                foreach (var itemlist in item.Value)
                {
                    itemlist.sortingOrder %= 10;
                }
            }

            foreach (var item in TMP_SubMeshDic)
            {
                foreach (var itemlist in item.Value)
                {
                    itemlist.renderer.sortingOrder %= 10;
                }
            }
        }

        void OnOpenCardEqual6()
        {
            animeStage.Basic = BoxAnimeStage.cardDrawEnd_BoxC;
        }


        /// <summary>
        /// Starts the Animator state named after the new stage; wait and other stages do nothing,
        /// and beforeStage is not used. For cardDrawEnd_BoxB every card view's Animation first
        /// plays CardClose.
        /// </summary>
        void PlayActionByStage(BoxAnimeStage beforeStage,BoxAnimeStage animeStage)
        {
            switch (animeStage)
            {
                case BoxAnimeStage.wait:
                    break;
                case BoxAnimeStage.cardDrawStart:
                    ButtonDisable();
                    StartCoroutine(QueueOnAnime("cardDrawStart"));
                    break;
                case BoxAnimeStage.cardDrawEnd_BoxA:
                    StartCoroutine(QueueOnAnime("cardDrawEnd_BoxA"));
                    break;
                case BoxAnimeStage.cardDrawEnd_BoxC:
                    StartCoroutine(QueueOnAnime("cardDrawEnd_BoxC"));
                    break;
                case BoxAnimeStage.cardDrawFinish_BoxB:
                    StartCoroutine(QueueOnAnime("cardDrawFinish_BoxB"));
                    break;
                case BoxAnimeStage.cardDrawEnd_BoxB:
                    foreach (var VARIABLE in CardChildList )
                    {
                        VARIABLE.GetComponent<Animation>().Play("CardClose");
                    }
                    StartCoroutine(QueueOnAnime("cardDrawEnd_BoxB"));
                    break;
                case BoxAnimeStage.cardDrawFinish_BoxA:
                    StartCoroutine(QueueOnAnime("cardDrawFinish_BoxA"));
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Waits a frame at a time while another stage state is running, so stage clips play one
        /// after another instead of cutting each other off.
        /// </summary>
        public IEnumerator QueueOnAnime(string animeName)
        {
            while (isPlayAnime)
            {
                yield return null;
            }

            PlayAnimeFromAnimator(animeName);
            
        }

        /// <summary>
        /// Setting isPlayAnime here marks the flag in the same frame the state starts;
        /// AnimeEndIEnum clears it again.
        /// </summary>
        private void PlayAnimeFromAnimator(string animeName)
        {
            drawAnim.Play(animeName);
            
            isPlayAnime = true;
            StartCoroutine(AnimeEndIEnum(animeName));
        }

        void SetButtonVisiable()
        {

        }

        void ButtonDisable()
        {

        }

        /// <summary>
        /// card_open is CombatCardChild, so its parent is the CardDraw_n root matched against each
        /// card view. The view's int_quality 1 to 5 chooses CardOpenA to CardOpenE; for 2 to 5 it
        /// also lifts the card by sortNum 7 to 10, drawing it above normally opened cards while the
        /// clip runs. Any other value plays CardOpenA directly without the frame check, so
        /// openedCard is not advanced for it. Each case also plays that card's shake.
        /// </summary>
        void PlayAnimeByGameObject(GameObject card_open,GameObject readyChangeSort)
        {
            foreach (var item in CardChildList)
            {
                if (card_open.transform.parent.gameObject.Equals(item.gameObject))
                {
                    var qua = item.int_quality;
                    switch (qua)
                    {
                        case 1:
                            Debug.Log("A");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(),"CardOpenA",readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject,out var A))
                            {
                                A.PlayShake();
                            }
                            break;
                        case 2:
                            Debug.Log("B");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(),"CardOpenB",readyChangeSort);
                            ChangeUISort(7, readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject,out var B))
                            {
                                B.PlayShake();
                            }
                            break;
                        case 3:
                            Debug.Log("C");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(),"CardOpenC",readyChangeSort);
                            ChangeUISort(8, readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject,out var C))
                            {
                                C.PlayShake();
                            }
                            break;
                        case 4:
                            Debug.Log("D");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(),"CardOpenD",readyChangeSort);
                            ChangeUISort(9,readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject,out var D))
                            {
                                D.PlayShake();
                            }
                            break;
                        case 5:
                            Debug.Log("E");
                            PlayAnimeAndAddListener(card_open.transform.parent.GetComponent<Animation>(),"CardOpenE",readyChangeSort);
                            ChangeUISort(10, readyChangeSort);
                            if (cameraShakes.TryGetValue(item.gameObject,out var E))
                            {
                                E.PlayShake();
                            }

                            break;
                        default:
                            Debug.Log("F");
                            card_open.transform.parent.GetComponent<Animation>().Play("CardOpenA");
                            if (cameraShakes.TryGetValue(item.gameObject,out var F))
                            {
                                F.PlayShake();
                            }
                            break;
                    }
                }
            }
            
        }

        /// <summary>
        /// Loads the next pack into the six card views: the first remaining pack of the current
        /// box, or, when that box is used up and boxes remain, the first pack of the next box. Each
        /// pack needs at least six parsable card ids, and a new box needs at least one pack. The
        /// loaded pack is then removed. In every case the camera, sort orders and open counters are
        /// reset.
        /// </summary>
        private void SetCardMain()
        {
            if (cardPacks != null)
            {
                if (cardPacks.Count > 0)
                {
                    for ( int i = 0; i < 6; i++ )
                    {
                        Card card = GameStaticData.GetCardBase(int.Parse(cardPacks[0].cards[i]));
                        CardProperty cardProperty = GameStaticData.GetCardProperty(card.Cpid);
                        CardChildList[i].SetCardBaseData(cardProperty, card.Icon);
                    } 
                    cardPacks.RemoveAt(0);
                }
                else if (cardPacks.Count == 0&&cardBoxes.Count>0) // 盒子开完了 准备获得新的盒子
                {
                    cardPacks = cardBoxes[0].cardPacks;
                    cardBoxes.RemoveAt(0);
                    for ( int i = 0; i < 6; i++ )
                    {
                        Card card = GameStaticData.GetCardBase(int.Parse(cardPacks[0].cards[i]));
                        CardProperty cardProperty = GameStaticData.GetCardProperty(card.Cpid);
                        CardChildList[i].SetCardBaseData(cardProperty, card.Icon);
                    } 
                    cardPacks.RemoveAt(0);
                }
            }
            
            cameraInvented.ResetCameraPos();
            SetLayerToDefault();
            CardNum.Reset();
            openedCard = 0;
        }

        void PlayAnimeAndAddListener(Animation animation, string anime, GameObject readyChangeSort)
        {
            animation.Play(anime);
            StartCoroutine(CheckEndAnimeAndSetSort(animation,anime,readyChangeSort));
        }

        /// <summary>
        /// Polls each frame until the clip's time, converted to 60-fps frames, reaches its mark in
        /// animeFrameDic, then moves the card from its opening lift to its place in finishing
        /// order. Example: a quality-3 card opened first goes from base 3 to 13 and then 103; at
        /// frame 65, about 1.08 s, it drops to 3 and then to 13 with openedCard 0. Only clip names
        /// listed in animeFrameDic may be passed.
        /// </summary>
        IEnumerator CheckEndAnimeAndSetSort(Animation animation, string anime, GameObject readyChangeSort)
        {
            while (true)
            {
                if (animation[anime].time * 60 >= animeFrameDic[anime])
                {
                    Debug.Log("DrawCardFinish");
                    ResetUISort(readyChangeSort);
                    ChangeUISort(openedCard, readyChangeSort);
                    openedCard++;
                    Debug.Log(openedCard);
                    break;
                }
                yield return null;
            }
        }

        /// <summary>
        /// Polls layer 0 of the Animator until the named state reports normalizedTime of at least
        /// 1, then clears isPlayAnime and picks the follow-up. After cardDrawFinish_BoxB it loads
        /// the next pack (cardDrawEnd_BoxB) or, with no packs left, moves to cardDrawFinish_BoxA.
        /// After cardDrawEnd_BoxA or cardDrawEnd_BoxC it starts a delayed hint text. After
        /// cardDrawFinish_BoxA it closes the view when no boxes remain, or else starts the next
        /// box.
        /// </summary>
        public IEnumerator AnimeEndIEnum(string animeName)
        {
            while (isPlayAnime)
            {
                var animatorStateInfo = drawAnim.GetCurrentAnimatorStateInfo(0);
                
                // Both name and time are checked, so only the named state, not whichever state
                // happens to be current, can end the wait.
                if (animatorStateInfo.normalizedTime >= 1f&&animatorStateInfo.IsName(animeName))
                {
                    isPlayAnime = false;
                    Debug.Log(animeName + "     动画完成了");
                    
                    if (animatorStateInfo.IsName("cardDrawFinish_BoxB"))
                    {
                        if (cardPacks.Count > 0)
                        {
                            ResetAnimeAndObject();
                            SetCardMain();
                            animeStage.Basic = BoxAnimeStage.cardDrawEnd_BoxB;
                            Debug.Log("准备播放下一次动画 移除后还剩" + cardPacks.Count);
                        }
                        else if (cardPacks.Count == 0)
                        {
                            animeStage.Basic = BoxAnimeStage.cardDrawFinish_BoxA;
                        }
                    }
                    
                    if (animatorStateInfo.IsName("cardDrawEnd_BoxA"))
                    {
                        show2=  StartCoroutine(ShowTag(TextB,1f));
                    }
                    
                    if (animatorStateInfo.IsName("cardDrawEnd_BoxC")) // 点击其他地方继续播动画
                    {
                        show1 = StartCoroutine(ShowTag(TextA,1f));
                    }
                    
                    if (animatorStateInfo.IsName("cardDrawFinish_BoxA"))
                    {
                        if (cardBoxes.Count == 0)
                        {
                            ButtonDisable();
                            cardPacks.Clear();
                            gameObject.SetActive(false);
                        }
                        else if (cardBoxes.Count > 0)
                        {
                            // ResetAnimeAndObject comes before SetCardMain so the new box's cards
                            // are shown closed; with cardPacks empty at this point, SetCardMain
                            // takes the next box.
                            ResetAnimeAndObject();
                            SetCardMain();
                            Debug.Log("准备播放下一次动画 移除后还剩" + cardPacks.Count);
                            SetButtonVisiable();
                            animeStage.Basic = BoxAnimeStage.cardDrawStart;
                        }
                    }
                    break;
                }
                yield return null;
            }
            
        }

        /// <summary>
        /// Waits durTime * 60 seconds of scaled time before showing the tag; the calls here pass 1,
        /// so the hint appears after 60 seconds unless a click stops it first.
        /// </summary>
        public IEnumerator ShowTag(GameObject tag,float durTime)
        {
            yield return new WaitForSeconds(durTime*60);
            tag.gameObject.SetActive(true);
            
        }

        /// <summary>
        /// Skip ends the whole sequence and drops all remaining packs and boxes, but only while no
        /// stage clip runs and the stage is one of the three listed. Deactivating the object runs
        /// OnDisable, which restores the shared UI.
        /// </summary>
        void AddCallBackOnButton()
        {
            if (Skip != null)
            {
                Skip.onClick.AddListener(delegate
                {
                    Debug.Log("skip");
                    if (isPlayAnime == false)
                    {
                        if (animeStage.Basic == BoxAnimeStage.cardDrawStart || animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxA
                            || animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxC)
                        {
                            cardPacks.Clear();
                            cardBoxes.Clear();
                            gameObject.SetActive(false);
                        }
                    }
                });
            }
            
            // When Continue is set, clicking it after cardDrawFinish_BoxB with packs left loads
            // the next pack and moves to cardDrawEnd_BoxB.
            if (Continue!=null)
            {
                EventTrigger trigger2 = Continue.AddComponent<EventTrigger>();
                EventTrigger.Entry entry2 = new EventTrigger.Entry();
                entry2.eventID = EventTriggerType.PointerClick;
                entry2.callback.AddListener(delegate (BaseEventData data)
                {
                    if (animeStage.Basic == BoxAnimeStage.cardDrawFinish_BoxB&&cardPacks.Count != 0)
                    {
                        SetCardMain();
                        animeStage.Basic = BoxAnimeStage.cardDrawEnd_BoxB;
                        Debug.Log("准备播放下一次动画 移除后还剩" + cardPacks.Count);
                    }
                });
                trigger2.triggers.Add(entry2);
            }
        }

        /// <summary>
        /// The table click moves from cardDrawEnd_BoxC to cardDrawFinish_BoxB and cancels the TextA
        /// hint; the jar click moves from cardDrawStart to cardDrawEnd_BoxA. Both ignore clicks
        /// while a stage clip runs. The jar is used without a null check, so jar_largebox must
        /// exist.
        /// </summary>
        void AddTableListener()
        {
            if (table!=null)
            {
                EventTrigger trigger = table.AddComponent<EventTrigger>();
                EventTrigger.Entry entry = new EventTrigger.Entry();
                entry.eventID = EventTriggerType.PointerClick;
                entry.callback.AddListener(delegate(BaseEventData data)
                {
                    Debug.Log("TableOnClick");
                    if (animeStage.Basic == BoxAnimeStage.cardDrawEnd_BoxC && isPlayAnime == false)
                    {
                        StopCoroutine(show1);
                        TextA.SetActive(false);
                        animeStage.Basic = BoxAnimeStage.cardDrawFinish_BoxB;
                    }
                });
                trigger.triggers.Add(entry);
            }

            EventTrigger trigger2 = jar_largebox.AddComponent<EventTrigger>();
            EventTrigger.Entry entry2 = new EventTrigger.Entry();
            entry2.eventID = EventTriggerType.PointerClick;
            entry2.callback.AddListener(delegate(BaseEventData data)
            {
                if (animeStage.Basic == BoxAnimeStage.cardDrawStart && isPlayAnime == false)
                {
                    animeStage.Basic = BoxAnimeStage.cardDrawEnd_BoxA;
                }
            });
            trigger2.triggers.Add(entry2);
        }

        /// <summary>
        /// A null argument is ignored. Otherwise the list becomes the box queue, and activating the
        /// object runs OnEnable, which loads the first pack.
        /// </summary>
        public void SetNewPacksOrBoxes(List<CardBoxLocal> readyBox = null)
        {
            if (readyBox!=null)
            {
                cardBoxes = readyBox;
                gameObject.SetActive(true);
            }
        }
        
        /// <summary>
        /// Each frame eases all six cards back toward rest, then, if the pointer is over a card and
        /// no stage clip runs, pushes that card toward z = 1. Because both eases run every frame, a
        /// hovered card settles where z = 0.4 + 0.36 z, about 0.625, rather than at 1.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();

            Ray ray = camT.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            for (int i = 0; i < 6; i++)
            {
                card[i].transform.localPosition =
                    new Vector3(0, 0, Mathf.Lerp(card[i].transform.localPosition.z, 0, 0.4f));
                card[i].transform.localEulerAngles = new Vector3(90, Mathf.Lerp(card[i].transform.localPosition.y, 0, 0.4f), 0);
            }

            if (Physics.Raycast(ray, out hit, 2000))
            {
                GameObject card_hit = hit.collider.gameObject;
                // Only colliders on objects named CardPrefab count, within 2000 units along the
                // camera ray.
                if (card_hit.name == "CardPrefab" && !isPlayAnime)
                {
                    Transform card_open = card_hit.transform.parent.parent;
                    if (card_open.localPosition.z < 1)
                    {
                        card_hit.transform.localPosition = new Vector3(0, 0,
                            Mathf.Lerp(card_hit.transform.localPosition.z, 1f, 0.4f));
                        card_hit.transform.localEulerAngles = new Vector3(89,
                            Mathf.Lerp(card_hit.transform.localPosition.y, -23, 0.4f), 0);
                    }


                    // Holding the left button opens the card only while its CombatCardChild is
                    // below z = 1 and its CardDraw_n Animation is idle, so a held press cannot
                    // restart a card mid-clip. Render queues and sort orders are raised by the
                    // card's opening index before the clip starts; for example, the third card
                    // opened gets 3019 and 2470. The TextB hint is then cancelled and the open
                    // count advanced.
                    if (Input.GetMouseButton(0))
                    {
                        if (card_open.localPosition.z < 1 && !card_open.parent.GetComponent<Animation>().isPlaying)
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                card_hit.GetComponent<Renderer>().materials[i].renderQueue += CardNum.CardOpenNum * 10;
                            }

                            ChangeUISort(CardNum.CardOpenNum, card_hit);
                            PlayAnimeByGameObject(card_open.gameObject, card_hit);
                            
                            StopCoroutine(show2);
                            TextB.SetActive(false);
                            CardNum.CardOpenNum += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the shared UI camera and canvas and shows this view's camera, then resets the
        /// cards before loading the first pack. The stage is set to cardDrawStart last, after the
        /// cards and isPlayAnime are ready, so the first clip starts from a clean state.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            CardNum.Reset();
            lightTime = 0;
            ILContent.UICamera.gameObject.SetActive(false);
            ILContent.UICanvas.gameObject.SetActive(false);
            camT.gameObject.SetActive(true);
            ResetAnimeAndObject();
            SetCardMain();
            isPlayAnime = false;
            animeStage.Basic = BoxAnimeStage.cardDrawStart;

        }

        /// <summary>
        /// Undoes the camera swap made in OnEnable, drops any remaining packs and boxes, then calls
        /// StopAllCoroutine and the middle panel's ResetAllAnime.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            ILContent.UICamera.gameObject.SetActive(true);
            ILContent.UICanvas.gameObject.SetActive(true);
            camT.gameObject.SetActive(false);
            cardPacks.Clear();
            cardBoxes.Clear();
            StopAllCoroutine();
            MainMiddlePanelView.Instance.ResetAllAnime();
        }
    }
}
