/*
 * Runs one card in a battle hand. It shows the card's face or back, builds its effect icons, opens
 * a preview on hover or long press, and turns drags into plays. A drag first feeds the hand's
 * scroll rect. Once the pointer rises 100 pixels above the press point, the card leaves scrolling,
 * follows the pointer and raycasts onto slots whose parent name contains Self. On release the card
 * is placed, joined to a unit as troops, used for promotion, activated as an effect, or returned
 * through SetOldPos. The handlers share isBeginDrag, isBeginDrag_0, isHuaDong, isUser and
 * isOperate with the static FightStaticData.isDrag and CanOperation flags, so the order of calls
 * matters. Most visuals are DOTween sequences, and several methods share one tween field, so
 * starting one animation cancels another.
 */
using System.Collections.Generic;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using Zero;
using BrinoVex;

namespace GalneDor
{
    //手牌
    public class HandCardItem : SectorItem_Base
    {

        //转动框
        private Transform tran_kuangLight;

        /// <summary>
        /// OnBeginDrag sets this before any gate is checked, so OnDrag can still forward scrolling
        /// for a card that may not move. SetOldPos and OnEndDrag clear it, and OnDrag ignores every
        /// event while it is false.
        /// </summary>
        private bool isBeginDrag;  //是否开始拖拽
        /// <summary>
        /// While true, begin, drag and end are all refused. An activated effect card sets it, and
        /// so do SetOperate and SetOperateOfMove. SetOldPos clears it only when called with
        /// _isIgnoreUser.
        /// </summary>
        private bool isOperate;  //是否操作中
        /// <summary>
        /// Seconds of hover that OnUpdate waits before it opens the zoomed preview.
        /// </summary>
        private float stayTime = 0.5f;
        /// <summary>
        /// True while the zoomed preview is open, so OnUpdate does not open it again. CloseCardInfo
        /// resets it.
        /// </summary>
        private bool isTimer;
        /// <summary>
        /// Set by pointer enter and cleared by exit or CloseCardInfo. The hover timer counts only
        /// while this is set and isTimer is not.
        /// </summary>
        private bool isStartTimer;
        /// <summary>
        /// Hover time gathered by OnUpdate. At 60 frames per second, deltaTime is about 0.0167, so
        /// about 30 frames reach the 0.5 second stayTime.
        /// </summary>
        private float addTime;

        //卡牌icon    
        private Image img_cardIcon;

        /// <summary>
        /// True while the current drag is treated as scrolling the hand rather than moving the
        /// card. OnDrag decides this from vertical travel, and OnEndDrag clears it.
        /// </summary>
        private bool isHuaDong = true;


        /// <summary>
        /// Set 0.2 seconds after a committed drag begins, for cards other than 999999 and Type1
        /// "2". SetOldPos and OnEndDrag clear it.
        /// </summary>
        private bool isSdsorb;
        Tween tween_Sdsorb;

        /// <summary>
        /// The owning hand. It comes from the OnInit data or SetCardManage, or it is looked up from
        /// CombatManage or CombatManage_Novice by playerType when still null.
        /// </summary>
        private HandCardManage handCardManage;

        /// <summary>
        /// self or other. Other cards show their back and refuse hover and drag actions.
        /// </summary>
        public  CombatEum.PlayerType playerType;

        //效果显示列表
        private Dictionary<int, UI_EffIcon> effObjList = null;
        /// <summary>
        /// Parent under which SetEffData creates the effect icons.
        /// </summary>
        private Transform tran_effList;
        /// <summary>
        /// Icon prefab, loaded from combat.ab on the first need and reused after that.
        /// </summary>
        private GameObject tran_img_effItem;

        /// <summary>
        /// Slot last highlighted by RayHit_Troops. -1 means none. Highlights are cleared only when
        /// the pointer reaches a different slot number.
        /// </summary>
        private int oldSelsctPos = -1;
        /// <summary>
        /// Delayed call from OnPointerDown. CloseTweenMouse kills it on release or drag begin, so a
        /// short tap or a drag never opens the phone preview.
        /// </summary>
        private Tween tween_mouseDown;
        /// <summary>
        /// False until the drag has chosen between scrolling and moving the card. The first frame
        /// that commits to moving sets it.
        /// </summary>
        private bool isBeginDrag_0;

        /// <summary>
        /// Flag for the two-call handshake in UseCard_Other: the first call plays the animation,
        /// and a later call moves the card.
        /// </summary>
        public bool isUserAnim;
        /// <summary>
        /// The running show sequence. It is killed before a new one starts, so two show animations
        /// never overlap.
        /// </summary>
        private Sequence quenceShowAnim;
        /// <summary>
        /// Slot chosen by the last RayHit_Troops pass. It is switched off when the pointer moves to
        /// another slot.
        /// </summary>
        private CombatPosItem oldCombatPosItem;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // The cast uses as, so data that is not a HandCardManage leaves the field null, and
            // the lazy lookups later fill it.
            handCardManage = data as HandCardManage;

            // These handlers are keyed by effect id and only touch icons this card owns.
            effActivateShowEvent += EffActivateShow_event;
            effActivateCloseEvent += EffActivateClose_event;

            // The icon image must sit on the second child of tran_cardIcon as a CircleImage.
            // SetCardIcon writes into it.
            img_cardIcon = tran_cardIcon.GetChild(1).GetComponent<CircleImage>();

            // Unsubscribing first means a repeated OnInit leaves each drag handler attached once,
            // not twice.
            ClearDargEvent();

            AEventListener<PointerBeginDragEventListener>.Get(gameObject).onEvent += OnBeginDrag;
            AEventListener<PointerDragEventListener>.Get(gameObject).onEvent += OnDrag;
            AEventListener<PointerEndDragEventListener>.Get(gameObject).onEvent += OnEndDrag;

            
            //鼠标点击
            AEventListener<PointerDownEventListener>.Get(gameObject).onEvent += OnPointerDown;
            AEventListener<PointerUpEventListener>.Get(gameObject).onEvent += OnPointerUp;

            // The card starts out able to receive pointer events. The show and use animations
            // switch this off.
            SetRaycastTarget(true);
        }

        //清理 拖拽的事件
        public void ClearDargEvent()
        {
            // Removing a handler that is not attached is harmless, so this can run before any
            // subscription exists.
            AEventListener<PointerBeginDragEventListener>.Get(gameObject).onEvent -= OnBeginDrag;
            AEventListener<PointerDragEventListener>.Get(gameObject).onEvent -= OnDrag;
            AEventListener<PointerEndDragEventListener>.Get(gameObject).onEvent -= OnEndDrag;

            AEventListener<PointerEnterEventListener>.Get(gameObject).onEvent -= OnPointerEnter;
            AEventListener<PointerExitEventListener>.Get(gameObject).onEvent -= OnPointerExit;
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            // A disabled card drops its subscriptions through the base ClearEvent and receives no
            // pointer input until it is set up again.
            ClearEvent();
        }

        //设置卡牌图标
        public override void SetCardIcon(CardData _carddata)
        {
            // The base sets the shared visuals first. The override only swaps the sprite for some
            // cards.
            base.SetCardIcon(_carddata);

            // Without cardProperty, the base result stands and no type test is attempted.
            if (_carddata.cardProperty == null)
            {
                return;
            }
            // Only cards whose Type1 and Type2 are both "1" get a sprite loaded by Cversion and
            // Icon.
            if (_carddata.cardProperty.Type1 == "1" && _carddata.cardProperty.Type2 == "1")
            {
                Sprite icon = CardDataTool.GetCardIcon<Sprite>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon);
                // If the lookup returns null, the sprite already on img_cardIcon is kept.
                if (icon != null)
                {
                    img_cardIcon.sprite = icon;
                }
            }
        }

        //设置管理器
        public void SetCardManage(HandCardManage _cardManage)
        {
            handCardManage = _cardManage;
        }

        /// <summary>
        /// Builds one clickable icon per effect id after the base stores the data. The icons are
        /// kept by effect id in effObjList for the activation events.
        /// </summary>
        public override void SetEffData(CardData _cardData)
        {
            base.SetEffData(_cardData);

            // Old icons are destroyed first, so a repeated call replaces the set instead of
            // stacking.
            ClearEfficeIcon();

            // The 999999 card and Type1 "2" cards get no effect icons.
            if (_cardData.cID == 999999)
            {
                return;
            }

            if (cardData.cardProperty.Type1 == "2")
            {
                return;
            }

            if (!string.IsNullOrEmpty(_cardData.cardProperty.EffectId))
            {
                if (tran_img_effItem == null)
                {
                    tran_img_effItem = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_EffIcon.prefab");
                }

                // A fresh dictionary for each build, which is why ClearEfficeIcon can simply null
                // it.
                effObjList = new Dictionary<int, UI_EffIcon>();
                // EffectId is a comma list such as "3,5". An empty entry, as in "3,", makes
                // int.Parse throw a FormatException.
                string[] effID_list = _cardData.cardProperty.EffectId.Split(',');
                foreach (var id in effID_list)
                {
                    var prop = GameStaticData.GetCardPropEff(int.Parse(id));

                    var item = ViewFactory.Create<UI_EffIcon>(tran_img_effItem, tran_effList);
                    // Icons are drawn at 1.4 times the prefab size.
                    item.transform.localScale = Vector3.one * 1.4f;
                    item.SetData(prop, OnClick_Eff);
                    // Each new icon becomes the first sibling, so "3,5" shows the icon for 5
                    // before the one for 3.
                    item.transform.SetAsFirstSibling();
                    // Dictionary.Add throws if two ids resolve to the same effect, as in "4,4".
                    effObjList.Add(prop.Id, item);
                    item.transform.name = item.transform.name + cardData.Name;

                }
                
            }
        }

        /// <summary>
        /// Click handler for an effect icon. It runs the card's activation test and, on success,
        /// opens target selection.
        /// </summary>
        private void OnClick_Eff(CardPropertyEffect cardPropertyEffect)
        {
            FightDebug.Log("  点击效果按钮  UI  cardData.ID = " + cardData.ID);
            FightDebug.Log("  点击效果按钮  UI  cardPropertyEffect.Id = " + cardPropertyEffect.Id);

            FightDebug.Log(" ----------- 启动效果点击  " + cardPropertyEffect.Id);

            // Clicks are refused for opponent cards, outside the player's turn, on a card whose
            // tiredState is 2, and for an effect not yet activated.
            if (cardData.playerType == CombatEum.PlayerType.other)
            {
                FightDebug.Log(" ----------- 启动效果点击  对手 卡牌  " + cardPropertyEffect.Id);
                return;
            }

            if (FightStaticData.operateType == CombatEum.PlayerType.other)
            {
                FightDebug.Log(" ----------- 启动效果点击  不是自己回合  " + cardPropertyEffect.Id);
                return;
            }

            //疲劳卡牌
            if (cardData.tiredState == 2)
            {
                FightDebug.Log(" ----------- 卡牌已疲劳  不能启动  " + cardPropertyEffect.Id);
                return;
            }

            //效果是否激活
            if (!FightStaticData.isEffActivate(cardData.ID, cardPropertyEffect.Id))
            {
                FightDebug.Log(" -----------  没有激活  " + cardPropertyEffect.Id);
                return;
            }

            //效果是否激活
            if (FightStaticData.isEffActivate(cardData.ID, cardPropertyEffect.Id))
            {
                List<EffectTargetData> _effList = new List<EffectTargetData>();
                // TestFightActivate_Start replaces the empty list through out with the targets
                // that target selection receives.
                if (cardData.TestFightActivate_Start(cardPropertyEffect.Id, out _effList))
                {
                    CombatManage.Self.SelectTarget(cardData.ID, _effList);
                    // The hand list is animated with false before targets are picked.
                    handCardManage.HandListAnim(false);
                    AudioDeviceData.PalyAudioEffect("40", "3");
                }
            }

        }

        public void ClearEfficeIcon()
        {
            if (effObjList == null)
            {
                return;
            }
            foreach (var item in effObjList)
            {
                item.Value.Destroy();
            }

            // Nulling the map makes later show, close and refresh calls return early.
            effObjList = null;
        }

        //设置卡牌效果动画
        public void SetEffectIconAnim()
        {
            if (effObjList == null)
            {
                return;
            }

            // A card that cannot be moved into play stops every icon animation. Otherwise each
            // icon checks its own state against this card's ID.
            if (!isCardMoveActivate)
            {
                foreach (var item in effObjList)
                {
                    item.Value.CloseAnim();
                }
                return;
            }


            foreach (var item in effObjList)
            {
                item.Value.TestEffIconAnim(cardData.ID);
            }
        }

        //激活效果发生改变
        public void EffActivateShow_event(int _eID)
        {
            // Ignores effect ids this card has no icon for, as well as cards whose icons were
            // cleared.
            if (effObjList != null && effObjList.ContainsKey(_eID))
            {
                effObjList[_eID].TestEffIconAnim(cardData.ID);
            }
        }

        //激活效果发生改变
        public void EffActivateClose_event(int _eID)
        {
            if (effObjList != null && effObjList.ContainsKey(_eID))
            {
                effObjList[_eID].CloseAnim();
            }
        }

        //设置卡牌数据   手牌上
        public void SetCardItemData(CombatEum.PlayerType _playerType, CardData _data)
        {
            // Sets up a hand card. ClearEvent runs before the new data is stored.
            playerType = _playerType;
            ClearEvent();
            cardData = _data;
            SetCardBaseData(cardData);
            // Icons are built before SetEffectIconAnim, because that call walks effObjList.
            SetEffData(cardData);
            SetEffectIconAnim();

            // Only the local player outside spectating sees the face. Spectators and opponent
            // cards get the back with the activation glow off.
            if (playerType==CombatEum.PlayerType.self)
            {
                //观战
                if (GameStaticData.IsWatchCombat)
                {
                    SetCardCoin(1);
                    SetCardActivateAnim(false, false);
                }
                else //自己    显示卡图 
                {
                    SetCardCoin(0);
                }
            }
            else  //对手  不会出现  对手手牌 显示卡背
            {
                SetCardCoin(1);
                SetCardActivateAnim(false, false);
            }
        }

        //设置卡牌数据   展示动画
        public void SetCardItemData_Show(CombatEum.PlayerType _playerType, CardData _data)
        {
            // Same face and back choice as SetCardItemData, but without ClearEvent. Calling
            // base.SetEffData skips building the effect icons.
            playerType = _playerType;
            cardData = _data;
            SetCardBaseData(cardData);
            base.SetEffData(cardData);

            if (playerType == CombatEum.PlayerType.self)
            {
                //非观战模式
                if (!GameStaticData.IsWatchCombat)
                {
                    SetCardCoin(0);
                }
                else //观战模式
                {
                    SetCardCoin(1);
                    SetCardActivateAnim(false, false);
                }
            }
            else  //对手  不会出现  对手手牌 显示卡背
            {
                SetCardCoin(1);
                SetCardActivateAnim(false, false);
            }
        }

        //显示卡牌背面
        public void SetCardCoin(int _showType)
        {
            // 0 shows the face frame parts and hides the back. Any other value shows only the back
            // and hides tran_CardUI.
            if (_showType == 0)
            {
                tran_img_coin.gameObject.SetActive(true);
                tran_img_kuang.gameObject.SetActive(true);
                tran_img_quality.gameObject.SetActive(true);
                tran_img_bei.gameObject.SetActive(false);

                // For the 999999 card, the face branch leaves tran_CardUI as it was.
                if (cardData.cID != 999999) //lucky
                {
                    tran_CardUI.gameObject.SetActive(true);
                }
            }
            else
            {
                tran_img_coin.gameObject.SetActive(false);
                tran_img_kuang.gameObject.SetActive(false);
                tran_img_quality.gameObject.SetActive(false);
                tran_img_bei.gameObject.SetActive(true);

                tran_CardUI.gameObject.SetActive(false);
            }
        }


        //播放到手牌 动画
        public void PlayToHandAnim(System.Action callEvent, float _animTiem = 0.6f)
        {
            FightDebug.Log("------------- 播放到手牌  动画 ---- isCardMoveActivate = " + isCardMoveActivate);

            // The card face starts 200 units above its slot and falls into place.
            tran_cardData.localPosition = Vector3.up * 200;
            Vector3 _toPos = Vector3.zero;
            // Opponent cards end offsetPos below zero, so an offsetPos of 30 ends at (0, -30, 0).
            // The local player's cards stay at zero when they can be moved into play or promoted,
            // and drop by offsetPos only when they can do neither.
            if (playerType == CombatEum.PlayerType.other)
            {
                _toPos = Vector3.up * -offsetPos;
            }
            else
            {
                //手牌动画自己
                if (!isCardMoveActivate && !isPromotion)
                {
                    if (playerType == CombatEum.PlayerType.self)
                    {
                        _toPos = Vector3.up * -offsetPos;
                    }
                }
            }

            // Killing earlier tweens on tran_cardData stops them from pulling against this move.
            tran_cardData.DOKill();
            FightDebug.Log("------------- 播放到手牌  动画 ---- _toPos = " + _toPos);
            float animTime = _animTiem;
            Sequence sequence = DOTween.Sequence();
            // Move, rotate to zero and scale to one run together over _animTiem, 0.6 seconds by
            // default.
            sequence.Append(tran_cardData.DOLocalMove(_toPos, animTime));
            sequence.Join(tran_cardData.DOLocalRotate(Vector3.zero, animTime));
            sequence.Join(tran_cardData.DOScale(Vector3.one, animTime));
            sequence.AppendCallback(() =>
            {
                if (callEvent != null)
                {
                    callEvent();
                }

                // After the caller's callback, the hand refreshes its display for this card, so
                // handCardManage must be set by then.
                handCardManage.CardListShowUpdate(this);
            });
        }
        //设置卡牌旧位置，丢弃 滑动 保存为新位置
        public void SetOldPos(bool isinsert, bool _isIgnoreUser = false)
        {
            // Puts a dragged card back and hands layout to the hand manager. _isIgnoreUser forces
            // the return even for a card marked as used.
            Debug.Log(" -----------  SetOldPos ---- " + cardData.Name);
            AudioDeviceData.PalyAudioEffect("22", "3");
            if (tran_kuangLight != null)
            {
                tran_kuangLight.gameObject.SetActive(false);
            }
            // The drag ends here whether or not the card is repositioned below.
            isBeginDrag = false;

            // A card marked isUser has been committed, so without the override it stays where it
            // is.
            if ((isUser) && (!_isIgnoreUser))
            {
                return;
            }

            // The override also unlocks isOperate and isUser, so the card can be dragged again.
            if (_isIgnoreUser)
            {
                isOperate = false;
                isUser = false;
            }

            isBeginDrag_0 = false;
            isSdsorb = false;
            // Only the 999999 card and Type1 "2" cards have their transform restored here. They
            // are the ones pulled out of the hand while dragging.
            if (cardData.cID == GameStaticData.LuckyID || cardData.cardProperty.Type1 == "2")
            {
                SetOldPos();
            }

            // The hand then closes the enter preview, relayouts with SetPosiztionManage(false) and
            // refreshes the scroll rect.
            handCardManage.CloseCardEnter();
            handCardManage.SetPosiztionManage(false);
            handCardManage.ScrollRectUpdate();

            isBeginDrag = false;
        }

        //设置卡牌旧位置，丢弃 滑动 保存为新位置
        public override void SetOldPos()
        {
            // Restores the parent, position, rotation and scale recorded for this item.
            if (transform == null)
            {
                return;
            }

            // The hand's card list is preferred as parent. oldParent is used only when no such
            // list exists.
            if (handCardManage != null && handCardManage.mCcardList!=null)
            {
                transform.SetParent(handCardManage.mCcardList);
            }
            else
            {
                transform.SetParent(oldParent);
            }
            // oldScale is rebuilt from itemSize, so an itemSize of 0.8 gives (0.8, 0.8, 0.8),
            // whatever the scale was before.
            oldScale = Vector3.one * itemSize;
            transform.localPosition = oldPos;
            transform.localEulerAngles = oldAngle;
            transform.localScale = oldScale;
        }


        //展示卡牌的信息
        public override void ShowCardInfo()
        {
            // Opened by OnUpdate after the hover delay. Setting isTimer first stops the timer from
            // firing again while the preview is open.
            isTimer = true;
            // The target is 140 units above the current local position. It is taken before the
            // reparent below and then applied in the new parent.
            Vector3 _toPos = rectTran.localPosition + Vector3.up * 140;
            tran_cardData.localPosition = Vector3.zero;
            // Moving under dargItemParent lifts the card out of the hand so it draws above its
            // neighbours.
            transform.SetParent(handCardManage.dargItemParent);
            CloseTween();

            // The card grows to twice oldScale in 0.1 seconds. Then the info panel slides from x
            // 170 to 10 in 0.06 seconds.
            float animTime = 0.1f;
            float animTime_info = 0.06f;
            tran_CardEffInfo.localPosition = new Vector3(170, -10, 0);

            Sequence sequence = DOTween.Sequence();
            sequence.Append(rectTran.DOLocalMove(_toPos, animTime));
            sequence.Join(rectTran.DORotate(Vector3.zero, animTime));
            sequence.Join(rectTran.DOScale(oldScale * 2, animTime));
            sequence.AppendCallback(() =>
            {
                tran_CardEffInfo.gameObject.SetActive(true);
                AddTween(tran_CardEffInfo.DOLocalMove(new Vector3(10, -10, 0), animTime_info));
            });
            // Tweens are registered through AddTween, so CloseTween can stop them when the preview
            // closes.
            AddTween(sequence);
        }

        //关闭卡牌的信息
        public override void CloseCardInfo(bool isAnimColor=true)
        {
            base.CloseCardInfo(true);
            CloseTween();
            // The card goes back to its stored sibling index mIndex, undoing the bring-to-front
            // from hover.
            transform.SetSiblingIndex(mIndex);

            // A used card keeps its current parent. Others return to the hand list or oldParent.
            if (!isUser && transform != null)
            {
                if(handCardManage != null && handCardManage.mCcardList!=null)
                {
                    transform.SetParent(handCardManage.mCcardList);
                }
                else
                {
                    transform.SetParent(oldParent);
                }
            }
            
            if (tran_CardEffInfo != null)
            {
                tran_CardEffInfo.gameObject.SetActive(false);
            }
            // Resetting the timer state makes the next hover wait the full stayTime again.
            isStartTimer = false;
            isTimer = false;
            addTime = 0;

        }

        public override void CardDataDestroy(CardData _cardData = null)
        {
            // Dropping the effect delegates stops activation events from reaching a card that is
            // going away.
            effActivateUserEvent = null;
            effActivateShowEvent = null;
            effActivateCloseEvent = null;

            // The manager removes the item before InitCardsShowInPanelColCard relayouts, so the
            // new layout leaves this card out.
            if (handCardManage != null)
            {
                handCardManage.RemoveItem(this);
            }

            //当前 手上 操作卡牌
            if (CombatDataManage.Self != null && CombatDataManage.Self.currHandCard == this)
            {
                // A stale reference to this card as the current hand card is cleared.
                CombatDataManage.Self.currHandCard = null;
            }

            ClearEvent();
            SetOldPos();

            if (handCardManage != null)
            {
                handCardManage.InitCardsShowInPanelColCard();
            }
        }

        /// <summary>
        /// Per-frame hook for the hover preview, driven by the owner. It is paused while the hand
        /// scrolls or any card is dragged.
        /// </summary>
        public void OnUpdate()
        {
            if (CombatManage.isScroll)
            {
                return;
            }

            if (FightStaticData.isDrag)
            {
                return;
            }

            // addTime keeps its value during a pause, so the countdown continues once scrolling or
            // dragging stops.
            if ((!isTimer) && isStartTimer)
            {
                addTime += Time.deltaTime;
                if (addTime >= stayTime)
                {
                    addTime = 0;
                    ShowCardInfo();
                }
            }
        }

        // true 成功   false 失败 晋升
        public bool SetPromotion(PosType _posType, CombatCardChild _cardTroops, int _pos, int _troops)
        {
            // True only when _cardTroops is one of the promotion targets gathered for this card
            // and the slot type is Fight or FightTroops.
            if (promotionList == null || _cardTroops == null)
            {
                return false;
            }

            // The loop keeps scanning after a match. The result only records whether any entry
            // matched.
            bool result = false;
            for (int i = 0; i < promotionList.Count; i++)
            {
                if (promotionList[i].cardChild == _cardTroops)
                {
                    result = true;
                }
            }

            if (!result)
            {
                return result;
            }

            //战场单位晋升
            if (_posType == PosType.Fight)
            {
                // Battlefield units use promotion type 1 and troop units type 2.
                return SendPromotion(_cardTroops.cardData.ID, _pos, 1);
            }
            else if (_posType == PosType.FightTroops)//部队单位晋升
            {
                return SendPromotion(_cardTroops.cardData.ID, _pos, 2);
            }

            return false;
        }

        /// <summary>
        /// Linear search of promotionList by id, returning the first match or null. promotionList
        /// must be non-null, because its Count is read first.
        /// </summary>
        public PromotionData getPromotionData(string _id)
        {
            FightDebug.Log(" ---------  promotionList.Count = " + promotionList.Count);
            for (int i = 0; i < promotionList.Count; i++)
            {
                FightDebug.Log(" ---------  promotionList.id = " + promotionList[i].id);
                if (_id == promotionList[i].id)
                {
                    return promotionList[i];
                }
            }

            return null;
        }

        //发送晋升卡牌
        private bool SendPromotion(string _id, int _site, int promotionType)
        {
            // Succeeds exactly when getPromotionData finds an entry for _id.
            FightDebug.Log(" ----------- SendPromotion *** _id = " + _id);
            var data = getPromotionData(_id);
            if (data != null)
            {
                FightDebug.Log(" ----------- SendPromotion *** data = " + data);
                return true;
            }
            return false;
        }


        //做鼠标指向  碰撞 进行动画
        public void PointerEnterAnim(bool _ignore=false)
        {
            // Hover animation. It starts the preview timer and scales the card up.
            isStartTimer = true;

            CloseTween();
            // The card scales to 1.1 times oldScale over 0.1 seconds, so (1,1,1) becomes
            // (1.1,1.1,1.1).
            AddTween(rectTran.DOScale(oldScale * 1.1f, 0.1f));

            //卡牌信息
            if (CombatManage.Self!=null)
            {
                // The normal combat manager is used when present, otherwise the tutorial one.
                // CloseCardInfo is passed so the panel can close this card's preview.
                CombatManage.Self.ShowCardInfo_UI(transform.localPosition, transform, cardData,null, CloseCardInfo);
            }
            else if(CombatManage_Novice.Self!=null)
            {
                CombatManage_Novice.Self.ShowCardInfo_Hand(transform.localPosition, transform, cardData, null, CloseCardInfo);
            }
        }


        /// <summary>
        /// Hover on a hand card. The manager learns the current card before the gates, so used and
        /// opponent cards still register.
        /// </summary>
        public void OnPointerEnter(PointerEventData eventData)
        {
            //观战
            if (GameStaticData.IsWatchCombat)
            {
                return;
            }

            Debug.Log(" ------------   鼠标进入时响应 ------- isUser = " + isUser);

            if(handCardManage!=null)
            {
                handCardManage.SetCurrCard(this);
            }
           
            //是其他卡牌
            if (isUser)
            {
                return;
            }
            //是敌方的牌
            if (playerType == CombatEum.PlayerType.other)
            {
                return;
            }
          
            if (CombatManage.isScroll)
            {
                return;
            }

            if (FightStaticData.isDrag)
            {
                return;
            }
            // Past the gates, the hover timer starts and the card is drawn on top.
            isStartTimer = true;
            // RecordData runs before the sibling change.
            RecordData();
            //make sure it's in top front
            rectTran.SetAsLastSibling();


            //卡牌信息
            PointerEnterAnim(false);

            //是否自己操作
            if (FightStaticData.operateType != CombatEum.PlayerType.self)
            {
                return;
            }

            // Outside the tutorial, box effects for this side are closed on hover.
            if (!FightStaticData.IsNovice())
            {
                CombatManage.Self.combatDataManage.CloseBoxEff(playerType);
            }

          
            //晋升
            if (isPromotion)
            {
                // Promotion targets are highlighted on hover only during the move phase with the
                // normal combat manager.
                if (CombatManage.Self != null && FightStaticData.IsMoveState())
                {
                    AudioDeviceData.PalyAudioEffect("24", "5");
                    GetPromotionList();
                }
            }
        }

        /// <summary>
        /// Undoes OnPointerEnter. The same gates apply after the manager forgets the current card.
        /// </summary>
        public void OnPointerExit(PointerEventData eventData)
        {
            //观战
            if (GameStaticData.IsWatchCombat)
            {
                return;
            }

            // Removing the current card mark happens even for used or opponent cards, mirroring
            // the enter handler.
            if (handCardManage != null)
            {
                handCardManage.RomoveCurrCard(this);
            }

            //是其他卡牌
            if (isUser)
            {
                return;
            }
            //是敌方的牌
            if (playerType == CombatEum.PlayerType.other)
            {
                return;
            }

            if (CombatManage.isScroll)
            {
                return;
            }

            if (FightStaticData.isDrag)
            {
                return;
            }
            // Stopping the timer and closing both possible info panels clears the preview,
            // whichever manager opened it.
            isStartTimer = false;
            CloseCardInfo();

            if (CombatManage.Self!=null)
            {
                CombatManage.Self.CloseCardInfo();
            }
            if(CombatManage_Novice.Self!=null)
            {
                CombatManage_Novice.Self.CloseCardInfo();
            }

            //是否自己操作
            if (FightStaticData.operateType != CombatEum.PlayerType.self)
            {
                return;
            }

            if (CombatManage.Self != null)
            {
                CombatManage.Self.combatDataManage.CloseBoxEff(playerType,false);
            }

            //晋升
            if (promotionList != null)
            {
                // Promotion highlights are turned off and the list is dropped, so a drop made
                // later does not use targets from this hover.
                foreach (var data in promotionList)
                {
                    data.cardChild.SetPromotionTip(false);
                    data.cardChild.SetKuang_Troops(false);
                }
                promotionList = null;
            }

        }

        
        /// <summary>
        /// Stops a pending long-press preview.
        /// </summary>
        public void CloseTweenMouse()
        {
            if (tween_mouseDown != null)
            {
                tween_mouseDown.Kill();
                tween_mouseDown = null;
            }
        }

        //派发按下事件
        private void OnPointerDown(PointerEventData obj)
        {
            // A press held 0.2 seconds opens the phone-style preview at size 4.4. A release or
            // drag begin within that time cancels it.
            CloseTweenMouse();
            tween_mouseDown = DOVirtual.DelayedCall(0.2f, () =>
            {
                if (CombatCardInfo.Self != null)
                {
                    CombatCardInfo.Self.SetAnimSize(4.4f);
                }
                if (CombatManage.Self != null)
                {
                    // Adding the parent's local position to the card's gives its position in the
                    // grandparent's space.
                    Vector3 _pos = transform.localPosition + transform.parent.localPosition;
                    CombatManage.Self.ShowCardInfo_HandPhone(_pos, transform, cardData,null, CloseCardInfo);
                }
            });
        }

        //派发按下抬起事件
        private void OnPointerUp(PointerEventData obj)
        {
            // Release cancels the pending preview and closes any preview already open.
            CloseTweenMouse();
            if (CombatManage.Self != null)
            {
                CombatManage.Self.CloseCardInfo();
            }
        }
      
        //**************************拖拽*********************

        //拖拽开始
        public void OnBeginDrag(PointerEventData eventData)
        {
            // Starts a drag. The scroll rect is told first, so a card that may not move still
            // scrolls the hand.
            CloseTweenMouse();
            //观战
            if (GameStaticData.IsWatchCombat)
            {
                return;
            }

            // Right-button drags are ignored before any state changes.
            if (CardDataTool.IsMouseRight(eventData))
            {
                return;
            }

           

            // Without a manager, one is fetched by playerType from the normal manager first, else
            // the tutorial one.
            if (handCardManage == null && CombatManage.Self != null)
            {
                handCardManage = CombatManage.Self.GetHandManage(playerType);
            }
            else if(handCardManage == null && CombatManage_Novice.Self!=null)
            {
                handCardManage = CombatManage_Novice.Self.GetHandManage(playerType);
            }

            if (handCardManage != null)
            {
                handCardManage.scrollRect_handList.OnBeginDrag(eventData);
            }
           


            // Set before the gates below, so OnDrag keeps forwarding scroll events even when this
            // card may not move.
            isBeginDrag = true;
            SetHandAlpha(1);

            RecordData();

            // Any pending tween_Sdsorb is killed.
            if(tween_Sdsorb!=null)
            {
                tween_Sdsorb.Kill();
                tween_Sdsorb = null;
            }

            // The gates that follow stop the card from moving: another player's turn, a locked
            // card, input turned off, an opponent card, a card neither playable nor promotable, or
            // a phase other than move.
            if (FightStaticData.operateType != CombatEum.PlayerType.self)
            {
                return;
            }

            if (isOperate)
            {
                return;
            }

            if (isUser)
            {
                return;
            }

            if (!FightStaticData.CanOperation)
            {
                return;
            }

            if (playerType == CombatEum.PlayerType.other)
            {
                return;
            }

            if (!isCardMoveActivate && !isPromotion)
            {
                return;
            }

            //测试当前可操作动作
            if (!FightStaticData.IsMoveState())
            {
                return;
            }

            isBeginDrag = true;
            // Setting the static isDrag pauses every card's hover timer and hover handling until
            // OnEndDrag clears it.
            FightStaticData.isDrag = true;


          
            CloseCardInfo();

            // The combat data marks this card as both dragged and current.
            if (CombatManage.Self != null)
            {
                CombatManage.Self.combatDataManage.currDargHandCard = this;
                CombatManage.Self.combatDataManage.currHandCard = this;
                CombatManage.Self.CloseCardInfo();
                CombatManage.Self.AddHandCardList(this);
            }
            if (CombatManage_Novice.Self != null)
            {
                CombatManage_Novice.Self.CloseCardInfo();
            }

            CloseTween();

            // The 999999 card and Type1 "2" cards skip promotion highlights and the delayed
            // isSdsorb flag.
            if (cardData.cID != 999999 && cardData.cardProperty.Type1 != "2")
            {
                //晋升
                if (isPromotion && promotionList != null)
                {
                    foreach (var data in promotionList)
                    {
                        data.cardChild.SetEffShow(1);
                        data.cardChild.SetKuang_Troops(true);
                    }
                }

                DOVirtual.DelayedCall(0.2f, () =>
                {
                    isSdsorb = true;
                });
            }
            

            // Lets the tutorial react to the start of a drag.
            if (event_noviceBegin != null)
            {
                event_noviceBegin.Invoke();
            }

        }

        //拖拽中
        public void OnDrag(PointerEventData eventData)
        {
            //观战
            if (GameStaticData.IsWatchCombat)
            {
                // Moves or scrolls during a drag. The first frames decide which, and later frames
                // carry it out.
                return;
            }

            if (CardDataTool.IsMouseRight(eventData))
            {
                return;
            }

            // Drags that OnBeginDrag refused keep isBeginDrag false and stop here.
            if (!isBeginDrag)
            {
                return;
            }

            if (playerType == CombatEum.PlayerType.other)
            {
                return;
            }


            // Decision phase, run until isBeginDrag_0 is set.
            if (!isBeginDrag_0)
            {
                // Upward travel below 100 pixels, or any drag outside the player's turn, scrolls
                // the hand. With the press at y 300, y 380 (80) still scrolls, while y 420 (120)
                // commits to moving. Downward travel is negative and always scrolls.
                if (FightStaticData.operateType != CombatEum.PlayerType.self || (eventData.position.y - eventData.pressPosition.y) < 100)
                {
                    isHuaDong = true;
                    if (handCardManage == null && CombatManage.Self != null)
                    {
                        handCardManage = CombatManage.Self.GetHandManage(playerType);
                    }
                    if (handCardManage != null)
                    {
                        handCardManage.scrollRect_handList.OnDrag(eventData);
                    }
                    return;
                }

                // From here on the drag is a card move, and later frames skip this phase.
                isHuaDong = false;
                isBeginDrag_0 = true;

                if (isOperate)
                {
                    return;
                }

                if (!FightStaticData.CanOperation)
                {
                    return;
                }

                //手牌动画状态
                if (!isCardMoveActivate && !isPromotion)
                {
                    //移动态
                    if (CombatManage.Self == null)
                    {
                        return;
                    }

                    // A card that may be neither moved nor promoted never leaves the hand. The
                    // first failing check gives the hint: tech, then cost, then the call limit for
                    // Type1 "1".
                    if (!cardData.TestTech(handCardManage.techStr))
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(701));
                        return;
                    }

                    // A card costing 5 against 3 available cost shows hint 702.
                    if (cardData.Cost > FightStaticData.GetFightUser(cardData.playerType).FightUserBase.Cost)
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(702));
                        return;
                    }
                    if(!FightStaticData.CanCallCard() && cardData.cardProperty.Type1 == "1")
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(703));
                        return;
                    }
                    // Even when every check passes, this branch returns, so the card stays put.
                    return;
                }

                //测试当前可操作动作
                if (!FightStaticData.IsMoveState())
                {
                    return;
                }

                //回到战场特殊处理
                if (cardData.cID == 999999 || cardData.cardProperty.Type1 == "2")
                {
                    // The 999999 card and Type1 "2" cards leave the hand list and float on the
                    // drag layer, easing back to oldScale and zero rotation over 0.2 seconds.
                    handCardManage.RemoveItem(this);
                    transform.SetParent(handCardManage.dargItemParent);
                    transform.gameObject.SetActive(true);
                    Sequence sequence = DOTween.Sequence();
                   
                    sequence.Append(transform.DOScale(oldScale, 0.2f));
                    sequence.Join(transform.DORotate(Vector3.zero, 0.2f));
                    AddTween(sequence);

                    handCardManage.HandListAnim(false);
                    SetHandAlpha(1);
                    handCardManage.colCardGrid.RemoveList(this);
                }
                else
                {
                    // Other cards gather promotion targets, open the enter preview and ask the
                    // combat data which slots they may move to.
                    GetPromotionList();

                    handCardManage.CardEnter(cardData);
                    handCardManage.HandListAnim(false);

                    // canMovePosList is reset, so when there is no normal combat manager RayHit
                    // treats trait "6" cards as having no allowed slots.
                    canMovePosList = null;
                    if (CombatManage.Self!=null)
                    {
                        canMovePosList = CombatManage.Self.combatDataManage.OpenEff(this);
                        SetCombatPosIcon();
                    }
                   
                }
                // The deciding frame only sets things up. Positioning starts on the next event.
                return;
                
            }

            //----------------------------------下面用鼠标坐标 设置卡牌位置----------------------------

            if (isHuaDong)
            {
                // A drag in scroll mode keeps feeding the scroll rect, so handCardManage must be
                // set here.
                handCardManage.scrollRect_handList.OnDrag(eventData);
                return;
            }

            //是否自己操作
            if (FightStaticData.operateType != CombatEum.PlayerType.self)
            {
                return;
            }


            if (isOperate)
            {
                return;
            }
            if (!FightStaticData.CanOperation)
            {
                return;
            }

            //手牌动画状态
            if (!isCardMoveActivate)
            {
                if (!isPromotion)
                {
                    return;
                }
            }

            //测试当前可操作动作
            if (!FightStaticData.IsMoveState())
            {
                return;
            }

          

            //拖拽态
            FightStaticData.isDrag = true;
            // The screen point is turned into a world point on the card's rect plane. That point
            // is only used to move the 999999 card and Type1 "2" cards; other cards raycast the
            // mouse position.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(
                    rectTran, eventData.position,
                    eventData.pressEventCamera, out Vector3 mousePos))
            {
                if (rectTran != null)
                {
                    RayHit_Troops(mousePos);
                }
                else
                {
                    FightDebug.Log(" OnDrag  rectTran = null ");
                }
            }

            //回到战场特殊处理
            if (cardData.cID == 999999)
            {
                // The 999999 card counts as used once it is dragged above local y 100, and Type1
                // "2" cards above 50. A Type1 "2" card released at y 60 is used, one at y 40
                // returns.
                if (rectTran.localPosition.y > 100)
                {
                    isUser = true;
                }
                else
                {
                    isUser = false;
                }
            }
            else if (cardData.cardProperty.Type1 == "2")
            {
                if (rectTran.localPosition.y > 50)
                {
                    isUser = true;
                }
                else
                {
                    isUser = false;
                }
            }
            else
            {
                // Other cards are never marked used by height. RayHit decides on release instead.
                isUser = false;
            }
          
        }


        //拖拽完成
        public void OnEndDrag(PointerEventData eventData)
        {
            // For Type1 "1" cards with no active target selector, the drag flags are reset before
            // any gate.
            if (cardData != null && cardData.cardProperty !=null && cardData.cardProperty.Type1 == "1")
            {
                if (CombatSelectTarget.currSelectTarget == null)
                {
                    isBeginDrag = false;
                    isBeginDrag_0 = false;
                }
            }

            // The enter preview closes and the scroll rect ends its drag before the gates.
            // handCardManage must be non-null here.
            handCardManage.CloseCardEnter();
            handCardManage.scrollRect_handList.OnEndDrag(eventData);

            //观战
            if (GameStaticData.IsWatchCombat)
            {
                return;
            }

            if(CardDataTool.IsMouseRight(eventData))
            {
                return;
            }

            //是否自己操作
            if (FightStaticData.operateType != CombatEum.PlayerType.self)
            {
                return;
            }

            // Drags that never began are dropped. Early returns from here down also skip the flag
            // reset at the end.
            if (!isBeginDrag)
            {
                return;
            }

            isBeginDrag = false;
            

            if (isOperate)
            {
                return;
            }

            if (!FightStaticData.CanOperation)
            {
                return;
            }

            //是敌方的牌
            if (playerType == CombatEum.PlayerType.other)
            {
                return;
            }

            //手牌动画状态
            if (!isCardMoveActivate)
            {
                if (!isPromotion)
                {
                    return;
                }
            }

            //测试当前可操作动作
            if (!FightStaticData.IsMoveState())
            {
                return;
            }

            // The dragged-card mark is cleared before the outcome is handled.
            if (CombatManage.Self != null && CombatManage.Self.combatDataManage.currDargHandCard != null)
            {
                CombatManage.Self.combatDataManage.currDargHandCard = null;
            }

            if (cardData.cID == 999999)
            {
                //添加到战场  8
                if (isUser)
                {
                    // A raised 999999 card is sent as used, stops being the current card and is
                    // destroyed.
                    CombatManage.Self.Send_UseLuckyMoneyHandler(cardData.ID);
                    CombatManage.Self.combatDataManage.currHandCard = null;
                    Destroy();
                }
                else //回到手牌
                {
                    // Below the threshold it returns. If the drag had left scroll mode, this item
                    // is destroyed and the manager is told to lay out with
                    // SetPosiztionManage(true).
                    SetOldPos(true);
                    if (!isHuaDong)
                    {
                        Destroy();
                    }
                    handCardManage.SetPosiztionManage(true);
                }
            }
            else
            {
                if (cardData.cardProperty.Type1 == "2") //效果卡
                {

                    // A Type1 "2" card below its threshold goes back like the 999999 card.
                    if (!isUser)
                    {
                        //回到手牌
                        SetOldPos(true);
                        isBeginDrag = false;
                        isBeginDrag_0 = false;
                        if (!isHuaDong)
                        {
                            Destroy();
                        }
                    }
                    else
                    {
                        List<EffectTargetData> _effList = new List<EffectTargetData>();
                        // The activation test with true also returns, through out, the targets to
                        // select.
                        if (cardData.TestFightActivate(true, out _effList))
                        {
                            isOperate = true;
                            // On success all input is locked through CanOperation, and this card
                            // is locked through isOperate.
                            FightStaticData.CanOperation = false;

                            if (CombatManage.Self != null)
                            {
                                //当前 手上 操作卡牌
                                CombatManage.Self.combatDataManage.currHandCard = null;
                                CombatManage.Self.RemoveHandCardList(this);
                            }




                            //生成一张卡牌
                            HandCardItem _newCardItem = handCardManage.InsItemObj<HandCardItem>(
                                cardData, transform.parent);
                            // A new item with the same data takes the card's place and plays the
                            // use animation, while the original is removed and destroyed.
                            _newCardItem.SetCardItemData(playerType, cardData);
                            _newCardItem.transform.localPosition = transform.localPosition;


                            // Direction 1 with no hold: the copy flies left, then opens target
                            // selection with the card ID and destroys itself.
                            _newCardItem.CardAnim_User(1, 0, (string _id) =>
                            {
                                if (CombatManage.Self != null)
                                {
                                    CombatManage.Self.SelectTarget(_id, _effList);
                                }
                                _newCardItem.Destroy();
                            });

                            CombatManage.Self.RemoveHandCardList(this);
                            Destroy();
                            if (handCardManage != null)
                            {
                                // Cost is paid and the card leaves the phone hand list once the
                                // copy is on its way.
                                handCardManage.DeductCost(cardData.Cost, true);
                                handCardManage.RemoveHandList_phone(cardData.ID);
                            }

                            // Property id 37 plays an extra sound.
                            if(cardData.cardProperty.Id == 37)
                            {
                                AudioDeviceData.PalyAudioEffect("45", "3");
                            }
                        }
                        else
                        {
                            //回到手牌
                            SetOldPos(true, true);
                            // A failed activation returns the card by force, since isUser was set
                            // by the drag height.
                            isBeginDrag = false;
                            isBeginDrag_0 = false;
                            if (!isHuaDong)
                            {
                                Destroy();
                            }
                        }

                    }
                }
                else if (cardData.cardProperty.Type1 != "2")
                {
                    // Other cards resolve the drop with RayHit only if the drag left scroll mode.
                    if (!isHuaDong)
                    {
                        RayHit();
                    }
                }
            }

            // End-of-drag reset for paths that get this far, including the static isDrag that
            // pauses hover on every card.
            isHuaDong = false;
            isBeginDrag_0 = false;
            isSdsorb = false;
            FightStaticData.isDrag = false;
            if (CombatManage.Self != null)
            {
                CombatManage.Self.combatDataManage.CloseEff();
            }
            if (CombatManage_Novice.Self != null)
            {
                CombatManage_Novice.Self.combatDataManage.CloseEff();
            }
        }

        //**************************战斗*********************

        //获取晋升列表
        public void GetPromotionList()
        {
            // Gathers and highlights the units this card may promote, and records their slot
            // numbers.
            Debug.Log(" ---------  获取 晋升列表 ---------------");
            //晋升判断
            if (isPromotion)
            {
                if (CombatManage.Self != null && FightStaticData.IsMoveState())
                {
                    // Slot numbers are rebuilt on each call, along with the target list from the
                    // combat manager.
                    promotionPosList = new List<int>();
                    promotionList = CombatManage.Self.GetPromotionList(playerType, cardData);
                    if (promotionList != null && promotionList.Count != 0)
                    {
                        foreach (var data in promotionList)
                        {
                            data.cardChild.SetEffShow(1);
                            data.cardChild.SetKuang_Troops(true);
                            data.cardChild.SetEffKuangColor(1, true);

                            if (data.cardChild.tran_promotionTip != null)
                            {
                                data.cardChild.tran_promotionTip.gameObject.SetActive(true);
                            }

                            // A target attached to another unit reports the slot of that parent
                            // unit, otherwise its own slot.
                            int _pos = -1;
                            if (data.cardChild.ParentCardChild != null)
                            {
                                _pos = data.cardChild.ParentCardChild.posIndex;
                            }
                            else
                            {
                                _pos = data.cardChild.posIndex;
                            }
                            // posItem_self must hold a key for every such slot, or the indexer
                            // throws.
                            CombatManage.Self.combatDataManage.posItem_self[_pos].SetPromotionShow();

                            // Slots are kept once, so two targets in slot 3 give [3].
                            if (!promotionPosList.Contains(_pos))
                            {
                                promotionPosList.Add(_pos);
                            }
                        }
                    }
                }
            }
        }

        //使用 其他手牌
        public void UseCard_Other(string _id, bool isDes = false)
        {
            // Two-call handshake. The first call flies the card out and holds it for 1 second. A
            // later call with isDes moves it to area "2".
            FightDebug.Log(" ---   UseCard_Other  ---------  动画 isDes = " + isDes);
            FightDebug.Log(" ---   UseCard_Other  ---------  动画 isUserAnim = " + isUserAnim);
            // While the flag is set, a call with isDes false does nothing.
            if (isUserAnim)
            {
                FightDebug.Log(" ------------  销毁 isUserAnim = " + isUserAnim);
                //销毁 
                if (isDes)
                {
                    isUserAnim = false;
                    cardData.ToArea(_id,"2");
                }
            }
            else
            {
                FightDebug.Log(" ------------  动画  isUserAnim = " + isUserAnim);
                //播放动画
                isUserAnim = true;
                CardAnim_User(1, 1f, null);
            }
        }

        //耍赖 视角卡牌动画
        public void CardAnim_User(int _dirType, float _time, System.Action<string> _event)
        {
            // Use animation for a card as seen on screen. The glow is turned on, then spectating
            // turns it off again and shows the back.
            SetCardActivateAnim(true, false);
            //观战
            if (GameStaticData.IsWatchCombat)
            {
                SetCardCoin(1);
                SetCardActivateAnim(false, false);
            }
            else
            {
                SetCardCoin(0);
            }
            
            // The card is reparented to the hand manager's transform.
            if (handCardManage != null)
            {
                rectTran.SetParent(handCardManage.transform);
            }

            // The nearest CanvasScaler above the card gives the screen width. Without one,
            // GetComponentInParent returns null and the next call throws.
            RectTransform _scaleRect = GetComponentInParent<CanvasScaler>().GetComponent<RectTransform>();

            float animTime = 0.5f;
            // The target x is 0.36 of that width. On a 1920-wide canvas, direction 1 goes to
            // -691.2 and any other value to 691.2. The card is tripled in size with no rotation.
            Vector3 _toPos = Vector3.right * _scaleRect.sizeDelta.x * 0.36f;
            Vector3 _toScale = Vector3.one * 3;
            Vector3 _toAngle = Vector3.zero;
            if (_dirType == 1)
            {
                _toPos = Vector3.right * _scaleRect.sizeDelta.x * -0.36f;
                _toScale = Vector3.one * 3;
                _toAngle = Vector3.zero;
            }

            CloseTween();
            Sequence sequence = DOTween.Sequence();
            sequence.Append(rectTran.DOLocalMove(_toPos, animTime).SetEase(Ease.InSine));
            sequence.Join(rectTran.DOLocalRotate(_toAngle, animTime));
            sequence.Join(rectTran.DOScale(_toScale, animTime));

            // The optional hold after the 0.5-second ease-in lets the enlarged card stay readable
            // before the callback gets the card ID.
            if (_time > 0)
            {
                sequence.AppendInterval(_time);
            }
            sequence.AppendCallback(() =>
            {
                if (_event != null)
                {
                    _event( cardData.ID);
                }
            });
        }

        //卡牌展示动画
        public void CardAnim_Show(CardShowAnimData cardShowAnimData, float _waitTime, System.Action _event = null)
        {
            // A positive _waitTime delays the show. Zero or less starts it at once.
            if (_waitTime > 0)
            {
                DOVirtual.DelayedCall(_waitTime, () =>
                {
                    CardAnim_Show(cardShowAnimData, _event);
                });
            }
            else
            {
                CardAnim_Show(cardShowAnimData, _event);
            }
        }

        public void CardAnim_Show(CardShowAnimData cardShowAnimData,System.Action _event)
        {
            // Raycasts are off, so a card in its show animation cannot be hovered or dragged.
            SetRaycastTarget(false);
            SetCardActivateAnim(true, false);
            // The face is shown only when isShowInfo is set, and spectators still get the back.
            if (cardShowAnimData.isShowInfo)
            {
                //观战
                if (GameStaticData.IsWatchCombat)
                {
                    SetCardCoin(1);
                    SetCardActivateAnim(false, false);
                }
                else {
                    SetCardCoin(0);
                }
            }


            float animTime = 0.5f;
            Debug.Log(" ------------------  卡牌展示动画 --- cardShowAnimData.animIntervalTime = " + cardShowAnimData.animIntervalTime);
            CloseTween();
            if (quenceShowAnim != null)
            {
                quenceShowAnim.Kill();
                quenceShowAnim = null;
            }
            // Move, rotate, scale and fade run together. The canvas group fades over 80% of the
            // 0.5 seconds.
            quenceShowAnim = DOTween.Sequence();
            quenceShowAnim.Join(rectTran.DOLocalMove(cardShowAnimData.pos, animTime).SetEase(Ease.InSine));
            quenceShowAnim.Join(rectTran.DOLocalRotate(cardShowAnimData.angle, animTime));
            quenceShowAnim.Join(rectTran.DOScale(cardShowAnimData.scale, animTime));
            quenceShowAnim.Join(bdz.DOFade(1, animTime*0.8f));


            //展示 效果面板
            if (cardShowAnimData.isShowEff)
            {
                // The effect panel starts invisible at (10, -10) and 0.18 scale, then fades in
                // with the card.
                var can_effInfo = tran_CardEffInfo.GetComponent<CanvasGroup>();
                can_effInfo.alpha = 0;
                tran_CardEffInfo.localPosition = new Vector3(10, -10, 0);
                tran_CardEffInfo.localScale = Vector3.one * 0.18f;

                tran_CardEffInfo.gameObject.SetActive(true);
                quenceShowAnim.Join(can_effInfo.DOFade(1, animTime * 0.8f));
                if (effInfoList != null)
                {
                    foreach (KeyValuePair<int, UI_EffItem> item in effInfoList)
                    {
                        item.Value.AnimPlay(0.4f);
                    }

                    // After the per-item animations, the effect named by eID plays its use
                    // animation after waiting 1 second.
                    CardAnim_Eff(cardShowAnimData.eID, 1f);
                }
            }

            if (cardShowAnimData.waitTime > 0)
            {
                quenceShowAnim.AppendInterval(cardShowAnimData.waitTime);
            }
            quenceShowAnim.AppendCallback(() =>
            {
                Debug.Log(" ------------- ************** 动画完成 ---- ");
                if (_event != null)
                {
                    _event();
                }
                // Calling the base CardDataDestroy skips this class's override, so the hand
                // manager is not asked to remove or relayout the card.
                base.CardDataDestroy(null);
            });
        }

        //效果动画播放
        public void CardAnim_Eff(int _eid, float _waitTime, System.Action _event = null)
        {
            // Only an effect that is present in effInfoList is played.
            if(effInfoList == null || effInfoList.Count == 0)
            {
                return;
            }

            if (effInfoList.ContainsKey(_eid))
            {
                effInfoList[_eid].AnimPlay_User(_waitTime, _event);
            }
        }

        //碰撞检测
        public void RayHit_Troops(Vector3 _mousePos)
        {
            //幸运币
            if (cardData.cID == 999999 || cardData.cardProperty.Type1 == "2")
            {
                // The 999999 card and Type1 "2" cards just follow the pointer and skip slot
                // detection.
                SetMousePos(_mousePos);
                return;
            }

            // The ray is cast from the main camera through Input.mousePosition, not through the
            // event position.
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))//从摄像机向鼠标发射一条射线  
            {
                // The hit point feeds any active target selector, with lock type 0.
                SetSelectTargetPos(hit.point, 0);

                if (CombatDataManage.Self == null)
                {
                    return;
                }


                // A hit counts as a slot only if it is tagged CardPos, its parent name contains
                // Self, and its name contains neither PosPlayer nor troops. Otherwise every slot
                // is unselected and the remembered slot is reset.
                if (!hit.transform.tag.Contains("CardPos")
                    || hit.transform.name.Contains("PosPlayer")
                    || hit.transform.parent == null
                    || !hit.transform.parent.name.Contains("Self")
                    || hit.transform.name.Contains("troops"))
                {
                    foreach (KeyValuePair<int, CombatPosItem> item in CombatDataManage.Self.posItem_self)
                    {
                        item.Value.SetSelect(false);
                    }
                    foreach (KeyValuePair<int, CombatPosItem> item in CombatDataManage.Self.posItem_self_big)
                    {
                        item.Value.SetSelect(false);
                    }

                    oldSelsctPos = -1;

                    return;
                }
                //部队位置   只有 数字6 就是部队
                int _index=-2;
                _index = getPosID(hit.transform.name,2);

                // The slot number from the hit name, taken with mode 1 of getPosID.
                int _pos = getPosID(hit.transform.name, 1);
                // Activation on every slot is cleared only when the slot number changes, so
                // staying over one slot does not reset it each frame.
                if (oldSelsctPos != _pos)
                {
                    //清理部队
                    if (oldCombatPosItem != null)
                    {
                        oldCombatPosItem.SetPosActivate(false, false);
                    }

                    //清理光效
                    foreach (KeyValuePair<int, CombatPosItem> item in CombatDataManage.Self.posItem_self)
                    {
                        item.Value.SetPosActivate(false);
                    }
                    foreach (KeyValuePair<int, CombatPosItem> item in CombatDataManage.Self.posItem_self_big)
                    {
                        item.Value.SetPosActivate(false);
                    }
                }

                oldSelsctPos = _pos;


                // Big cards select from posItem_self_big when it has the slot, otherwise from the
                // normal slot map.
                if (cardData.isBig && CombatDataManage.Self.posItem_self_big.ContainsKey(_pos))
                {
                    oldCombatPosItem = CombatDataManage.Self.posItem_self_big[_pos];
                    oldCombatPosItem.SetSelect(true);
                }
                else if (CombatDataManage.Self.posItem_self.ContainsKey(_pos))
                {
                    oldCombatPosItem = CombatDataManage.Self.posItem_self[_pos];
                    oldCombatPosItem.SetSelect(true);
                }
            }
        }

       

        //碰撞检测
        public void RayHit()
        {
            // Decides where a released card goes, using the object under the mouse.
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))//从摄像机向鼠标发射一条射线  
            {
                FightDebug.Log(" ------- end -------- hitInfo.transform.parent.name = " + hit.transform.parent?.name);

                Debug.DrawLine(Camera.main.transform.position, hit.point, Color.red);

                 // Anything not tagged CardPos sends the card back and raises the hand list.
                 if (hit.transform.tag.Contains("CardPos"))
                {
                    FightDebug.Log(" ------- end -------- hitInfo.transform.parent.name = " + hit.transform.parent?.name);
                    //没在自己的战场
                    if (hit.transform.parent == null ||
                        !hit.transform.parent.name.Contains("Self"))
                    {
                        // A slot outside the player's own side returns the card and reports
                        // outcome 2 to the tutorial hook.
                        SetOldPos(true);

                        event_nexitEnevt?.Invoke(2);
                        handCardManage.HandListAnim(true);
                    }
                    else
                    {
                        //战场的位置
                        if (hit.transform.name.Contains("pos"))
                        {
                            // Named slots: occupied ones try troops or promotion, empty ones try
                            // placement.
                            int _pos = getPosID(hit.transform.name, 1);

                            //第一步教学
                            if (FightStaticData.IsNovice())
                            {
                                //玩家行动中
                                if(FightStaticData.NovivePlayerOperate)
                                {
                                    // In the tutorial, while the player is acting the tutorial
                                    // manager places the card. Otherwise only the scripted slot
                                    // toFightPos is accepted, reporting 1 on success and 2 on a
                                    // miss.
                                    if (handCardManage != null)
                                    {
                                        handCardManage.RomoveCurrCard(this);
                                    }
                                    if (CombatManage_Novice.Self != null)
                                    {
                                        CombatManage_Novice.Self.CardToFight(this, _pos);
                                    }
                                }
                                else
                                {
                                    if (_pos == toFightPos)
                                    {
                                        if (handCardManage != null)
                                        {
                                            handCardManage.RomoveCurrCard(this);
                                        }
                                        event_nexitEnevt?.Invoke(1);
                                        Destroy();
                                    }
                                    else
                                    {
                                        SetOldPos(true);

                                        event_nexitEnevt?.Invoke(2);
                                    }
                                }
                                return;
                            }
                            // The unit in the slot decides the branch. No unit means an empty
                            // slot.
                            CombatCardChild cardChild = CombatManage.Self.combatDataManage.GetCardChild(playerType, _pos);
                            if (cardChild != null)
                            {
                                Debug.Log(" ----------- ********* ------------  222 ");
                                // Joining the unit as troops needs both sides to agree. The call
                                // limit (hint 695), duplicate hero (696) and move-activate (702)
                                // checks follow in that order, and the first failure returns the
                                // card.
                                if (IsAddTroops(cardChild.cardData, true) && cardChild.cardData.isCanForces())
                                {
                                    if (!FightStaticData.CanCallCard())
                                    {
                                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(695));

                                        FightDebug.Log(" ----------- ********* 达到当回合召唤上限 ------------ ");

                                        SetOldPos(true);

                                        handCardManage.HandListAnim(true);
                                        return;
                                    }

                                    if (CombatManage.Self.combatDataManage.isHaveHeroCard(cardData))
                                    {
                                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(696));

                                        FightDebug.Log(" ----------- ********* 同一英雄卡牌只能上场一个 ------------ ");

                                        SetOldPos(true);

                                        handCardManage.HandListAnim(true);
                                        return;
                                    }

                                    if (!isCardMoveActivate)
                                    {
                                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(702));

                                        FightDebug.Log(" ----------- ********* 费用不足 ------------ ");

                                        SetOldPos(true);

                                        handCardManage.HandListAnim(true);
                                        return;
                                    }


                                    // The occupant's ID is the one entry in the join target list.
                                    // The card becomes current and is tracked before the passive
                                    // join is sent with mode 2.
                                    List<string> _idList = new List<string>();
                                    _idList.Add(cardChild.cardData.ID);
                                    CombatManage.Self.combatDataManage.currHandCard = this;
                                    CombatManage.Self.AddHandCardList(this);

                                    //被动加入部队
                                    CombatManage.Self.Send_PassiveJoinArmyHandler(cardData.ID,
                                        -1, _pos, _idList, 2);



                                    // Cost is taken locally as soon as the request is sent.
                                    if (handCardManage != null)
                                    {
                                        handCardManage.DeductCost(cardData.Cost, true);
                                    }
                                }
                                else
                                {
                                    if (isPromotion)
                                    {
                                        // Promotion wins over a troop attach when this card is a
                                        // valid promoter for the unit, using type 1.
                                        if (SetPromotion(PosType.Fight, cardChild, _pos, -1))
                                        {
                                            FightDebug.Log(" --------- 对应位置 晋升卡牌 ---- ");
                                            handCardManage.RomoveCurrCard(this);
                                            var data = getPromotionData(cardChild.cardData.ID);

                                            CombatManage.Self.combatDataManage.Send_PromoteHandler(this, _pos, data, 1);

                                            return;
                                        }
                                    }
                                    //落到部队单位
                                    SetTroops(_pos, -1);
                                }
                            }
                            else
                            {
                                // Cards with trait "6" may only drop on slots that OpenEff
                                // returned during the drag. Any other slot returns them.
                                if (System.Array.IndexOf(cardData.traitList, "6") >= 0)
                                {
                                    Debug.Log("------------- canMovePosList = " + canMovePosList?.Count);
                                    if (canMovePosList == null || !canMovePosList.Contains(_pos))
                                    {
                                        SetOldPos(true);
                                        handCardManage.HandListAnim(true);
                                        
                                        return;
                                    }
                                }
                                // When the combat data accepts the placement, the card leaves the
                                // hand, is marked used and its cost is paid.
                                if (CombatManage.Self != null && CombatManage.Self.combatDataManage.isToBattle(this, playerType, _pos))
                                {
                                    FightDebug.Log(" --------- 可以添加到战场对应位置 ---- ");
                                   
                                    handCardManage.RemoveItem(this);
                                    isUser = true;

                                    if (handCardManage != null)
                                    {
                                        handCardManage.RomoveCurrCard(this);
                                        handCardManage.DeductCost(cardData.Cost, true);
                                    }
                                }
                                else
                                {
                                    Debug.Log(" ----------- ********* ------------  333 ");
                                    // Refused placements go through SetTroops, which returns the
                                    // card for an empty slot.
                                    SetTroops(_pos, -1);
                                    return;
                                }
                            }
                        }
                        else if (hit.transform.name.Contains("troops"))
                        {
                            Debug.Log(" ----------- ********* ------------  444 ");
                            // Troop sub-slots carry a troop index, read with mode 2, alongside the
                            // slot number.
                            int _index = getPosID(hit.transform.name, 2);
                            int _pos = getPosID(hit.transform.name, 1);

                            SetTroops(_pos, _index);
                        }
                        else
                        {
                            // A CardPos hit whose name contains neither pos nor troops returns the
                            // card.
                            SetOldPos(true);

                            handCardManage.HandListAnim(true);
                        }
                    }
                }
                else
                {
                    SetOldPos(true);

                    handCardManage.HandListAnim(true);
                }
            }
        }

        //设置部队位置
        private void SetTroops(int _pos, int _index)
        {
            // Attaches this card as troops to the unit in _pos, or sends it back.
            CombatCardChild cardChild = null;
            if (CombatManage.Self!=null)
            {
                cardChild = CombatManage.Self.combatDataManage.GetCardChild(playerType, _pos);
            }
            else if(CombatManage_Novice.Self!=null)
            {
                cardChild = CombatManage_Novice.Self.combatDataManage.GetCardChild(playerType, _pos);
            }

            Debug.Log(" ------------------  挂载为部队单位 --- SetTroops ==== cardChild = " + cardChild);

            // No unit in the slot: the card returns and the tutorial hook gets outcome 2.
            if (cardChild == null)
            {
                //挂载为部队单位
                SetOldPos(true);

                event_nexitEnevt?.Invoke(2);
                handCardManage.HandListAnim(true);
                return;
            }

            Debug.Log(" ----------- ********* ------------  5555 " + cardData.isCanForces());
            Debug.Log(" ----------- ********* ------------  5555 " + cardChild.IsAddTroops(cardData, false));
            // The first acceptance test uses false. Unless the card is promoting, it must also
            // pass the test with true further down.
            if (cardData.isCanForces() && cardChild.IsAddTroops(cardData, false))
                {
                Debug.Log(" ----------- ********* ------------  5555 --isPromotion = " + isPromotion);
                // The per-turn call limit is checked before the strict test.
                if (!FightStaticData.CanCallCard())
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(695));

                        Debug.Log(" ----------- ********* 达到当回合召唤上限 ------------ ");

                        SetOldPos(true);
                        return;
                    }
                    if (!isPromotion && !cardChild.IsAddTroops(cardData, true))
                    {
                        SetOldPos(true);
                        return;
                    }

                    // Promoting cards hand the attach to ToTargetFromFight_Troops, and no cost is
                    // taken here.
                    if (isPromotion)
                    {
                        Debug.Log(" ----------- ********* ------------  5555 ");
                        CombatManage.Self.ToTargetFromFight_Troops(this, cardChild);
                        return;
                    }
                   
                    // The card stops being current and its cost is taken before the join is sent,
                    // with the troop list built by the unit for _index.
                    handCardManage.RomoveCurrCard(this);
                    handCardManage.DeductCost(cardData.Cost, true);
                    //发送加入部队
                    CombatManage.Self.Send_JoinArmyHandler(cardData.ID,
                        -1, _pos, UnitType.FORCES,
                        cardChild.GetTroopsList(_index, cardData.ID));
            }
            else
            {
                // The unit refuses: the card returns with outcome 2 and the hand list rises again.
                Debug.Log(" ----------- ********* ------------  666 ");

                SetOldPos(true);

                event_nexitEnevt?.Invoke(2);
                handCardManage.HandListAnim(true);
            }
        }

        public void HandEnder()
        {
            // Settles a play decided elsewhere: the current mark is dropped and the cost is
            // deducted.
            handCardManage.RomoveCurrCard (this);
            handCardManage.DeductCost (cardData.Cost, true);
        }

        //卡牌晋升
        public bool CardPromotion(int _pod, string _id)
        {
            // Troop promotion entry point. It sends type 2 when this card can promote and _id has
            // promotion data.
            var data = getPromotionData(_id);

            Debug.Log(" --------- 对应位置 晋升卡牌 ----  000 " + isPromotion);
            Debug.Log(" --------- 对应位置 晋升卡牌 ----  000 data = " + data);
            // The check relies on promotionList, which getPromotionData reads and which must
            // therefore be set.
            if (isPromotion && data!=null)
            {
                Debug.Log(" --------- 对应位置 晋升卡牌 ---- ");
                handCardManage.RomoveCurrCard(this);
                CombatManage.Self.combatDataManage.Send_PromoteHandler(this, _pod, data, 2);

                return true;
            }

            return false;
        }
        
        //设置操作
        public void SetOperate(bool _isOperate)
        {
            isOperate = _isOperate;
        }

        public void SetOperateOfMove()
        {
            // A card that cannot be moved into play is locked, and one that can is unlocked.
            isOperate = !isCardMoveActivate;
        }

        public void ShowPromtion_Novice()
        {
            // Tutorial display: the face is reset to zero offset and the glow and promotion tip
            // are shown.
            tran_cardData.localPosition = Vector3.zero;
            tran_img_eff.gameObject.SetActive(true);
            SetPromotionTip(true);
        }

        //数据发生改变
        public override void CardDataUpdate(CardData _cardData)
        {
            base.CardDataUpdate(_cardData);

            // After new data the icon animations are re-evaluated, and both locks are released so
            // the card can be dragged again.
            SetEffectIconAnim();
            SetOperate(false);
            SetUser(false);
        }



        /// <summary>
        /// Moves the active target selector to the raycast point. Only the tutorial manager creates
        /// one when none exists.
        /// </summary>
        private void SetSelectTargetPos(Vector3 _pos, int _type)
        {
            if (CombatSelectTarget.currSelectTarget != null)
            {
                CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
                CombatSelectTarget.currSelectTarget.LockTarget(_type);
            }
            else
            {
                // With the normal combat manager and no selector, nothing happens.
                if (CombatManage.Self != null)
                {
                    return;
                }
                
                if (CombatManage_Novice.Self != null)
                {
                    // The tutorial selector opens at the card's position in its grandparent's
                    // space, with type 1.
                    CombatSelectTarget.currSelectTarget = CombatManage_Novice.Self.OpenSelectTarget_UI(transform.localPosition + transform.parent.localPosition,1);
                    
                }
                CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
                CombatSelectTarget.currSelectTarget.LockTarget(_type);
            }
        }

        // *** common ***

        //设置卡牌显示 动画
        public override void SetCardShowAnim(bool _isShow, bool _isDes = false)
        {
            // Fades the card in or out. With _isDes the card is destroyed once the fade completes.
            if (bdz == null)
            {
                return;
            }

            // tween_showAnim is shared, so this fade cancels any other show, use or move tween on
            // the card. Killing a DOTween sequence does not fire its onComplete, so a cancelled
            // fade never destroys the card.
            if (tween_showAnim != null)
            {
                tween_showAnim.Kill();
                tween_showAnim = null;
            }

            float _value = _isShow ? 1 : 0;
            tween_showAnim = DOTween.Sequence();
            tween_showAnim.Join(bdz.DOFade(_value, 0.4f));

            tween_showAnim.onComplete = () =>
            {
                if (_isDes)
                {
                    CardDataDestroy(null);
                }
            };
        }

        /// <summary>
        /// The tween used by SetCardShowAnim, PlayUserShowAnim, PlayAnim_CardEnter, CaedAnim and
        /// CardShowAnim. Each one kills it before starting its own.
        /// </summary>
        private Sequence tween_showAnim;
        //播放后缩动画
        public override void PlayUserShowAnim(Vector3 _pos,float _animTime = 2,System.Action _event = null)
        {
            // Shrink-back after a use. The card fades to half alpha, moves by _pos and scales to
            // 1.4.
            Debug.Log(" ---------  生效卡牌动画  后缩动画 ---- ");
            if (bdz == null)
            {
                return;
            }

            if (tween_showAnim != null)
            {
                tween_showAnim.Kill();
                tween_showAnim = null;
            }

            // Raycasts stay off from here, so the card can no longer be picked.
            SetRaycastTarget(false);

            Vector3 _toPos = transform.localPosition + _pos;
            tween_showAnim = DOTween.Sequence();
            // The fade takes 60% of the time, so the default 2 seconds gives 1.2 seconds, while
            // the move and scale take the full 2.
            tween_showAnim.Append(bdz.DOFade(0.5f, _animTime * 0.6f));
            tween_showAnim.Join(transform.DOLocalMove(_toPos, _animTime));
            tween_showAnim.Join(transform.DOScale( Vector3.one*1.4f , _animTime ));
            tween_showAnim.onComplete = () =>
            {
                Debug.Log(" --------------------------  生效卡牌  后缩动画处理 完成 ------------ ");
                if (_event != null)
                {
                    _event();
                }
            };
        }

        //播放后缩动画
        public void PlayAnim_CardEnter()
        {
            // Card entering play: it fades out completely while rising 100 units and growing to
            // 1.4 over 0.6 seconds.
            Debug.Log(" ---------  生效卡牌动画  后缩动画 ---- ");
            if (bdz == null)
            {
                return;
            }

            if (tween_showAnim != null)
            {
                tween_showAnim.Kill();
                tween_showAnim = null;
            }

            float _animTime = 0.6f;

            Vector3 _toPos = transform.localPosition + Vector3.up*100;
            tween_showAnim = DOTween.Sequence();
            tween_showAnim.Append(bdz.DOFade(0, _animTime));
            tween_showAnim.Join(transform.DOLocalMove(_toPos, _animTime));
            tween_showAnim.Join(transform.DOScale(Vector3.one * 1.4f, _animTime));
            // The card destroys itself through the override once the tween ends, so the hand
            // manager also drops it.
            tween_showAnim.onComplete = () =>
            {
                CardDataDestroy(null);
                Debug.Log(" --------------------------  生效卡牌  后缩动画处理 完成 ------------ ");
            };
        }

        //卡牌移动动画
        public void CaedAnim(Vector3 _pos, Vector3 _size, System.Action _event = null)
        {
            // Moves and scales the card over 0.6 seconds and turns raycasts off.
            Debug.Log(" ---------  卡牌动画  移动 ------- ");

            if (tween_showAnim != null)
            {
                tween_showAnim.Kill();
                tween_showAnim = null;
            }

            SetRaycastTarget(false);

            float _animTime = 0.6f;
            tween_showAnim = DOTween.Sequence();
            tween_showAnim.Join(transform.DOLocalMove(_pos, _animTime));
            tween_showAnim.Join(transform.DOScale(_size, _animTime));
            if (_event != null)
            {
                _event();
            }
        }

        //卡牌显示动画
        public void CardShowAnim(bool _isShow, bool _anim = false, System.Action _event = null)
        {
            // Shows or hides the card with or without a fade.
            Debug.Log(" ------------- ************ 设置卡牌显示动画 ----------- CardShowAnim ");
            if (bdz == null)
            {
                return;
            }

            if (tween_showAnim != null)
            {
                tween_showAnim.Kill();
                tween_showAnim = null;
            }

            float _value = _isShow ? 1 : 0;
            // Without animation the alpha is set at once and the callback runs right away. With
            // animation, the fade takes 0.4 seconds and the callback runs when it completes.
            if (!_anim)
            {
                bdz.alpha = _value;
                if (_event != null)
                {
                    _event();
                }
            }
            else
            {
                tween_showAnim = DOTween.Sequence();
                tween_showAnim.Join(bdz.DOFade(_value, 0.4f));
                tween_showAnim.onComplete = () =>
                {
                    if (_event != null)
                    {
                        _event();
                    }
                };
            }
        }


        //展示卡牌效果
        public void ShowEffAnim(bool _isAnim=true)
        {
            // Same start layout as in CardAnim_Show: the panel sits at (10, -10) with 0.18 scale.
            tran_CardEffInfo.localPosition = new Vector3(10, -10, 0);
            tran_CardEffInfo.localScale = Vector3.one * 0.18f;

            tran_CardEffInfo.gameObject.SetActive(true);

            // The 0.8-second fade is optional, and without it the panel appears at whatever alpha
            // it already had.
            if (_isAnim)
            {
                var can_effInfo = tran_CardEffInfo.GetComponent<CanvasGroup>();
                can_effInfo.alpha = 0;
                can_effInfo.DOFade( 1, 0.8f);
            }
            
            if (effInfoList != null)
            {
                foreach (KeyValuePair<int, UI_EffItem> item in effInfoList)
                {
                    item.Value.AnimPlay(0.4f);
                }
            }
        }

        #region common
        /// <summary>
        /// Fades and shrinks the card from the value the hand computes for its screen position.
        /// </summary>
        public void AlphaUpdate()
        {
            if (handCardManage == null && CombatManage.Self != null)
            {
                handCardManage = CombatManage.Self.GetHandManage(playerType);
            }
            else if (handCardManage == null && CombatManage_Novice.Self != null)
            {
                handCardManage = CombatManage_Novice.Self.GetHandManage(playerType);
            }

            // With no manager found, the card stays fully visible and its scale is not touched.
            if (handCardManage == null)
            {
                SetHandAlpha(1);
                return;
            }
            // The value is used as the alpha directly.
            float _value = handCardManage.ToScreenPos(transform);
            SetHandAlpha(_value);
            // Scale is clamped to 0.4 to 1 of oldScale. A value of 0.2 gives 0.2 alpha at 0.4
            // scale, and a value of 1.3 gives full scale.
            float _sizeValue = Mathf.Clamp(_value, 0.4f, 1f);
            transform.localScale = oldScale * _sizeValue;
            SetFlashAlpha(_sizeValue);
        }
        #endregion

        //设置战场图标
        public void SetCombatPosIcon()
        {
            // Marks each own slot with an icon mode from the card's attType. Big cards use the big
            // slot map.
            if (cardData.isBig)
            {
                if (CombatDataManage.Self != null && CombatDataManage.Self.posItem_self_big != null)
                {
                    foreach (KeyValuePair<int, CombatPosItem> item in CombatDataManage.Self.posItem_self_big)
                    {
                        //派系1
                        if (cardData.attType == "1")
                        {
                            // For attType "1", slots up to key 5 get mode 2 and higher keys mode
                            // 1, so key 3 gets 2 and key 7 gets 1. attType "2" reverses this, and
                            // other attTypes leave the icons unchanged.
                            if (item.Key <= 5)
                            {
                                item.Value.SetBoxIcon(true, cardData.attType, 2);
                            }
                            else
                            {
                                item.Value.SetBoxIcon(true, cardData.attType, 1);
                            }
                        }
                        else if (cardData.attType == "2")
                        {
                            if (item.Key <= 5)
                            {
                                item.Value.SetBoxIcon(true, cardData.attType, 1);
                            }
                            else
                            {
                                item.Value.SetBoxIcon(true, cardData.attType, 2);
                            }
                        }
                    }
                }
            }
            else
            {
                // Normal cards mark posItem_self with the same rule.
                if (CombatDataManage.Self != null && CombatDataManage.Self.posItem_self != null)
                {
                    foreach (KeyValuePair<int, CombatPosItem> item in CombatDataManage.Self.posItem_self)
                    {
                        //派系1
                        if (cardData.attType == "1")
                        {
                            if (item.Key <= 5)
                            {
                                item.Value.SetBoxIcon(true, cardData.attType, 2);
                            }
                            else
                            {
                                item.Value.SetBoxIcon(true, cardData.attType, 1);
                            }
                        }
                        else if (cardData.attType == "2")
                        {
                            if (item.Key <= 5)
                            {
                                item.Value.SetBoxIcon(true, cardData.attType, 1);
                            }
                            else
                            {
                                item.Value.SetBoxIcon(true, cardData.attType, 2);
                            }
                        }
                    }
                }
            }
        }
    }
}
