/*
 * Handlers on the combat view that send the local player's board actions to the fight server and
 * apply the server's replies for both players. These actions are moving a card, promotion,
 * breaking a card out of an army, reordering an army, joining an army, card entry, stage changes,
 * lucky money, tech upgrades and dealing. Senders turn board indices into server sites with
 * CardDataTool.SetFightSite and send through FightNetController; several also set
 * FightStaticData.CanOperation to false to block further input. Each Call_ handler splits on
 * whether Operuid is the local PlayerID, treats State "2" as a failed request, and reads the
 * echoed request from ReqBody and the result from MessageBody. Successful replies first refresh
 * room data with SyncRoomData, then SetNewRoomData, then SetFightNum. Most then queue the reply's
 * FightEffectActions through RunEffectList, whose callEvent sets CanOperation back to true and
 * calls HandCardListUpdate.
 */
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using LitJson;
using UnityEngine;
using BrinoVex;
using Random = UnityEngine.Random;

namespace GalneDor
{
public partial class CombatManage : AView
{
/// <summary>
/// Both indices are converted as local-side sites, because only the local player drags their own
/// cards. Input stays locked until Call_MoveCardHandler either restores the card on failure or
/// finishes its effect list.
/// </summary>
public void Send_MoveCardHandler(CombatCardChild cardChild,int _fromPos,int _toPos)
{
    FightDebug.Log("  发送 移动卡牌 _fromPos = " + _fromPos + "  _toPos = " + _toPos);
    Lorlania.MoveCardRequest _data = new Lorlania.MoveCardRequest();
    _data.StartSite = CardDataTool.SetFightSite(_fromPos,CombatEum.PlayerType.self);
    _data.TargetSite = CardDataTool.SetFightSite(_toPos,CombatEum.PlayerType.self);
    FightDebug.Log("  发送 移动卡牌 _data = " + _data.ToString());
    ASingleton<FightNetController>.Ins.SendMessage(Lorlania.ServiceEnum.MoveCardHandler, _data);
    FightStaticData.CanOperation = false;
}

/// <summary>
/// Applies a move reply for either player. The request is decoded before the state check because
/// the failure path needs its StartSite to find the dragged card. On success, the board change
/// depends on how many FightCards the response holds, and the reply's effects then run before input
/// is unlocked.
/// </summary>
public void Call_MoveCardHandler(Lorlania.MessageResponse obj)
{

    FightDebug.Log(" ---------------- 移动卡牌  = " + obj.Operuid);
        
    // ReqBody echoes the request as sent, so an opponent's client also learns the start site of
    // the move.
    MemoryStream _stream_nonPublicReq = HASocket.ParseMemory(obj.ReqBody);
    Lorlania.MoveCardRequest _beanMainReq = Lorlania.MoveCardRequest.Parser.ParseFrom(_stream_nonPublicReq);
    CombatEum.PlayerType _playerType;
    // The operator's id decides which side's cards every later lookup in this method searches.
    if (GameStaticData.PlayerID == obj.Operuid)
    {
        _playerType = CombatEum.PlayerType.self;
    }
    else
    {
        _playerType = CombatEum.PlayerType.other;
    }
    // On failure the card is looked up by the site it was dragged from and sent back with
    // SetOldPos. Input is unlocked and the method returns before MessageBody is parsed.
    if (obj.State == "2")
    {
        FightDebug.Log(" ---------------- 移动卡牌 回调失败 msg = " + _beanMainReq.ToString());
        FightDebug.Log(" ---------------- 移动卡牌 回调失败 msg = " + obj.Msg);
        
        
        CombatCardChild _child = combatDataManage.GetCardChild(_playerType, _beanMainReq.StartSite);
        if (_child != null)
        {
            _child.SetOldPos();
        }
        FightStaticData.CanOperation = true;
        return;
    }

    MemoryStream _stream_nonPublic = HASocket.ParseMemory(obj.MessageBody);
    Lorlania.MoveCardResponse _beanMain = Lorlania.MoveCardResponse.Parser.ParseFrom(_stream_nonPublic);
    FightStaticData.SyncRoomData();
    FightStaticData.SetNewRoomData(obj.RoomData);
    combatDesktop.SetFightNum();
    // Input stays locked through the effect list; its callEvent below is what unlocks it.
    FightStaticData.CanOperation = false;
    FightDebug.Log(" ---------------- 移动卡牌 _beanMainReq = " + JsonMapper.ToJson(_beanMainReq.ToString()));
    FightDebug.Log(" ---------------- 移动卡牌 _beanMain = " + JsonMapper.ToJson(_beanMain.ToString()));
    // When the response holds no cards, no card is moved, but the effect list still runs.
    if (_beanMain.FightCards.Count == 1)
    {
        Lorlania.FightCard _fightCard = _beanMain.FightCards[0];
        CombatCardChild _child = combatDataManage.GetCardChild(_playerType, _fightCard.Id);
        // The card is moved from its current posIndex to the FieldSite the server returned.
        combatDataManage.ConvertCradPos(_child.posIndex,_child, _fightCard.FieldSite);
        _child.AttackEffIconHide();
        if(_child!=null)
            _child.RecordData();
    }
    else if (_beanMain.FightCards.Count > 1)
    {
        // With several cards, the loop stops at the first whose cardData.isBig is set, and only
        // that card is repositioned. For example, with cards [A, B, C] where B is big, B is moved.
        // If none is big, the loop ends on C and C is moved.
        Lorlania.FightCard _fightCard = null;
        CombatCardChild _cardChild = null;
        for (int i = 0; i < _beanMain.FightCards.Count; i++)
        {
            _fightCard = _beanMain.FightCards[i];
            _cardChild = combatDataManage.GetCardChild(_playerType, _fightCard.Id);
            if (_cardChild.cardData.isBig)
            {
                break;
            }
        }

        combatDataManage.ConvertCradPos(_cardChild.posIndex,_cardChild, _fightCard.FieldSite);

        if (_cardChild != null)
        {
            _cardChild.RecordData();
            _cardChild.AttackEffIconHide();
        }
        // Every returned card's data is refreshed, not only the moved one. Ids that
        // GetAllFightCard does not find are skipped.
        for (int i = 0; i < _beanMain.FightCards.Count; i++)
        {
            Lorlania.FightCard _fightCardl = _beanMain.FightCards[i];
            CardData _cardData = FightStaticData.GetAllFightCard(_fightCardl.Id);
            if (_cardData != null)
                _cardData.CardDataUpdate(_fightCardl);
        }

    }

    // The effect list starts at index 0 with its own list built from the response's actions.
    // callEvent runs once those effects are done.
    RunEffectListData _effectList = new RunEffectListData();
    _effectList.Operuid = obj.Operuid;
    _effectList.index = 0;
    _effectList.fightEffectList = new List<Lorlania.FightEffectAction>(_beanMain.FightEffectActions);
    _effectList.callEvent = () =>
    {
        FightStaticData.CanOperation = true;
        HandCardListUpdate();
    };
    RunEffectList(_effectList);
}

/// <summary>
/// The local player's promotion is handed whole to SetPromoteHandler_Self, which handles a failure
/// itself, while the opponent's path stops on state "2" before anything is parsed.
/// </summary>
public void Call_PromoteHandler(Lorlania.MessageResponse obj)
{
    AudioDeviceData.PalyAudioEffect("37", "4");
    FightDebug.Log(" --------------- 晋升 回调  ");

    // Room data is applied before branching, so it is stored even when the opponent's reply turns
    // out to be a failure and returns early.
    FightStaticData.SyncRoomData();
    FightStaticData.SetNewRoomData(obj.RoomData);
    combatDesktop.SetFightNum();
    if (GameStaticData.PlayerID == obj.Operuid)
    {
        // The promotion flag is cleared before the self handler runs.
        FightStaticData.isPromotion = false;
        combatDataManage.SetPromoteHandler_Self(obj);
        // A spectator skips the hand refresh. Otherwise the hand is redrawn against the cost held
        // in the freshly stored room data for the local side.
        if (GameStaticData.PlayerID == obj.Operuid && !GameStaticData.IsWatchCombat)
        {
            Lorlania.FightUser _fightUser = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
            if (_fightUser != null)
            {
                handCardManage_self.CardListShowUpdate(_fightUser.FightUserBase.Cost);
            }
        }
    }
    else
    {
        if (obj.State == "2")
        {
            FightDebug.Log(" ---------------- 晋升 回调失败 msg = " + obj.Msg);
            return;
        }
        MemoryStream _stream_nonPublicReq = HASocket.ParseMemory(obj.ReqBody);
        Lorlania.PromoteRequest _beanMainReq = Lorlania.PromoteRequest.Parser.ParseFrom(_stream_nonPublicReq);

        MemoryStream _stream_nonPublic = HASocket.ParseMemory(obj.MessageBody);
        Lorlania.PromoteResponse _beanMain = Lorlania.PromoteResponse.Parser.ParseFrom(_stream_nonPublic);

        FightDebug.Log(" --------------- 晋升 回调  " + _beanMain.ToString());
        // In spectator mode the opponent's promotion goes through the same self handler with the
        // whole response, instead of the opponent hand path.
        if(GameStaticData.IsWatchCombat)
        {
            
            combatDataManage.SetPromoteHandler_Self(obj);
        }
        else
        {
            // The promoted card is found by the request's Cid, removed from the opponent's hand,
            // and then promoted on the board with the response's cost.
            CardData _cardData = FightStaticData.GetAllFightCard(_beanMainReq.Cid);
            handCardManage_other.RemoveHandList_phone(_cardData);
            combatDataManage.SetPromoteHandler(CombatEum.PlayerType.other, _beanMain.Cost,_beanMainReq,_cardData);
        }

        // In this method only the opponent path queues effects. Its callEvent also re-checks the
        // active time against the current GameState.
        RunEffectListData _effectList = new RunEffectListData();
        _effectList.Operuid = obj.Operuid;
        _effectList.index = 0;
        _effectList.fightEffectList = new List<Lorlania.FightEffectAction>(_beanMain.FightEffectActions);
        _effectList.callEvent = () =>
        {
            FightStaticData.CanOperation = true;
            HandCardListUpdate();
            TestActiveTime(FightStaticData.GameState);
        };
        RunEffectList(_effectList);
    }
}


#region 出列

/// <summary>
/// Builds a break-out request: BreakRankCid is the leaving card, and StartCids lists the troops
/// that stay at the source. For example, troops [A, B, C] with _id B give StartCids [A, C]. Unlike
/// Send_MoveCardHandler, this does not set CanOperation.
/// </summary>
public void Send_BreakRankArmyHandler(CombatCardChild _fromCard, CombatCardChild _toCard, int _toPos,string _id)
{
    AudioDeviceData.PalyAudioEffect("39", "3");
    FightDebug.Log(" ----------------- 卡牌出列部队  请求信息 ");

    Lorlania.BreakRankArmyRequest _data = new Lorlania.BreakRankArmyRequest();
    _data.BreakRankCid = _id;
    _data.StartSite = CardDataTool.SetFightSite(_fromCard.posIndex, CombatEum.PlayerType.self);

    for (int i = 0; i < _fromCard.troopsList.Count; i++)
    {
        if (_id != _fromCard.troopsList[i].cardData.ID)
            _data.StartCids.Add(_fromCard.troopsList[i].cardData.ID);
    }

    // With no card at the target the raw _toPos is sent and TargetCids stays empty. Otherwise the
    // target card's site and its full troop list are sent.
    if (_toCard == null)
    {
        _data.TargetSite = CardDataTool.SetFightSite(_toPos, CombatEum.PlayerType.self);
    }
    else
    {
        _data.TargetSite = CardDataTool.SetFightSite(_toCard.posIndex, CombatEum.PlayerType.self);
        for (int i = 0; i < _toCard.troopsList.Count; i++)
        {
            _data.TargetCids.Add(_toCard.troopsList[i].cardData.ID);
        }
    }

    FightDebug.Log(" ----------------- 卡牌出列部队  请求信息 _data = " + _data.ToString());
    ASingleton<FightNetController>.Ins.SendMessage(Lorlania.ServiceEnum.BreakRankArmyHandler, _data);
}

/// <summary>
/// On failure the card info panel is shown again, the leaving card is snapped back by BreakRankCid,
/// and input is unlocked. On success the panel is closed, room data is refreshed, and the board
/// change is handed to combatDataManage with the whole response before effects run.
/// </summary>
public void Call_BreakRankArmyHandler(Lorlania.MessageResponse obj)
{
    AudioDeviceData.PalyAudioEffect("39", "3");
    FightDebug.Log(" ---------------- 部队出列  Operuid = " + obj.Operuid);
    MemoryStream _stream_nonPublicReq = HASocket.ParseMemory(obj.ReqBody);
    Lorlania.BreakRankArmyRequest _beanMainReq = Lorlania.BreakRankArmyRequest.Parser.ParseFrom(_stream_nonPublicReq);
    FightDebug.Log(" ---------------- 部队出列  _beanMainReq = " + _beanMainReq.ToString());
    CombatEum.PlayerType _playerType;
    if (GameStaticData.PlayerID == obj.Operuid)
    {
        _playerType = CombatEum.PlayerType.self;
    }
    else
    {
        _playerType = CombatEum.PlayerType.other;
    }
    if (obj.State == "2")
    {
        FightDebug.Log(" ---------------- 部队出列 回调失败 msg = " + obj.Msg);
        if(panle_CardInfo != null){
            panle_CardInfo.WinShow();
        }

        // The card is searched on the side of the operator, so the lookup also covers the
        // opponent's failed requests.
        CombatCardChild _child = combatDataManage.GetCardChild(_playerType, _beanMainReq.BreakRankCid);
        FightDebug.Log(" ---------- _child = " + _child);

        if (_child != null)
        {
            _child.SetOldPos();
        }

        FightStaticData.CanOperation = true;
        return;
    }
    
    if(panle_CardInfo != null){
        panle_CardInfo.CloseWin(false);
    }

    MemoryStream _stream_nonPublic = HASocket.ParseMemory(obj.MessageBody);
    Lorlania.BreakRankArmyResponse _beanMain = Lorlania.BreakRankArmyResponse.Parser.ParseFrom(_stream_nonPublic);
    FightDebug.Log(" ----------------- 卡牌出列部队  回调 _data = " + _beanMain.ToString());
    FightStaticData.SyncRoomData();
    FightStaticData.SetNewRoomData(obj.RoomData);
    combatDesktop.SetFightNum();
    combatDataManage.Call_BreakRankArmyHandler(obj);
    RunEffectListData _effectList = new RunEffectListData();
    _effectList.Operuid = obj.Operuid;
    _effectList.index = 0;
    _effectList.fightEffectList = new List<Lorlania.FightEffectAction>(_beanMain.FightEffectActions);
    _effectList.callEvent = () =>
    {
        FightStaticData.CanOperation = true;
        HandCardListUpdate();
    };
    RunEffectList(_effectList);
}

#endregion

#region 部队调整位置

/// <summary>
/// Sends the new troop order for one local site; _troopsList is passed in order to AddRange. No
/// input lock is set here.
/// </summary>
public void Send_AdjustHandler(int _site, List<string> _troopsList)
{
    FightDebug.Log("  发送 部队位置调整 _site = " + _site + "  _troopsList = " + _troopsList.Count);
    Lorlania.AdjustArmyPositionRequest _data = new Lorlania.AdjustArmyPositionRequest();
    _data.Site = CardDataTool.SetFightSite(_site,CombatEum.PlayerType.self);
    _data.Cids.AddRange(_troopsList);
    FightDebug.Log("  发送 部队位置调整 _data = " + _data.ToString());
    ASingleton<FightNetController>.Ins.SendMessage(Lorlania.ServiceEnum.AdjustArmyPositionHandler, _data);
}

/// <summary>
/// Only the echoed request is read: its Site and Cids are enough to reset the troop list on the
/// operator's side. No effects are run and CanOperation is left unchanged.
/// </summary>
public void Call_AdjustArmyPositionHandler(Lorlania.MessageResponse obj)
{
    AudioDeviceData.PalyAudioEffect("39", "3");
    FightDebug.Log(" ---------------- 部队位置调整 ------- ");
    if (obj.State == "2")
    {
        FightDebug.Log(" ---------------- 部队位置调整 回调失败 msg = " + obj.Msg);
        return;
    }
    MemoryStream _stream_nonPublicReq = HASocket.ParseMemory(obj.ReqBody);
    Lorlania.AdjustArmyPositionRequest _beanMain = Lorlania.AdjustArmyPositionRequest.Parser.ParseFrom(_stream_nonPublicReq);
    FightDebug.Log(" ---------------- 部队位置调整 ------- _beanMain = " + JsonMapper.ToJson(_beanMain.ToString()));
    FightStaticData.SyncRoomData();
    FightStaticData.SetNewRoomData(obj.RoomData);
    combatDesktop.SetFightNum();
    if (GameStaticData.PlayerID != obj.Operuid)
    {
        combatDataManage.SetTroopsList(CombatEum.PlayerType.other, _beanMain.Site, _beanMain.Cids);
        return;
    }
    combatDataManage.SetTroopsList(CombatEum.PlayerType.self, _beanMain.Site, _beanMain.Cids);
}

#endregion

#region 部队加入

/// <summary>
/// When _fromSite is 0 or less, StartSite is left at its default. Call_JoinArmyHandler reads a
/// StartSite of 0 as a card joining from the hand. _armyCids may be null or empty, in which case
/// ArmyCids stays empty.
/// </summary>
public void Send_JoinArmyHandler(string _id, int _fromSite, int _toSite, UnitType _assembly, List<string> _armyCids)
{
    AudioDeviceData.PalyAudioEffect("39", "3");
    FightDebug.Log(" --------- 加入部队 请求信息 ---------- ");
    FightDebug.Log("  加入部队 请求信息 _id = " + _id + "  _toSite = " + _toSite);
    FightDebug.Log("  加入部队 请求信息 _fromSite = " +    _fromSite);

    Lorlania.JoinArmyRequest _data = new Lorlania.JoinArmyRequest();
    _data.Cid = _id;
    _data.TargetSite = CardDataTool.SetFightSite(_toSite,CombatEum.PlayerType.self);
    _data.Assembly = (int) _assembly;
    if (_fromSite > 0)
    {
        _data.StartSite = CardDataTool.SetFightSite(_fromSite,CombatEum.PlayerType.self);
    }

    if (_armyCids != null && _armyCids.Count > 0)
    {
        for (int i = 0; i < _armyCids.Count; i++)
        {
            _data.ArmyCids.Add(_armyCids[i]);
        }
    }

    FightDebug.Log("  加入部队 请求信息 _data = " + _data.ToString());
    ASingleton<FightNetController>.Ins.SendMessage(Lorlania.ServiceEnum.JoinArmyHandler, _data);

    FightStaticData.CanOperation = false;
}

/// <summary>
/// Both bodies are parsed before any state check, so a failure reply is still decoded. For the
/// local player, a failure is passed to the data manager. A StartSite of 0 means the card joins
/// from the hand; otherwise a board card flies into the target's troop slot.
/// </summary>
public void Call_JoinArmyHandler(Lorlania.MessageResponse obj)
{
    FightDebug.Log(" ---------- 手牌  加入部队  Operuid = " + obj.Operuid);

    MemoryStream _stream_nonPublicReq = HASocket.ParseMemory(obj.ReqBody);
    Lorlania.JoinArmyRequest _beanMainReq = Lorlania.JoinArmyRequest.Parser.ParseFrom(_stream_nonPublicReq);

    MemoryStream _stream_nonPublic = HASocket.ParseMemory(obj.MessageBody);
    Lorlania.JoinArmyResponse _beanMain = Lorlania.JoinArmyResponse.Parser.ParseFrom(_stream_nonPublic);
    FightStaticData.SyncRoomData();
    FightStaticData.SetNewRoomData(obj.RoomData);
    combatDesktop.SetFightNum();

    FightDebug.Log(" ---------- 手牌  加入部队  _beanMainReq = " + JsonMapper.ToJson(_beanMainReq.ToString()));
    FightDebug.Log(" ---------- 手牌  加入部队  _beanMain = " + JsonMapper.ToJson(_beanMain.ToString()));

    if (GameStaticData.PlayerID == obj.Operuid)
    {
        // On a failure the data manager puts the card back where it came from and unlocks input.
        if (obj.State == "2")
        {
            combatDataManage.Call_JoinArmyHandler(obj, _beanMainReq.TargetSite);
            return;
        }
        // From the hand, the data manager places the card at TargetSite and the card is then
        // removed from the local hand.
        if (_beanMainReq.StartSite == 0)
        {
            combatDataManage.Call_JoinArmyHandler(obj, _beanMainReq.TargetSite);
            handCardManage_self.RemoveHandList_phone(_beanMainReq.Cid);
        }
        else
        {
            // 跟新消耗
            combatDesktop.SetCost(CombatEum.PlayerType.self, _beanMain.Cost);
            handCardManage_self.CardListShowUpdate(_beanMain.Cost);
            // 目标槽位上的卡牌
            CombatCardChild _combatCard_to = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _beanMainReq.TargetSite);
            // 要加入部队的卡牌
            CombatCardChild _combatCard_from = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _beanMainReq.Cid);
            if (_combatCard_from != null)
            {
                // num is the target's ArmyCids count read before AyncCardData at the end of this
                // branch refreshes card data. It picks the troop slot the card flies to.
                int num = _combatCard_to.cardData.fightCard.ArmyCids.Count;
                Transform _item = _combatCard_to.cardTroopsManage.GetItemTran(_combatCard_to.cardData.cardProperty.Forces, num);
                Debug.Log(" **************** ---------  _item = " + _item);
                Debug.Log(" **************** ---------  _item.parent = " + _combatCard_from.transform.parent);
                // The slot effect is shown only from the completion callback, after the fly
                // animation ends.
                _combatCard_from.ToTroopsEffShow(_combatCard_to.transform.position, _item.position, () =>
                {
                    _combatCard_to.cardTroopsManage.SetEffShow(_combatCard_to.cardData.cardProperty.Forces, num);
                });
            }
        }
        
        // Card data for the local side is synced in both the hand and board cases.
        combatDataManage.AyncCardData(CombatEum.PlayerType.self, _beanMain.FightCards);
    }
    else
    {
        // The opponent's failure is checked here; the local branch above checks its own.
        if (obj.State == "2")
        {
            FightDebug.Log(" ---------------- 手牌加入 加入部队 回调失败 msg = " + obj.Msg);
            return;
        }
        FightDebug.Log(" ---------- 手牌 加入部队  _beanMainReq.Cid = " + _beanMainReq.Cid);
        combatDesktop.SetCost(CombatEum.PlayerType.other, _beanMain.Cost);
        // For each returned card, a hand join places the request's Cid at TargetSite and gives it
        // that card's ArmyCids. A spectator sees the opponent's hand through handCardManage_self,
        // so the item is removed there instead of from handCardManage_other.
        for (int i = 0; i < _beanMain.FightCards.Count; i++)
        {
            Lorlania.FightCard _fightCard = _beanMain.FightCards[i];
            if (_beanMainReq.StartSite == 0)
            {
                CardData _carddata = FightStaticData.GetAllFightCard(_beanMainReq.Cid);
                if(GameStaticData.IsWatchCombat)
                {
                    handCardManage_self.GetCardItem(_beanMainReq.Cid);
                    combatDataManage.SetTroopsList_HandCall(CombatEum.PlayerType.other,_carddata, _beanMainReq.TargetSite).SetTroopsData(_fightCard.ArmyCids);
                    handCardManage_self.RemoveItem(_carddata.ID);
                }
                else
                {
                    handCardManage_other.GetCardItem(_beanMainReq.Cid);
                    combatDataManage.SetTroopsList_HandCall(CombatEum.PlayerType.other,_carddata, _beanMainReq.TargetSite).SetTroopsData(_fightCard.ArmyCids);
                    handCardManage_other.RemoveItem(_carddata.ID);
                }
            }
            else
            {
                if(GameStaticData.IsWatchCombat)
                {
                    CombatCardChild _combatCard_to = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _beanMainReq.TargetSite);
                    // 要加入部队的卡牌
                    CombatCardChild _combatCard_from = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _beanMainReq.StartSite);
                    // The source site is cleared before SetTroops attaches the card to the target,
                    // so that site no longer maps to the card.
                    combatDataManage.SetPosCardChild(CombatEum.PlayerType.other,_beanMainReq.StartSite,null);
                    _combatCard_to.SetTroops(-1, _combatCard_from);
                    _combatCard_to.SetTroopsData(_fightCard.ArmyCids);
                }
                else
                {
                    CombatCardChild _combatCard_to = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _beanMainReq.TargetSite);
                    // 要加入部队的卡牌
                    CombatCardChild _combatCard_from = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _beanMainReq.StartSite);
                    // Outside spectator mode the source card is hidden first and then shown flying
                    // into its slot. The spectator branch moves the data without any animation.
                    _combatCard_from.gameObject.SetActive(false);
                    combatDataManage.SetPosCardChild(CombatEum.PlayerType.other,_beanMainReq.StartSite,null);
                    _combatCard_to.SetTroops(-1, _combatCard_from);
                    _combatCard_to.SetTroopsData(_fightCard.ArmyCids);


                    int num = _combatCard_to.cardData.fightCard.ArmyCids.Count;
                    Transform _item = _combatCard_to.cardTroopsManage.GetItemTran(_combatCard_to.cardData.cardProperty.Forces, num);
                    _combatCard_from.ToTroopsEffShow(_combatCard_to.transform.position, _item.position, () =>
                    {
                        _combatCard_to.cardTroopsManage.SetEffShow(_combatCard_to.cardData.cardProperty.Forces, num);
                    });
                }
            }
        }
        
        if(GameStaticData.IsWatchCombat)
        {
            combatDataManage.AyncCardData(CombatEum.PlayerType.other,_beanMain.FightCards);
        }
        else
        {
            combatDataManage.AyncCardData(CombatEum.PlayerType.other,_beanMain.FightCards);
        }


    }

    // The effect list runs for both players, including after a local success. Its callEvent
    // unlocks input, refreshes the hand and re-checks the active time.
    RunEffectListData _effectList = new RunEffectListData();
    _effectList.Operuid = obj.Operuid;
    _effectList.index = 0;
    _effectList.fightEffectList = new List<Lorlania.FightEffectAction>(_beanMain.FightEffectActions);
    _effectList.callEvent = () =>
    {
        FightDebug.Log(" ---------  加入部队  效果执行完毕 ---- - ");
            FightStaticData.CanOperation = true;

        HandCardListUpdate();
        TestActiveTime(FightStaticData.GameState);
    };

    RunEffectList(_effectList);
}

#endregion

#region 卡牌进场

/// <summary>
/// There is no state check here, and the effect list is built before branching because both
/// branches run it. The local side places the card at once. The opponent's placement and effects
/// wait for CallCardEffect's callback, while the two hand updates after that call run as soon as it
/// returns.
/// </summary>
public void Call_CardEnterHandler(Lorlania.MessageResponse obj)
{
    AudioDeviceData.PalyAudioEffect("25", "3"); 
    FightDebug.Log(" ---------------- 卡牌进场 回调 ------------ " + obj.Operuid);
    MemoryStream _stream_nonPublicReq = HASocket.ParseMemory(obj.ReqBody);
    Lorlania.CardEnterRequest _beanMainReq = Lorlania.CardEnterRequest.Parser.ParseFrom(_stream_nonPublicReq);
    FightDebug.Log(" ---------------- 卡牌进场 回调 ------------ _beanMainReq = " + JsonMapper.ToJson(_beanMainReq.ToString()));

    MemoryStream _stream_nonPublic = HASocket.ParseMemory(obj.MessageBody);
    Lorlania.CardEnterResponse _beanMain = Lorlania.CardEnterResponse.Parser.ParseFrom(_stream_nonPublic);
    FightDebug.Log(" ---------------- 卡牌进场 回调 ------------_beanMain = " + JsonMapper.ToJson(_beanMain.ToString()));
    FightStaticData.SyncRoomData();
    FightStaticData.SetNewRoomData(obj.RoomData);
    combatDesktop.SetFightNum();
    FightStaticData.CanOperation = false;
    RunEffectListData _effectList = new RunEffectListData();
    _effectList.Operuid = obj.Operuid;
    _effectList.index = 0;
    _effectList.fightEffectList = new List<Lorlania.FightEffectAction>(_beanMain.FightEffectActions);
    _effectList.callEvent = () =>
    {
        FightDebug.Log(" ---------------- 卡牌进场 回调 ------------ ");
            FightStaticData.CanOperation = true;

        HandCardListUpdate();
        TestActiveTime(FightStaticData.GameState);
    };

    if (GameStaticData.PlayerID == obj.Operuid)
    {
        // 放置卡牌
        combatDataManage.Call_DealHandler_Self(obj);
        handCardManage_self.CardListShowUpdate(_beanMain.Cost);
        handCardManage_self.ShowHandListUpdate();
        handCardManage_self.RemoveHandList_phone(_beanMainReq.Cid);
        combatDataManage.AyncCardData(CombatEum.PlayerType.self, _beanMain.FightCards);
        RunEffectList(_effectList, 1f);
    }
    else
    {
        // The opponent's card data is updated from the response before the entry effect plays.
        for (int i = 0; i < _beanMain.FightCards.Count; i++)
        {
            Lorlania.FightCard _fightCard = _beanMain.FightCards[i];
            CardData _cardData = FightStaticData.GetAllFightCard(_fightCard.Id);
            _cardData.CardDataUpdate(_fightCard);
        }
        CardData _carddata = FightStaticData.GetAllFightCard(_beanMainReq.Cid);
        CallCardEffect(_carddata, () =>
        {
            handCardManage_other.RemoveItem(_beanMainReq.Cid);
            combatDataManage.Call_DealHandler_Other(obj, _carddata);
            combatDataManage.AyncCardData(CombatEum.PlayerType.other, _beanMain.FightCards);
            RunEffectList(_effectList, 1f);
        });
        handCardManage_other.ShowHandListUpdate();
        handCardManage_other.RemoveHandList_phone(_beanMainReq.Cid);
    }

    // This flag is set for both the local and the opponent branch.
    FightStaticData.isClickExchange = true;
}

#endregion

#region 获得阶段信息

/// <summary>
/// Starts a new stage: bout data is reset, input is locked, and SetOperateType records whose turn
/// it is from OwnerUid and StageType. After the effects, a local move stage closes the box effect,
/// and input is unlocked only after a further 2-second DOVirtual delay.
/// </summary>
public void Call_GetStageHandler(Lorlania.MessageResponse obj)
{
    FightDebug.Log(" ---------------- 获取阶段信息 回调 ------------ " + obj.Operuid);
    if (obj.State == "2")
    {
        FightDebug.Log(" ---------------- 获取阶段信息 回调失败 msg = " + obj.Msg);
        return;
    }
    MemoryStream _stream_nonPublic = HASocket.ParseMemory(obj.MessageBody);
    Lorlania.GetStageResponse _beanMain = Lorlania.GetStageResponse.Parser.ParseFrom(_stream_nonPublic);
    combatDesktop.BoutCostEff();

    FightDebug.Log(" ---------------- 获取阶段信息 ------------ _beanMain = " + _beanMain.ToString());
    
    FightStaticData.SyncRoomData();
    FightStaticData.SetNewRoomData(obj.RoomData);
    FightStaticData.BoutDataInit();
    FightStaticData.CanOperation = false;
    SetOperateType(_beanMain.OwnerUid, _beanMain.StageType);
    combatDesktop.SetTiopShow();
    handCardManage_self.SetTiopShow();
    RunEffectListData _effectList = new RunEffectListData();
    _effectList.Operuid = obj.Operuid;
    _effectList.index = 0;
    _effectList.fightEffectList = new List<Lorlania.FightEffectAction>(_beanMain.FightEffectActions);
    _effectList.callEvent = () =>
    {
        FightDebug.Log(" ---------------- 获取阶段信息  效果执行完毕 ------------ ");
        if(FightStaticData.IsMoveState() &&  FightStaticData.operateType == CombatEum.PlayerType.self)
        {
            combatDataManage.CloseBoxEff(CombatEum.PlayerType.self,false);
        }
        DOVirtual.DelayedCall(2, () =>
        {
            FightStaticData.CanOperation = true;
            HandCardListUpdate();
        });
    };
    RunEffectList(_effectList);
    // These calls sit outside callEvent and are made right after the effect list is queued. They
    // refresh the active time, both sides' tech from the new room data, the call count, the cost
    // display and the effect cooldowns.
    TestActiveTime(_beanMain.StageType);
    UpdatePlayerTech(CombatEum.PlayerType.self,FightStaticData.GetNewFightUser(CombatEum.PlayerType.self).FightUserBase.Tech,true);
    UpdatePlayerTech(CombatEum.PlayerType.other,FightStaticData.GetNewFightUser(CombatEum.PlayerType.other).FightUserBase.Tech,true);
    handCardManage_self.SetCallNum();

    combatDesktop.ShowCostInit(true,false);
    Update_EffCD();

}

#endregion

#region 获取幸运币

/// <summary>
/// No effects run and CanOperation is not changed. The local player's new card is registered,
/// looked up, and built from the response if the lookup returns null, before being added to the
/// hand. The opponent's hand gets a copy with cost -1 and empty tech values.
/// </summary>
public void Call_GetLuckyMoneyHandler(Lorlania.MessageResponse obj)
{
    FightDebug.Log(" ---------------- 获得幸运币 回调 ------------ ");
    if (obj.State == "2")
    {
        FightDebug.Log(" ---------------- 获得幸运币 回调失败 msg = " + obj.Msg);
        return;
    }
    
    MemoryStream _stream_nonPublic = HASocket.ParseMemory(obj.MessageBody);
    Lorlania.GetLuckyMoneyResponse _beanMain = Lorlania.GetLuckyMoneyResponse.Parser.ParseFrom(_stream_nonPublic);
    FightDebug.Log(" ---------------- 获得幸运币 回调 ------------ _beanMain = " + _beanMain.ToString());
    CombatEum.PlayerType _playerType;
    if (GameStaticData.PlayerID == obj.Operuid)
    {
        FightDebug.Log(" +++++++++++++++++ 自己 ");
        _playerType = CombatEum.PlayerType.self;

        FightStaticData.isGetTech = true;

        
        FightStaticData.SetAllFightCard(_playerType, _beanMain.FightCard);

        CardData _carddata = FightStaticData.GetAllFightCard(_playerType, _beanMain.FightCard.Id);
        if (_carddata == null)
        {
            _carddata = new CardData(_beanMain.FightCard);
        }

        _carddata.posType = AreaType.Hand;
        handCardManage_self.AddHandList_phone(_carddata);
        handCardManage_self.InitCardsShowInPanelColCard();
        handCardManage_self.ShowHandListUpdate();

        // The animation plays only when GerCurrBoutNum returns 1, for either player.
        if (FightStaticData.GerCurrBoutNum() == 1)
        {
            PlayCardGourdAnim(CombatEum.PlayerType.self, 0);
        }
        CloseWinList();
        TestActiveTime(FightStaticData.GameState);
    }
    else
    {
        FightDebug.Log(" +++++++++++++++++ 别人 ");
        _playerType = CombatEum.PlayerType.other;
        CardData _newCard = new CardData(_beanMain.FightCard);
        _newCard.cost = -1;
        _newCard.tech = "";
        _newCard.techList = new string[] { };
        _newCard.posType = AreaType.Hand;
        handCardManage_other.AddItem(_newCard);
        FightStaticData.SetAllFightCard(_playerType, _beanMain.FightCard);
        
        if (FightStaticData.GerCurrBoutNum() == 1)
        {
            PlayCardGourdAnim(CombatEum.PlayerType.other, 0);
        }
    }
}

#endregion


#region 升级科技

/// <summary>
/// The local branch sets isGetTech, updates tech in the hand and on the desktop, and stops the
/// countdown. The opponent branch only plays the first-bout animation. Effects run for both, and
/// their callEvent refreshes the hand without touching CanOperation.
/// </summary>
public void Call_UpgradeTechHandler(Lorlania.MessageResponse obj)
{
    FightDebug.Log(" ---------------- 升级科技 回调 ------------ ");
    if (obj.State == "2")
    {
        FightDebug.Log(" ---------------- 升级科技 回调失败 msg = " + obj.Msg);
        return;
    }
    
    MemoryStream _stream_nonPublic = HASocket.ParseMemory(obj.MessageBody);
    Lorlania.UpgradeTechResponse _beanMain = Lorlania.UpgradeTechResponse.Parser.ParseFrom(_stream_nonPublic);

    FightDebug.Log(" ---------------- 升级科技 ------------ Operuid = " + obj.Operuid);
    FightDebug.Log(" ---------------- 升级科技 ------------ _beanMain = " + JsonMapper.ToJson(_beanMain.ToString()));

    if (GameStaticData.PlayerID == obj.Operuid)
    {
        FightDebug.Log(" +++++++++++++++++ 自己 ");
        FightStaticData.isGetTech = true;
        handCardManage_self.SetTech(_beanMain.Tech);
        if (FightStaticData.GerCurrBoutNum() == 1)
        {
            PlayCardGourdAnim(CombatEum.PlayerType.self, 0);
        }
        combatDesktop.CountDownStop();
        combatDesktop.SetTech(CombatEum.PlayerType.self, _beanMain.Tech);
        CloseWinList();
    }
    else
    {
        FightDebug.Log(" +++++++++++++++++ 别人 ");
        if (FightStaticData.GerCurrBoutNum() == 1)
        {
            PlayCardGourdAnim(CombatEum.PlayerType.other, 0);
        }
    }

    RunEffectListData _effectList = new RunEffectListData();
    _effectList.Operuid = obj.Operuid;
    _effectList.index = 0;
    _effectList.fightEffectList = new List<Lorlania.FightEffectAction>(_beanMain.FightEffectActions);
    _effectList.callEvent = () =>
    {
        HandCardListUpdate();
    };
    RunEffectList(_effectList);
}

#endregion

#region 请求手牌

/// <summary>
/// A wait of zero or less sends at once. Otherwise the send is scheduled with
/// DOVirtual.DelayedCall; for example, 0.5 sends after half a second.
/// </summary>
public void SendDealHandler(int _type, int _count, float _waitTime)
{
    if (_waitTime <= 0)
    {
        SendDealHandler(_type, _count);
        return;
    }
    DOVirtual.DelayedCall(_waitTime, () => { SendDealHandler(_type, _count); });
}

public void SendDealHandler(int _type, int _count)
{
    FightDebug.Log("  发送 请求手牌 类型 = " + _type + "  数量 = " + _count);
    Lorlania.DealRequest _data = new Lorlania.DealRequest();
    _data.Type = _type;
    _data.Count = _count;
    FightDebug.Log("发送 请求手牌 类型  _data = " + _data.ToString());
    // Spectators build and log the request but never send it.
    if (!GameStaticData.IsWatchCombat)
        ASingleton<FightNetController>.Ins.SendMessage(Lorlania.ServiceEnum.DealHandler, _data);
}

#endregion
}
}
