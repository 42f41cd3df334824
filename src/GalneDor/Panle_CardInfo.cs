/*
 * Builds a combat card detail panel: it shows one card with its status list and trait rows and,
 * for cards that take forces, a column of up to five troop slots. After Init, SetData is the entry
 * point: it fills the main card view, the status pool, the troop slots and the trait rows.
 * SetCurrShowCard refills the same views when another troop slot is clicked. Dragging a troop slot
 * reorders it inside the column and sends the new order on drop; once the pointer leaves the troop
 * background, the drag goes to the battlefield targeting arrow instead. Drag state lives in
 * currItem, currCombatCard, siblingIndex and toFightMove, which OnEndDrag resets at the end of
 * each drag.
 */
using DG.Tweening;
using System.Collections.Generic;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Random = UnityEngine.Random;
namespace GalneDor
{
    /// <summary>
    /// 卡牌器详情界面
    /// </summary>
    public class Panle_CardInfo : AView
    {
        #region -------------------------属性-------------------------
        /// <summary>
        /// Static, so the panel prefab is loaded once and shared by every instance that Init
        /// creates afterwards.
        /// </summary>
        static GameObject mgeObj = null;
        Transform tran_img_back;
        Transform tran_text_title;
        Transform tran_CardTrait; //特性父物体
        Transform tran_cardList_troops; //兵力比较父物体
        Transform tran_cardList_parent; //卡牌父物体
        Transform tran_cardList_state; //状态父物体
        Transform tran_stateItem; //状态预设
        Transform tran_btn_close;
        Transform tran_text_num;
        Transform tran_list_troops;
        Transform tran_img_troopsBack;
        Transform tran_text_atk;
        Transform tran_text_hp;
        Transform tran_listState;
        Transform tran_troopsItem_temp;
        Transform tran_winInfo; //信息界面

        CanvasGroup canvasGroup;
        CanvasGroup canvasGroup_info;

        CombatManage combatManage;
        System.Action event_close;

        /// <summary>
        /// Declared and initialised but not read by the shown methods; the troop slots live in
        /// list_troop.
        /// </summary>
        List<Panle_CardInfoItem> cardItemList_troops = new List<Panle_CardInfoItem>();

        Button btn_close;

        TextMeshProUGUI text_title;

        //状态相关
        ScrollRect scrollRect_state;
        public List<UI_StateItem> list_state;
        CanvasGroup canvasGroup_state;
        /// <summary>
        /// Pool of status rows. SetCardStateShow reuses its entries by position, adds rows when
        /// more are needed and destroys the surplus.
        /// </summary>
        List<Panle_CardInfoStateItem> cardItemList_state = new List<Panle_CardInfoStateItem>();
        public List<CardStatusShow> list_StateShow;
        public GameObject obj_stateItem;
        TextMeshProUGUI text_num;
        TextMeshProUGUI text_atk;
        TextMeshProUGUI text_hp;
        RectTransform rect_troopsBack;
        RectTransform rect_listTroops;

        /// <summary>
        /// Troop IDs in their on-screen order. OnPointerEnter edits it during a drag, and OnEndDrag
        /// rebuilds it from the slot names before sending it.
        /// </summary>
        List<string> list_troopsID = new List<string>();

        TransparentRaycast transparentRaycast_temp;
        /// <summary>
        /// Replaced by TroopsInit with the first five children of tran_list_troops. SetData indexes
        /// it by slot position, so slot i here is child i at creation.
        /// </summary>
        List<TroopItemData> list_troop = new List<TroopItemData>(); 

        //特性相关
        [SerializeField]
        Transform tran_traitItem;
        [SerializeField]
        Transform tran_list_cardtrait;
        [SerializeField]
        public List<GameObject> list_xdw = new List<GameObject>();

        CanvasGroup canvasGroup_cardTtait;
        Tween tween_trait;

        Panle_CardInfoItem cardInfoItem;
        private CardData mainCardData;

        //兵团数据
        private TroopItemData currTroopData;
        public Panle_CardInfoItem currShowCard;

        //拖拽需要的数据
        bool toFightMove = false;
        /// <summary>
        /// Position of the dragged slot when the drag began; OnEndDrag re-reads it from the
        /// placeholder and sets it to -1 when idle.
        /// </summary>
        int siblingIndex;
        private TroopItemData currItem;
        private CombatCardChild currCombatCard;

        public GameObject itemObj;

        #endregion

        #region -------------------------初始化-------------------------
        /// <summary>
        /// 卡牌详情界面初始化
        /// </summary>
        /// <param name="_parent"></param>
        public static Panle_CardInfo Init(Transform _parent , object data = null)
        {
            // Cached across instances, so only the first Init call loads from the asset bundle.
            if (mgeObj == null)
            {
                mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_CardInfo.prefab");
            }
            return ViewFactory.Create<Panle_CardInfo>(mgeObj, _parent, data);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // The view data is expected to be the combat manager; any other type gives null here,
            // and the later drag code uses the static CombatManage.Self instead.
            combatManage = data as CombatManage;

            // Clicking the dimmed backdrop closes the panel through the same animated path as the
            // close event.
            AEventListener<PointerClickEventListener>.Get(tran_img_back.gameObject).onEvent += OnClick_Cancel;


            // This is reset in OnClick_Cancel and CloseWin.
            FightStaticData.isOpenSelectWin = true;

            canvasGroup = transform.GetComponent<CanvasGroup>();
            canvasGroup_info = tran_winInfo.GetComponent<CanvasGroup>();

            btn_close = tran_btn_close.GetComponent<Button>();

            text_title = tran_text_title.GetComponent<TextMeshProUGUI>();

            scrollRect_state = tran_listState.GetComponent<ScrollRect>();

            canvasGroup_state = tran_listState.GetComponent<CanvasGroup>();
            text_num = tran_text_num.GetComponent<TextMeshProUGUI>();

            rect_troopsBack = tran_img_troopsBack.GetComponent<RectTransform>();
            rect_listTroops = tran_list_troops.GetComponent<RectTransform>();
            text_atk = tran_text_atk.GetComponent<TextMeshProUGUI>();
            text_hp = tran_text_hp.GetComponent<TextMeshProUGUI>();

            transparentRaycast_temp = tran_troopsItem_temp.GetComponent<TransparentRaycast>();

            // Leaving the troop background during a drag is what switches a reorder drag into a
            // battlefield move; see OnPointerExit.
            AEventListener<PointerExitEventListener>.Get(tran_img_troopsBack.gameObject).onEvent += OnPointerExit;

            // The status header text is looked up by child name, so renaming that child in the
            // prefab makes Find return null and the next line throw.
            Transform tran_state = tran_cardList_state.Find("Text (TMP)");

            tran_state.GetComponent<TextMeshProUGUI>().text = GameStaticData.GetWordValue(723);

        }

        /// <summary>
        /// 结束释放
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Clears any targeting arrow left by a drag, so it does not outlive the panel.
            CombatSelectTarget.ClearCurrSelect();
        }

        #endregion

        #region -------------------------方法-------------------------
        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="_isAnim"></param>
        public void CloseWin(bool _isAnim = false)
        {
            // Closes at once, without the fade used by OnClick_Cancel, and clears the global flag
            // first so other code no longer treats the window as open.
            FightStaticData.isOpenSelectWin = false;
            Destroy();
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        /// <param name="obj"></param>
        private void OnClick_Cancel(PointerEventData obj)
        {
            // Adapter so the backdrop's pointer-click event and the card item's close event share
            // one close routine.
            OnClick_Cancel();
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        private void OnClick_Cancel()
        {
            // The caller's close callback from SetData runs before the fade, while the panel is
            // still alive.
            if(event_close != null)
            {
                event_close();
            }

            FightStaticData.isOpenSelectWin = false;
            // Destroy runs only when the 0.4 second fade finishes; the panel stays in the
            // hierarchy until then.
            canvasGroup.DOFade(0, 0.4f).onComplete += Destroy;

        }

        private void OnBeginDrag(PointerEventData obj, TroopItemData _troopItem)
        {
            Debug.Log(" ---- OnBeginDrag ---- " +_troopItem.carddata.Name);
            // currItem marks a reorder drag in progress; OnPointerEnter ignores hover events while
            // it is null.
            currItem = _troopItem;
            // The dragged slot stops taking raycasts so that the slots under the pointer can still
            // receive enter events.
            _troopItem.SetRaycast(false);
            siblingIndex = _troopItem.transform.GetSiblingIndex();
            // The dragged slot leaves the troop list and is parented to the outer container, while
            // the placeholder takes its old index in the list so the gap keeps its place.
            _troopItem.transform.parent = tran_cardList_troops;
            tran_troopsItem_temp.gameObject.SetActive(true);
            tran_troopsItem_temp.parent = tran_list_troops;
            tran_troopsItem_temp.SetSiblingIndex(siblingIndex);


            // Looks up the battlefield object for this troop card; it is only used if the drag
            // later leaves the panel.
            currCombatCard = combatManage.GetCardChild(currItem.carddata) as CombatCardChild;
        }

        private void OnDrag(PointerEventData obj, TroopItemData _troopItem)
        {
            Vector3 worldPos;

            // The slot follows the pointer, converted to a world point in the plane of its own
            // rect.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(_troopItem.rectTran, obj.position, obj.pressEventCamera, out worldPos))
            {
                _troopItem.transform.position = worldPos;

                // Only after OnPointerExit has switched to battlefield mode does the drag cast a
                // ray from the main camera into the scene and move the target arrow to the hit
                // point.
                if (toFightMove)
                {
                    //射线检测
                    Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                    if (Physics.Raycast(mRay ,out RaycastHit hit))
                    {
                        SetSelectTargetPos(hit.point, 0);
                    }
                }
            }
        }

        private void OnEndDrag(PointerEventData obj, TroopItemData _troopItem)
        {
            Debug.Log(" ---- OnEndDrag ---- ");

            CombatSelectTarget.ClearCurrSelect();
            // A battlefield move is resolved only if the card can move; otherwise the drop just
            // restores the slot.
            if (toFightMove && currCombatCard != null && currCombatCard.IsCanMove()) 
            {
                currCombatCard.RayHit();
                currCombatCard.CloseArrow();

                if (CombatDataManage.Self != null)
                {
                    CombatDataManage.Self.CloseEff();
                }
            }

            // The placeholder may have moved during OnPointerEnter swaps, so its current index is
            // where the dragged slot goes back.
            siblingIndex = tran_troopsItem_temp.GetSiblingIndex();

            _troopItem.SetRaycast(true);
            _troopItem.transform.parent = tran_list_troops;
            _troopItem.transform.SetSiblingIndex(siblingIndex);

            tran_troopsItem_temp.gameObject.SetActive(false);
            tran_troopsItem_temp.parent = tran_cardList_troops;

            // Only a drop inside the panel counts as a reorder; a battlefield move sends no order
            // change.
            if (!toFightMove)
            {
                list_troopsID.Clear();
                // Reads the first ArmyCids.Count children in their current order and takes the
                // text after the first underscore in each name as the troop ID. For example, a
                // child named "0+Item_12" gives "12".
                for (int i = 0; i < mainCardData.fightCard.ArmyCids.Count; i++)
                {
                    string[] _strs = tran_list_troops.GetChild(i).name.Split('_');

                    list_troopsID.Add(_strs[1]);
                    Debug.Log(" ------------ 999 **** --- _strs[i] = " + _strs[1]);
                }

                // Sends the rebuilt order together with the main card's fight site.
                CombatManage.Self.Send_AdjustHandler(cardInfoItem.cardData.fightSite, list_troopsID);

            }

            // Reset after every drag, so the next drag starts in reorder mode with no slot or card
            // held.
            currItem = null;
            currCombatCard = null;

            toFightMove = false;
            siblingIndex = -1;
        }

        public void OnPointerEnter (PointerEventData obj, TroopItemData _troopItem)
        {
            // A swap needs a drag in progress, a filled slot that is not the main card, and at
            // least two army cards to reorder.
            if (currItem == null)
            {
                return;
            }

            if (_troopItem.carddata == null)
            {
                return;
            }

            if (_troopItem.carddata == mainCardData)
            {
                return;
            }

            if (mainCardData.fightCard.ArmyCids.Count <= 1)
            {
                return;
            }

            // Example: dragging from slot 0 (siblingIndex 0) over slot 1 gives _index 1. The
            // hovered slot is told it is now at index 0, and the placeholder and dragged slot move
            // to index 1.
            int _index = _troopItem.transform.GetSiblingIndex(); 

            _troopItem.SetIndex(siblingIndex);

            tran_troopsItem_temp.SetSiblingIndex(_index);
            currItem.SetIndex(_index);

            list_troopsID.Remove(currItem.carddata.ID);
            // Moves the dragged ID to the hovered position, capped at the list end so Insert stays
            // in range after Remove shortens the list.
            list_troopsID.Insert(Mathf.Min(_index, list_troopsID.Count), currItem.carddata.ID);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            Debug.Log(" ---- OnPointerExit ---- ");
            // Only a drag of the slot being reordered counts; plain hovering in and out, or
            // dragging something else, is ignored.
            if (eventData.pointerDrag == null)
            {
                return;
            }

            if (currItem == null)
            {
                return;
            }
            if (currItem.gameObject == eventData.pointerDrag)
            {
                // From here the drag steers the battlefield: the info window fades out, reachable
                // positions are highlighted and stored on the card, and the targeting arrow opens.
                toFightMove = true;
                WinHide();

                if (currCombatCard != null)
                {
                    var _combatManage = CombatManage.Self;

                    if (_combatManage != null)
                    {
                        currCombatCard.canMovePosList = _combatManage.combatDataManage.OpenEff(currCombatCard);
                        CombatManage.Self.CloseCardInfo();
                    }
                    currCombatCard.SetMoveIconShow();

                }

                OpenCombatLine();
            }
        }

        public void WinHide()
        {
            // Fades the info window to transparent but leaves it active; WinShow resets the alpha
            // to 0 before fading it back in.
            Sequence _seq = DOTween.Sequence();
            _seq.Append(canvasGroup_info.DOFade(0, 0.2f));
            _seq.onComplete += () =>
            {
            };
        }

        public void WinShow()
        {
            canvasGroup_info.alpha = 0;
            tran_winInfo.gameObject.SetActive(true);

            Sequence _seq = DOTween.Sequence();
            _seq.Append(canvasGroup_info.DOFade(1, 0.2f));
        }

        public void SetData(CardData _carddata , System.Action _event = null)
        {
            // The callback is kept for OnClick_Cancel, and the main card stays the reference for
            // drag guards and order sends.
            event_close = _event;
            mainCardData = _carddata;

            // The main card view is created under the info window at 0.8 scale; SetCurrShowCard
            // later reuses this same instance.
            cardInfoItem = CardItemInit(_carddata, tran_winInfo, 0.8f);
            cardInfoItem.transform.localPosition = Vector3.zero;
            cardInfoItem.ShowCardInfo();

            cardInfoItem.SetFightSiteType(tran_cardList_parent, 0, tran_cardList_parent.localPosition);
            cardInfoItem.SetCloseEvent(OnClick_Cancel);

            SetCardStateShow(_carddata);

            // Only cards that take forces show the troop column; otherwise the column is hidden
            // and the trait and status panels shift inward.
            if (cardInfoItem.cardData.isAddForces())
            {
                // TroopsInit must run before the slot loop because it fills list_troop, and it
                // also shifts the card and status list. The position lines below then override the
                // status list position.
                TroopsInit();
                tran_cardList_troops.gameObject.SetActive(true);

                int _mainForceNum = _carddata.cardProperty.Forces;
                int _zhenLiangNum = _carddata.fightCard.ArmyCids.Count;


                // Slot layout: army cards first, the main card at index Forces, empty slots in
                // between, and slots past Forces hidden. Example: Forces 2 and one army card give
                // slot 0 army, slot 1 empty, slot 2 main, slots 3 and 4 hidden.
                for (int i = 0; i < list_troop.Count; i++)
                {
                    if (i <= _mainForceNum)
                    {
                        if (i < _zhenLiangNum)
                        {
                            CardData _ldata = FightStaticData.GetAllFightCard(_carddata.fightCard.ArmyCids[i]);

                            list_troop[i].SetData(_ldata, SetCurrShowCard);
                            list_troop[i].SetCanDarg(true);
                            list_troop[i].gameObject.SetActive(true);
                            list_troop[i].SetIndex(i);
                            // Prefixes the slot index to the object's name, for example "0+";
                            // OnEndDrag splits names on underscores, so the ID it reads is still
                            // the second segment.
                            list_troop[i].transform.name = i + "+" + list_troop[i].transform.name;

                        }
                        else if (i == _mainForceNum)
                        {
                            list_troop[i].SetData(_carddata, SetCurrShowCard);
                            list_troop[i].SetCanDarg(false);
                            list_troop[i].gameObject.SetActive(true);
                            // The main card's slot starts out selected, matching the card shown on
                            // open.
                            currTroopData = list_troop[i];
                        }
                        else
                        {
                            list_troop[i].gameObject.SetActive(true);
                            list_troop[i].Reset();
                        }
                    }
                    else 
                    {
                        list_troop[i].gameObject.SetActive(false);
                    }
                }

                text_atk.text = _carddata.Attack.ToString();
                text_hp.text = _carddata.Health.ToString();

                // The background grows 150 per slot plus 100 padding. Forces 2 gives 3 * 150 + 100
                // = 550.
                float _height = ((_mainForceNum + 1) * 150) + 100;

                rect_troopsBack.sizeDelta = new Vector2(200, _height);

                // Centres the column vertically against a five-slot layout. Forces 2 gives y = (2
                // * 150) * 0.5 - 50 = 100, and Forces 4 gives -50.
                tran_cardList_troops.localPosition = new Vector3(305, ((4 - _mainForceNum) * 150)  * 0.5f - 50, 0);
                tran_CardTrait.localPosition = new Vector3(790, 44, 0);
                tran_cardList_state.localPosition = new Vector3(-640, 74, 0);

                if (currTroopData != null)
                {
                    currTroopData.SetSelect(true);
                }

                // Slots can only be dragged in the move state on the local player's turn;
                // otherwise every slot stops taking raycasts and dragging is off.
                if (!FightStaticData.IsMoveState() || FightStaticData.operateType != CombatEum.PlayerType.self)
                {
                    for (int j = 0; j < list_troop.Count; j++)
                    {
                        list_troop[j].SetRaycast(false);
                        list_troop[j].SetCanDarg(false);
                    }
                }
            }
            else 
            {
                tran_cardList_troops.gameObject.SetActive(false);
                tran_CardTrait.localPosition = new Vector3(680, 44, 0);
                tran_cardList_state.localPosition = new Vector3(-600, 74, 0);
            }


            // Trait rows are rebuilt last, from the main card.
            SetXDW(_carddata);

            currShowCard = cardInfoItem;

            // The whole panel starts transparent and fades in over 0.6 seconds each time data is
            // set.
            canvasGroup.alpha = 0;

            canvasGroup.DOFade(1, 0.6f);
        }

        public void TroopsInit()
        {
            if (tran_list_troops == null)
            {
                return;
            }

            // Binds the first five children of tran_list_troops, so the prefab must have at least
            // five there. Each call makes new slot views and subscribes the drag handlers to them
            // again.
            list_troop = new List<TroopItemData>();
            for (int i = 0; i < 5; i++)
            {

                TroopItemData _item = CreateChildView<TroopItemData>(tran_list_troops.GetChild(i).gameObject);
                _item.Reset();
                _item.gameObject.SetActive(false);

                _item.event_beginDrag += OnBeginDrag;
                _item.event_drag += OnDrag;
                _item.event_endDrag += OnEndDrag;
                _item.event_enterEvent += OnPointerEnter;
                list_troop.Add(_item);
            }

            // Moves the main card left to make room for the troop column; SetData sets it to zero
            // first, so this shift wins.
            cardInfoItem.transform.localPosition = Vector3.left * 80;
            tran_cardList_state.localPosition = Vector3.left * 680;

            // Puts the troop column last among its siblings so it draws above the other panels.
            tran_cardList_troops.SetAsLastSibling();
        }

        public void SetCurrShowCard(TroopItemData _item)
        {
            if (currTroopData != null)
            {
                currTroopData.SetSelect(false);
            }
            currTroopData = _item;
            // Clicking a slot is the only way to change the highlighted slot; the previous one is
            // unselected first.
            currTroopData.SetSelect(true);

            // The existing card view is refilled rather than replaced. Scale is reset to the same
            // 0.8 used at creation, and events are cleared before the info is shown again.
            cardInfoItem.CloseCardInfo(false);
            cardInfoItem.SetCardData(_item.carddata);
            cardInfoItem.transform.localScale = Vector3.one * 0.8f;
            cardInfoItem.ClearEvent();
            cardInfoItem.ShowCardInfo();

            // All status rows are hidden first; SetCardStateShow then re-activates only the ones
            // it fills for the new card.
            HideStateList();
            SetCardStateShow(_item.carddata);
            
            SetXDW(_item.carddata);
        }

        public void SetCardStateShow(CardData _cardData) 
        {
            // Copies the card's status list, so the count and contents used below cannot change
            // while the rows are built.
            list_StateShow = new List<CardStatusShow>(_cardData.fightCard.CardStatusShows);

            if (tran_stateItem == null)
            {
                return;
            }

            // An empty status list hides the whole status panel instead of showing an empty list.
            if (list_StateShow == null || list_StateShow.Count == 0)
            {
                FightDebug.Log(" ------------ 状态列表为空 ---- ");
                tran_cardList_state.gameObject.SetActive(false);
                return;
            }


            if (text_num != null)
            {
                // The badge shows the full entry count, including Cid "999" entries, which get no
                // row below.
                text_num.text = list_StateShow.Count.ToString();
            }

            if (cardItemList_state == null)
            {
                cardItemList_state = new List<Panle_CardInfoStateItem>();
                for (int i = 0; i < list_StateShow.Count; i++)
                {
                    if (list_StateShow[i].Cid == "999")
                    {
                        continue;
                    }

                    var _item = ViewFactory.Create<Panle_CardInfoStateItem>(tran_stateItem.gameObject , scrollRect_state.content , this);
                    _item.SetData(list_StateShow[i]);
                    _item.gameObject.SetActive(true);
                    cardItemList_state.Add(_item);
                }
            }
            else
            {
                // _index counts the displayed states. Pool items past it are destroyed after the
                // loop. Entries with Cid "999" are skipped and take no item in the pool.
                int _index = 0;
                for (int i = 0; i < list_StateShow.Count; i++)
                {
                    if (list_StateShow[i].Cid == "999")
                    {
                        continue;
                    }


                    if (_index >= cardItemList_state.Count)
                    {
                        var _item = ViewFactory.Create<Panle_CardInfoStateItem>(tran_stateItem.gameObject, scrollRect_state.content, this);
                        _item.SetData(list_StateShow[i]);
                        _item.gameObject.SetActive(true);
                        cardItemList_state.Add(_item);
                    }
                    else 
                    {
                        cardItemList_state[_index].SetData(list_StateShow[i]);
                        cardItemList_state[_index].gameObject.SetActive(true);
                    }

                    _index++;

                }


                if (cardItemList_state.Count > _index)
                {
                    // Surplus rows are gathered first and then removed, so removing them does not
                    // shift the indexes still being read. Example: 3 pooled rows and 2 shown
                    // states leave _index 2, so row 2 is destroyed.
                    var _list = new List<Panle_CardInfoStateItem>();
                    for (int i = _index; i < cardItemList_state.Count; i++)
                    {
                        var _item = cardItemList_state[i];
                        _list.Add(cardItemList_state[i]);
                    }

                    for (int j = 0; j < _list.Count; j++)
                    {
                        cardItemList_state.Remove(_list[j]);
                        _list[j].Destroy();
                    }

                    _list = null;
                }

                
            }


            // Shown again here because an earlier call may have hidden it for an empty list.
            tran_cardList_state.gameObject.SetActive(true);
        }

        public void HideStateList() 
        {
            if (cardItemList_state == null)
            {
                return;
            }
            for (int i = 0; i < cardItemList_state.Count; i++)
            {
                cardItemList_state[i].gameObject.SetActive(false);
            }
        }

        public Panle_CardInfoItem CardItemInit(CardData _cardData, Transform _parent, float _size = 1.0f)
        {
            // Returns a fresh card view with the given data and no events; the caller positions it
            // and wires its events.
            Panle_CardInfoItem _item = InsItemObj<Panle_CardInfoItem>(_cardData , _parent, _size);
            _item.SetCardData(_cardData);
            _item.ClearEvent();
            return _item;
        }

        public T InsItemObj<T>(CardData _cardData, Transform _parent, float _size = 1.0f) where T : SectorItem_Base
        {
            // Unlike the static panel prefab, this item prefab is cached per panel instance.
            if (itemObj == null)
            {
                itemObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_CardInfoItem.prefab");
            }

            // The panel passes itself as view data, and the new item is placed at its parent's
            // origin at the given uniform scale.
            T _item = ViewFactory.Create<T>(itemObj , _parent, this);

            _item.transform.localScale = Vector3.one * _size;
            _item.transform.localPosition = Vector3.zero;

            return _item;
        }
        public void SetXDW(CardData cardData)
        {
            // Previous trait rows are destroyed first. Rows are then instantiated in the fixed
            // order of the checks below, so that order is the order they are appended under the
            // trait list.
            ClearListXDW();



            SpecialAbility currSpecial = null;
            if (cardData.cardProperty.Type1.Equals("1"))
            {
                GameObject _xdw = InsObj_XDW();

                if (cardData.cardProperty.Type2.Equals("1") || cardData.cardProperty.Type2.Equals("2"))
                {
                    currSpecial = GameStaticData.GetSpecialAbility_Tag(13);
                    SetXDWData(_xdw, "img_cardrightprop01_01.png", currSpecial);
                }
                else
                {
                    currSpecial = GameStaticData.GetSpecialAbility_Tag(14);
                    SetXDWData(_xdw, "img_cardrightprop01_02.png", currSpecial);
                }

            }
            else if (cardData.cardProperty.Type1.Equals("2"))
            {
                GameObject _xdw = InsObj_XDW();
                currSpecial = GameStaticData.GetSpecialAbility_Tag(14);
                SetXDWData(_xdw, "img_cardrightprop01_03.png", currSpecial);
            }
            //卡牌最大拥有数
            if (cardData.cardProperty.NumLimit > 0 && cardData.cardProperty.NumLimit != 3)
            {
                GameObject _xdw = InsObj_XDW();
                currSpecial = GameStaticData.GetSpecialAbility_Tag(21);
                SetXDWData(_xdw, "img_cardrightprop06.png", currSpecial, cardData.cardProperty.NumLimit);
                var _num = _xdw.transform.Find("tran_text_num").GetComponent<TextMeshProUGUI>();
                _num.text = cardData.cardProperty.NumLimit.ToString();
                _num.gameObject.SetActive(true);
            }

            //Type2源流牌才有兵力
            if (cardData.cardProperty.Type1.Equals("1"))
            {
                if (cardData.cardProperty.Type2.Equals("1") || cardData.cardProperty.Type2.Equals("2"))
                {
                    if (cardData.cardProperty.Type2.Equals("1"))
                    {
                        GameObject _xdw = InsObj_XDW();
                        currSpecial = GameStaticData.GetSpecialAbility_Tag(16);
                        SetXDWData(_xdw, "img_cardrightprop02_01.png", currSpecial);
                    }
                }
            }

            //兵力图标，只有主将会显示兵力，副将不显示兵力
            if (cardData.cardProperty.Forces > 0)
            {
                GameObject _xdw = InsObj_XDW();
                currSpecial = GameStaticData.GetSpecialAbility_Tag(17);
                SetXDWData(_xdw, "img_cardrightprop04_01.png", currSpecial, cardData.cardProperty.Forces);

                var _img = _xdw.transform.Find("tran_img_num").GetComponent<Image>();
                string _str = "img_cardrightpropnum0" + cardData.cardProperty.Forces + ".png";
                _img.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", _str);
                _img.gameObject.SetActive(true);
            }

            if (!string.IsNullOrEmpty(cardData.cardProperty.PromotionRequire))
            {
                currSpecial = GameStaticData.GetSpecialAbility_Tag(20);
                GameObject _xdw = InsObj_XDW();
                SetXDWData(_xdw, "img_cardrightprop05.png", currSpecial);

                // This row's content text is set by SetXDWData from the ability first and then
                // overwritten with the card's promotion text.
                string promomotionStr = CardDataTool.GetPromotionStr(cardData);
                _xdw.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = promomotionStr;
            }

            //护甲
            if (!string.IsNullOrEmpty(cardData.cardProperty.Armor) && int.Parse(cardData.cardProperty.Armor) > 0)
            {
                GameObject _xdw = InsObj_XDW();
                currSpecial = GameStaticData.GetSpecialAbility_Tag(18);
                SetXDWData(_xdw, "img_cardrightprop02_03.png", currSpecial);
            }

            //杂项
            if (!string.IsNullOrEmpty(cardData.cardProperty.Sundry) && int.Parse(cardData.cardProperty.Sundry) > 0)
            {
                GameObject _xdw = InsObj_XDW();
                currSpecial = GameStaticData.GetSpecialAbility_Tag(19);
                SetXDWData(_xdw, "img_cardrightprop02_04.png", currSpecial);
            }

            if (!string.IsNullOrEmpty(cardData.cardProperty.Trait))
            {
                // Trait IDs are "|"-separated, for example "3|11|5". Index i also reads traitList
                // and traitNumList, so those must have at least as many entries as there are IDs.
                string[] _strTraitId = cardData.cardProperty.Trait.Split('|');
                string[] _strTraitNum = cardData.cardProperty.TraitNum.Split('|');

                for (int i = 0; i < _strTraitId.Length; i++)
                {
                    //11是兵力，已经单独处理
                    if (int.Parse(_strTraitId[i]) != 11 && !string.IsNullOrEmpty(cardData.traitList[i]))
                    {
                        int _traitId = int.Parse(cardData.traitList[i]);
                        string _str = "img_cardrightprop03_" + _strTraitId[i] + ".png";
                        int _num = -1;
                        // Only traitList values 4 and 5 carry a number for X; other traits keep
                        // -1, so their text is not changed.
                        if (_traitId == 4 || _traitId == 5)
                        {
                            _num = int.Parse(cardData.traitNumList[i]);
                        }


                        var _xdw = InsObj_XDW();
                        currSpecial = GameStaticData.GetSpecialAbility_Tag(int.Parse(_strTraitId[i]));
                        SetXDWData(_xdw, _str, currSpecial, _num);
                    }
                }
            }

            // Killing the group's running tweens first means repeated calls, such as clicking slot
            // after slot, restart a single 0.6 second fade after a 0.3 second delay instead of
            // stacking fades.
            if (canvasGroup_cardTtait != null)
            {
                canvasGroup_cardTtait.DOKill();
                tween_trait = canvasGroup_cardTtait.DOFade(1, 0.6f).SetDelay(0.3f);
            }
        }

        private GameObject InsObj_XDW()
        {
            // With no template assigned this returns null, and SetXDWData then does nothing for
            // that row.
            if (tran_traitItem == null)
            {
                return null;
            }

            GameObject _gameObj = UnityEngine.Object.Instantiate(tran_traitItem.gameObject);
            _gameObj.transform.SetParent(tran_list_cardtrait);
            _gameObj.transform.localPosition = Vector3.zero;
            _gameObj.transform.localScale = Vector3.one;
            _gameObj.SetActive(true);

            // Tracked so ClearListXDW can destroy these rows on the next rebuild.
            list_xdw.Add(_gameObj);
            return _gameObj;
        }
        /// <summary>
        /// Relies on the row template's children by index: child 1 is the icon, 2 the title and 3
        /// the content. This overload copies title and content as given.
        /// </summary>
        public void SetXDWData(GameObject _obj, string _icon, GameStaticData.TraitExp _data)
        {
            if (_obj == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(_icon))
            {
                var _iocn = _obj.transform.GetChild(1).GetComponent<Image>();
                _iocn.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", _icon);
                _iocn.SetNativeSize();
            }
            _obj.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = _data.title;
            _obj.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = _data.content;
        }

        /// <summary>
        /// Same child layout as the other overload. Text comes from the Chinese or English fields
        /// by the global language setting.
        /// </summary>
        public void SetXDWData(GameObject _obj, string _icon, SpecialAbility _data, int _num = -1)
        {
            if (_obj == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(_icon))
            {
                var _iocn = _obj.transform.GetChild(1).GetComponent<Image>();
                _iocn.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", _icon);
                _iocn.SetNativeSize();
            }

            string _title = "";
            string _content = "";

            TextMeshProUGUI title = _obj.transform.GetChild(2).GetComponent<TextMeshProUGUI>(); ;
            TextMeshProUGUI content = _obj.transform.GetChild(3).GetComponent<TextMeshProUGUI>();

            if (GameStaticData.language == LanguageENUM.CH)
            {
                _title = _data.Name;
                _content = _data.Detail;
            }
            else
            {
                _title = _data.Nameen;
                _content = _data.Detailen;
            }

            // Each "X" in title and content becomes the number; _num 3 turns "X" into "3". The
            // default -1 leaves the text as it is.
            if (_num > -1)
            {
                _title = _title.Replace("X", _num.ToString());
                _content = _content.Replace("X", _num.ToString());
            }
            
            title.text = _title;
            content.text = _content;
        }

        public void ClearListXDW()
        {
            if (list_xdw != null)
            {
                for (int i = 0; i < list_xdw.Count; i++)
                {
                    // Unity destroys these objects at the end of the frame, and the list is
                    // emptied at once so new rows are tracked separately.
                    UnityEngine.Object.Destroy(list_xdw[i]);
                }
                list_xdw.Clear();
            }
            else 
            {
                list_xdw = new List<GameObject>();
            }
        }

        public void OpenCombatLine()
        {
            // Replaces any previous arrow with a new one that starts at the dragged card's
            // battlefield position.
            if (CombatManage.Self != null && currCombatCard != null)
            {
                var _pos = currCombatCard.transform.position;
                CombatSelectTarget.ClearCurrSelect();
                CombatSelectTarget.currSelectTarget = CombatManage.Self.OpenSelectTarget(_pos, 1);
                // Sets the arrow to sibling index 4 in its parent, which decides where it draws
                // among its siblings.
                CombatSelectTarget.currSelectTarget.transform.SetSiblingIndex(4);
            }
        }

        /// <summary>
        /// Called every drag frame with the ray hit point; it does nothing while no arrow is open.
        /// </summary>
        void SetSelectTargetPos(Vector3 _pos, int _type )
        {
            if (CombatSelectTarget.currSelectTarget != null)
            {
                CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
                CombatSelectTarget.currSelectTarget.LockTarget(_type);
            }
        }
        #endregion
    }

}
