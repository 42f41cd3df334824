/*
 * Applies the server's replies for dealing and swapping cards, plays the resulting queue of fight
 * effect actions one at a time, opens target selection when the local player must choose, and
 * places card info popups on the UI canvas. Call_DealHandler parses the reply, stores the new room
 * data in FightStaticData, updates the self or opponent hand and then starts RunEffectList with a
 * RunEffectListData that carries the action list and a cursor index. RunEffectList reads the
 * action at the cursor and passes it to mRunEffectList. That method either advances the cursor
 * itself after a MOVE or an opponent's OPTION, hands the action to EffectMange.ActionRun, or opens
 * selection through GetCardList. When the cursor passes the end, hands, costs and the selection
 * flag are refreshed and the caller's callEvent runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DG.Tweening;
using LitJson;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public partial class CombatManage : AView
    {
        //--------------- 处理后台返回的数据  
        public void Call_DealHandler(Lorlania.MessageResponse obj)
        {
            FightDebug.Log(" ---------------- 请求发牌回调 ------------ Operuid = " + obj.Operuid);
            // A State of "2" marks a failed request, so the handler returns before parsing
            // anything: no room data changes and no effect queue runs.
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------- 请求发牌回调失败 msg = " + obj.Msg);
                return;
            }

            // ReqBody carries the original deal request; here it is parsed only so it can be
            // logged.
            MemoryStream tMemoryStream = HASocket.ParseMemory(obj.ReqBody);
            var dealRequest = Lorlania.DealRequest.Parser.ParseFrom(tMemoryStream);
            FightDebug.Log(" ---------------- 请求发牌回调 ------------ dealRequest = " + JsonMapper.ToJson(dealRequest.ToString()));

            // MessageBody carries the DealResponse, which holds the dealt cards, the optional
            // Settle result and the effect actions that are queued further down.
            MemoryStream tMemoryStream2 = HASocket.ParseMemory(obj.MessageBody);
            var _beanMain = Lorlania.DealResponse.Parser.ParseFrom(tMemoryStream2);
            FightDebug.Log(" ---------------- 请求发牌回调 ------------ _beanMain = " + JsonMapper.ToJson(_beanMain.ToString()));

            // The room data is synced first and then replaced with the snapshot sent in this
            // reply. Later reads in this method, such as the cost on the draw path, see the new
            // values.
            FightStaticData.SyncRoomData();
            FightStaticData.SetNewRoomData(obj.RoomData);

            combatDesktop.SetFightNum();


            // A non-null Settle ends the game and skips all hand updates. The effect queue below
            // is still built and started.
            if (_beanMain.Settle != null) //---  执行结算
            {
                FightDebug.Log(" ------------------ 游戏结束 ----------- _beanMain.Settle.Uid = " + _beanMain.Settle.Uid);
                FightStaticData.SetGameType(GameType.OVER);
            }
            else if (GameStaticData.PlayerID == obj.Operuid)
            {
                // This branch runs only on the client whose PlayerID matches the operating player,
                // so only that player hears this sound and sees their own hand change.
                AudioDeviceData.PalyAudioEffect("23", "4");

                // Type 1 is the first deal of the match. It builds the hand from scratch, opens
                // the hand card panel with the same cards, stops the countdown and shows the room
                // id. Every other Type is handled as a draw during a turn.
                if (_beanMain.Type == 1)  //---- 初始化卡牌 -----
                {
                    FightDebug.Log(" ------------- 第一次初始化手牌 ------ 自己 ");
                    handCardManage_self.SetDataInit(_beanMain.Cards);
                    handCardManage_self.InitCardsShow();
                    handCardManage_self.ShowHandInit(_beanMain.Cards);

                    OpenPanleHandCard(_beanMain.Cards);
                    combatDesktop.CountDownStop();

                    SetRoomID(FightStaticData.GetRoomID());

                }
                else
                {
                    // The cost comes from the room data stored above, so this must stay after
                    // SetNewRoomData. If it moved earlier, the hand would show the previous cost.
                    var _newCost = FightStaticData.GetFightUser(CombatEum.PlayerType.self).FightUserBase.Cost;
                    FightDebug.Log(" ------------- 回合抽卡 ------ 自己 " + _newCost);
                    handCardManage_self.SetCost(_newCost);
                    // The cards are passed with true, unlike the first deal, and the hand layout
                    // is then refreshed with a 0.6 second argument.
                    handCardManage_self.SetDataInit(_beanMain.Cards, true);
                    handCardManage_self.ShowHandListUpdate(0.6f);
                    combatDesktop.SetTiopShow_Promotion();
                }

                // TestActiveTime runs here right after the hand changes, and again in callEvent
                // once the whole effect queue has finished.
                TestActiveTime(FightStaticData.GameState);
            }
            else
            {
                // For the opponent only the card data and the layout change. No panel opens, no
                // cost is set and InitCardsShow is not called.
                if (_beanMain.Type == 1)  //---- 初始化卡牌 -----
                {
                    FightDebug.Log(" ------------- 第一次初始化手牌 ------ 别人 ");
                    handCardManage_other.SetDataInit(_beanMain.Cards);
                    handCardManage_other.ShowHandInit(_beanMain.Cards);
                }
                else
                {
                    FightDebug.Log(" ------------- 回合抽卡 ------ 别人 ");
                    handCardManage_other.SetDataInit(_beanMain.Cards, true);
                    handCardManage_other.ShowHandListUpdate(0.6f);
                }

            }

            // The cursor starts at 0 and the action list is copied into a new List, so the queue
            // owns its own list and does not share the parsed response's collection.
            RunEffectListData _effData = new RunEffectListData();
            _effData.Operuid = obj.Operuid;
            _effData.index = 0;
            _effData.fightEffectList = new List<Lorlania.FightEffectAction>(_beanMain.FightEffectAction);
            // callEvent runs only when RunEffectList reaches the end of the list. If an action
            // carries a Settle, the queue stops early and this refresh never happens.
            _effData.callEvent += () =>
            {
                FightDebug.Log(" ---------------- 请求发牌回调  效果执行完毕 ------------ ");
                HandCardListUpdate();
                TestActiveTime(FightStaticData.GameState);
            };

            RunEffectList(_effData);
        }

        //--------------- 处理后台返回的换牌数据
        public void Call_SwitchCardHandler(Lorlania.MessageResponse obj)
        {

            FightDebug.Log(" ---------------- 换牌回调 ------------ 操作玩家 = " + obj.Operuid);
            // The failure rule is the same as for dealing: State "2" only logs the message and
            // returns.
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------- 换牌回调失败 msg = " + obj.Msg);
                return;
            }

            // The request is parsed because its Cids name the hand cards that were swapped out.
            // The response supplies their replacements.
            MemoryStream tMemoryStream = HASocket.ParseMemory(obj.ReqBody);
            var switchCardRequest = Lorlania.SwitchCardRequest.Parser.ParseFrom(tMemoryStream);

            MemoryStream tMemoryStream2 = HASocket.ParseMemory(obj.MessageBody);
            var _beanMain = Lorlania.SwitchCardResponse.Parser.ParseFrom(tMemoryStream2);
            FightDebug.Log(" ------------ 换牌回调  _beanMain = " + JsonMapper.ToJson(_beanMain.ToString()));
            FightDebug.Log(" ------------ 换牌回调  _beanMain = " + obj.RoomData.ToString());

            // Here the new room data is stored before the sync, and the fight counter is refreshed
            // from it before any hand change.
            FightStaticData.SetNewRoomData(obj.RoomData);
            FightStaticData.SyncRoomData();
            combatDesktop.SetFightNum();

            // A null or empty card list means nothing was replaced. The room data is synced again
            // and the method returns, so both hands stay unchanged and the hand card panel stays
            // open.
            if (_beanMain.Cards == null || _beanMain.Cards.Count == 0)
            {
                FightDebug.Log(" ------------ 返回置换的牌为空 ");
                FightStaticData.SyncRoomData();
                return;
            }

            if (GameStaticData.PlayerID == obj.Operuid)
            {
                FightDebug.Log(" ----------- 自己换牌 ");
                // SwitchCard receives the removed ids and the new cards together, so it can pair
                // them up.
                handCardManage_self.SwitchCard(switchCardRequest.Cids, _beanMain.Cards);
                // The panel exists only while the local swap choice is open. Completion is
                // reported to the server before the panel is destroyed, and only for the local
                // player's own swap.
                if (panle_HandCard != null)
                {
                    Self.Send_ActionCompletedHandler();
                    panle_HandCard.Destroy();
                }

            }
            else
            {
                FightDebug.Log(" ----------- 对方换牌 ");
                handCardManage_other.SwitchCard(switchCardRequest.Cids, _beanMain.Cards);
            }

        }

        //--------------- 发送错误信息统计数据 ------------------
        public void SendErrorHandler(string title, string _info)
        {
            // A UTC timestamp is put in front of the message, so "desync" becomes "<UTC time> |
            // desync".
            _info = DateTime.UtcNow + " | " + _info;

            FightDebug.Log(" ------------- ROOMNO = " + FightStaticData.GetRoomID());
            FightDebug.Log(" ------------- BATTLEA = " + GameStaticData.UserName);
            FightDebug.Log(" ------------- BATTLEAID = " + GameStaticData.PlayerID);
            FightDebug.Log(" ------------- CZA = " + FightStaticData.GetGroupID(CombatEum.PlayerType.self));
            FightDebug.Log(" ------------- MARK = " + _info);


            // The target URL comes from the loaded configuration. It is logged as a warning so it
            // stands out from the regular fight logs.
            string _url = GameStaticData.configvo.LogURL;
            Debug.LogWarning("usl:" + _url);


            // The report body pairs the room id, user name, player id and own group id with the
            // fixed TYPE "Customer", the timestamped mark and the caller's title.
            string jsonStr = JsonMapper.ToJson(new JsonData
            {
                ["ROOMNO"] = FightStaticData.GetRoomID(),
                ["BATTLEA"] = GameStaticData.UserName,
                ["BATTLEAID"] = GameStaticData.PlayerID,
                ["CZA"] = FightStaticData.GetGroupID(CombatEum.PlayerType.self),
                ["TYPE"] = "Customer",
                ["MARK"] = _info,
                ["TITLE"] = title,
            });

            FightDebug.Log(" ------------- jsonStr = " + jsonStr);

            // ReadJsondata.GetResponseData sends the JSON to the URL. Its return value is only
            // logged and is not checked here.
            var _data = ReadJsondata.GetResponseData(jsonStr, _url);
            FightDebug.Log(" /////////////////////////// -------------------- error -- recive = " + _data);
        }


        /// <summary>
        /// A delay of zero or less runs the queue right away. A positive delay schedules it through
        /// DOTween's DelayedCall, so 0.5 resumes the queue half a second later.
        /// </summary>
        public void RunEffectList(RunEffectListData effectListData, float _time)
        {
            if (_time <= 0)
            {
                RunEffectList(effectListData);
                return;
            }

            DOVirtual.DelayedCall(_time, () =>
            {
                RunEffectList(effectListData);
            });
        }
        public void RunEffectList(RunEffectListData effectListData)
        {
            // Before the action at the cursor is taken, the action just finished is checked. If it
            // carried a Settle, the cards are cleared, the game is set to OVER and the queue stops
            // without calling callEvent. Because this check comes before the end-of-list test, a
            // Settle on the last action also stops the queue.
            if (effectListData.index > 0)
            {
                if (effectListData.fightEffectList[effectListData.index - 1].Settle != null)
                {
                    FightDebug.Log("  -----------  游戏结束 ------- ");
                    animCardManage.ClearUserCard();
                    FightStaticData.SetGameType(GameType.OVER);
                    return;
                }
            }

            // The queue is done when the list is null or the cursor has passed its last entry. For
            // a list of three actions this happens when index reaches 3.
            if (effectListData.fightEffectList == null || effectListData.index >= effectListData.fightEffectList.Count)
            {
                FightDebug.Log(" ---- 效果 队列执行完成  ----- ");
                animCardManage.ClearUserCard();
                // Once the queue ends, the room data is synced, counters and effect cooldowns are
                // refreshed, and each player's hand and cost are redrawn. A player whose fight
                // user is null is skipped.
                FightStaticData.SyncRoomData();
                combatDesktop.SetFightNum();
                Update_EffCD();

                var _userSelf = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
                var _userOther = FightStaticData.GetFightUser(CombatEum.PlayerType.other);

                if (_userSelf != null)
                {
                    handCardManage_self.HandCardListUpdata(_userSelf);
                    combatDesktop.SetCost(CombatEum.PlayerType.self, _userSelf.FightUserBase.Cost);
                }

                if (_userOther != null)
                {
                    handCardManage_other.HandCardListUpdata(_userOther);
                    combatDesktop.SetCost(CombatEum.PlayerType.other, _userOther.FightUserBase.Cost);
                }


                TestActiveTime(FightStaticData.GameState);

                // This clears the flag that the OPTION branch sets when the opponent is choosing a
                // target, so the flag lasts only until the end of the queue.
                FightStaticData.isOpenSelectWin = false;

                // callEvent runs last, after all shared state above is refreshed, so a handler
                // such as the deal callback reads the final room state.
                if (effectListData.callEvent != null)
                {
                    effectListData.callEvent();
                }

                return;
            }

            var currItem = effectListData.fightEffectList[effectListData.index];

            // The current card selection is reset once per queue, at the first action only.
            if (effectListData.index == 0)
            {
                combatDataManage.ResetCurrCard(true, true);
            }

            // Both branches make the same call, so a CATCH first action is handled like any other.
            if (effectListData.index == 0 && currItem.Choose == (int)ChooseType.CATCH)
            {
                mRunEffectList(effectListData, currItem);
            }
            else
            {
                mRunEffectList(effectListData, currItem);
            }


        }
        /// <summary>
        /// Dispatches on the action's Choose value: MOVE moves the cards and advances the queue
        /// itself, OPTION either skips ahead or waits for the local choice, and every other value
        /// goes to EffectMange.ActionRun together with the queue data.
        /// </summary>
        public void mRunEffectList(RunEffectListData effectListData, Lorlania.FightEffectAction _eff)
        {

            if (_eff.Choose == (int)ChooseType.MOVE)  // ------------ 移动至指定区域
            {
                // The default wait is 0.4 seconds. It becomes 1 second once any opponent card
                // still shown in the opponent's hand plays its use animation, so the card flies
                // out before it moves.
                float time = 0.4f;
                List<CardData> _newList = new List<CardData>();

                FightDebug.Log(" ---- *********** 移至指定区域  一般为墓地  ");
                for (int i = 0; i < _eff.ActionTargets.Count; i++)
                {
                    var _card = FightStaticData.GetAllFightCard(_eff.ActionTargets[i]);
                    // Opponent cards are collected and moved after the delay, while the local
                    // player's cards move at once with the target id taken from the action.
                    if (_card.playerType == CombatEum.PlayerType.other)
                    {
                        var _handCardItem = GetHandCardItem(_card.playerType, _card.ID);
                        FightDebug.Log(" ----------- 移至指定区域  _handCardItem = " + _handCardItem);
                        if (_handCardItem != null)
                        {
                            time = 1;
                            _handCardItem.UseCard_Other(_card.ID);
                            handCardManage_other.RemoveItem(_handCardItem);
                        }

                        _newList.Add(_card);
                    }
                    else
                    {
                        _card.ToArea(_eff.ActionTargets[i]);
                    }
                }

                // This branch advances the cursor and re-enters RunEffectList itself. With two
                // targets where one is an opponent hand card, both moves finish and the next
                // action starts after 1 second.
                DOVirtual.DelayedCall(time, () =>
                {
                    for (int i = 0; i < _newList.Count; i++)
                    {
                        _newList[i].ToArea(_newList[i].ID);
                    }

                    effectListData.index++;
                    RunEffectList(effectListData);
                });

                return;
            }
            else if (_eff.Choose == (int)ChooseType.OPTION) // ------------ 选择目标
            {
                FightDebug.Log(" ---- *********** 选择目标  ");

                FightStaticData.SyncRoomData();
                combatDesktop.SetFightNum();

                // When another player owns the choice, this client only marks the select window as
                // open and moves straight on to the next action without waiting.
                if (GameStaticData.PlayerID != _eff.Uid)
                {
                    FightStaticData.isOpenSelectWin = true;
                    effectListData.index++;
                    RunEffectList(effectListData);
                    return;
                }

                // For the local player's own choice the cursor is not advanced here; GetCardList
                // opens the selection and sends the result to the server.
                var _cardItem = FightStaticData.GetAllFightCard(_eff.Cid);
                GetCardList(_cardItem, _eff);
                return;
            }
            else  //  ------- 正常效果
            {
                FightDebug.Log(" ---- ***********  效果执行 ");
                var _cardItem = FightStaticData.GetAllFightCard(_eff.Cid);
                var _cardEffs = GameStaticData.GetCardEff(_eff.Eid);

                // Area 1 is an on-board source. The matching board child is found by owner and
                // board site, and it plays its effect only if it exists and the effect config is
                // found. ActionRun runs in either case.
                if (_eff.Area == 1)
                {
                    FightDebug.Log(" --------------  场上 ----- 效果来源  ");
                    var _combatChild = combatDataManage.GetCardChild(_cardItem.playerType, _cardItem.fightSite);
                    if (_combatChild != null)
                    {
                        FightDebug.Log(" +++++++++ _combatChild = " + _combatChild.cardData.ID);
                        if (_cardEffs != null)
                        {
                            _combatChild.UserEffect(_cardEffs);
                        }
                    }

                    EffectMange.ActionRun(this, _eff, effectListData);
                }
                else if (_eff.Area == 2)
                {
                    // Area 2 is a hand source. An opponent hand card whose Type1 is "2" is taken
                    // out of the opponent's hand before the effect runs; local hand cards go
                    // straight to ActionRun.
                    if (_cardItem.playerType == CombatEum.PlayerType.other)
                    {
                        FightDebug.Log(" --------------  手牌 ----- 效果来源  ");

                        if (_cardItem.cardProperty.Type1 == "2")
                        {
                            handCardManage_other.RemoveItem(_cardItem.ID);
                        }

                        EffectMange.ActionRun(this, _eff, effectListData);
                    }
                    else
                    {
                        EffectMange.ActionRun(this, _eff, effectListData);
                    }
                }
                else
                {
                    FightDebug.Log(" --------------  其他区域 ----- 效果来源  *****  ");
                    EffectMange.ActionRun(this, _eff, effectListData);
                }
            }
        }


        //--------------------  选择目标
        public void GetCardList(CardData _cardItem, Lorlania.FightEffectAction _eff)
        {
            FightDebug.Log(" ------------------------- _eff.Aid = " + _eff.Aid);
            FightDebug.Log(" ------------------------- _cardItem.Name = " + _cardItem.cardProperty.Name);
            // The local hand is animated out of the way before any selection UI opens.
            if (handCardManage_self != null)
            {
                handCardManage_self.HandListAnim(false, true);
            }


            // currEffCard is a shared field. It keeps the source card of the effect being targeted
            // while the selection UI is open.
            currEffCard = FightStaticData.GetAllFightCard(_eff.Cid);
            var _cardEffs = GameStaticData.GetCardEff(_eff.Eid);
            var _activations = GameStaticData.GetTargetActivation(_eff.Aid);

            // The target count is 1 unless TargetObjectChoose has a second '-' segment. For
            // example "random-2" gives 2, while a lone "assign" keeps 1 and is only logged. The
            // segment must be numeric, or int.Parse throws.
            int _targetNum = 1;
            var _activaList = _cardEffs.TargetObjectChoose.Split('-');
            if (_activaList[0].Contains("assign"))
            {
                FightDebug.Log(" ------------ 选定目标 ++++++++ ");
            }

            if (_activaList.Length > 1)
            {
                _targetNum = int.Parse(_activaList[1]);
            }

            // The effect's show id decides the path. Ids found in EffectIDList_envoy use the
            // GetEffectTarget_Top flow and return early; all others use GetEffectTarget below.
            int _effShowID = int.Parse(_cardEffs.CardEffectShowid);
            if (FightStaticData.EffectIDList_envoy.Contains(_effShowID))
            {
                //--------------------  由子类实现 ---------- 选择大使的目标 --  
                _cardItem.GetEffectTarget_Top(_cardEffs, (_list) =>
                {
                    // _effs holds every effect that shares this show id. The first one is treated
                    // apart from the rest in both branches below.
                    var _effs = GameStaticData.GetCardEff_ID(_cardEffs.CardEffectShowid);

                    bool _isLongRange = true;
                    List<CardData> _datas = _cardItem.GetCardDataList(PonditionType.target, _cardEffs, _cardEffs.TargetDetail, _list, ref _isLongRange);   // 目标载体

                    // When no carrier cards are found, no choice is offered. The first effect gets
                    // an empty target list, each later effect gets every id in _list, and the
                    // result is sent with 1 as the cancel value. With two effects and three listed
                    // cards, item 0 is empty and item 1 holds all three ids.
                    if (_datas == null || _datas.Count == 0)
                    {
                        List<EffectTargetItem> _items = new List<EffectTargetItem>();
                        for (int i = 0; i < _effs.Count; i++)
                        {
                            var _item = new EffectTargetItem();
                            _item.ceID = _effs[i].Id;
                            _items.Add(_item);
                            if (i > 0)
                            {
                                for (int j = 0; j < _list.Count; j++)
                                {
                                    _item.TargetCids.Add(_list[j].ID);
                                }
                            }
                        }

                        Send_ChooseEffectTargetHandler(1, _items);
                    }
                    else
                    {
                        // Otherwise the player picks one carrier, and SetSelectNum is called on
                        // the panel that OpenSelectCard_Alone returns.
                        OpenSelectCard_Alone(
                            _cardItem.fightSite,
                            _datas,
                            _cardEffs,
                            (_cancel, _cardDatas) =>
                            {
                                // Only the first chosen card counts. It becomes the first effect's
                                // sole target, and each later effect gets the listed cards without
                                // it: with A, B and C listed and B picked, item 0 is [B] and item
                                // 1 is [A, C].
                                var _choose_id = _cardDatas[0].cardData.ID;

                                List<EffectTargetItem> _items = new List<EffectTargetItem>();
                                for (int i = 0; i < _effs.Count; i++)
                                {
                                    var _item = new EffectTargetItem();
                                    _item.ceID = _effs[i].Id;

                                    _items.Add(_item);

                                    if (i == 0)
                                    {
                                        _item.TargetCids.Add(_choose_id);
                                    }
                                    else
                                    {
                                        for (int j = 0; j < _list.Count; j++)
                                        {
                                            if (_choose_id != _list[j].ID)
                                            {
                                                _item.TargetCids.Add(_list[j].ID);
                                            }
                                        }
                                    }
                                }

                                Send_ChooseEffectTargetHandler(_cancel, _items);
                            }
                        ).SetSelectNum();
                    }
                });

                return;
            }


            //--------------------  由子类实现 ---------- 选择目标单位 --  发送的是数量
            if (!_cardItem.GetEffectTarget(_cardEffs, (_list) =>
            {
                FightDebug.Log("-------  +++++++++++ ------------- _list.Count = " + _list.Count);

                bool _isaugmentArea = false;
                // TargetArea must contain a ':' when set. The part after it is split on '-', so
                // "a:1-2" yields "1" as its first value and counts as area targeting, as does any
                // TargetArea containing the road parameter name.
                if (!string.IsNullOrEmpty(_cardEffs.TargetArea))
                {
                    string[] _area = _cardEffs.TargetArea.Split(':')[1].Split('-');
                    if (_area[0] == "1")
                    {
                        _isaugmentArea = true;
                    }
                    else if (_cardEffs.TargetArea.Contains(ParamType.road.ToString()))
                    {
                        FightDebug.Log("-------  +++++++++++ ------------- 包含 --- ");
                        _isaugmentArea = true;
                    }
                }

                if (_isaugmentArea)  // ---- 范围类
                {
                    // Area targets are picked on the field. Confirming sends one item with every
                    // chosen id, or an empty list when nothing was picked; the second callback
                    // handles a cancel.
                    SelectTargetFromFight(
                       _cardEffs,
                       _list, (_cancel, _cardDatas) =>
                       {
                           List<EffectTargetItem> _items = new List<EffectTargetItem>();
                           EffectTargetItem _item = new EffectTargetItem();
                           _item.ceID = _eff.Eid;
                           _items.Add(_item);

                           if (_cardDatas != null)
                           {
                               for (int i = 0; i < _cardDatas.Count; i++)
                               {
                                   _item.TargetCids.Add(_cardDatas[i].cardData.ID);
                               }
                           }
                           else
                           {
                               FightDebug.Log("------- 多选 +++++++++++ ------------- _datas.Count = 0  没选择  ");
                           }

                           Send_ChooseEffectTargetHandler(_cancel, _items);
                       },
                       () =>
                       {
                           // On a cancel during the first round, a sacrifice activation also
                           // clears the stored attack data before the CANCEL is sent.
                           if (FightStaticData.GameState == (int)GameState.First_Round)
                           {
                               if (_activations.TargetActivation_ == ActionType.SACRIFICE.ToString().ToLower())
                               {
                                   FightStaticData.ClearAttackData();
                               }
                           }

                           List<EffectTargetItem> _items = new List<EffectTargetItem>();
                           EffectTargetItem _item = new EffectTargetItem();
                           _item.ceID = _eff.Eid;
                           _items.Add(_item);
                           Send_ChooseEffectTargetHandler((int)CancelType.CANCEL, _items);
                       });
                    return;
                }
                else
                {
                    FightDebug.Log(" -----------   0000000000000000000000000000000000000   ---- 000 _targetNum = " + _targetNum);

                    // A copy effect targets the source card itself. The item, already filled with
                    // that card's id, is passed to SelectTargetFightPos so a board position can be
                    // chosen.
                    if (ActionType.COPY.ToString().ToLower() == _activations.TargetActivation_)  // ------------------------ 复制
                    {
                        List<CardData> _listss = new List<CardData>();
                        List<EffectTargetItem> _items = new List<EffectTargetItem>();
                        EffectTargetItem _item = new EffectTargetItem();
                        _item.ceID = _eff.Eid;
                        _items.Add(_item);

                        _listss.Add(_cardItem);
                        for (int i = 0; i < _listss.Count; i++)
                        {
                            _item.TargetCids.Add(_listss[i].ID);
                        }
                        Debug.Log(" 000000000000000000000 -----------  复制 ---------------  效果 ------------- ");
                        SelectTargetFightPos(int.Parse(_cardEffs.CardEffectShowid), _cardEffs, _cardItem.fightSite, _listss, _items);
                    }
                    else if (_cardEffs.TargetObjectChoose.ToLower().Contains(ParamType.random.ToString()))  // ---------------------- 随机
                    {
                        var _newRandomList = GetEffectRandomTarget(_cardEffs, _list, _targetNum);
                        List<EffectTargetItem> _items = new List<EffectTargetItem>();
                        EffectTargetItem _item = new EffectTargetItem();
                        _item.ceID = _eff.Eid;
                        _items.Add(_item);
                        if (_newRandomList != null)
                        {
                            for (int i = 0; i < _newRandomList.Count; i++)
                            {
                                _item.TargetCids.Add(_newRandomList[i].ID);
                            }
                        }
                        else
                        {
                            Send_ChooseEffectTargetHandler((int)CancelType.CANCEL, _items);
                            Debug.Log(" -----------------------------  随机列表  为空 ---------------------  发送取消  ----- ");
                            return;
                        }

                        FightDebug.Log(" -----------  _activations.Id = " + _activations.Id);
                        FightDebug.Log(" -----------  _activations.TargetActivation_ = " + _activations.TargetActivation_);
                        // For a special summon, a board position is chosen for the drawn cards.
                        // Any drawn card still in hand leaves the local hand list, and every drawn
                        // card is registered as a summon.
                        if (ActionType.SPECIAL_SUMMON.ToString().ToLower() == _activations.TargetActivation_)
                        {

                            SelectTargetFightPos(int.Parse(_cardEffs.CardEffectShowid), _cardEffs, _cardItem.fightSite, _newRandomList, _items);

                            for (int i = 0; i < _newRandomList.Count; i++)
                            {
                                FightDebug.Log(" --- _list[i].posType = " + _list[i].posType);
                                if (_newRandomList[i].posType == AreaType.Hand)
                                {
                                    handCardManage_self.RemoveItem(_newRandomList[i].ID);
                                }

                                FightStaticData.AddSummonCard(_newRandomList[i].ID);
                            }
                        }

                    }
                    else
                    {
                        // All other cases open a single-selection panel over the candidates, and
                        // the chosen ids are collected into one item.
                        OpenSelectCard_Alone(
                            _cardItem.fightSite,
                            _list,
                            _cardEffs,
                            (_cancel, _cardDatas) =>
                            {
                                List<EffectTargetItem> _items = new List<EffectTargetItem>();
                                EffectTargetItem _item = new EffectTargetItem();
                                _item.ceID = _eff.Eid;
                                _items.Add(_item);
                                if (_cardDatas != null)
                                {
                                    for (int i = 0; i < _cardDatas.Count; i++)
                                    {
                                        _item.TargetCids.Add(_cardDatas[i].cardData.ID);
                                    }
                                }

                                FightDebug.Log(" -----------  _activations.Id = " + _activations.Id);
                                FightDebug.Log(" -----------  _activations.TargetActivation_ = " + _activations.TargetActivation_);
                                // Only a cancel value of 1 combined with a special summon leads to
                                // position selection. An empty pick there sends the item as it is,
                                // and every other combination sends the choice straight to the
                                // server.
                                if (_cancel == 1)
                                {
                                    if (ActionType.SPECIAL_SUMMON.ToString().ToLower() == _activations.TargetActivation_)
                                    {
                                        if (_cardDatas == null || _cardDatas.Count == 0)
                                        {
                                            Send_ChooseEffectTargetHandler(_cancel, _items);
                                            return;
                                        }

                                        SelectTargetFightPos(int.Parse(_cardEffs.CardEffectShowid), _cardEffs, _cardItem.fightSite, _cardDatas, _items);

                                        // Chosen cards in hand are removed from both the hand
                                        // items and the phone hand list before being registered as
                                        // summoned, so both layouts stay in step.
                                        for (int i = 0; i < _cardDatas.Count; i++)
                                        {
                                            FightDebug.Log(" --- _list[i].posType = " + _list[i].posType);
                                            if (_cardDatas[i].cardData.posType == AreaType.Hand)
                                            {
                                                handCardManage_self.RemoveItem(_cardDatas[i].cardData.ID);
                                                handCardManage_self.RemoveHandList_phone(_cardDatas[i].cardData.ID);
                                            }

                                            FightStaticData.AddSummonCard(_cardDatas[i].cardData.ID);
                                        }

                                    }
                                    else
                                    {
                                        Send_ChooseEffectTargetHandler(_cancel, _items);
                                    }
                                }
                                else
                                {
                                    Send_ChooseEffectTargetHandler(_cancel, _items);
                                }
                            }
                        );
                    }
                }
            }))
            {
                List<EffectTargetItem> _items = new List<EffectTargetItem>();
                EffectTargetItem _item = new EffectTargetItem();
                _item.ceID = _eff.Eid;
                _items.Add(_item);
                Send_ChooseEffectTargetHandler((int)CancelType.CANCEL, _items);
            }
        }

        /// <summary>
        /// Returns true as soon as any action has a Choose other than CATCH. A null or empty list
        /// returns false, so [CATCH, MOVE] gives true and [CATCH] gives false.
        /// </summary>
        public bool IsChooss(List<Lorlania.FightEffectAction> _list)
        {
            if (_list != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (_list[i].Choose != (int)ChooseType.CATCH)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Both hand layouts are refreshed first. The local hand's playable state is then updated
        /// at once from the current cost.
        /// </summary>
        public void HandCardListUpdate()
        {
            handCardManage_self.ShowHandListUpdate();
            handCardManage_other.ShowHandListUpdate();

            UpdateHandListShow(0);
        }
        /// <summary>
        /// Only an exact 0 runs immediately; any other value schedules the update. The delayed form
        /// reads the fight user when it fires, so it sees the cost as it stands after the delay,
        /// not when it was scheduled.
        /// </summary>
        public void UpdateHandListShow(float _time)
        {
            if (_time == 0)
            {
                var _userSelf = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
                if (_userSelf != null)
                {
                    handCardManage_self.CardListShowUpdate(_userSelf.FightUserBase.Cost);
                }
            }
            else
            {
                DOVirtual.DelayedCall(_time, () =>
                {
                    var _userSelf = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
                    if (_userSelf != null)
                    {
                        handCardManage_self.CardListShowUpdate(_userSelf.FightUserBase.Cost);
                    }
                });
            }
        }
        #region ------------------ 界面展示信息 ------------------------

        /// <summary>
        /// The card's world position is converted into the canvas's local space, so the popup
        /// appears over the board card.
        /// </summary>
        public void ShowCardInfo(CombatCardChild combatCardData, System.Action beginEvent = null, System.Action<bool> closeEvent = null)
        {
            Vector3 _pos = World2UI(canvasUI, combatCardData.transform.position);
            combatCardInfo.ShowCardInfo(_pos, combatCardData, beginEvent, closeEvent);
        }
        /// <summary>
        /// This overload passes no position and uses the effect form of the info popup.
        /// </summary>
        public void ShowCardInfo(CardData carddata, System.Action beginEvent = null, System.Action<bool> closeEvent = null)
        {
            combatCardInfo.ShowCardInfo_Effect(carddata, beginEvent, closeEvent);
        }
        public void ShowCardInfo(InfoType _infoType, Transform _tran, CardData _cardData, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            Vector3 _pos = World2UI(canvasUI, _tran.position);
            combatCardInfo.ShowCardInfo(_infoType, _pos, _cardData, _beginEvent, _closeEvent);
        }
        public void ShowCardInfo(InfoType _infoType, Transform _tran, int _value, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            Vector3 _pos = World2UI(canvasUI, _tran.position);
            combatCardInfo.ShowCardInfo(_infoType, _pos, _value, _beginEvent, _closeEvent);
        }
        public void ShowCardInfo_Trick(InfoType _infoType, Transform _tran, string _trick, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            Vector3 _pos = World2UI(canvasUI, _tran.position);
            combatCardInfo.ShowCardInfo_Trick(_infoType, _pos, _trick, _beginEvent, _closeEvent);
        }

        public void ShowCardInfo_Effect(InfoType _infoType, Transform _tran, Lorlania.CardPropertyEffect _effect, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            Vector3 _pos = World2UI(canvasUI, _tran.position);
            combatCardInfo.ShowCardInfo_Effect(_infoType, _pos, _effect, _beginEvent, _closeEvent);
        }


        /// <summary>
        /// The given canvas position is used as it stands, and _tran is not read.
        /// </summary>
        public void ShowCardInfo_UI(Vector3 _pos, Transform _tran, CardData _cardData, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            combatCardInfo.ShowCardInfo_Hand(_pos, _cardData, _beginEvent, _closeEvent);
        }
        /// <summary>
        /// The position is taken from _tran through World2UI, so the _pos argument does not affect
        /// placement.
        /// </summary>
        public void ShowCardInfo_Hand(Vector3 _pos, Transform _tran, CardData _cardData, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            Vector3 posNew = World2UI(canvasUI, _tran.position);
            combatCardInfo.ShowCardInfo_Hand(posNew, _cardData, _beginEvent, _closeEvent);
        }
        public void ShowCardInfo_HandPhone(Vector3 _pos, Transform _tran, CardData _cardData, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            Vector3 posNew = World2UI(canvasUI, _tran.position);
            // x is moved left by half the canvas width before use, so on a canvas 1920 wide an x
            // of 1200 becomes 240.
            _pos.x -= canvasUI.GetComponent<RectTransform>().sizeDelta.x * 0.5f;
            combatCardInfo.ShowCardInfo_Hand(_pos, _cardData, _beginEvent, _closeEvent);
        }

        /// <summary>
        /// Shows a popup for an info type alone, positioned over the given transform.
        /// </summary>
        public void ShowCardInfo_Fight(InfoType _infoType, Transform _tran, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            Vector3 _pos = World2UI(canvasUI, _tran.position);
            combatCardInfo.ShowCardInfo(_infoType, _pos, _beginEvent, _closeEvent);
        }
        public void ShowCardInfo(InfoType _infoType, Transform _tran, Lorlania.CardStatusShow _cardStatus, System.Action _beginEvent = null, System.Action<bool> _closeEvent = null)
        {
            Vector3 _pos = World2UI(canvasUI, _tran.position);
            combatCardInfo.ShowCardInfo(_infoType, _pos, _cardStatus, _beginEvent, _closeEvent);
        }

        /// <summary>
        /// Both close calls are forwarded to combatCardInfo: one closes the popup, the other closes
        /// only the given info type.
        /// </summary>
        public void CloseCardInfo()
        {
            combatCardInfo.CloseCardInfo();
        }

        public void CloseCardInfo_Type(InfoType _infoType)
        {
            combatCardInfo.CloseCardInfo_Type(_infoType);
        }


        public Vector3 World2UI(Vector3 _worldPos)
        {
            return World2UI(canvasUI, _worldPos);
        }
        /// <summary>
        /// The point is projected to screen space with Camera.main and then mapped into the canvas
        /// rect through the canvas's own worldCamera, which Unity expects to be null for a
        /// screen-space overlay canvas. The Vector2 result comes back as a Vector3 with z set to 0.
        /// </summary>
        public Vector3 World2UI(Canvas canvas, Vector3 _worldPos)
        {
            RectTransform UI = canvas.GetComponent<RectTransform>();
            Vector3 _ScreenPos = Camera.main.WorldToScreenPoint(_worldPos);
            Vector2 _tagetUI_Pos = Vector3.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(UI, _ScreenPos, canvas.worldCamera, out _tagetUI_Pos);

            return _tagetUI_Pos;
        }

        /// <summary>
        /// The one-argument form goes through World2UI, so it projects with Camera.main rather than
        /// the canvas camera.
        /// </summary>
        public Vector3 ViewportToUI(Vector3 _uiPos)
        {
            return World2UI(canvasUI, _uiPos);
        }
        /// <summary>
        /// Unlike World2UI, this form projects with canvas.worldCamera, so it fits points placed in
        /// that camera's world space; the canvas needs a camera assigned, or the call fails.
        /// </summary>
        public Vector3 ViewportToUI(Canvas canvas, Vector3 _uiPos)
        {
            RectTransform UI = canvas.GetComponent<RectTransform>();
            Vector3 _ScreenPos = canvas.worldCamera.WorldToScreenPoint(_uiPos);
            Vector2 _tagetUI_Pos = Vector3.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(UI, _ScreenPos, canvas.worldCamera, out _tagetUI_Pos);

            return _tagetUI_Pos;
        }
        #endregion
    }
}
