/*
 * Handles several combat server replies and sends a few combat requests: block confirmation,
 * moving a deck card into the hand, debug card creation and fatigue reset, settlement, countdown
 * and notice messages, exit, ready, and reconnection. Each Call_ handler receives a
 * MessageResponse, returns early when State is "2", parses the protobuf body, then updates the
 * shared FightStaticData store and the hand, desktop and battlefield views. Reconnection is the
 * longest path. Call_ReconnectionHandler saves the response and then calls SetRoomData.
 * SetRoomData resets and reloads FightStaticData, clears and rebuilds the hands and the
 * battlefield, restores the countdown, and decides which setup request to send next. It then
 * replays the last pending effect choice through HaveChooseEffect.
 */
using System;
using DG.Tweening;
using System.IO;
using UnityEngine;
using System.Collections.Generic;
using BrinoVex;
using Lorlania;

namespace GalneDor
{
    public partial class CombatManage : AView
    {
        /// <summary>
        /// Plays the result of a block confirmation. Effects run through RunEffectList, and the
        /// callback built below is invoked once the effect list has finished. That callback is the
        /// point where the player may act again.
        /// </summary>
        public void Call_BlockConfirmHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 阻挡回调  回调 ---------   ");
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------阻挡回调  失败 --------- Msg = " + obj.Msg);
                return;
            }
            MemoryStream ms = HASocket.ParseMemory(obj.MessageBody);
            BlockConfirmResponse _beanMain = BlockConfirmResponse.Parser.ParseFrom(ms);
            FightDebug.Log(" --------------- 阻挡回调  回调 ---------  _beanMain = " + _beanMain.ToString());
            // Effect playback starts at index 0 and copies the response's actions into a new list,
            // so the protobuf repeated field is not kept.
            RunEffectListData effectListData = new RunEffectListData();
            effectListData.Operuid = obj.Operuid;
            effectListData.index = 0;
            effectListData.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);
            // Runs after all effects finish: it re-enables input, refreshes the hand and
            // re-evaluates active time for the current GameState.
            effectListData.callEvent += () =>
            {
                FightStaticData.CanOperation = true;
                HandCardListUpdate();
                TestActiveTime(FightStaticData.GameState);
                FightDebug.Log(" ---------  阻挡回调  效果执行完毕 ---- - ");
            };
            // When OperType is "1", effects wait for the block animation to finish. In every other
            // case they run at once.
            if (_beanMain.OperType == "1")
            {
                // The blocking card belongs to the local player only when BlockUid equals
                // GameStaticData.PlayerID. Otherwise it is looked up on the opponent's side.
                CombatEum.PlayerType _typeEnum = CombatEum.PlayerType.self;
                if (GameStaticData.PlayerID != _beanMain.BlockUid)
                {
                    _typeEnum = CombatEum.PlayerType.other;
                }
                CombatCardChild card = combatDataManage.GetCardChild(_typeEnum, _beanMain.BlockCid);
                // The card is registered in the block list before its animation starts.
                combatDataManage.AddBlockCardList(card);
                card.BlockAnim(_beanMain.DefSite, () =>
                {
                    RunEffectList(effectListData);
                });
                // The sound starts together with the animation and does not wait for it to end.
                AudioDeviceData.PalyAudioEffect("62", "4");
            }
            else
            {
                RunEffectList(effectListData);
            }
        }
        /// <summary>
        /// Asks the server to swap a hand card (_handID) with a deck card (_groupID). The reply is
        /// processed by Call_MoveGroupToHandHandler.
        /// </summary>
        public void Send_MoveGroupToHandHandler(string _handID, string _groupID)
        {
            FightDebug.Log(" --------------- 卡组移动到手牌  发送 ---------   ");
            MoveGroupToHandRequest _bean = new MoveGroupToHandRequest();
            _bean.HandCid = _handID;
            _bean.GroupCid = _groupID;
            FightNetController.Ins.SendMessage<MoveGroupToHandRequest>(ServiceEnum.MoveGroupToHandHandler, _bean);
        }
        /// <summary>
        /// Applies a hand/deck swap. Both the echoed request (ReqBody) and the response are parsed.
        /// The request supplies the two card ids. The response is used only to check whether any
        /// cards came back.
        /// </summary>
        public void Call_MoveGroupToHandHandler(MessageResponse obj)
        {
            FightDebug.Log(" ---------------卡组移动到手牌  回调 ---------   ");
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------卡组移动到手牌  失败 --------- Msg = " + obj.Msg);
                return;
            }
            MemoryStream ms;
            ms = HASocket.ParseMemory(obj.ReqBody);
            MoveGroupToHandRequest _request = MoveGroupToHandRequest.Parser.ParseFrom(ms);
            MemoryStream m = HASocket.ParseMemory(obj.MessageBody);
            MoveGroupToHandResponse body = MoveGroupToHandResponse.Parser.ParseFrom(m);

            FightDebug.Log(" ------------ 卡组移动到手牌  _beanMain = " + obj.RoomData.ToString());
            // Room data is stored before the empty check, so the local store is updated even when
            // no swap happens.
            FightStaticData.SetNewRoomData(obj.RoomData);
            // A null or empty Cards list means nothing was swapped. Room data is synced, the fight
            // counters are refreshed and the hand is left unchanged.
            if (body.Cards == null || (body.Cards != null && body.Cards.Count == 0))
            {
                FightDebug.Log(" ------------ 返回置换的牌为空 ");
                FightStaticData.SyncRoomData();
                combatDesktop.SetFightNum();
                return;
            }

            CombatEum.PlayerType _typeEnum = CombatEum.PlayerType.NULL;
            HandCardManage _handCardManage = null;
            // The operator decides which side and which hand manager are changed. Any Operuid
            // other than the local player's is treated as the opponent.
            if (GameStaticData.PlayerID == obj.Operuid)
            {
                _typeEnum = CombatEum.PlayerType.self;
                _handCardManage = handCardManage_self;
            }
            else
            {
                _typeEnum = CombatEum.PlayerType.other;
                _handCardManage = handCardManage_other;
            }

            FightDebug.Log(" ----------- 卡组移动到手牌 ");
            //去掉手牌
            SectorItem_Base _item = _handCardManage.GetCardItem(_request.HandCid);
            // The outgoing card is marked as back in the deck before it is removed. RemoveItem is
            // called with false, and the view object is then destroyed explicitly.
            if (_item != null)
            {
                _item.cardData.posType = AreaType.Group;
                _handCardManage.RemoveItem(_item, false);
                _item.Destroy();
            }

            //添加手牌

            CardData _group = FightStaticData.GetAllFightCard(_typeEnum, _request.GroupCid);
            // The incoming card is taken from the locally stored card data for that side. If the
            // id is unknown, nothing is added.
            if (_group != null)
            {
                _group.posType = AreaType.Hand;
                _handCardManage.AddItem(_group);
            }
        }
        
        
        /// <summary>
        /// 调试模式下，，从战场中选牌
        /// </summary>
        public void SelectTargetFromFight_Debug(string _title, Action<CardData> callEvent, SelectType selectType, Action _cancelEvent = null)
        {
            Panle_SelectCardFromFight panle_SelectCardFromFight = Panle_SelectCardFromFight.Init(canvas_UI,this);
            panle_SelectCardFromFight.SetTitle(_title);
            panle_SelectCardFromFight.SetData(callEvent, _cancelEvent);
            panle_SelectCardFromFight.selectType = selectType;
        }

        /// <summary>
        /// Registers the debug reply handlers with FightNetController. SpeGetLuckyMoneyHandler is
        /// routed to the normal Call_GetLuckyMoneyHandler, not to a debug handler.
        /// </summary>
        public void AddMessage_Debug()
        {
            FightNetController.Ins.AddMessage(ServiceEnum.CreateCardHandler, Debug_Call_CreateCardHandler);
            FightNetController.Ins.AddMessage(ServiceEnum.ResetHandler, Debug_Call_ResetHandler);
            FightNetController.Ins.AddMessage(ServiceEnum.SpeGetLuckyMoneyHandler, Call_GetLuckyMoneyHandler);
            FightNetController.Ins.AddMessage(ServiceEnum.IgnoreTechLimitHandler, Debug_Call_IgnoreTechLimitHandler);
        }
        /// <summary>
        /// Sends a debug request that creates _num copies of the card named _name. The new cards
        /// come back through Debug_Call_CreateCardHandler.
        /// </summary>
        public void Debug_Send_CreateCardHandler(String _name, int _num)
        {
            FightDebug.Log(" --------------- 创建卡牌  发送 ---------   ");
            CreateCardRequest _bean = new CreateCardRequest();
            _bean.Count = _num;//选中的卡牌数量，目前默认0，1左右
            _bean.Cname = _name;//选中的牌
            FightNetController.Ins.SendMessage<CreateCardRequest>(ServiceEnum.CreateCardHandler, _bean);
        }

        public void Debug_Call_IgnoreTechLimitHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 忽略科技限制  回调 ---------   ");
            MemoryStream m = HASocket.ParseMemory(obj.MessageBody);
            handCardManage_self.InitCardsShowInPanelColCard();
            handCardManage_self.ShowHandListUpdate();
        }

        /// <summary>
        /// Adds the server-created cards to the operator's hand. This handler does not check State
        /// before parsing.
        /// </summary>
        public void Debug_Call_CreateCardHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 创建卡牌  回调 ---------   ");
            MemoryStream m = HASocket.ParseMemory(obj.MessageBody);
            CreateCardResponse _beanMain = CreateCardResponse.Parser.ParseFrom(m);
            FightDebug.Log(" --------------- 创建卡牌  回调 ---------  _beanMain = " + _beanMain.ToString());
            if (GameStaticData.PlayerID == obj.Operuid)
            {
                // For the local player, each card is stored in FightStaticData, the hand display
                // is refreshed, and the card is added with AddHandList_phone. The column panel is
                // rebuilt once after the loop.
                for (int i = 0; i < _beanMain.FightCards.Count; i++)
                {
                    CardData _createCard = FightStaticData.SetAllFightCard(CombatEum.PlayerType.self,_beanMain.FightCards[i]);
                    handCardManage_self.ShowHandListUpdate();
                    handCardManage_self.AddHandList_phone(_createCard);
                }
                handCardManage_self.InitCardsShowInPanelColCard();
            }
            else
            {
                // For the opponent, each card is added with AddItem first and the hand display is
                // refreshed afterwards. This is the reverse of the local player's order.
                for (int i = 0; i < _beanMain.FightCards.Count; i++)
                {
                    CardData _createCard = FightStaticData.SetAllFightCard(CombatEum.PlayerType.other, _beanMain.FightCards[i]);
                    handCardManage_other.AddItem(_createCard);
                    handCardManage_other.ShowHandListUpdate();
                }
            }
            TestActiveTime(FightStaticData.GameState);
        }
        /// <summary>
        /// Sends a debug request to reset the fatigue state of the card with id _cid.
        /// </summary>
        public void Debug_Send_ResetHandler(String _cid)
        {
            FightDebug.Log(" --------------- 重置疲劳状态  发送 ---------   ");
            ResetRequest _bean = new ResetRequest();
            _bean.Cid = _cid;
            FightNetController.Ins.SendMessage<ResetRequest>(ServiceEnum.ResetHandler, _bean);
        }

        /// <summary>
        /// Refreshes the on-field view of the card named in the reset reply. The update uses the
        /// CardData already held in FightStaticData for that id. Each missing step (no card in the
        /// reply, no stored data, no field child) only logs a message.
        /// </summary>
        public void Debug_Call_ResetHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 重置疲劳状态  回调 ---------   ");
            MemoryStream m = HASocket.ParseMemory(obj.MessageBody);
            ResetResponse _beanMain = ResetResponse.Parser.ParseFrom(m);
            FightDebug.Log(" --------------- 重置疲劳状态  回调 --------- _beanMain = " + _beanMain.ToString());
            if (_beanMain.FightCard != null)
            {
                CardData _card = FightStaticData.GetAllFightCard(_beanMain.FightCard.Id);
                if (_card != null)
                {
                    CombatCardChild _child = GetCardChild(_card) as CombatCardChild;
                    if (_child != null)
                    {
                        _child.CardDataUpdate(_card);
                    }
                    else
                    {
                        FightDebug.Log(" ------------  没有找到 场上 卡牌 -------- ");
                    }
                }
                else
                {
                    FightDebug.Log(" ------------  没有找到卡牌 -------- ");
                }
            }
            else
            {
                FightDebug.Log(" ------------  没有找到卡牌 -------- ");
            }

        }
        /// <summary>
        /// Handles the end-of-fight settlement. The top panel time text is updated before the
        /// failure check, so it changes even when settlement fails.
        /// </summary>
        public void Call_FightSettleHandler(MessageResponse obj)
        {
            FightDebug.Log(" ---------------结算  回调 ---------   " + obj.ToString());
            if (GameStaticData.configvo.isOpenCheat == true && MainHallPanelController.Instance != null && MainHallPanelController.Instance.topPanelView != null)
            {
                MainHallPanelController.Instance.topPanelView.SetMessageTxtDateTime();
            }

            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------结算  失败 --------- Msg = " + obj.Msg);
                return;
            }

            if (obj.MessageBody == null)
            {
                FightDebug.Log(" ---------------结算  MessageBody == null --------- ");
                return;
            }
            // Unlike the other handlers, this one parses MessageBody directly, without
            // HASocket.ParseMemory.
            FightSettleResponse _beanMain = FightSettleResponse.Parser.ParseFrom(obj.MessageBody);
            Debug.Log("_beanMain:" + _beanMain.ToString());
            combatDesktop.CountDownStop();
            fightAudioManage.StopAll();
            // The countdown and all fight audio stop at once. The game-over view opens 2.5 seconds
            // later through a DOTween delayed call.
            DOVirtual.DelayedCall(2.5f, () => { OpenGameOver(_beanMain.Settle); });
        }

        /// <summary>
        /// Sends a reconnection request whose body is an empty Message.
        /// </summary>
        public void Send_ReconnectionHandler()
        {
            FightDebug.Log(" --------------- 断线重连  发送 ---------   ");
            FightNetController.Ins.SendMessage<Message>(ServiceEnum.ReconnectionHandler);
        }
        /// <summary>
        /// Restores the fight after a reconnect. When State is "2", a popup is shown whose confirm
        /// action quits the application, and nothing else happens.
        /// </summary>
        public void Call_ReconnectionHandler(MessageResponse obj)
        {
            FightDebug.Log(" ---------------断线重连  回调 ---------   ");
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------断线重连  失败 --------- Msg = " + obj.Msg);
                string _des = GameStaticData.GetWordValue(244);
                PublicMethodUtils.Instance.SetPopupWindows(1, _des, Application.Quit, null, "", 1, false);
                if (PublicMethodUtils.Instance != null && PublicMethodUtils.Instance.popupController != null)
                {
                    // Moves the shared popup under canvas_UI_Win and resets its scale, position,
                    // rotation and size.
                    RectTransform tr = PublicMethodUtils.Instance.popupController.transform.GetComponent<RectTransform>();
                    tr.parent = Self.canvas_UI_Win;
                    tr.localScale = Vector3.one;
                    tr.localPosition = Vector3.zero;
                    tr.localEulerAngles = Vector3.zero;
                    tr.sizeDelta = Vector3.zero;
                }
                return;
            }
            MemoryStream m = HASocket.ParseMemory(obj.MessageBody);
            ReconnectionResponse _beanMain = ReconnectionResponse.Parser.ParseFrom(m);
            // The full response and the raw message are both saved in FightStaticData, and the
            // network retry counter is reset to zero.
            FightStaticData.reconnection = _beanMain;
            FightStaticData.reconnctionMessage = obj;
            FightNetController.Ins.connectNum = 0;
            CloseLoadWin();
            // Rebuilding happens only when the reply's Operuid is the local player. For any other
            // operator the reply is only logged.
            if (GameStaticData.PlayerID == obj.Operuid)
            {
                SetRoomData(_beanMain);
            }
            else
            {
                FightDebug.Log("   断线重连   不是自己 ===== *------------- ");
            }
        }

        /// <summary>
        /// Rebuilds the whole client fight state from a reconnection snapshot. The store is reset,
        /// filled with RoomData and synced before any view reads from it. The later GetFightUser
        /// and GetAllFightCard calls depend on this order.
        /// </summary>
        public void SetRoomData(ReconnectionResponse _beanMain)
        {
            FightDebug.Log(" --------------- 断线重连  回调 ---------  _beanMain = " + _beanMain.ToString());
            FightDebug.Log(" --------------- 断线重连  回调 ---------  ServiceName = " + _beanMain.ServiceName);
            FightDebug.Log(" --------------- 断线重连  回调 ---------  Operuid = " + _beanMain.Operuid);
            FightDebug.Log(" --------------- 断线重连  回调 ---------  Round = " + _beanMain.RoomData.Round);

            FightStaticData.Reset();
            FightStaticData.SetNewRoomData(_beanMain.RoomData);
            FightStaticData.SyncRoomData();
            FightStaticData.CardTechInit();
            combatDesktop.SetFightNum();
            SetFightData(_beanMain.RoomData.FightUsers, true);
            SetRoomID(FightStaticData.GetRoomID());
            combatDataManage.ResetList();
            combatDesktop.PlayerDataInit(FightStaticData.fightUserList, true);
            // These two users are read once and reused below for action count, hand ids, tech and
            // cost. Both are expected to exist in the snapshot.
            FightUser _userInfo_self = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            FightUser _userInfo_other = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            FightDebug.Log("--------------- 这是召唤个数  ********  ActionCount = " + _userInfo_self.FightUserBase.ActionCount);
            FightStaticData.currBoutCallNum = _userInfo_self.FightUserBase.ActionCount;
            PlayCardGourdAnim(CombatEum.PlayerType.self, 1);
            PlayCardGourdAnim(CombatEum.PlayerType.other, 1);
            // The cost passed to SetOperateType belongs to the side named by Operuid: the local
            // player's cost when they operate, otherwise the opponent's.
            if (GameStaticData.PlayerID == _beanMain.Operuid)
            {
                SetOperateType(_beanMain.Operuid, _beanMain.RoomData.Stage, FightStaticData.GetNewFightUser(CombatEum.PlayerType.self).FightUserBase.Cost);
            }
            else
            {
                SetOperateType(_beanMain.Operuid, _beanMain.RoomData.Stage, FightStaticData.GetNewFightUser(CombatEum.PlayerType.other).FightUserBase.Cost);
            }
            combatDesktop.SetTiopShow();
            combatDesktop.SetPlayTurnend();
            combatDesktop.ShowCostInit(true,true);
            handCardManage_self.SetTiopShow();
            SetCurrBoutSente(1);
            // All hand and battlefield views are emptied before the snapshot's cards are placed
            // again, so cards from before the disconnect do not remain.
            ClearHandList();
            ClearCombatCardList();
            handCardManage_self.HandListClear();
            handCardManage_other.HandListClear();
            List<FightCard> _hasCardList = new List<FightCard>();
            List<FightCard> _hasCardList_other = new List<FightCard>();
            // Each card is assigned to a side by its Uid. Site "2" cards become hand cards only if
            // their id is in that user's HandCids. Site "1" cards go to the battlefield only if no
            // child for that id exists there yet.
            for (int i = 0; i < _beanMain.RoomData.FightCards.Count; i++)
            {
                FightCard _fightCard = _beanMain.RoomData.FightCards[i];
                CombatEum.PlayerType _typeEnum = CombatEum.PlayerType.NULL;
                HandCardManage _handCardManage = null;
                FightUser _userInfo = null;
                if (GameStaticData.PlayerID == _fightCard.Uid)
                {
                    _typeEnum = CombatEum.PlayerType.self;
                    _handCardManage = handCardManage_self;
                    _userInfo = _userInfo_self;
                }
                else
                {
                    _typeEnum = CombatEum.PlayerType.other;
                    _handCardManage = handCardManage_other;
                    _userInfo = _userInfo_other;
                }
                CardData _card = FightStaticData.GetAllFightCard(_typeEnum, _fightCard.Id);
                if (_fightCard.Site == "2")
                {
                    if (_userInfo.HandCids.Contains(_fightCard.Id))
                    {
                        if (_typeEnum == CombatEum.PlayerType.self)
                        {
                            _hasCardList.Add(_fightCard);
                        }
                        else
                        {
                            _hasCardList_other.Add(_fightCard);
                        }
                        _handCardManage.AddHandList_phone(_card);
                    }
                }
                else if (_fightCard.Site == "1" && combatDataManage.GetCardChild(_typeEnum, _fightCard.Id) == null)
                {
                    // Only CardOnSite values 0 and 1 create a battlefield child. Values 6 and
                    // others are logged and not placed.
                    if (_fightCard.CardOnSite == 0 || _fightCard.CardOnSite == 1)
                    {
                        CombatCardChild _child = combatDataManage.SetCardToBattle(_typeEnum, _fightCard.FieldSite, _card);
                        _child.SetTroopsData(_fightCard.ArmyCids);
                        // A tiredState of 2 restores the fatigued look on the new child.
                        if (_card.tiredState == 2)
                        {
                            _child.SetTried(true);
                        }
                    }
                    else if (_fightCard.CardOnSite == 6)
                    {
                        FightDebug.Log(" -----  部队  单位 -------- ");
                    }
                    else
                    {
                        FightDebug.Log(" ----- 非 部队  携带单位 -------- ");
                    }
                }
            }
            handCardManage_self.SetTech(_userInfo_self.FightUserBase.Tech, true);
            handCardManage_self.SetCost(_userInfo_self.FightUserBase.Cost, true);
            handCardManage_other.SetTech(_userInfo_other.FightUserBase.Tech, true);
            handCardManage_other.SetCost(_userInfo_other.FightUserBase.Cost, true);
            handCardManage_self.SetCallNum();
            // The hand displays are refreshed from the server's HandCids lists, which give the
            // hand contents after reconnection.
            handCardManage_self.ShowHandListUpdate(_userInfo_self.HandCids);
            handCardManage_other.ShowHandListUpdate(_userInfo_other.HandCids);
            handCardManage_self.InitCardsShow();
            handCardManage_other.InitCardsShow();
            handCardManage_self.InitCardsShowInPanelColCard();
            // Attack effects on both sides are turned on only when GameState is 7, and off in
            // every other state.
            if (FightStaticData.GameState == 7)
            {
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.self, true);
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.other, true);
            }
            else
            {
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.self, false);
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.other, false);
            }
            FightDebug.Log(" ************* ------------ CountDown = " + _beanMain.CountDown);
            // spamTime stays zero when the snapshot has no CountDown. That also makes the later
            // "more than 2 seconds" check fail.
            TimeSpan spamTime = default(TimeSpan);
            if (_beanMain.CountDown != null)
            {
                //重置
                FightDebug.Log(" ************* ------------ Systemtime = " + _beanMain.CountDown.Systemtime);
                FightDebug.Log(" ************* ------------ DateTime.UtcNow = " + System.DateTime.UtcNow);
                CombatEum.PlayerType _playerTypeEnum = CombatEum.PlayerType.self;
                // Example with Duration 30 and SpareDuration 20: _countDownCount is 10. A clock
                // gap of 4 s keeps _time at 0 and sets _countDownDu to 6. A gap of 12 s exceeds
                // 10, so _time becomes 1, _countDownCount becomes 20 and _countDownDu becomes 30 -
                // 12 = 18.
                int _countDownCount = _beanMain.CountDown.Duration - _beanMain.CountDown.SpareDuration;
                int _countDownDu = _beanMain.CountDown.Duration;
                int _time = 0;
                DateTime time1 = DateTime.UtcNow;
                // The gap is the client's current UTC time minus the server's Systemtime string,
                // as parsed by Convert.ToDateTime.
                DateTime time2 = Convert.ToDateTime(_beanMain.CountDown.Systemtime);
                spamTime = time1 - time2;
                FightDebug.Log("时间差，以du秒计 " + spamTime.TotalSeconds);
                if (spamTime.TotalSeconds > _countDownCount)
                { 
                    _time = 1;
                    _countDownCount = _beanMain.CountDown.SpareDuration;
                    _countDownDu = _beanMain.CountDown.Duration - (int)spamTime.TotalSeconds;
                }
                else
                {
                    _countDownDu = _countDownCount - (int)spamTime.TotalSeconds;
                }
                // The countdown is shown on the local player's side only when its Uid is the local
                // player's id.
                if (GameStaticData.PlayerID != _beanMain.CountDown.Uid)
                {
                    _playerTypeEnum = CombatEum.PlayerType.other;
                }
                currCountDown = _beanMain.CountDown;
                combatDesktop.PlayCountDownAnim(_playerTypeEnum, _countDownCount, _countDownDu, _time);
            }
            FightDebug.Log(" -------------- ************ 游戏阶段 FightStaticData.GameState = " + FightStaticData.GameState);
            FightDebug.Log(" -------------- ************ 游戏阶段 FightStaticData.GerCurrBoutNum = " + FightStaticData.GerCurrBoutNum());
            FightDebug.Log(" ---- DrawCardUids = " + _beanMain.DrawCardUids.Count);
            FightDebug.Log(" ---- ChooseTechUids = " + _beanMain.ChooseTechUids.Count);
            FightDebug.Log(" ---- FightReadyUids = " + _beanMain.FightReadyUids.Count);
            // Setup resumes in order. The client first sends ready if it is not in FightReadyUids.
            // Otherwise, only when GameState is 1 and the gap is over 2 s, it checks the rest on
            // round 1. It deals if the player has not drawn, opens the hand panel if
            // SwitchCardCount is below 1, and otherwise sends action completed if no tech has been
            // chosen.
            if (_beanMain.FightReadyUids.Contains(GameStaticData.PlayerID) == false)
            {
                Send_FightReadyHandler();
            }
            else if (FightStaticData.GameState == 1 && spamTime.TotalSeconds > 2)
            {
                if (FightStaticData.GerCurrBoutNum() == 1 && _beanMain.DrawCardUids.Contains(GameStaticData.PlayerID) == false)
                {
                    FightDebug.Log(" ------------- 第一次初始化手牌 ------ 自己 ");
                    SendDealHandler(1, 7);
                }
                else if (FightStaticData.GerCurrBoutNum() == 1 && _userInfo_self.FightUserBase.SwitchCardCount < 1)
                {
                    FightDebug.Log(" ------------- 第一次初始化手牌 ------ 自己 ");
                    OpenPanleHandCard(_userInfo_self.HandCids);
                }
                else if (_beanMain.ChooseTechUids.Contains(GameStaticData.PlayerID) == false)
                {
                    Send_ActionCompletedHandler();
                }
            }
            Update_EffCD();
            TestActiveTime(FightStaticData.GameState);

            // ServiceName must match a ServiceEnum member name, ignoring case, or Enum.Parse
            // throws. It names the last step the server handled, and LastStepData holds that
            // step's response bytes.
            ServiceEnum _areaEnum = (ServiceEnum)Enum.Parse(typeof(ServiceEnum), _beanMain.ServiceName.ToUpper(), true);
            FightDebug.Log(" ---------- ************ _areaEnum = " + _areaEnum);
            // Most steps reopen a pending effect choice through HaveChooseEffect.
            // BlockNoticeHandler replays the block through DoBlock. The listed lucky-money,
            // trigger, army-position and sync steps, like any unlisted one, need no replay.
            switch (_areaEnum)
            {
                case ServiceEnum.ChooseEffectTargetHandler:
                    ChooseEffectTargetResponse response1 = ChooseEffectTargetResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response1.FightEffectActions);
                    break;
                case ServiceEnum.FightHandler:
                    FightResponse response = FightResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response.Fight.FightEffectActions);
                    break;
                case ServiceEnum.ExchangeActionHandler:
                    ExchangeActionResponse response2 = ExchangeActionResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response2.FightEffectActions);
                    break;
                case ServiceEnum.BreakRankArmyHandler://破阵					
                    BreakRankArmyResponse response3 = BreakRankArmyResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response3.FightEffectActions);
                    break;
                case ServiceEnum.CardEnterHandler://进场					
                    CardEnterResponse response7 = CardEnterResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response7.FightEffectActions);
                    break;
                case ServiceEnum.JoinArmyHandler://加入部队					
                    JoinArmyResponse response8 = JoinArmyResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response8.FightEffectActions);
                    break;
                case ServiceEnum.MoveCardHandler://对单位使用					
                    MoveCardResponse response9 = MoveCardResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response9.FightEffectActions);
                    break;
                case ServiceEnum.PassiveJoinArmyHandler://被动加入部队触发		
                    PassiveJoinArmyResponse response10 = PassiveJoinArmyResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response10.FightEffectActions);
                    break;
                case ServiceEnum.PointTriggerHandler://点击触发					
                    PointTriggerResponse response11 = PointTriggerResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response11.FightEffectActions);
                    break;
                case ServiceEnum.PromoteHandler://进阶					
                    PromoteResponse response12 = PromoteResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response12.FightEffectActions);
                    break;
                case ServiceEnum.TiredCardHandler://疲劳(重置卡牌状态)			
                    TiredCardResponse response13 = TiredCardResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    HaveChooseEffect(response13.FightEffectActions);
                    break;
                case ServiceEnum.BlockNoticeHandler://阻挡					
                    BlockNoticeResponse _bean = BlockNoticeResponse.Parser.ParseFrom(_beanMain.LastStepData);
                    DoBlock(_bean);
                    break;
                case ServiceEnum.AdjustArmyPositionHandler://调整部队位置
                case ServiceEnum.GetLuckyMoneyHandler://抽红包回调
                case ServiceEnum.UseLuckyMoneyHandler://使用红包
                case ServiceEnum.TakeTriggerHandler://使用触发回调
                case ServiceEnum.SyncRoomDataHandler://同步数据
                default:
                    break;
            }
        }

        /// <summary>
        /// Asks the AI network controller to reconnect.
        /// </summary>
        private void ReconnectAiNet()
        {
            FightDebug.AiLog("Ai发送断线重连");
            AiFightNetController.Ins.ReconnectAiNet();
        }

        /// <summary>
        /// 断线重连时 效果选择弹窗的处理
        /// </summary>
        /// <param name="_effectList"></param>
        public void HaveChooseEffect(IList<FightEffectAction> _effectList)
        {
            FightDebug.Log(" ******************************  断线  效果弹窗处理 --- " + _effectList.ToString());
            if (_effectList == null || _effectList.Count == 0)
            {
                FightDebug.Log("-----  断线重连   效果列表为空 -------");
                return;
            }
            // For example, with three actions, index 2 is inspected. Earlier actions are treated
            // as already resolved.
            int _itemNum = _effectList.Count;
            FightEffectAction _fightEffect = _effectList[_itemNum - 1];
            if (_fightEffect.Uid != GameStaticData.PlayerID)
            {
                return;
            }
            FightDebug.Log(" ******************************  断线  效果弹窗处理 --- _fightEffect = " + _fightEffect.ToString());
            if (_fightEffect.Choose == 2)
            {
                // The card is looked up by Cid across all stored cards. GetCardList receives it
                // together with the action to rebuild the choice.
                CardData _cardItem = FightStaticData.GetAllFightCard(_fightEffect.Cid);
                FightDebug.Log(" *************** 断线 ------------- _cardItem = " + _cardItem);
                GetCardList(_cardItem, _fightEffect);
            }
        }
        /// <summary>
        /// Passes the server's countdown straight to the desktop with a second argument of 0. The
        /// other fields are only logged.
        /// </summary>
        public void Call_CountDownHandler(MessageResponse obj)
        {
            FightDebug.Log(" ---------------通知倒计时  回调 ---------   ");
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------通知倒计时  失败 --------- Msg = " + obj.Msg);
                return;
            }
            MemoryStream m = HASocket.ParseMemory(obj.MessageBody);
            CountDownResponse _beanMain = CountDownResponse.Parser.ParseFrom(m);
            FightDebug.Log(" ************** showWinType = " + showWinType);
            FightDebug.Log(" --------------- 通知倒计时  回调 ---------  _beanMain = " + _beanMain.ToString());
            FightDebug.Log(" --------------- 通知倒计时  回调 ---------  Uid = " + _beanMain.CountDown.Uid);
            FightDebug.Log(" --------------- 通知倒计时  回调 ---------  GameStaticData.PlayerID  = " + GameStaticData.PlayerID);
            combatDesktop.SetCountDown(_beanMain.CountDown, 0);


        }

        /// <summary>
        /// Handles server notices. Notice "1" opens the tech upgrade panel once. It is skipped if
        /// tech was already chosen, when the player is spectating, or while the exit panel is open.
        /// Notice "2" is only logged.
        /// </summary>
        public void Call_FightNoticeHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 服务器通知客户端执行动作  回调 ---------   ");
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------服务器通知客户端执行动作  失败 --------- Msg = " + obj.Msg);
                return;
            }
            MemoryStream m = HASocket.ParseMemory(obj.MessageBody);
            FightNoticeResponse _beanMain = FightNoticeResponse.Parser.ParseFrom(m);
            FightDebug.Log(" --------------- 服务器通知客户端执行动作  回调 ---------  _beanMain = " + _beanMain.ToString());
            if ("1" == _beanMain.Notice)
            {
                if (FightStaticData.isGetTech == true)
                {
                    FightDebug.Log("  已经选择过科技 ---- ");
                    return;
                }
                else
                {
                    if (GameStaticData.IsWatchCombat == false && Panel_ExitGame.Self == null)
                    {
                        OpenUpgradeTech();
                    }
                }
            }
            else if ("2" == _beanMain.Notice)
            {
                FightDebug.Log(" ------------------ 通知阻挡  ----------- ");
            }
        }
        /// <summary>
        /// Only failure is reported here. A successful reply changes no state.
        /// </summary>
        public void Call_ActionCompletedHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 动作完成  回调 ---------   ");
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------动作完成  失败 --------- Msg = " + obj.Msg);
                return;
            }
        }
        /// <summary>
        /// The heartbeat coroutine is stopped through ILBridge before the exit request is sent, so
        /// no heartbeat follows the exit.
        /// </summary>
        public void Send_ExitFightHandler()
        {
            FightDebug.Log(" --------------- 退出战斗  发送 ---------   ");
            if (FightNetController.Ins != null && FightNetController.Ins.heartBeatCoroutine != null)
            {
                Zero.ILBridge.Ins.StopCoroutine(FightNetController.Ins.heartBeatCoroutine);
            }
            FightNetController.Ins.SendMessage<Message>(ServiceEnum.ExitFightHandler);
        }
        public void Call_ExitFightHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 退出战斗  回调 --------- ");
            if (canvas_UI == null)
            {
                return;
            }
        }

        /// <summary>
        /// Sends a ready request with an empty Message body. SetRoomData calls this when the local
        /// player is missing from FightReadyUids.
        /// </summary>
        public void Send_FightReadyHandler()
        {
            FightDebug.Log(" --------------- 战斗准备  发送 ---------   ");
            FightNetController.Ins.SendMessage<Message>(ServiceEnum.FightReadyHandler);
        }

    }
}
