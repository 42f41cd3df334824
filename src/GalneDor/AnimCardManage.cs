/*
 * Plays the combat card animations for fight effects. Cards that activate an effect are shown
 * enlarged and kept in cardList_User. Cards moved by an effect are built by AddShowCard, tracked
 * in cardList_Show, then flown to a target and destroyed. The timed ShowCardList overload filters
 * out empty, unknown, sustain and halo effects. For area move, special summon and stacked actions
 * it waits the given time, shrinks the activated cards with UserCardAnim, then calls the second
 * overload. Every branch of both overloads invokes _event exactly once. OnInit must run first,
 * because it sets combatManage and creates both dictionaries.
 */
namespace GalneDor {
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using BrinoVex;
    using Lorlania;
    using DG.Tweening;


    public class AnimCardManage : AView {
        /// <summary>
        /// Points at the most recently initialised instance, and OnDestroy resets it to null.
        /// </summary>
        public static AnimCardManage Self;
        public CombatManage combatManage;

        /// <summary>
        /// Cards shown for activated effects, keyed by card id. They stay registered until
        /// RemoveUserCard or ClearUserCard, and a repeated id keeps the first item.
        /// </summary>
        public Dictionary<string, SectorItem_Base> cardList_User;
        /// <summary>
        /// Cards currently being shown for a move or stack effect, keyed by card id. Each entry
        /// removes itself when its fly-out animation completes.
        /// </summary>
        public Dictionary<string, SectorItem_Base> cardList_Show;
        public Dictionary<string, SectorItem_Base> cardList_R;

        /// <summary>
        /// Parent transform for the activated-effect cards created in AddUserCard.
        /// </summary>
        public Transform tran_userList;
        public Transform tran_showList;

        /// <summary>
        /// Card prefab, loaded lazily and only once by InsItemObj.
        /// </summary>
        public GameObject itemObj;

        protected override void OnInit(object data) {

            base.OnInit(data);

            Self = this;

            // The as-cast yields null when data is not a CombatManage, and the animation methods
            // later dereference combatManage without checking.
            combatManage = data as CombatManage;

            cardList_User = new Dictionary<string, SectorItem_Base>();
            cardList_Show = new Dictionary<string, SectorItem_Base>();

            // Overwrites the 1080 default with the real screen width, so the default only applies
            // before OnInit.
            screenWith = Screen.width;

        }

        protected override void OnDestroy() {
            base.OnDestroy();
            Self = null;
        }


        /// <summary>
        /// time_show is the base hold time before shown cards fly out. time_interval is the stagger
        /// per card index; the second ShowCardList overload sets it to 0.02 for this and all later
        /// calls.
        /// </summary>
        public float time_show = 1.4f;
        public float time_interval = 0.04f;

        public float screenWith = 1080f;


        /// <summary>
        /// 显示 卡牌动画
        /// </summary>
        /// <param name="_fightEff">_fight eff.</param>
        /// <param name="_event">_event.</param>
        public void ShowCardList(FightEffectAction _fightEff, float _time, Action _event = null) {
            Debug.Log(" ---------- ShowCardList -------- rukou ------- _time = " + _time);

            // A missing effect or an empty target list drops any activated cards and ends the step
            // immediately.
            if (_fightEff == null || _fightEff.ActionTargetCards.Count == 0) {
                Debug.Log(" ------------ ************  效果目标列表为空 ----------- ");
                ClearUserCard();
                _event?.Invoke();
                return;
            }


            CardEffect _cardEff = GameStaticData.GetCardEff(_fightEff.Eid);
            if (_cardEff == null) {
                Debug.Log(" ------------ ************  效果id  不合法  没有匹配的效果数据 ----------- ");
                ClearUserCard();
                _event?.Invoke();
                return;
            }

            /// 持续效果和 光环效果  生效后不显示 卡牌移动信息
            if (_cardEff.EffectType == EffectType.SUSTAIN.ToString().ToLower() || _cardEff.EffectType == EffectType.HALO.ToString().ToLower()) {
                // Unlike the other early exits, sustain and halo effects leave the activated cards
                // in cardList_User.
                _event?.Invoke();
                return;
            }



            // Actions are compared with lower-cased enum names, e.g. ActionType.AREA_MOVE matches
            // "area_move". The true argument makes the delay ignore Time.timeScale.
            if (_fightEff.Action == ActionType.AREA_MOVE.ToString().ToLower() ||
                _fightEff.Action == ActionType.SPECIAL_SUMMON.ToString().ToLower() ||
                _fightEff.Action == ActionType.STACKED.ToString().ToLower()) {
                DOVirtual.DelayedCall(_time, () => {

                    // Activated cards are moved aside first, so the moved cards shown by the next
                    // overload appear in their place.
                    UserCardAnim();
                    ShowCardList(_fightEff, _event);
                }, true);
            } else {
                // 预留动画时间
                _event?.Invoke();
            }

        }

        /// <summary>
        /// Applies each target's new state to its CardData without animating. The lookup result is
        /// used without a null check.
        /// </summary>
        public void ShowCardListPosUpdate(FightEffectAction _fightEff) {
            for (int i = 0; i < _fightEff.ActionTargetCards.Count; i++) {
                FightCard _card = _fightEff.ActionTargetCards[i];
                CardData _cardData = FightStaticData.GetAllFightCard(_card.Id);
                _cardData.CardDataUpdate(_card);
            }
        }
    /// <summary>
    /// 显示 卡牌动画
    /// </summary>
    /// <param name="_fightEff">_fight eff.</param>
    /// <param name="_event">_event.</param>
    public void ShowCardList(FightEffectAction _fightEff, Action _event = null) {
            Debug.Log(" ---------- ShowCardList -------- _fightEff = " + _fightEff.ToString());

            // Moving this view to the end of its parent's children makes it render above its
            // siblings.
            transform.SetAsLastSibling();

            // _strs[0] is an area code compared with "1" to "4" and passed to GetCombatPos. An
            // empty Param still yields one empty element, so _strs[0] always exists.
            string[] _strs = _fightEff.Param.Split(',');


            // Counted before any card is skipped, so cards handled by the special branch still
            // lengthen the fly-out delay.
            int _count = _fightEff.ActionTargetCards.Count;


            time_interval = 0.02f;


            if (_fightEff.Action == ActionType.AREA_MOVE.ToString().ToLower()) {
                Debug.Log(" ----------------------  区域移动  右边显示 ---  _strs[0] = " + _strs[0]);

                for (int i = 0; i < _fightEff.ActionTargetCards.Count; i++) {
                    FightCard _card = _fightEff.ActionTargetCards[i];
                    CardData _cardData = FightStaticData.GetAllFightCard(_card.Id);


                    #region ----------------  古莲传送门特殊处理------------


                    // Cards whose old area is Group get a CardMoveManage flyer (kind 1 or kind 2,
                    // depending on the code) instead of a show card. Flyers are staggered 0.2 s
                    // per index and destroyed after 2.6 s or 2.4 s; these cards never enter
                    // cardList_Show.
                    if (_cardData.posType_old == AreaType.Group && _strs[0] == "2") {
                        DOVirtual.DelayedCall(i * 0.2f, () => {
                            CardMoveManage _manage = CardMoveManage.Init(1, combatManage.canvas_3D);
                            _manage.SetData(_cardData);
                            _manage.ToMuDi((int)_cardData.playerType);
                            _manage.MDestroy(2.6f);
                        }, true);

                        continue;
                    } else if (_cardData.posType_old == AreaType.Group && _strs[0] == "1") {
                        DOVirtual.DelayedCall(i * 0.2f, () => {
                            CardMoveManage _manage = CardMoveManage.Init(2, combatManage.canvas_3D);
                            _manage.SetData(_cardData);
                            _manage.ToMuDi((int)_cardData.playerType);
                            _manage.MDestroy(2.4f);
                        }, true);
                        continue;
                    }

                    #endregion




                    // AddShowCard picks the card's start position from _cardData.posType, so it
                    // runs before CardDataUpdate on the next line. A -1 direction places the card
                    // left of centre.
                    HandCardItem _show_hand = AddShowCard(_card, -1, i);
                    _cardData.CardDataUpdate(_card);


                    if (_show_hand != null) {
                        // Opponent cards moving to area "3" or "4" get SetCardCoin(1). In watch
                        // mode, every shown card in this branch does too.
                        if (_show_hand.playerType != CombatEum.PlayerType.self && (_strs[0] == "3" || _strs[0] == "4")) {
                            _show_hand.SetCardCoin(1);
                        } else {
                            if (GameStaticData.IsWatchCombat) {
                                _show_hand.SetCardCoin(1);
                            }
                        }
                        // If the same id appears twice, the first item stays tracked and the later
                        // HandCardItem is not added.
                        AddShowHandList(_card.Id, _show_hand);
                    }
                }


                // Example: with time_show 1.4, interval 0.02 and 3 targets, the fly-out starts
                // after 1.4 + 0.06 = 1.46 s.
                float _time = time_show + time_interval * _count;
                DOVirtual.DelayedCall(_time, () => {
                    if (cardList_Show != null) {


                        CardShowAnimData _animData = new CardShowAnimData();
                        _animData.scale = Vector3.one * 0.5f;
                        _animData.eID = -1;
                        _animData.isShowEff = false;
                        // Every tracked card flies at half scale to the position and angle
                        // GetCombatPos and GetCombatAngle give for its owner and area code, then
                        // unregisters and destroys itself.
                        foreach (KeyValuePair<string, SectorItem_Base> item in cardList_Show) {
                            CombatEum.PlayerType playerType = item.Value.cardData.playerType;
                            _animData.pos = combatManage.GetCombatPos(playerType, _strs[0]);
                            _animData.angle = combatManage.GetCombatAngle(playerType, _strs[0]);
                            HandCardItem _item = item.Value as HandCardItem;
                            _item.CardAnim_Show(_animData, () => {
                                RemoveShowHandList(_item);
                                _item.CardDataDestroy();
                            });
                        }
                    }
                }, true);

                Debug.Log(" ----------------------  区域移动  右边显示 ---  0000000 + _strs[0]");
                // The callback fires a fixed 1 s after the fly-out starts, without waiting for the
                // individual animations.
                DOVirtual.DelayedCall(_time + 1f, () => {
                    Debug.Log(" ----------------------  区域移动  右边显示 ----------- 00000000000000000000000000000000000000000 ");
                    _event?.Invoke();

                }, true);


            } else if (_fightEff.Action == ActionType.SPECIAL_SUMMON.ToString().ToLower()) {
                Debug.Log(" ----------------------  特殊召唤  左边显示 ---  _strs[0] = " + _strs[0]);

                // Special summon shows no cards and continues at once.
                _event?.Invoke();

            } else if (_fightEff.Action == ActionType.STACKED.ToString().ToLower()) {
                Debug.Log(" ----------------------  叠放  左边显示 ---  ");

                // Same build-and-track loop as the area move, but without the special Group
                // handling or the watch-mode coin.
                for (int i = 0; i < _fightEff.ActionTargetCards.Count; i++) {
                    FightCard _card = _fightEff.ActionTargetCards[i];

                    HandCardItem _show_hand = AddShowCard(_card, -1, i);
                    FightStaticData.GetAllFightCard(_card.Id).CardDataUpdate(_card);

                    if (_show_hand != null) {
                        if (_show_hand.playerType == CombatEum.PlayerType.self) {

                        } else {
                            if (_strs[0] == "3" || _strs[0] == "4") {
                                _show_hand.SetCardCoin(1);
                            }
                        }
                        AddShowHandList(_card.Id, _show_hand);
                    }
                }


                float _time = time_show + time_interval * _count;




                DOVirtual.DelayedCall(_time, () => {
                    if (cardList_Show != null) {
                        CardShowAnimData _animData = new CardShowAnimData();
                        _animData.scale = Vector3.one * 0.5f;
                        _animData.eID = -1;
                        _animData.isShowEff = false;

                        // Every stacked card flies to the board slot of the effect's source card
                        // (Cid), taken from the source card's owner and the effect's Site.
                        CardData cardData = FightStaticData.GetAllFightCard(_fightEff.Cid);
                        CombatEum.PlayerType playerType = cardData.playerType;

                        // Converts the effect's site to the slot index used for this player side.
                        int _site = CardDataTool.GetFightSite(_fightEff.Site, cardData.playerType);

                        Transform _trans = combatManage.combatDataManage.GetPosTransform(playerType, _site);

                        // The slot is a world-space transform, so World2UI maps it to UI
                        // coordinates for the hand-card animation.
                        Vector3 _targetPos = combatManage.World2UI(_trans.position);
                        _animData.pos = _targetPos;

                        // Stacked cards land unrotated, unlike area moves, which use
                        // GetCombatAngle.
                        _animData.angle = Vector3.zero;
                        foreach (KeyValuePair<string, SectorItem_Base> item in cardList_Show) {
                            HandCardItem _item = item.Value as HandCardItem;
                            _item.CardAnim_Show(_animData, () => {
                                RemoveShowHandList(_item);
                                _item.CardDataDestroy();
                            });
                        }
                    }

                }, true);




                DOVirtual.DelayedCall(_time + 1f, () => {
                    Debug.Log(" ----------------------  区域移动  右边显示 ----------- 00000000000000000000000000000000000000000 ");
                    _event?.Invoke();
                }, true);
            } else {
                // 预留动画时间
                Debug.Log(" ----------------------  不是特殊召唤  预留动画时间 ");
                _event?.Invoke();
            }
        }


        /// <summary>
        /// Creates the dictionary on first use and silently ignores an id already present.
        /// </summary>
        public void AddShowHandList(string _id, HandCardItem _handCardItem) {
            if (cardList_Show == null) {
                cardList_Show = new Dictionary<string, SectorItem_Base>();
            }

            if (!cardList_Show.ContainsKey(_id)) {
                cardList_Show.Add(_id, _handCardItem);
            }
        }

        /// <summary>
        /// Does nothing for a null or empty id, a missing dictionary or an unknown id.
        /// </summary>
        public void RemoveShowHandList(string _id) {
            if (string.IsNullOrEmpty(_id) || cardList_Show == null) {
                return;
            }

            if (cardList_Show.ContainsKey(_id)) {
                cardList_Show.Remove(_id);
            }
        }

        /// <summary>
        /// Removes by the item's own cardData.ID, the same key AddShowHandList is given in
        /// ShowCardList.
        /// </summary>
        public void RemoveShowHandList(HandCardItem _handCardItem) {
            if (_handCardItem == null || cardList_Show == null) {
                return;
            }

            RemoveShowHandList(_handCardItem.cardData.ID);
        }


        
        /// <summary>
        /// 添加卡牌 到 右面
        /// </summary>
        /// <param name="_fightCard"></param>
        public HandCardItem AddShowCard(FightCard _fightCard, int _dir, int _index = 0) {
            Debug.Log(" --------------  AddShowCard -------- _fightCard = " + _fightCard?.ToString());
            if (_fightCard == null) {
                return null;
            }
            Debug.Log(" --------------  AddShowCard -------- 00000000000000  ");

            // Returns null for an unknown card. The callers then skip tracking and coin setup.
            CardData _cardData = FightStaticData.GetAllFightCard(_fightCard.Id);
            if (_cardData == null) {
                return null;
            }
            Debug.Log(" --------------  AddShowCard -------- _cardData.posType = " + _cardData.posType);

            // The CanvasScaler's RectTransform width gives the canvas width in UI units, so the
            // target x scales with the reference layout rather than the screen pixels.
            RectTransform _rectTran = transform.GetComponentInParent<CanvasScaler>().GetComponent<RectTransform>();

            // Each card waits index × interval before animating, giving a staggered entrance.
            float _time = _index * time_interval;

            CardShowAnimData _animData = new CardShowAnimData();

            _animData.pos = Vector3.right * _rectTran.sizeDelta.x * 0.36f * _dir;
            _animData.angle = Vector3.zero;
            _animData.scale = Vector3.one * 3;
            _animData.animIntervalTime = _index * time_interval;
            _animData.waitTime = time_show - _index * time_interval;
            _animData.eID = -1;
            _animData.isShowInfo = true;
            _animData.isShowEff = false;

            _animData.pos.x -= _index * 10 * _dir;
            // The clamp keeps every card on screen for at least 0.6 s. For example, index 25 at
            // interval 0.04 would otherwise give 1.4 - 1.0 = 0.4 s.
            if (_animData.waitTime < 0.6f) {
                _animData.waitTime = 0.6f;
            }


            HandCardItem _show_hand = null;


            // Board cards get a new hand item, starting invisible at the UI position of their
            // board object. If that object is missing, the item stays at the zero position set by
            // InsItemObj.
            if (_cardData.posType == AreaType.Fight || _cardData.posType == AreaType.Troops) {
                CombatCardChild _child = combatManage.GetCardChild(_cardData) as CombatCardChild;

                _show_hand = InsItemObj<HandCardItem>(_cardData, transform);
                _show_hand.SetHandAlpha(0);
                _show_hand.SetCardItemData(_cardData.playerType, _cardData);

                if (_child != null) {
                    Vector3 _targetPos = combatManage.World2UI(_child.transform.position);
                    _show_hand.transform.localPosition = _targetPos;
                }
                _show_hand.CardAnim_Show(_animData, _time);

            } else if (_cardData.posType == AreaType.Hand) {
                // Hand cards reuse the existing hand item instead of creating one, and an absent
                // item leaves the result null.
                _show_hand = combatManage.GetCardChild(_cardData) as HandCardItem;
                if (_show_hand != null) {
                    _show_hand.SetCardItemData(_cardData.playerType, _cardData);
                    // Opponent hand cards hide their face info, except the card whose property id
                    // is GameStaticData.LuckyID.
                    if (_cardData.playerType == CombatEum.PlayerType.other && _cardData.cardProperty.Id != GameStaticData.LuckyID) {
                        _animData.isShowInfo = false;
                    }

                    #region   ---- 横向到手牌 取消生成噱头 -----
                    // Setting Transform.parent keeps the world position, so the card animates from
                    // where it sat in the hand.
                    _show_hand.transform.parent = transform;
                    #endregion

                    _show_hand.CardAnim_Show(_animData, _time);
                }

            } else if (_cardData.posType == AreaType.Group) {
                // Deck (Group) and graveyard (Cemetery) cards start at the combat positions for
                // codes "5" and "2" respectively.
                _show_hand = InsItemObj<HandCardItem>(_cardData, transform);
                _show_hand.SetHandAlpha(0);
                _show_hand.SetCardItemData(_cardData.playerType, _cardData);
                Vector3 _targetPos = combatManage.GetCombatPos(_cardData.playerType, "5");
                _show_hand.transform.localPosition = _targetPos;
                _show_hand.CardAnim_Show(_animData, _time);
            } else if (_cardData.posType == AreaType.Cemetery) {
                _show_hand = InsItemObj<HandCardItem>(_cardData, transform);
                _show_hand.SetHandAlpha(0);
                _show_hand.SetCardItemData(_cardData.playerType, _cardData);
                Vector3 _targetPos = combatManage.GetCombatPos(_cardData.playerType, "2");
                _show_hand.transform.localPosition = _targetPos;
                _show_hand.CardAnim_Show(_animData, _time);
            }
            // Null for any other area, such as Warp, or for a hand card with no item. ShowCardList
            // then neither tracks it nor sets its coin.
            return _show_hand;
        }




        #region ------------------- 激活生效 卡牌 --------------------------

        /// <summary>
        /// Shows an activation card enlarged, right of centre, with its effect visuals on. An id
        /// already in cardList_User is re-animated from its current state; otherwise a new item is
        /// created. An empty id or unknown card returns without invoking _event.
        /// </summary>
        public void AddUserCard(string _cid, int _eid, Action _event, float _waitTime = 0.6f) {

            if (string.IsNullOrEmpty(_cid)) {
                return;
            }
            CardData _cardData = FightStaticData.GetAllFightCard(_cid);
            if (_cardData == null) {
                return;
            }

            CardEffect _cardEff = GameStaticData.GetCardEff(_eid);
            // Sustain and halo effects show nothing but still invoke the callback.
            if (_cardEff.EffectType == EffectType.SUSTAIN.ToString().ToLower() || _cardEff.EffectType == EffectType.HALO.ToString().ToLower()) {
                _event?.Invoke();
                return;
            }



            RectTransform _rectTran = transform.GetComponentInParent<CanvasScaler>().GetComponent<RectTransform>();

            CardShowAnimData _animData = new CardShowAnimData();

            _animData.pos = Vector3.right * _rectTran.sizeDelta.x * 0.36f;
            _animData.angle = Vector3.zero;
            _animData.scale = Vector3.one * 3;
            _animData.waitTime = _waitTime;
            // int.Parse throws a FormatException when CardEffectShowid is not an integer string.
            _animData.eID = int.Parse(_cardEff.CardEffectShowid);
            _animData.isShowInfo = true;
            _animData.isShowEff = true;

            if (cardList_User.ContainsKey(_cid)) {
                Debug.Log(" 88888888888888888888888888888888888888  --- AddUserCard ---- 000000000000000 = ");

                SetCardEffect(cardList_User[_cid], _eid);

                HandCardItem handCardItem = cardList_User[_cid] as HandCardItem;
                // Stopping the running tween before restarting the show animation keeps the two
                // tweens from fighting over the same transform.
                handCardItem.CloseTween();

                handCardItem.CardAnim_Show(_animData, () => {
                    _event?.Invoke();
                });
            } else {

                // Fallback start position, used when the area matches no branch or the board
                // object is missing.
                Vector3 _targetPos = Vector3.one * 9999;
                if (_cardData.posType == AreaType.Fight || _cardData.posType == AreaType.Troops) {

                    CombatCardChild _child = combatManage.GetCardChild(_cardData) as CombatCardChild;

                    if (_child != null) {
                        _targetPos = combatManage.World2UI(_child.transform.position);
                    }

                } else if (_cardData.posType == AreaType.Hand) {
                    // The start position follows the card's current area: hand "4", deck "5",
                    // graveyard "2", warp "1".
                    _targetPos = combatManage.GetCombatPos(_cardData.playerType, "4");
                } else if (_cardData.posType == AreaType.Group) {
                    _targetPos = combatManage.GetCombatPos(_cardData.playerType, "5");
                } else if (_cardData.posType == AreaType.Cemetery) {
                    _targetPos = combatManage.GetCombatPos(_cardData.playerType, "2");
                } else if (_cardData.posType == AreaType.Warp) {
                    _targetPos = combatManage.GetCombatPos(_cardData.playerType, "1");
                }


                HandCardItem _item = InsItemObj<HandCardItem>(_cardData, tran_userList);
                _item.SetHandAlpha(0);
                _item.SetCardItemData_Show(_cardData.playerType, _cardData);
                _item.transform.localPosition = _targetPos;
                // Activation cards ignore raycasts and have their drag handlers cleared, so the
                // player cannot pick them up.
                _item.SetRaycastTarget(false);
                _item.ClearDargEvent();
                // Registered before the animation runs, so UserCardExist reports the card straight
                // away.
                cardList_User.Add(_cid, _item);

                _item.CardAnim_Show(_animData, () => {
                    Debug.Log(" ------------------------  效果激活卡牌 ---  效果id  ------------ _eid = " + _eid);
                    _event?.Invoke();
                });


            }

        }
        /// <summary>
        /// 激活效果生效卡牌  设置卡牌特效显示
        /// </summary>
        /// <param name="_showItem"></param>
        /// <param name="_eid"></param>
        public void SetCardEffect(SectorItem_Base _showItem, int _eid) {
            // Only logs at present; the item and effect id are not used.
            Debug.Log(" ---- 设置激活效果显示 ------- ");
        }

        /// <summary>
        /// Uses the default 0.6 s wait. A null card returns without invoking _event.
        /// </summary>
        public void AddUserCard(FightCard _fightCard, int _eid, Action _event) {
            if (_fightCard == null) {
                return;
            }
            AddUserCard(_fightCard.Id, _eid, _event);
        }



        /// <summary>
        /// False when the dictionary was never created.
        /// </summary>
        public bool UserCardExist(string _id) {
            if (cardList_User == null) {
                return false;
            }

            return cardList_User.ContainsKey(_id);
        }

        /// <summary>
        /// Registers an externally built item; a repeated id keeps the first entry.
        /// </summary>
        public void AddUserCard(string _id, SectorItem_Base _item) {
            if (cardList_User == null) {
                cardList_User = new Dictionary<string, SectorItem_Base>();
            }


            if (!cardList_User.ContainsKey(_id)) {
                cardList_User.Add(_id, _item);
            }
        }

        /// <summary>
        /// Only unregisters the item; it neither hides nor destroys it.
        /// </summary>
        public void RemoveUserCard(string _id) {
            if (cardList_User == null) {
                return;
            }

            if (cardList_User.ContainsKey(_id)) {
                cardList_User.Remove(_id);
            }



        }

        /// <summary>
        /// Hides each item through SetCardShowAnim(false, true), skipping null entries, then
        /// empties the dictionary.
        /// </summary>
        public void ClearUserCard() {
            Debug.Log(" ----- 清除效果生效卡牌 --- ");

            if (cardList_User == null) {
                return;
            }


            Debug.Log(" ----- 清除效果生效卡牌 ---  000000000 ");


            foreach (KeyValuePair<string, SectorItem_Base> item in cardList_User) {

                if (item.Value != null) {
                    item.Value.SetCardShowAnim(false, true);
                }
            }
            cardList_User.Clear();
        }



        /// <summary>
        /// Sends every activated card to local position (-140, 0, 0) with a second argument of 2.
        /// The cards stay registered in cardList_User.
        /// </summary>
        public void UserCardAnim() {
            Debug.Log(" ------------------------- 55555555555555555555555555 -------- 生效卡牌  后缩动画  ------------------------ ");
            if (cardList_User != null) {
                Vector3 _pos = new Vector3(-140, 0, 0);

                foreach (KeyValuePair<string, SectorItem_Base> item in cardList_User) {
                    item.Value.PlayUserShowAnim(_pos, 2f);
                }
            }
        }

        #endregion

        /// <summary>
        /// Loads the HandCardItem prefab from the combat.ab bundle once, builds a view of type T
        /// under _parent, and resets its scale and position. Every T is created from this same
        /// prefab.
        /// </summary>
        public T InsItemObj<T>(CardData _cardData, Transform _parent) where T : SectorItem_Base {
            if (itemObj == null) {
                itemObj = Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "HandCardItem.prefab");
            }
            T _itemObj = ViewFactory.Create<T>(itemObj, _parent, this);

            _itemObj.transform.localScale = Vector3.one;
            _itemObj.transform.localPosition = Vector3.zero;

            return _itemObj;
        }


    }
}
