/*
 * Handles the client side of the combat network protocol inside the CombatManage view. Each Send_
 * method builds a protobuf request and sends it through FightNetController.Ins.SendMessage, and
 * each Call_ method handles a MessageResponse. A Call_ method treats State "2" as failure and
 * otherwise parses ReqBody and MessageBody with HASocket.ParseMemory and the type's Parser. It
 * then refreshes room data and the fight counter, and updates self or opponent UI depending on
 * whether obj.Operuid equals GameStaticData.PlayerID. Most callbacks finish by passing the
 * server's effect actions to RunEffectList with a callEvent continuation. The FightStaticData
 * flags CanOperation, isAttack, isClickExchange and isOpenSelectWin are shared state: senders and
 * callbacks clear them to lock input, and failure paths or callEvent set them again.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using BrinoVex;
using System.Linq;
using Lorlania;

namespace GalneDor
{
    /// <summary>        
    /// 战斗管理 
    /// </summary>                  
    public partial class CombatManage : AView
    {
        /// <summary>
        /// Handles the ready-stage reply. Perform 2 requests cards through SendDealHandler(1, 7),
        /// Perform 3 opens the game-over panel with SetInfo(true), and any other Perform value does
        /// nothing.
        /// </summary>
        public void Call_FightReadyHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 战斗准备  回调 ---------   ");
            FightDebug.Log(" ---------------战斗准备  --------- Operuid = " + obj.Operuid);
            // The failure check runs before any parsing, so the body of a failed reply is never
            // read.
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------战斗准备  失败 --------- Msg = " + obj.Msg);
                return;
            }
            // Only MessageBody is parsed here; the request echo in ReqBody is not needed for the
            // ready stage.
            var beanStream = HASocket.ParseMemory(obj.MessageBody);

            FightReadyResponse _beanReq =
                FightReadyResponse.Parser.ParseFrom(beanStream);

            FightDebug.Log(" ---------------战斗准备  --------- _beanReq = " + _beanReq.ToString());

            if (_beanReq.Perform == 2)
            {
                FightDebug.Log("     双方 准备完毕 ---- 请求手牌       ");
                SendDealHandler(1, 7);
            }
            else if (_beanReq.Perform == 3)
            {
                Panle_GameOver.Init(canvas_UI_Win, this).SetInfo(true);
            }
        }

        /// <summary>
        /// 动作完成
        /// </summary>
        public void Send_ActionCompletedHandler()
        {
            FightDebug.Log(" --------------- 作战阶段  动作完成  发送 ---------   ");

            // In watch mode nothing is sent, but CanOperation is still set to true below, so the
            // local UI unlocks in both cases.
            if (!GameStaticData.IsWatchCombat)
            {
                FightNetController.Ins.SendMessage<Lorlania.Message>(Lorlania.ServiceEnum.ActionCompletedHandler, null);
            }

            FightStaticData.CanOperation = true;
        }

        /// <summary>
        /// 被动加入部队
        /// </summary>
        public void Send_PassiveJoinArmyHandler(string _cid, int _startPos, int _targetPos, List<String> _armyCids, int _joinType = 1)
        {
            FightDebug.Log(" --------------- 被动加入部队  发送 ---------   ");

            // Board positions are converted for the self side with CardDataTool.SetFightSite
            // before they go into the request.
            PassiveJoinArmyRequest _data = new PassiveJoinArmyRequest();
            _data.Cid = _cid;
            // StartSite is filled only for a positive _startPos; otherwise it keeps the protobuf
            // default. The receiving handler reads StartSite only when JoinArmyType is not 2.
            if (_startPos > 0)
            {
                _data.StartSite = CardDataTool.SetFightSite(_startPos, CombatEum.PlayerType.self);
            }
            _data.TargetSite = CardDataTool.SetFightSite(_targetPos, CombatEum.PlayerType.self);
            _data.JoinArmyType = _joinType;
            for (int i = 0; i < _armyCids.Count; i++)
            {
                _data.ArmyCids.Add(_armyCids[i]);
            }
            FightNetController.Ins.SendMessage<Lorlania.PassiveJoinArmyRequest>(Lorlania.ServiceEnum.PassiveJoinArmyHandler, _data);
            // Input stays locked after sending. In Call_PassiveJoinArmyHandler, CanOperation goes
            // back to true only in the opponent branch, on failure or in the effect continuation.
            FightStaticData.CanOperation = false;
        }

        /// <summary>
        /// Splits on the operator. The local player's own echo goes whole to combatDataManage and
        /// then the hand cost display is refreshed. An opponent's move is parsed and replayed on
        /// the opponent's side of the board.
        /// </summary>
        public void Call_PassiveJoinArmyHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 同步房间数据  回调 --------- Operuid = " + obj.Operuid);
            // The State "2" check sits only in the opponent branch, so a failed reply for the
            // local player's own action also goes to combatDataManage.
            if (GameStaticData.PlayerID == obj.Operuid)
            {
                combatDataManage.Call_PassiveJoinArmyHandler(obj);

                var _userTemp = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
                if (_userTemp != null)
                {
                    // 更新 我的费用显示
                    handCardManage_self.CardListShowUpdate(_userTemp.FightUserBase.Cost);
                }
            }
            else
            {
                if (obj.State == "2")
                {
                    FightDebug.Log(" ---------------同步房间数据  失败 --------- Msg = " + obj.Msg);
                    FightStaticData.CanOperation = true;
                    return;
                }
                // The request echo in ReqBody supplies Cid, sites and join type; the response in
                // MessageBody supplies the synced cards and effect actions.
                var beanStream = HASocket.ParseMemory(obj.ReqBody);

                PassiveJoinArmyRequest _beanReq =
                    PassiveJoinArmyRequest.Parser.ParseFrom(beanStream);

                var beanStream1 = HASocket.ParseMemory(obj.MessageBody);

                PassiveJoinArmyResponse _beanMain =
                    PassiveJoinArmyResponse.Parser.ParseFrom(beanStream1);

                FightDebug.Log(" --------------- 同步房间数据  回调 --------- _beanMain = " + _beanMain);
                FightStaticData.SyncRoomData();
                FightStaticData.SetNewRoomData(obj.RoomData);
                combatDesktop.SetFightNum();

                // Join type 2 brings a card from the opponent's hand. The card that already
                // occupies TargetSite is saved, the slot is cleared, and the new card is placed
                // there and joined to the saved card with SetTroops(-1, ...). The card is then
                // removed from the opponent's hand.
                if (_beanReq.JoinArmyType == 2)
                {
                    // 增加牌逻辑
                    CombatCardChild _targetCardChild = null;

                    var _cardInfo = FightStaticData.GetAllFightCard(_beanReq.Cid);

                    var _handCard = handCardManage_other.GetCardItem(_beanReq.Cid);

                    _targetCardChild = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _beanReq.TargetSite);
                    // The slot is cleared before SetCardToBattle, and the previous occupant
                    // survives only in _targetCardChild.
                    combatDataManage.SetPosCardChild(CombatEum.PlayerType.other, _beanReq.TargetSite, null);

                    combatDataManage.SetCardToBattle(CombatEum.PlayerType.other, _beanReq.TargetSite, _cardInfo).SetTroops(-1, _targetCardChild);

                    handCardManage_other.RemoveItem(_cardInfo.ID);
                }
                else
                {

                    // Any other join type moves a board card. The start card is joined to the card
                    // at TargetSite, written into TargetSite, and StartSite is emptied. Both
                    // children are read before either slot is overwritten.
                    var _startCard = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _beanReq.StartSite);
                    var _targetCard = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _beanReq.TargetSite);

                    _startCard.SetTroops(-1, _targetCard);

                    combatDataManage.SetPosCardChild(CombatEum.PlayerType.other, _beanReq.TargetSite, _startCard);
                    combatDataManage.SetPosCardChild(CombatEum.PlayerType.other, _beanReq.StartSite, null);
                }

                // Card data for the opponent side is refreshed from the response after the
                // positional changes have been made.
                combatDataManage.AyncCardData(CombatEum.PlayerType.other, _beanMain.FightCards);

                // index 0 starts the effect list at its first action. The actions are copied into
                // a new List, and callEvent is the continuation handed to RunEffectList.
                RunEffectListData _cardData = new RunEffectListData();
                _cardData.Operuid = obj.Operuid;
                _cardData.index = 0;
                _cardData.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);
                _cardData.callEvent += () =>
                {
                    // Unlocks input, refreshes the hand buttons and re-checks the active time for
                    // the current GameState.
                    FightStaticData.CanOperation = true;
                    HandCardListUpdate();
                    TestActiveTime(FightStaticData.GameState);
                    FightDebug.Log(" ---------  加入部队  效果执行完毕 ---- - ");
                };
                RunEffectList(_cardData);
            }
        }


        /// <summary>
        /// 同步房间数据
        /// </summary>
        public void Send_SyncRoomDataHandler()
        {
            FightDebug.Log(" --------------- 同步房间数据  发送 ---------   ");
            FightNetController.Ins.SendMessage<Lorlania.Message>(Lorlania.ServiceEnum.SyncRoomDataHandler, null);
        }

        /// <summary>
        /// Replaces the local room state from the RoomData carried inside the response body, not
        /// from obj.RoomData. Users and cards are set separately after the room data. No UI is
        /// refreshed here.
        /// </summary>
        public void Call_SyncRoomDataHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 同步房间数据  回调 --------- Operuid = " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------同步房间数据  失败 --------- Msg = " + obj.Msg);
                return;
            }
            var beanStream = HASocket.ParseMemory(obj.MessageBody);

            SyncRoomDataResponse _beanMain =
                SyncRoomDataResponse.Parser.ParseFrom(beanStream);

            FightDebug.Log(" ---------------同步房间数据  --------- _beanMain FightUsers = " + _beanMain.RoomData.FightUsers.ToString());
            FightDebug.Log(" ---------------同步房间数据  --------- _beanMain FightCards = " + _beanMain.RoomData.FightCards.ToString());
            FightStaticData.SetNewRoomData(_beanMain.RoomData);
            FightStaticData.SetFightUser(_beanMain.RoomData.FightUsers);
            FightStaticData.SetAllFightCard(_beanMain.RoomData.FightCards);
        }

        /// <summary>
        /// 疲劳卡牌
        /// </summary>
        public void Send_TiredCardHanlder(string _cid)
        {
            FightDebug.Log(" --------------- 疲劳卡牌  发送 ---------  _cid = " + _cid);

            TiredCardRequest _data = new TiredCardRequest();
            _data.Cid = _cid;
            FightDebug.Log(" --------------------疲劳卡牌 --- data = " + _data.ToString());
            FightNetController.Ins.SendMessage<Lorlania.TiredCardRequest>(Lorlania.ServiceEnum.TiredCardHandler, _data);
            // isAttack is cleared as soon as the tired request is sent, and the callback clears it
            // again.
            FightStaticData.isAttack = false;
        }

        /// <summary>
        /// Marks the card named in the request as tired by finding its scene item through
        /// GetCardChild and calling SetTried(true). If the item is missing, only a log line is
        /// written.
        /// </summary>
        public void Call_TiredCardHanlder(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 疲劳卡牌  回调 --------- Operuid = " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------疲劳卡牌  失败 --------- Msg = " + obj.Msg);
                return;
            }
            var beanStream = HASocket.ParseMemory(obj.ReqBody);

            TiredCardRequest _beanReq =
                TiredCardRequest.Parser.ParseFrom(beanStream);

            var beanStream1 = HASocket.ParseMemory(obj.MessageBody);

            TiredCardResponse _beanMain =
                TiredCardResponse.Parser.ParseFrom(beanStream1);

            FightDebug.Log(" ---------------疲劳卡牌  --------- _beanMain = " + _beanMain.ToString());
            FightStaticData.SyncRoomData();
            FightStaticData.SetNewRoomData(obj.RoomData);
            combatDesktop.SetFightNum();
            FightStaticData.isAttack = false;

            // The card is looked up by the Cid from the request echo, after the new room data has
            // been stored.
            var _cardTemp = FightStaticData.GetAllFightCard(_beanReq.Cid);

            SectorItem_Base itemBase = GetCardChild(_cardTemp);
            if (itemBase != null)
            {
                itemBase.SetTried(true);
            }
            else
            {
                FightDebug.Log(" -----  _cardItem == null ---- ");
            }

            // With zero effect actions, the action is reported complete at once, which also sets
            // CanOperation to true. With, for example, two actions, RunEffectList runs them with
            // no callEvent, so this handler sets no flags afterwards.
            if (_beanMain.FightEffectActions.Count == 0)
            {
                Send_ActionCompletedHandler();
            }
            else
            {
                RunEffectListData _cardData = new RunEffectListData();
                _cardData.Operuid = obj.Operuid;
                _cardData.index = 0;
                _cardData.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);

                RunEffectList(_cardData);
            }
        }


        /// <summary>
        /// 选择效果目标
        /// </summary>
        public void Send_TakeTriggerHandler(string _cid, int _cancle, List<EffectTargetItem> _effTargetList)
        {
            FightDebug.Log(" --------------- 选择效果目标   ---------  ");
            // _cancle is passed through unchanged. A null _effTargetList sends a request with no
            // effect targets.
            TakeTriggerRequest _data = new TakeTriggerRequest();
            _data.Cid = _cid;
            _data.Cancle = _cancle;
            if (_effTargetList != null)
            {
                FightDebug.Log(" --------------- 选择效果目标  发送 ---------  " + _effTargetList.Count);
                for (int i = 0; i < _effTargetList.Count; i++)
                {
                    EffectTarget _temp = new EffectTarget();
                    _temp.Ceid = _effTargetList[i].ceID;

                    FightDebug.Log(" --------------- 选择效果目标  发送 --------- TargetCids = " + _effTargetList[i].TargetCids.Count);
                    FightDebug.Log(" --------------- 选择效果目标  发送 --------- Actionparams = " + _effTargetList[i].Actionparams.Count);
                    // An entry with no target ids is still added with only its Ceid. Actionparams
                    // are copied only when target ids are present, so parameters never travel
                    // without targets.
                    if (_effTargetList[i].TargetCids != null && _effTargetList[i].TargetCids.Count > 0)
                    {
                        _temp.TargetCids.AddRange(_effTargetList[i].TargetCids);

                        if (_effTargetList[i].Actionparams != null && _effTargetList[i].Actionparams.Count > 0)
                        {
                            _temp.Actionparams.AddRange(_effTargetList[i].Actionparams);
                        }
                    }
                    _data.EffectTargets.Add(_temp);
                }
            }
            FightDebug.Log(" --------------- 选择效果目标  发送 --------- data = " + _data.ToString());
            // isClickExchange stays false until the callback sets it again, either on failure or
            // in the effect continuation.
            FightStaticData.isClickExchange = false;
            FightNetController.Ins.SendMessage<Lorlania.TakeTriggerRequest>(Lorlania.ServiceEnum.TakeTriggerHandler, _data);
        }

        /// <summary>
        /// On failure, restores CanOperation and isClickExchange. On success, it syncs room data,
        /// locks input and refreshes the acting side's hand. It then runs the effects and finally
        /// may play a sound for the triggered card.
        /// </summary>
        public void Call_TakeTriggerHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 主动触发  回调 --------- Operuid = " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------主动触发  失败 --------- Msg = " + obj.Msg);
                FightStaticData.CanOperation = true;
                FightStaticData.isClickExchange = true;
                return;
            }
            var beanStream = HASocket.ParseMemory(obj.ReqBody);

            TakeTriggerRequest _beanReq =
                TakeTriggerRequest.Parser.ParseFrom(beanStream);

            var beanStream1 = HASocket.ParseMemory(obj.MessageBody);

            TakeTriggerResponse _beanMain =
                TakeTriggerResponse.Parser.ParseFrom(beanStream1);

            FightDebug.Log(" ---------------主动触发  --------- _beanMain = " + _beanMain.ToString());
            FightStaticData.SyncRoomData();
            FightStaticData.SetNewRoomData(obj.RoomData);
            combatDesktop.SetFightNum();
            FightStaticData.CanOperation = false;

            if (GameStaticData.PlayerID == obj.Operuid)
            {
                var _fightUserTemp = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
                if (_fightUserTemp != null)
                {
                    handCardManage_self.CardListShowUpdate(_fightUserTemp.FightUserBase.Cost);

                    // 更新手牌 
                    handCardManage_self.ShowHandListUpdate();
                }
                // Only the local player's echo clears the cards held by animCardManage and
                // re-checks the active time immediately.
                animCardManage.ClearUserCard();
                TestActiveTime(FightStaticData.GameState);
            }
            else
            {
                handCardManage_other.ShowHandListUpdate();
            }

            RunEffectListData _cardData = new RunEffectListData();
            _cardData.Operuid = obj.Operuid;
            _cardData.index = 0;
            _cardData.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);
            // Restores both input flags only after the effect list has finished, then refreshes
            // the hand and active time.
            _cardData.callEvent += () =>
            {
                FightDebug.Log(" --------------- 主动触发  --------- FightStaticData.GameState = " + FightStaticData.GameState);
                FightStaticData.CanOperation = true;
                FightStaticData.isClickExchange = true;
                HandCardListUpdate();
                TestActiveTime(FightStaticData.GameState);
            };
            RunEffectList(_cardData);


            // These lookups happen after RunEffectList has already been started, so the early
            // returns below only skip the sound and never stop the effects.
            var _cardTemp = FightStaticData.GetNewFightCard(_beanReq.Cid);
            if (null == _cardTemp)
            {
                return;
            }
            Card _cardBase = GameStaticData.GetCardBase(_cardTemp.Cid);
            if (_cardBase == null)
            {
                return;
            }
            CardProperty _cardPro = GameStaticData.GetCardProperty(_cardBase.Cpid);
            // A sound plays only when the card's property record exists and its Id equals 106; the
            // two string arguments are passed as they stand.
            if (_cardPro != null && _cardPro.Id == 106)
            {
                AudioDeviceData.PalyAudioEffect("43", "3");
            }
        }

        /// <summary>
        /// 选择效果目标
        /// </summary>
        public void Send_ChooseEffectTargetHandler(int _cancel, List<EffectTargetItem> _targetList)
        {
            FightDebug.Log(" --------------- 选择效果目标  发送 ---------  ");
            // Unlike Send_TakeTriggerHandler, this method checks for nothing: _targetList and each
            // entry's TargetCids and Actionparams must be non-null, and every entry is copied
            // whole. It does not change any input flag.
            ChooseEffectTargetRequest _data = new ChooseEffectTargetRequest();
            _data.Cancel = _cancel;
            for (int i = 0; i < _targetList.Count; i++)
            {
                EffectTarget _temp = new EffectTarget();
                _temp.Ceid = _targetList[i].ceID;
                _temp.TargetCids.AddRange(_targetList[i].TargetCids);
                _temp.Actionparams.AddRange(_targetList[i].Actionparams);
                _data.EffectTargets.Add(_temp);
            }
            FightDebug.Log(" --------------------选择效果目标 --- data = " + _data.ToString());
            FightNetController.Ins.SendMessage<Lorlania.ChooseEffectTargetRequest>(Lorlania.ServiceEnum.ChooseEffectTargetHandler, _data);
        }

        /// <summary>
        /// On failure, only CanOperation is restored. On success, it locks input, marks the
        /// selection window closed, syncs room data and runs the effects, and the effect
        /// continuation unlocks input.
        /// </summary>
        public void Call_ChooseEffectTargetHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 选择效果目标  回调 --------- Operuid = " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------选择效果目标  失败 --------- Msg = " + obj.Msg);
                FightStaticData.CanOperation = true;
                return;
            }
            var beanStream = HASocket.ParseMemory(obj.ReqBody);

            ChooseEffectTargetRequest _beanReq =
                ChooseEffectTargetRequest.Parser.ParseFrom(beanStream);

            var beanStream1 = HASocket.ParseMemory(obj.MessageBody);

            ChooseEffectTargetResponse _beanMain =
                ChooseEffectTargetResponse.Parser.ParseFrom(beanStream1);

            FightDebug.Log(" --------------- 选择效果目标  回调 --------- _beanReq = " + _beanReq.ToString());
            FightDebug.Log(" --------------- 选择效果目标  回调 --------- _beanMain = " + _beanMain.ToString());

            FightStaticData.CanOperation = false;
            FightStaticData.isOpenSelectWin = false;
            FightStaticData.SyncRoomData();
            FightStaticData.SetNewRoomData(obj.RoomData);
            combatDesktop.SetFightNum();

            // Outside the move state the countdown is stopped and the open windows are closed. In
            // the move state both are left as they are.
            if (!FightStaticData.IsMoveState())
            {
                combatDesktop.CountDownStop();
                CloseWinList();

            }

            // Only the local player's own echo refreshes the hand cost display.
            if (GameStaticData.PlayerID == obj.Operuid)
            {
                var _fightUserTemp = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
                if (_fightUserTemp != null)
                {
                    handCardManage_self.CardListShowUpdate(_fightUserTemp.FightUserBase.Cost);
                }
            }
            RunEffectListData _cardData = new RunEffectListData();
            _cardData.Operuid = obj.Operuid;
            _cardData.index = 0;
            _cardData.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);
            // This continuation restores CanOperation but not isClickExchange, and it does not
            // call TestActiveTime.
            _cardData.callEvent += () =>
            {
                FightDebug.Log(" --------------- 选择效果目标  --------- FightStaticData.GameState = " + FightStaticData.GameState);
                FightStaticData.CanOperation = true;
                HandCardListUpdate();
            };
            RunEffectList(_cardData);
        }

        /// <summary>
        /// 时点触发
        /// </summary>
        public void Send_PointTriggerHandler(string _point, string _cid, string _tcid, List<SectorItem_Base> _scids, int _eid, int _playerPos = -1)
        {
            FightDebug.Log(" --------------- 时点触发  发送 ---------  ");

            // The countdown is stopped before the request is built, so it stops even while the
            // reply is pending.
            combatDesktop.CountDownStop();
            PointTriggerRequest _data = new PointTriggerRequest();
            _data.Point = _point;
            _data.Cid = _cid;
            _data.Tcid = _tcid;
            // -1 means unset: with _playerPos -1 Usersite keeps its protobuf default, and the same
            // applies to Eid with _eid -1.
            if (_playerPos != -1)
            {
                _data.Usersite = _playerPos;
            }

            if (_scids != null)
            {
                for (int i = 0; i < _scids.Count; i++)
                {
                    // Sacrificed cards are sent as the IDs of their cardData; a null list sends
                    // none.
                    _data.SacrificeCids.Add(_scids[i].cardData.ID);
                }
            }
            if (_eid != -1)
            {
                _data.Eid = _eid;
            }
            FightDebug.Log(" --------------- 时点触发  发送 ---------  data " + _data.ToString());
            FightNetController.Ins.SendMessage<Lorlania.PointTriggerRequest>(Lorlania.ServiceEnum.PointTriggerHandler, _data);
            // After sending, input is locked, isAttack is set and any stored attack selection is
            // cleared. The callback's effect continuation later sets CanOperation and
            // isClickExchange again.
            FightStaticData.CanOperation = false;
            FightStaticData.isAttack = true;
            FightStaticData.isClickExchange = false;
            FightStaticData.ClearAttackData();
        }

        /// <summary>
        /// On failure, only CanOperation is restored; isAttack and isClickExchange keep the values
        /// set by the sender. The cost refresh reads the user with GetFightUser, not
        /// GetNewFightUser.
        /// </summary>
        public void Call_PointTriggerHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 时点触发  回调 --------- Operuid = " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------时点触发  失败 --------- Msg = " + obj.Msg);
                FightStaticData.CanOperation = true;
                return;
            }
            var beanStream = HASocket.ParseMemory(obj.ReqBody);

            PointTriggerRequest _beanReq =
                PointTriggerRequest.Parser.ParseFrom(beanStream);

            var beanStream1 = HASocket.ParseMemory(obj.MessageBody);

            PointTriggerResponse _beanMain =
                PointTriggerResponse.Parser.ParseFrom(beanStream1);

            FightDebug.Log(" --------------- 时点触发  回调 --------- _beanReq = " + _beanReq);
            FightDebug.Log(" --------------- 时点触发  回调 --------- _beanMain = " + _beanMain);
            FightStaticData.SyncRoomData();
            FightStaticData.SetNewRoomData(obj.RoomData);

            combatDesktop.SetFightNum();

            if (GameStaticData.PlayerID == obj.Operuid)
            {
                Lorlania.FightUser _fightUserTemp = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
                if (_fightUserTemp != null)
                {
                    handCardManage_self.CardListShowUpdate(_fightUserTemp.FightUserBase.Cost);
                }
            }

            // Input is locked and the selection window flag is cleared before the effects run. The
            // continuation unlocks input and exchange clicks, but leaves isAttack unchanged.
            FightStaticData.CanOperation = false;
            FightStaticData.isOpenSelectWin = false;
            RunEffectListData _cardData = new RunEffectListData();
            _cardData.Operuid = obj.Operuid;
            _cardData.index = 0;
            _cardData.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);
            _cardData.callEvent += () =>
            {
                FightStaticData.isClickExchange = true;
                FightStaticData.CanOperation = true;
                HandCardListUpdate();
            };
            RunEffectList(_cardData);
        }

        /// <summary>
        /// 使用幸运币
        /// </summary>
        public void Send_UseLuckyMoneyHandler(string _id)
        {
            // The coin is sent by its id alone. No input flag is changed and nothing is logged
            // here.
            UseLuckyMoneyRequest _data = new UseLuckyMoneyRequest();
            _data.Luckno = _id;
            FightNetController.Ins.SendMessage<Lorlania.UseLuckyMoneyRequest>(Lorlania.ServiceEnum.UseLuckyMoneyHandler, _data);
        }

        /// <summary> 更新结果-使用幸运币 </summary>
        public void Call_UseLuckyMoneyHandler(MessageResponse obj)
        {
            // On failure, combatDataManage.ResetCurrCard(true, true) is called and nothing else
            // changes. This callback runs no effect list and changes no input flag.
            FightDebug.Log(" --------------- 使用幸运币  回调 --------- Operuid = " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------使用幸运币  失败 --------- Msg = " + obj.Msg);
                combatDataManage.ResetCurrCard(true, true);
                return;
            }
            var beanStream = HASocket.ParseMemory(obj.ReqBody);

            UseLuckyMoneyRequest _beanReq =
                UseLuckyMoneyRequest.Parser.ParseFrom(beanStream);

            var beanStream1 = HASocket.ParseMemory(obj.MessageBody);

            UseLuckyMoneyResponse _beanMain =
                UseLuckyMoneyResponse.Parser.ParseFrom(beanStream1);

            // Unlike the other callbacks, the new room data is stored before SyncRoomData runs.
            FightStaticData.SetNewRoomData(obj.RoomData);
            FightStaticData.SyncRoomData();
            combatDesktop.SetFightNum();
            FightDebug.Log(" ------------------- _beanReq = " + _beanReq.ToString());
            FightDebug.Log(" ------------------- _beanMain = " + _beanMain.ToString());
            if (GameStaticData.PlayerID == obj.Operuid)
            {
                // For the local player, the coin leaves the hand and its card's posType becomes
                // NULL. Both cost displays take the response Cost, and the hand lists, panel card
                // view and promotion tip are refreshed.
                handCardManage_self.RemoveItem(_beanReq.Luckno);

                var _cardTemp = FightStaticData.GetAllFightCard(_beanReq.Luckno);
                if (_cardTemp != null)
                {
                    _cardTemp.posType = AreaType.NULL;
                }

                combatDesktop.SetCost(CombatEum.PlayerType.self, _beanMain.Cost, true);
                handCardManage_self.SetCost(_beanMain.Cost, true);

                handCardManage_self.ShowHandListUpdate();

                handCardManage_self.RemoveHandList_phone(_beanReq.Luckno);
                handCardManage_self.InitCardsShowInPanelColCard();

                combatDesktop.SetTiopShow_Promotion();
                TestActiveTime(FightStaticData.GameState);
            }
            else
            {
                // For the opponent, only the coin's removal from their hand and the two cost
                // displays are applied.
                handCardManage_other.RemoveItem(_beanReq.Luckno);

                combatDesktop.SetCost(CombatEum.PlayerType.other, _beanMain.Cost, true);
                handCardManage_other.SetCost(_beanMain.Cost, true);
            }
        }

        /// <summary>
        /// 战斗 发送
        /// </summary>
        public void Send_FightHandler(int startSite, int targetSite)
        {
            // Stops the countdown and maps the start site to the self side and the target site to
            // the opponent side. It marks an attack in progress, blocks exchange clicks and clears
            // the stored attack selection, but leaves CanOperation unchanged.
            combatDesktop.CountDownStop();
            FightDebug.Log("  发送 战斗 startSite = " + startSite + "  targetSite = " + targetSite);
            FightRequest _data = new FightRequest();
            _data.StartSite = CardDataTool.SetFightSite(startSite, CombatEum.PlayerType.self);
            _data.TargetSite = CardDataTool.SetFightSite(targetSite, CombatEum.PlayerType.other);
            FightDebug.Log("  发送 战斗  _data = " + _data.ToString());
            FightNetController.Ins.SendMessage<Lorlania.FightRequest>(Lorlania.ServiceEnum.FightHandler, _data);
            FightStaticData.isAttack = true;
            FightStaticData.isClickExchange = false;
            FightStaticData.ClearAttackData();
        }

        /// <summary>
        /// 战斗 回调
        /// </summary>
        public void Call_FightHandler(MessageResponse obj)
        {
            // On failure, only the attacking client resets its attack state and unlocks; the other
            // client just returns.
            FightDebug.Log(" ---------------战斗 --------- Operuid = " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------战斗  失败 --------- Msg = " + obj.Msg);
                if (GameStaticData.PlayerID == obj.Operuid)
                {
                    FightStaticData.isAttack = false;
                    FightStaticData.ClearAttackData();
                    FightStaticData.CanOperation = true;
                    FightStaticData.isOpenSelectWin = false;
                }
                return;
            }
            var beanStream = HASocket.ParseMemory(obj.ReqBody);
            FightRequest _beanReq = FightRequest.Parser.ParseFrom(beanStream);
            var beanStreamMain = HASocket.ParseMemory(obj.MessageBody);
            FightResponse _beanMain = FightResponse.Parser.ParseFrom(beanStreamMain);
            // obj.RoomData is parsed here into a RoomData object so its FightUsers can go to
            // SetFightData. The same data is also stored through SetNewRoomData below.
            var beanStream1 = HASocket.ParseMemory(obj.RoomData);
            RoomData _beanFightUser = RoomData.Parser.ParseFrom(beanStream1);
            FightDebug.Log(" ++++++++++++++++++++++++++++++ 战斗 ++++ _beanReq = " + _beanReq.ToString());
            FightDebug.Log(" ++++++++++++++++++++++++++++++ 战斗 ++++ _beanReq = " + _beanMain.ToString());
            FightDebug.Log(" ++++++++++++++++++++++++++++++ 战斗 ++++ _beanMain.FightUsers = " + _beanMain.Fight.FightUsers.ToString());
            FightDebug.Log(" ++++++++++++++++++++++++++++++ 战斗 ++++ _beanMain.Hurts = " + _beanMain.Fight.Hurts.ToString());
            FightDebug.Log(" ++++++++++++++++++++++++++++++ 战斗 ++++ _beanMain.FightEffectActions = " + _beanMain.Fight.FightEffectActions.ToString());

            // The attacker's client sets isAttack again and clears the attack selection, in line
            // with Send_FightHandler.
            if (GameStaticData.PlayerID == obj.Operuid)
            {
                FightStaticData.isAttack = true;
                FightStaticData.ClearAttackData();
            }

            FightStaticData.SyncRoomData();
            FightStaticData.SetNewRoomData(obj.RoomData);
            combatDesktop.SetFightNum();

            // Users are set before hurts are applied. Hurts and the block-arrow close happen at
            // once, while the later steps are delayed.
            SetFightData(_beanFightUser.FightUsers, false);
            combatDataManage.SetCardHurt(_beanReq.StartSite, _beanReq.TargetSite, _beanMain.Fight.Hurts, _beanMain.Fight.Usersite);
            combatDataManage.CloseBlockArrow(true);
            RunEffectListData effectListData = new RunEffectListData();
            effectListData.Operuid = obj.Operuid;
            effectListData.index = 0;
            effectListData.fightEffectList = new List<FightEffectAction>(_beanMain.Fight.FightEffectActions);
            effectListData.callEvent += () =>
            {
                FightDebug.Log(" --------- ************ 战斗 效果执行完  事件");
                // When the fight result carries a Settle, the game type becomes OVER and input
                // stays locked. Only a fight without a Settle unlocks input and refreshes the
                // hand.
                if (_beanMain.Fight.Settle != null)
                {
                    FightDebug.Log(" ------------- 游戏结束 结算 ------------ uid = " + _beanMain.Fight.Settle.Uid);
                    FightStaticData.SetGameType(GameType.OVER);
                    return;
                }

                FightStaticData.CanOperation = true;
                // 刷新手牌按钮显示
                HandCardListUpdate();
            };
            // The timeline is fixed: block cards return after 1 s and the effect list starts after
            // 1.4 s, which is 0.4 s after the return begins.
            DOVirtual.DelayedCall(1f, (() =>
            {
                combatDataManage.BlockCardBack();
            }));

            DOVirtual.DelayedCall(1.4f, (() =>
            {
                RunEffectList(effectListData);
            }));
        }


        /// <summary>
        /// 交换行动权 --- 发送
        /// </summary>
        public void Send_ExchangeActionHandler()
        {
            FightDebug.Log(" --------- 发送交换行动权 ---------- ");
            // Sends with no payload and changes no flag. isClickExchange is set again only by the
            // callback.
            FightNetController.Ins.SendMessage<Lorlania.Message>(Lorlania.ServiceEnum.ExchangeActionHandler, null);
        }

        /// <summary> 交换行动权   --- 回调 </summary>
        public void Call_ExchangeActionHandler(MessageResponse obj)
        {
            // On failure, only exchange clicks are re-enabled. On success, the action passes to
            // _beanMain.OwnerUid, and the reply sets stage, cost and tech for both sides before
            // running the effects.
            FightDebug.Log(" --------------- 交换行动权 回调  " + obj.Operuid);
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------- 移动卡牌 回调失败 msg = " + obj.Msg);
                FightStaticData.isClickExchange = true;
                return;
            }

            var beanStream = HASocket.ParseMemory(obj.MessageBody);
            ExchangeActionResponse _beanMain = ExchangeActionResponse.Parser.ParseFrom(beanStream);
            FightDebug.Log(" --------------- 交换行动权 回调  " + LitJson.JsonMapper.ToJson(_beanMain.ToString()));

            FightStaticData.CanOperation = false;
            combatDesktop.BoutCostEff();
            // obj.Operuid is the side that gave up the action, and the response Cost goes to that
            // side's display. The local player's own exchange also closes windows and stops the
            // countdown.
            if (GameStaticData.PlayerID == obj.Operuid)
            {
                combatDesktop.SetCost(CombatEum.PlayerType.self, _beanMain.Cost, true);

                CloseWinList();

                combatDesktop.CountDownStop();

            }
            else
            {
                combatDesktop.SetCost(CombatEum.PlayerType.other, _beanMain.Cost, true);
            }

            FightStaticData.SyncRoomData();
            FightStaticData.SetNewRoomData(obj.RoomData);

            // Bout data is reset after the new room data is stored. SetOperateType then receives
            // the new owner, stage and cost.
            FightStaticData.BoutDataInit();
            SetOperateType(_beanMain.OwnerUid, _beanMain.StageType, _beanMain.Cost);
            // Only the STARTCOST stage updates the current bout and resets the cost display. Every
            // other stage clears isGetTech.
            if (_beanMain.StageType == (int)GameType.STARTCOST)
            {
                //更新回合
                SetCurrBoutSente(_beanMain.StageType);

                combatDesktop.ShowCostInit(false, false);
            }
            else
            {
                FightStaticData.isGetTech = false;
            }

            // GetNewFightUser must return a user for both sides here, because its FightUserBase is
            // read without a null check.
            UpdatePlayerTech(CombatEum.PlayerType.self, FightStaticData.GetNewFightUser(CombatEum.PlayerType.self).FightUserBase.Tech, true);
            UpdatePlayerTech(CombatEum.PlayerType.other, FightStaticData.GetNewFightUser(CombatEum.PlayerType.other).FightUserBase.Tech, true);

            TestActiveTime(_beanMain.StageType);

            combatDesktop.SetTiopShow();
            handCardManage_self.SetCallNum();
            handCardManage_self.SetTiopShow();

            // The hand is driven by OwnerUid, not by Operuid: the player who now holds the action
            // gets a refreshed hand cost, and the other player's hand is hidden.
            if (GameStaticData.PlayerID == _beanMain.OwnerUid)
            {
                // 刷新手牌角色费用
                Lorlania.FightUser _fightUserTemp = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
                handCardManage_self.SetCost(_fightUserTemp.FightUserBase.Cost, true);
                FightDebug.Log("  切换行动权 -------  点击行动权按钮生效 ----- ");
            }
            else
            {
                // 屏蔽操作
                handCardManage_self.CardListShow(false);
            }

            // The attack highlight is shown on both sides only in the PREPARE stage and is cleared
            // on both sides otherwise.
            if (FightStaticData.GameState == (int)GameType.PREPARE)
            {
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.self, true);
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.other, true);
            }
            else
            {
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.self, false);
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.other, false);
            }
            RunEffectListData cardData = new RunEffectListData();
            cardData.Operuid = obj.Operuid;
            cardData.index = 0;
            cardData.fightEffectList = new List<FightEffectAction>(_beanMain.FightEffectActions);
            cardData.callEvent += () =>
            {

                // Box effects on the self side are closed only when the game is in the move state
                // and the local player is operating.
                if (FightStaticData.IsMoveState() && FightStaticData.operateType == CombatEum.PlayerType.self)
                {
                    combatDataManage.CloseBoxEff(CombatEum.PlayerType.self, false);
                }
                // Input and exchange clicks come back only 2 s after the effect list finishes,
                // followed by a hand refresh.
                DOVirtual.DelayedCall(2f, () =>
                {
                    FightStaticData.CanOperation = true;
                    FightStaticData.isClickExchange = true;
                    HandCardListUpdate();
                });
            };
            RunEffectList(cardData);
        }
    }
}
