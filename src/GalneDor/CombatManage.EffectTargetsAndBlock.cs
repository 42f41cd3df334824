/*
 * Handles the client side of choosing targets for card effects and for blocks during a fight. It
 * turns effect configuration strings into target lists, opens selection panels and sends the
 * chosen targets to the server. Effect data travels as a list of EffectTargetData entries that are
 * filled one index at a time, with panel callbacks resuming the chain at the next index, and
 * SendTakeTriggerHandler gathers the activated entries into one request. Every panel-opening
 * method closes or destroys the panel held in its field before creating a new one, so each panel
 * kind is replaced rather than stacked. The same partial class also sets the bout's first mover,
 * pushes effect cooldowns to board cards, binds the network message handlers, and handles
 * adventure plot events and block notices.
 */
using BrinoVex;
using Lorlania;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace GalneDor
{
    public partial class CombatManage : AView
    {
        /// <summary>
        /// Fills a random-choice summon entry from its preset card list. It returns true only when
        /// TargetObjectChoose contains "random" (compared lower-cased), cardList holds at least
        /// selectNum cards, and some TargetActivationId entry is a special summon. The first
        /// selectNum cards, in list order, are appended to effectTarget.TargetCids and copied into
        /// a fresh cardList_select. With four cards and selectNum 2, cards 0 and 1 are taken; with
        /// selectNum 0 the method still returns true and adds nothing.
        /// </summary>
        public bool GetEffectRandomTarget(EffectTargetData _effectTargetData)
        {
            FightDebug.Log(" ************* --------- 预选目标为空 ------------- cardEffect.Id = " + _effectTargetData?.cardEffect?.Id);

            if (_effectTargetData == null || _effectTargetData.cardEffect == null)
            {
                return false;
            }

            // 检查是否存在 "random" 字段
            if (_effectTargetData.cardEffect.TargetObjectChoose.ToLower().Contains("random"))
            {
                // Fewer candidates than selectNum fails the whole entry instead of taking a
                // partial set.
                if (_effectTargetData.cardList == null || _effectTargetData.cardList.Count < _effectTargetData.selectNum)
                {
                    FightDebug.Log(" ************* --------- 预选目标为空 ------------- ");
                    return false;
                }
                
                if (!isSummonEffect(_effectTargetData.cardEffect.TargetActivationId))
                {
                    // 不是特殊召唤
                    FightDebug.Log(" ------------ **************  不是特殊召唤类 效果 ----------- ");
                    return false;
                }

                // cardList_select is replaced, while TargetCids is appended to, so any ids it
                // already held stay ahead of the new ones.
                _effectTargetData.cardList_select = new List<CardData>();

                for (int i = 0; i < _effectTargetData.selectNum; i++)
                {
                    _effectTargetData.effectTarget.TargetCids.Add(_effectTargetData.cardList[i].ID);
                    _effectTargetData.cardList_select.Add(_effectTargetData.cardList[i]);

                    //随一手牌  移除
                    if (_effectTargetData.cardList[i].posType == AreaType.Hand)
                    {
                        // The self hand manager is used whatever the card's playerType; the list
                        // overload below picks the manager by owner instead.
                        handCardManage_self.RemoveItem(_effectTargetData.cardList[i].ID);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the cards an effect acts on. A null effect or an empty list gives null. A
        /// non-random effect, or a list shorter than _selectNum, gives back the same _oldList
        /// object. Otherwise the result is a new list of the first _selectNum cards. Hand cards are
        /// removed only in that last case. Example: five cards and _selectNum 3 give a new list of
        /// cards 0 to 2, while two cards and _selectNum 3 return the original two-card list
        /// untouched.
        /// </summary>
        public List<CardData> GetEffectRandomTarget(CardEffect _cardEffect,List<CardData> _oldList, int _selectNum)
        {
            if (_cardEffect == null)
            {
                return null;
            }

            if (_oldList == null || _oldList.Count == 0)
            {
                return null;
            }

            if (!_cardEffect.TargetObjectChoose.ToLower().Contains("random"))
            {
                return _oldList;
            }

            // A short list comes back whole with no hand cards removed, so the result alone does
            // not show whether the random pick happened.
            if (_oldList.Count<_selectNum)
            {
                return _oldList;
            }

            List<CardData> cardDatas = new List<CardData>();

            for (int i = 0; i < _selectNum; i++)
            {
                cardDatas.Add(_oldList[i]);

                //移除
                if (_oldList[i].posType == AreaType.Hand)
                {
                    // The card's owner decides which hand manager drops it.
                    if(_oldList[i].playerType== CombatEum.PlayerType.self)
                        handCardManage_self.RemoveItem(_oldList[i].ID);
                    else
                        handCardManage_other.RemoveItem(_oldList[i].ID);
                }
            }

            return cardDatas;
        }

        /// <summary>
        /// Handles an entry that needs a client-side choice outside the usual target panels. It
        /// returns true only when the entry at _index asks for data interaction and its first
        /// activation id names an UPDATETECH action. In that case the tech panel opens and true
        /// comes back at once, before the player picks. A false result means nothing was opened for
        /// this entry.
        /// </summary>
        public bool GetEffectTarget(int _index,string _cid, List<EffectTargetData> effectTargetDatas)
        {
            // Only the upper bound is checked; an index at or past the end returns false.
            if(_index >= effectTargetDatas.Count)
            {
                return false;
            }
            EffectTargetData _effectTargetData = effectTargetDatas[_index];

            FightDebug.Log(" ************* --------- 预选目标为空 ------------- cardEffect.Id = " + _effectTargetData?.cardEffect?.Id);

            if (_effectTargetData == null || _effectTargetData.cardEffect == null)
            {
                return false;
            }

            // 检查是否存在 
            if (!_effectTargetData.cardEffect.TargetObjectChoose.ToLower().Contains(CustomType.effect_data_interaction.ToString()))
            {
                // TargetObjectChoose is lower-cased before the test, and the enum name
                // effect_data_interaction is itself lower case, so the match ignores the string's
                // original casing.
                return false;
            }
            FightDebug.Log(" ----------- 数据交互  客户端交互 --- _effectTargetData.selectNum = "+ _effectTargetData.selectNum);

            //检查是否有该特例                
            if (string.IsNullOrEmpty(_effectTargetData.cardEffect.TargetActivationId))
            {
                return false;
            }

            //特例方式只取一个
            TargetActivation _tagetAction = GameStaticData.GetTargetActivation(int.Parse(_effectTargetData.cardEffect.TargetActivationId.Split(',')[0]));
            // Only the first comma-separated activation id is used. int.Parse throws on a
            // non-numeric part, and an id with no activation record returns false.
            if (_tagetAction == null)
            {
                Debug.Log(" ------------- targetActivation == null ------------- ");
                return false;
            }
            Debug.Log(" ----------------------  targetActivation.TargetActivation_ = "+ _tagetAction.TargetActivation_);

            //更新科技
            if (_tagetAction.TargetActivation_ == ActionType.UPDATETECH.ToString().ToLower())
            {
                Debug.Log(" -----------  更新科技 === ");
                // OpenUpdateTech takes a callback, so the fields below are set only after the
                // player picks, not when this method returns.
                this.OpenUpdateTech((str) =>
                {
                    _effectTargetData.effectTarget.TargetCids.Add(str);
                    // isActivate makes SendTakeTriggerHandler include this entry, and isCancel 1
                    // keeps the send from being cancelled, since there only 2 cancels.
                    _effectTargetData.isActivate = true;
                    _effectTargetData.type = -1;
                    _effectTargetData.isCancel = 1;

                    // Selection continues with the next entry.
                    SelectTarget(_cid, effectTargetDatas, _index + 1);

                    Debug.Log(" ----------------------  str = " + str);
                });

                // True tells the caller that the chain now continues from the callback through
                // SelectTarget at _index + 1.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs TestSelectPos for the entry at _index. In its callback, it opens the place-to-fight
        /// panel with the returned position list. SelectTarget is handed to the panel as its
        /// continuation, so confirming a position carries the selection chain on.
        /// </summary>
        public void SelectTargetFightPos(int _index, string _cid, List<EffectTargetData> effectTargetDatas)
        {
            if (_index >= effectTargetDatas.Count)
            {
                FightDebug.Log(" 越界  ------------- ");
                return;
            }
            
            FightDebug.Log(" ------------------  选择目标战场位置 -------------- ");
            combatDataManage.TestSelectPos(effectTargetDatas[_index],(List<int> datas) => {

                FightDebug.Log(" ------------------  选择目标战场位置 -------------- 0000000 ");
                
                // Any panel already in the shared field is closed before a new one is created in
                // its place.
                if (panle_SelectCardToFight != null)
                {
                    panle_SelectCardToFight.CloseWin(false);
                }
                panle_SelectCardToFight = Panle_SelectCardToFight.Init(canvas_UI, this);
                panle_SelectCardToFight.SetData(_cid, _index, effectTargetDatas, datas,SelectTarget);
                
            });
            
        }

        /// <summary>
        /// 选择特殊召唤目标
        /// </summary>
        public void SelectTargetFightPos(int showEffID,CardEffect cardEffect,int _fightPos,List<SectorItem_Base> _cardList, List<EffectTargetItem> effTargetList)
        {
            // Builds a fresh EffectTargetData for a summon or copy choice and shows the placement
            // panel over the given sector items. When the player confirms, the chosen
            // EffectTargetItems go straight to the server through Send_ChooseEffectTargetHandler
            // with 1, bypassing the index chain. If the first activation id has no record, nothing
            // is shown.
            EffectTargetData effectTargetData = new EffectTargetData();

            //特例方式只取一个
            TargetActivation targetActivation = GameStaticData.GetTargetActivation(int.Parse(cardEffect.TargetActivationId.Split(',')[0]));
            if (targetActivation == null)
            {
                return;
            }
            // posParam is filled only for SPECIAL_SUMMON or COPY activations; other kinds leave it
            // at its default and still reach the panel.
            if (ActionType.SPECIAL_SUMMON.ToString().ToLower() == targetActivation.TargetActivation_||
                 ActionType.COPY.ToString().ToLower() == targetActivation.TargetActivation_)
            {
                effectTargetData.posParam = targetActivation.TargetParameter;
            }

            //获取选取目标参数
            CardData.GetSelectTargetParam(cardEffect.TargetDetail, ref effectTargetData);
            // TargetDetail is parsed first and TargetTail second, both into the same object by
            // ref.
            CardData.GetSelectTargetParam(cardEffect.TargetTail, ref effectTargetData);

            effectTargetData.fightPos = _fightPos;
            effectTargetData.cardEffect = cardEffect;
            List<int> cardFightPosLayouts = new List<int>();

            //显示高亮特殊召唤选择UI
            combatDataManage.TestSelectPos(effectTargetData,(List<int> datas) => {

                if (panle_SelectCardToFight != null)
                {
                    panle_SelectCardToFight.CloseWin(false);
                }
                panle_SelectCardToFight = Panle_SelectCardToFight.Init(canvas_UI, this);
                panle_SelectCardToFight.SetData(showEffID, effectTargetData, _cardList,effTargetList, (List<EffectTargetItem> effList) =>
                {
                    Send_ChooseEffectTargetHandler(1,effList);
                });
                
            });
        }

        /// <summary>
        /// 选择特殊召唤目标
        /// </summary>
        public void SelectTargetFightPos(int showEffID, CardEffect cardEffect, int _fightPos, List<CardData> _cardList, List<EffectTargetItem> effTargetList)
        {
            // Follows the same flow as the sector-item overload, but its candidates are CardData.
            EffectTargetData effectTargetData = new EffectTargetData();

            //特例方式只取一个
            TargetActivation targetActivation = GameStaticData.GetTargetActivation(int.Parse(cardEffect.TargetActivationId.Split(',')[0]));

            Debug.Log(" ------------------------ 00000000000000 --- 00 ");
            if (targetActivation == null)
            {
                return;
            }
            if (ActionType.SPECIAL_SUMMON.ToString().ToLower() == targetActivation.TargetActivation_ ||
                 ActionType.COPY.ToString().ToLower() == targetActivation.TargetActivation_)
            {
                effectTargetData.posParam = targetActivation.TargetParameter;
            }

            //获取选取目标参数
            CardData.GetSelectTargetParam(cardEffect.TargetDetail, ref effectTargetData);
            CardData.GetSelectTargetParam(cardEffect.TargetTail, ref effectTargetData);

            effectTargetData.fightPos = _fightPos;
            effectTargetData.cardEffect = cardEffect;
            List<int> cardFightPosLayouts = new List<int>();

            Debug.Log(" ------------------------ 00000000000000 --- 11 ");
            //显示高亮特殊召唤选择UI
            combatDataManage.TestSelectPos(effectTargetData, (List<int> datas) => {

                Debug.Log(" ------------------------ 00000000000000 --- 22 ");
                if (panle_SelectCardToFight != null)
                {
                    panle_SelectCardToFight.CloseWin(false);
                }
                panle_SelectCardToFight = Panle_SelectCardToFight.Init(canvas_UI, this);
                panle_SelectCardToFight.SetData(showEffID, effectTargetData, _cardList, effTargetList, (List<EffectTargetItem> effList) =>
                {
                    Debug.Log(" ------------------------ 00000000000000 --- 33 ");
                    Send_ChooseEffectTargetHandler(1, effList);
                });

            });
        }

        /// <summary>
        /// 选择特殊召唤目标
        /// </summary>
        public bool SelectTargetFightPos(CardEffect cardEffect, int _fightPos,ref EffectTargetData effectTargetData)
        {
            // Checks whether a special summon of this effect has a valid place, without opening
            // any panel: the result is TestSelectPos with a null callback. Unlike the two
            // overloads above, a COPY activation returns false here. Once cardEffect is non-null,
            // effectTargetData is replaced by a new object. So after a false return for a missing
            // activation or a non-summon kind, the caller's variable already holds that fresh
            // object with none of its fields set here.
            if (cardEffect == null)
            {
                FightDebug.Log(" ---------  获取场上位置    SelectTargetFightPos   cardEffect = null ");
                return false;
            }

            effectTargetData = new EffectTargetData();

            //特例方式只取一个
            TargetActivation targetActivation = GameStaticData.GetTargetActivation(int.Parse(cardEffect.TargetActivationId.Split(',')[0]));
            if (targetActivation == null)
            {
                return false;
            }
           
            if (ActionType.SPECIAL_SUMMON.ToString().ToLower() == targetActivation.TargetActivation_)
            {
                effectTargetData.posParam = targetActivation.TargetParameter;
            }
            else
            {
                return false;
            }

            //获取选取目标参数
            CardData.GetSelectTargetParam(cardEffect.TargetDetail, ref effectTargetData);
            CardData.GetSelectTargetParam(cardEffect.TargetTail, ref effectTargetData);

            effectTargetData.fightPos = _fightPos;

            return combatDataManage.TestSelectPos(effectTargetData, null);
        }

        /// <summary>
        /// True when any comma-separated activation id in _aID resolves to a SPECIAL_SUMMON
        /// activation. Ids with no record are skipped, and a null or empty string gives false. For
        /// "4,9" the result is true if either 4 or 9 is a special summon. A part that is not an
        /// integer makes int.Parse throw.
        /// </summary>
        public bool isSummonEffect(string _aID)
        {
            if (string.IsNullOrEmpty(_aID))
            {
                return false;
            }

            string[] strs = _aID.Split(',');
            foreach (var temp in strs)
            {
                TargetActivation _tagetAction = GameStaticData.GetTargetActivation(int.Parse(temp));
                if (_tagetAction != null)
                {
                    if (ActionType.SPECIAL_SUMMON.ToString().ToLower() == _tagetAction.TargetActivation_)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool isCopyEffect(string _aID)
        {
            // Runs the same scan as isSummonEffect, matching COPY instead.
            if (string.IsNullOrEmpty(_aID))
            {
                return false;
            }

            string[] strs = _aID.Split(',');
            foreach (var temp in strs)
            {
                TargetActivation _tagetAction = GameStaticData.GetTargetActivation(int.Parse(temp));
                if (_tagetAction != null)
                {
                    if (ActionType.COPY.ToString().ToLower() == _tagetAction.TargetActivation_)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 发送消息 生效
        /// </summary>
        public void SendTakeTriggerHandler(string _cid, List<EffectTargetData> effectTargetDatas)
        {
            // Collects the targets of the entries into one TakeTrigger request for card _cid,
            // starting with _isCancel at 1. Activated entries are sent as they are. An entry not
            // yet activated, other than the first, gets targets derived from the entry before it
            // through GetEffectTarget_BeforeTarger, and is sent only if that call succeeds. The
            // first entry is left out when it is not activated.
            int _isCancel = 1;
            List<EffectTargetItem> effectTargetItems = new List<EffectTargetItem>();

            Debug.Log(" 000000000000000000000 ----------------------- effectTargetDatas.Count = " + effectTargetDatas.Count);

            List<CardData> cardDatas = null;
            for (int i = 0; i < effectTargetDatas.Count; i++)
            {
                FightDebug.Log(" -------------- SendTakeTriggerHandler = " + effectTargetDatas[i].isActivate);

                // The cancel test comes before the activation test. An entry with isCancel 2 stops
                // the scan, and the request then carries 2 with only the items gathered before it.
                if (effectTargetDatas[i].isCancel == 2)
                {
                    _isCancel = effectTargetDatas[i].isCancel;
                    break;
                }

                if (effectTargetDatas[i].isActivate)
                {
                    effectTargetItems.Add(effectTargetDatas[i].effectTarget);
                }
                else if (i != 0)
                {
                    // The previous entry's TargetObjectChoose picks the source: with "target" in
                    // it, the cards chosen for that entry (cardList_select) are used; otherwise
                    // its full candidate list is used.
                    string _objectChoose = effectTargetDatas[i - 1].cardEffect.TargetObjectChoose;
                    if (!string.IsNullOrEmpty(_objectChoose) && _objectChoose.Contains("target"))
                    {
                        cardDatas = effectTargetDatas[i - 1].cardList_select;
                    }
                    else
                    {
                        cardDatas = effectTargetDatas[i - 1].cardList;
                    }
                        
                    // The source card is looked up by _cid; if FightStaticData has no such card,
                    // this entry is skipped and not sent.
                    CardData cardData = FightStaticData.GetAllFightCard(_cid);
                    List<CardData> cardDatasAround = null;
                    if (cardData != null && cardData.GetEffectTarget_BeforeTarger(effectTargetDatas[i].cardEffect, cardDatas,ref cardDatasAround))
                    {
                        //前方，后方选取目标模式
                        bool isContinue = false;
                        // TargetDefault is read as ';'-separated entries of the form
                        // key:mode-detail, and only the part after ':' is used. Example:
                        // "a:before_effect_target-front" gives mode before_effect_target and
                        // detail front.
                        string[] _strs = effectTargetDatas[i].cardEffect.TargetDefault.Split(';');
                        foreach(var str_ in _strs)
                        {
                            // Entries without a ':' part, such as an empty trailing entry from a
                            // final ';', are skipped. The part after ':' is split on '-', and the
                            // first piece is compared with before_effect_target.
                            string[] _pair = str_.Split(':');
                            if (_pair.Length < 2)
                                continue;
                            string[] strs = _pair[1].Split('-');
                            
                            // The around test runs before the front test, so a detail containing
                            // both words takes around mode. Around mode only ends the scan; it
                            // adds no ids here, and the entry is still sent with whatever
                            // TargetCids it already has.
                            if (strs[0] == CustomType.before_effect_target.ToString() && strs.Length> 1)
                            {
                                if (strs[1].Contains(CustomType.around.ToString()))
                                {
                                    //后方、前方 两种模式
                                    isContinue = true;
                                    break;
                                }
                            }

                            if (strs[0] == CustomType.before_effect_target.ToString() && strs.Length > 1)
                            {
                                if (strs[1].Contains(OrienType.front.ToString()))
                                {
                                    //前方模式
                                    if (cardDatasAround != null)
                                    {
                                        // Front mode uses only the first derived card. A site
                                        // above 5 is shifted down by 5 to a slot on the same side:
                                        // site 7 gives slot 2, and the card found there becomes
                                        // the target. A site of 5 or less adds no target.
                                        int _fightPos = cardDatasAround[0].fightSite;
                                        if (_fightPos > 5)
                                        {
                                            _fightPos = _fightPos - 5;
                                            CombatCardChild _combatCardChild = combatDataManage.GetCardChild(cardDatasAround[0].playerType, _fightPos);
                                            if(_combatCardChild!=null)
                                                effectTargetDatas[i].effectTarget.TargetCids.Add(_combatCardChild.cardData.ID);
                                        }
                                    }

                                    // Front mode ends the scan whether or not a target was found.
                                    isContinue = true;
                                    break;
                                }
                            }

                        }
                        
                        //非前方，后方模式下 直接选取的场上随机X张
                        if (cardDatasAround != null && !isContinue)
                        {
                            // Outside around and front mode, every derived card is targeted and
                            // also stored as this entry's cardList. A later entry may then read
                            // that list as its source.
                            effectTargetDatas[i].cardList = cardDatasAround;
                            for(int j = 0; j < cardDatasAround.Count; j++)
                            {
                                effectTargetDatas[i].effectTarget.TargetCids.Add(cardDatasAround[j].ID);
                            }                           
                        }

                        // Reaching here means GetEffectTarget_BeforeTarger succeeded, so the entry
                        // is marked and sent even when no id was added.
                        effectTargetDatas[i].isActivate = true;
                        effectTargetItems.Add(effectTargetDatas[i].effectTarget);
                    }
                }
            }

            Send_TakeTriggerHandler(_cid, _isCancel, effectTargetItems);
        }

        /// <summary>
        /// 打开选择目标界面 
        /// </summary>
        public void SelectTargetFromFight(CardEffect _cardEffect, List<CardData> _cardList, Action<int, List<SectorItem_Base>> _event, Action _cancelEvent)
        {
            // Opens the board selection panel for one effect, replacing any open one; results come
            // back through _event and cancellation through _cancelEvent.
            if (panle_SelectCardFromFight != null)
            {
                panle_SelectCardFromFight.CloseWin(false);
            }
            panle_SelectCardFromFight = Panle_SelectCardFromFight.Init(canvas_UI, this);
            panle_SelectCardFromFight.SetData(_cardEffect, _cardList, _event, _cancelEvent);
        }

        /// <summary>
        /// 选择卡牌 某兵种 相邻的多张卡牌
        /// </summary>
        public void SelectTargetFromFight_Troops(CardData _carddata, List<CardData> _cardList,List<SectorItem_Base> _selectCardList, Action<Panle_SelectTroopCardItem> _event)
        {
            // Follows the same replace-then-open pattern with the troop panel, passing along the
            // cards already selected.
            if (panle_SelectTroopCard != null)
            {
                panle_SelectTroopCard.CloseWin(false);
            }

            panle_SelectTroopCard = Panle_SelectTroopCard.Init(canvas_UI, this);
            panle_SelectTroopCard.SetData(_carddata, _cardList, _selectCardList, _event);
        }

        //向某目标兵种列表 原地登场
        public void ToTargetFromFight_Troops(HandCardItem _handItem, CombatCardChild _toCombatCard)
        {
            // Replaces the in-place entry panel with one bound to the hand card and the target
            // board card.
            if (panle_ToTroopCard != null)
            {
                panle_ToTroopCard.CloseWin(false);
            }

            panle_ToTroopCard = Panle_ToTroopCard.Init(canvas_UI, this);
            panle_ToTroopCard.SetData(_handItem, _toCombatCard);
        }

        /// <summary>
        /// 打开选择目标界面
        /// </summary>
        public void SelectTargetFromFight(int _index, string _cid, CardEffect cardEffect, string _title,List<EffectTargetData> effectTargetDatas, Action <int,List<SectorItem_Base>> _event, Action _cancelEvent)
        {
            // The index is checked before anything is closed, so an out-of-range call leaves the
            // current panel open.
            if (_index >= effectTargetDatas.Count)
            {
                FightDebug.Log(" 越界  ------------- ");
                return;
            }

            if (panle_SelectCardFromFight != null)
            {
                panle_SelectCardFromFight.CloseWin(false);
            }
            panle_SelectCardFromFight = Panle_SelectCardFromFight.Init(canvas_UI, this);
            panle_SelectCardFromFight.SetTitle(_title);
            panle_SelectCardFromFight.SetData(_cid, _index, cardEffect,effectTargetDatas, _event, _cancelEvent);
        }


        public void SelectTargetFromFight(string _title, Action <CardData> callEvent, Action _cancelEvent = null)
        {
            // Opens the tired-card panel first and only then calls FightTiredInit on the combat
            // data. The panel receives only the two callbacks.
            if (panle_SelectCardFromFightTired != null)
            {
                panle_SelectCardFromFightTired.CloseWin(false);
            }
            panle_SelectCardFromFightTired = Panle_SelectCardFromFightTired.Init(canvas_UI, this);
            panle_SelectCardFromFightTired.SetData(callEvent, _cancelEvent);

            this.combatDataManage.FightTiredInit();
        }


        #region 阻挡效果

        /// <summary>
        /// 打开选择目标界面
        /// </summary>
        public void SelectTargetFromFight_Block(BlockNoticeResponse _blockData, Action<int, List<SectorItem_Base>> callEvent, Action _cancelEvent)
        {
            // showWinType is set to Block before the panel opens. The panel lists the cards that
            // BlockCardList returns for the defender uid and site in the notice.
            if (panle_SelectCardFromFight != null)
            {
                panle_SelectCardFromFight.CloseWin(false);
            }

            showWinType = CombatEum.ShowWinType.Block;

            Debug.Log(" -----------  阻挡回调  --------------- 阻挡询问 " );
            List<CombatCardChild> combatCards  = this.combatDataManage.BlockCardList(_blockData.DefUid, _blockData.DefSite);

            panle_SelectCardFromFight = Panle_SelectCardFromFight.Init(canvas_UI, this);
            panle_SelectCardFromFight.SetData_Block(_blockData, combatCards, callEvent, _cancelEvent);
        }

        #endregion

        public void SetCurrBoutSente(int _stageNum)
        {
            // Sets who acts first in the current bout, and only at stage 1. Odd bouts keep the
            // match's senteType and even bouts swap it. Example: with senteType self, bouts 1 and
            // 3 give self and bout 2 gives other. A senteType that is neither self nor other
            // leaves currBoutSenteType unchanged on even bouts. BoutInif runs only on this stage-1
            // path.
            if(_stageNum!=1)
            {
                FightDebug.Log(" ------------------  不是初始回合 ");
                return;
            }

            //先后手
            if (FightStaticData.GerCurrBoutNum() % 2 == 1)
            {
                FightStaticData.currBoutSenteType = FightStaticData.senteType;
            }
            else
            {
                if (FightStaticData.senteType == CombatEum.PlayerType.self)
                {
                    FightStaticData.currBoutSenteType = CombatEum.PlayerType.other;
                }
                else if (FightStaticData.senteType == CombatEum.PlayerType.other)
                {
                    FightStaticData.currBoutSenteType = CombatEum.PlayerType.self;
                }
            }

            this.combatDesktop.BoutInif();
            this.handCardManage_self.BoutInif();
        }

        public void Update_EffCD()
        {
            // Pushes each recorded take-effect to the board card it belongs to. The card is looked
            // up on the self side when Uid equals the local PlayerID and on the other side
            // otherwise. Cards not found are skipped.
            List<CardTakeEffect> cardTakeEffects = FightStaticData.cardTakeEffects;
            if (cardTakeEffects == null || cardTakeEffects.Count == 0)
                return;

            Dictionary<string, List<int>> effList = new Dictionary<string, List<int>>();

            for(int i = 0; i < cardTakeEffects.Count; i++)
            {
                CardTakeEffect _cardTakeEffect = cardTakeEffects[i];
                if (!effList.ContainsKey(_cardTakeEffect.Cid))
                {
                    effList.Add(_cardTakeEffect.Cid, new List<int>());
                }
                // The show id comes from the effect's CardEffectShowid; int.Parse throws on a
                // non-integer value and stops the loop.
                int _showID = int.Parse(GameStaticData.GetCardEff(_cardTakeEffect.Eid).CardEffectShowid);
                if(!effList[_cardTakeEffect.Cid].Contains(_showID))
                {
                    CombatCardChild combatCardChild = null;
                    if (_cardTakeEffect.Uid == GameStaticData.PlayerID)
                    {
                        combatCardChild = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _cardTakeEffect.Cid);
                    }
                    else
                    {
                        combatCardChild = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _cardTakeEffect.Cid);
                    }

                    if (combatCardChild!=null)
                    {
                        combatCardChild.Update_EffCD(_showID, _cardTakeEffect);
                    }
                    
                }                
            }
        }            

        #region 消息压缩 

        /// <summary>
        /// Binds each fight message to its Call_ handler on FightNetController. The settle result
        /// is the one exception: it is bound by name through MainNetController instead.
        /// </summary>
        public void AddMessage()
        {
            //分发
            FightNetController.Ins.AddMessage(ServiceEnum.DealHandler, Call_DealHandler);

            //替换手牌
            FightNetController.Ins.AddMessage(ServiceEnum.SwitchCardHandler, Call_SwitchCardHandler);

            //更新科技树
            FightNetController.Ins.AddMessage(ServiceEnum.UpgradeTechHandler, Call_UpgradeTechHandler);

            //使用红包
            FightNetController.Ins.AddMessage(ServiceEnum.GetLuckyMoneyHandler, Call_GetLuckyMoneyHandler);

            //获得卡牌信息
            FightNetController.Ins.AddMessage(ServiceEnum.GetStageHandler, Call_GetStageHandler);

            //卡牌登场
            FightNetController.Ins.AddMessage(ServiceEnum.CardEnterHandler, Call_CardEnterHandler);

            //主动加入小队
            FightNetController.Ins.AddMessage(ServiceEnum.JoinArmyHandler, Call_JoinArmyHandler);

            //被动加入小队
            FightNetController.Ins.AddMessage(ServiceEnum.PassiveJoinArmyHandler, Call_PassiveJoinArmyHandler);

            //调整队形
            FightNetController.Ins.AddMessage(ServiceEnum.AdjustArmyPositionHandler, Call_AdjustArmyPositionHandler);

            //拆散小队
            FightNetController.Ins.AddMessage(ServiceEnum.BreakRankArmyHandler, Call_BreakRankArmyHandler);

            //单张卡牌升职
            FightNetController.Ins.AddMessage(ServiceEnum.PromoteHandler, Call_PromoteHandler);

            //调整卡牌
            FightNetController.Ins.AddMessage(ServiceEnum.MoveCardHandler, Call_MoveCardHandler);

            //交换卡牌
            FightNetController.Ins.AddMessage(ServiceEnum.ExchangeActionHandler, Call_ExchangeActionHandler);

            //卡牌战斗
            FightNetController.Ins.AddMessage(ServiceEnum.FightHandler, Call_FightHandler);

            //红包使用
            FightNetController.Ins.AddMessage(ServiceEnum.UseLuckyMoneyHandler, Call_UseLuckyMoneyHandler);

            //研究点数
            FightNetController.Ins.AddMessage(ServiceEnum.PointTriggerHandler, Call_PointTriggerHandler);

            //预选目标集合
            FightNetController.Ins.AddMessage(ServiceEnum.ChooseEffectTargetHandler, Call_ChooseEffectTargetHandler);

            FightNetController.Ins.AddMessage(ServiceEnum.TakeTriggerHandler, Call_TakeTriggerHandler);

            //考虑力竭
            FightNetController.Ins.AddMessage(ServiceEnum.TiredCardHandler, Call_TiredCardHanlder);

            //同步临时数据
            FightNetController.Ins.AddMessage(ServiceEnum.SyncRoomDataHandler, Call_SyncRoomDataHandler);

            //准备好了可以切换镜头
            FightNetController.Ins.AddMessage(ServiceEnum.FightReadyHandler, Call_FightReadyHandler);

            //动作执行完毕
            FightNetController.Ins.AddMessage(ServiceEnum.ActionCompletedHandler, Call_ActionCompletedHandler);

            //战斗电文
            FightNetController.Ins.AddMessage(ServiceEnum.FightNoticeHandler, Call_FightNoticeHandler);

            //倒计时通知
            FightNetController.Ins.AddMessage(ServiceEnum.CountDownHandler, Call_CountDownHandler);

            //重连获取状态
            FightNetController.Ins.AddMessage(ServiceEnum.ReconnectionHandler, Call_ReconnectionHandler);  

            //战斗结算
            MainNetController.Ins.AddMessage_Fight("FightSettleHandler", Call_FightSettleHandler);

            //阻挡确认
            FightNetController.Ins.AddMessage(ServiceEnum.BlockConfirmHandler, Call_BlockConfirmHandler);

            //阻挡通知
            FightNetController.Ins.AddMessage(ServiceEnum.BlockNoticeHandler, Call_BlockNoticeHandler);

            //移动到手牌
            FightNetController.Ins.AddMessage(ServiceEnum.MoveGroupToHandHandler, Call_MoveGroupToHandHandler);

            FightNetController.Ins.AddMessage(ServiceEnum.ExitFightHandler, Call_ExitFightHandler);

            FightNetController.Ins.AddMessage(ServiceEnum.AdventureSpecialEventHandler, Call_AdventureSpecialEventHandler);


            // The completion message is routed to Call_AdventureSpecialEventCompleteHandler.
            FightNetController.Ins.AddMessage(ServiceEnum.AdventureSpecialEventCompleteHandler, Call_AdventureSpecialEventCompleteHandler);
        }



        #endregion

        #region AdventureSpecialEventHandler 冒险关卡特殊事件（剧情类）   MapType == newbie
        
        public void Send_AdventureSpecialEventHandler()
        {
            // Tells the server the plot dialogue has finished and sends no message body.
            // Call_AdventureSpecialEventHandler hands this method to the plot panel as its finish
            // callback.
            FightDebug.Log(" --------------- 冒险关卡特殊事件   剧情类  发送   通知服务器对话点击完  ------");
            Debug.Log(" --------------- 冒险关卡特殊事件   剧情类  发送   通知服务器对话点击完  ------");
            FightNetController.Ins.SendMessage<Message>(ServiceEnum.AdventureSpecialEventCompleteHandler, null);
        }

        public void Call_AdventureSpecialEventCompleteHandler(MessageResponse obj)
        {
            Debug.Log(" ------------------------  完成关卡特殊事件  --- 回调 ");

            // State "2" marks failure and is only logged; success needs no further work here.
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------完成关卡特殊事件    失败 --------- Msg = " + obj.Msg);

                return;
            }
        }

        public void Call_AdventureSpecialEventHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 冒险关卡特殊事件   剧情类  回调 ---------   ");
            Debug.Log(" ------------------------  冒险关卡特殊事件  --- 回调 ");

            // On failure, any plot panel already shown stays as it is.
            if (obj.State == "2")
            {
                FightDebug.Log(" ---------------冒险关卡特殊事件   剧情类  失败 --------- Msg = " + obj.Msg);

                return;
            }

        
            // The body is turned into a stream by HASocket.ParseMemory and then read with the
            // protobuf parser.
            Stream _stream = HASocket.ParseMemory(obj.MessageBody);
            AdventureSpecialEventResponse _beanMain = AdventureSpecialEventResponse.Parser.ParseFrom(_stream);
            FightDebug.Log(" --------------- 冒险关卡特殊事件   剧情类  回调 ---------  _beanMain = " + _beanMain.ToString());
            Debug.Log(" ------------------------  冒险关卡特殊事件  --- 回调 -- _beanMain = " + _beanMain.ToString());

            // The old plot panel is destroyed and the field cleared before a new one is created,
            // so only the newest event is shown.
            if (panel_PlotManage != null)
            {
                panel_PlotManage.Destroy();
                panel_PlotManage = null;
            }

            panel_PlotManage = Panel_PlotManage.Init(canvas_UI, this);

            panel_PlotManage.SetPlotData(_beanMain, Send_AdventureSpecialEventHandler, 0f);
        }

        #endregion


        #region 阻挡通知

        public void Call_BlockNoticeHandler(MessageResponse obj)
        {
            FightDebug.Log(" --------------- 阻挡触发通知  回调 ---------   ");

            // A failed notice is dropped before its body is parsed, and the countdown keeps
            // running.
            if (obj.State == "2")
            {

                FightDebug.Log(" ---------------阻挡触发通知  失败 --------- Msg = " + obj.Msg);

                return;
            }

            Stream _stream = HASocket.ParseMemory(obj.MessageBody);
            BlockNoticeResponse _beanMain = BlockNoticeResponse.Parser.ParseFrom(_stream);
            FightDebug.Log(" --------------- 阻挡回调  回调 ---------  _beanMain = " + _beanMain.ToString());

            // The countdown stops on both sides, before the code checks who defends.
            this.combatDesktop.CountDownStop();


            // Only the defending player gets the block panel; for the attacker the notice only
            // stops the countdown.
            if (_beanMain.DefUid == GameStaticData.PlayerID)
            {
                //出现效果选择界面
                DoBlock(_beanMain);
            }
            else
            {
                Debug.Log("  阻挡  对方 ===== ");
            }
        }

        public void DoBlock(BlockNoticeResponse _beanMain)
        {
            // A reply goes out on every outcome. Exactly one selected card sends that card's ID;
            // any other count sends "-1", and cancelling also sends "-1".
            SelectTargetFromFight_Block(_beanMain, (int _count, List<SectorItem_Base> _list) =>
            {
                if (_count == 1)
                {
                    Send_BlockConfirmHandler(_list[0].cardData.ID);
                }
                else
                {
                    Send_BlockConfirmHandler("-1");
                }
            },
            ()=>
            {
                Send_BlockConfirmHandler("-1");
            }
            );

        }


        public void Send_BlockConfirmHandler(string _cid)
        {
            BlockConfirmRequest requestMessage = new BlockConfirmRequest();
            // "-1" stands for no block: BlockCid is then left unset instead of carrying "-1".
            if (_cid != "-1")
            {
                requestMessage.BlockCid = _cid;
            }

            FightDebug.Log(" --------------- 阻挡  发送 ---------  data = " + requestMessage.ToString());

            FightNetController.Ins.SendMessage<BlockConfirmRequest>(ServiceEnum.BlockConfirmHandler, requestMessage);
        }

        #endregion 
    }
}
