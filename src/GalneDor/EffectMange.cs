/*
 * Plays back, one entry at a time, a list of fight effect actions that arrive already resolved,
 * and holds the static tests used to match cards by position, field and custom rules. ActionRun
 * turns each action's name into an ActionType and hands it to one handler per type. Each handler
 * updates card data through FightStaticData and updates visuals through CombatManage, its
 * combatDataManage and the two hand managers. It then raises effectListData.index and calls
 * combatManage.RunEffectList, either at once or after a DOTween delay through ToNextEffect, which
 * is what moves playback to the next entry. GetEffectFightCard supplies target card snapshots to
 * most handlers, and the static obj_xisheng prefab is loaded once and shared by every
 * InsObj_XiSheng call. TestRoad, TestArea, TestState, TestField and TestCustom are pure predicates
 * that compare a source card with a candidate card.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using DG.Tweening;
using Lorlania;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// 效果管理
    /// </summary>
    public static class EffectMange
    {
        /// <summary>
        /// 灰烬
        /// </summary>
        private static GameObject obj_xisheng;

        #region 播放行动效果

        /// <summary>
        /// Entry point for one action in effectListData. It picks the handler from
        /// _fightEff.Action, and the handler is responsible for advancing effectListData.index and
        /// restarting RunEffectList. An ActionType with no case falls to default, which neither
        /// raises the index nor calls RunEffectList from here.
        /// </summary>
        public static void ActionRun(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // The action text is upper-cased and also parsed with ignoreCase, so "take_demage" and
            // "TAKE_DEMAGE" both map to ActionType.TAKE_DEMAGE. A name that is not an ActionType
            // member makes Enum.Parse throw, and playback of the list stops at this entry.
            ActionType _type = (ActionType)System.Enum.Parse(typeof(ActionType), _fightEff.Action.ToUpper(), true);

            switch (_type)
            {
                case ActionType.RESET:
                    Reset(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.PAY_COST:
                    PayCost(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.TAKE_DEMAGE:
                    TakeDemage(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.EXPEND_ACTION:
                    ExpendAction(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.SHUFFLE:
                    Shuffle(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.SACRIFICE:
                    Sacrifice(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.SPECIAL_SUMMON:
                    SpecialSummon(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.ADD_STATUS:
                    AddStatus(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.AREA_MOVE:
                    AreaMove(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.TIRED:
                    Tried(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.RECORD:
                    Record(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.COMPUTE:
                    Compute(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.CREATE_CARD:
                    CreateCard(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.DRAW_CARD:
                    DrawCard(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.DESTROY:
                    CardDestroy(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.COPY:
                    Copy(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.HEAL:
                    Heal(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.STACKED:
                    Stacked(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.UPDATETECH:
                    Updatetech(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.EXPEND_CURRENCY:
                    ExpendCurrency(combatManage, _fightEff, effectListData);
                    break;
                case ActionType.CREATE_COMMON_CARD:
                    CreateCommonCard(combatManage, _fightEff, effectListData);
                    break;
                // Matched ActionType members with no handler end up here and leave the effect list
                // where it is.
                default:
                    break;
            }
        }

        /// <summary>
        /// 科技卡 --- 科技卡激活 LV1（行动中）  存放到空区域里  
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void Updatetech(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // The acting side is found by comparing the action's Uid with the local player id.
            // Only ActionTargets[0] is passed on, so the action must carry at least one target or
            // the indexer throws.
            if (GameStaticData.PlayerID == _fightEff.Uid)
            {
                combatManage.UpdatePlayerTech(CombatEum.PlayerType.self, _fightEff.ActionTargets[0], true);
            }
            else
            {
                combatManage.UpdatePlayerTech(CombatEum.PlayerType.other, _fightEff.ActionTargets[0], true);
            }
            // The 0.4 second pause lets the tech update show before the next entry runs.
            ToNextEffect(combatManage, effectListData, 0.4f);
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void Reset(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // For each target id, looks up the CardData and its on-board child and resets its
            // tired state. The `as CombatCardChild` cast yields null for a missing child or for a
            // non-combat sector item, and both cases are skipped without error.
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                CardData _carddata = FightStaticData.GetAllFightCard(_fightEff.ActionTargets[i]);
                CombatCardChild cardChild = combatManage.GetCardChild(_carddata) as CombatCardChild;
                if (cardChild != null)
                {
                    cardChild.ResetTried();
                }
            }
            // Advances with no delay, so the next effect starts within this same call chain.
            effectListData.index++;
            combatManage.RunEffectList(effectListData);
        }

        /// <summary>
        /// 通用币消耗与删除
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void ExpendCurrency(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" --------- 消耗通用币 *************   _fightEff.Param = " + _fightEff.Param);
            // For each target, the visual item and the card data are removed independently. A card
            // with data but no on-board item still has its data destroyed, and a null lookup skips
            // only that half.
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                CardData _carddata = FightStaticData.GetAllFightCard(_fightEff.ActionTargets[i]);
                SectorItem_Base _item = combatManage.GetCardChild(_carddata);
                FightDebug.Log(" --------- 消耗通用币 *************   _item = " + _item);
                if (_item != null)
                {
                    _item.CardDataDestroy(_carddata);
                }
                if (_carddata != null)
                {
                    _carddata.CardDataDestroy();
                }
            }
            // Waits 0.6 seconds so the removal can play out before the next entry.
            ToNextEffect(combatManage, effectListData, 0.6f);
        }

        /// <summary>
        /// 生成通用币
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void CreateCommonCard(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" --------- 创造通用币 *************   _fightEff.Param = " + _fightEff.Param);
            // Starts from the local player's side and hand manager and switches both to the
            // opponent when the action's Uid is not the local player.
            CombatEum.PlayerType playerType = CombatEum.PlayerType.self;
            HandCardManage _handCardManage = combatManage.handCardManage_self;
            if (GameStaticData.PlayerID != _fightEff.Uid)
            {
                _handCardManage = combatManage.handCardManage_other;
                playerType = CombatEum.PlayerType.other;
            }

            // Each target id becomes a new card placed in the chosen side's hand.
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                // The FightCard is built locally rather than taken from the action. Its Cid and
                // FieldSite are both set to GameStaticData.LuckyID, and SetAllFightCard registers
                // it under the chosen side so later lookups by this id find it.
                Lorlania.FightCard _fightcard = new FightCard();
                _fightcard.Id = _fightEff.ActionTargets[i];
                _fightcard.Cid = GameStaticData.LuckyID;
                _fightcard.FieldSite = GameStaticData.LuckyID;
                CardData _card = FightStaticData.SetAllFightCard(playerType, _fightcard);
                // Selects the presentation. When isPhoneShow is off, the card is added as a
                // HandCardItem and animated into the hand over 0.6 seconds. When it is on, the
                // card is appended to the phone hand list and the panel layout is rebuilt after
                // each card.
                if (!GameStaticData.configvo.isPhoneShow)
                {
                    (_handCardManage.AddItem(_card) as HandCardItem).PlayToHandAnim(null, 0.6f);
                }
                else
                {
                    _handCardManage.AddHandList_phone(_card);
                    _handCardManage.InitCardsShowInPanelColCard();
                }
            }
            // Uses the same 0.6 second pause as the hand animation above.
            ToNextEffect(combatManage, effectListData, 0.6f);
        }

        /// <summary>
        /// 支付消耗
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void PayCost(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" --------- *************   _fightEff.Param = " + _fightEff.Param);
            // Param carries an owner tag and an amount, separated by a comma or, when no comma is
            // present, by a colon. For example, "own,3" and "own:3" both give strs = ["own","3"],
            // and the cost is 3. A Param with neither separator leaves one element, and strs[1]
            // throws.
            string[] strs = null;
            if (_fightEff.Param.Contains(','))
            {
                strs = _fightEff.Param.Split(',');
            }
            else
            {
                strs = _fightEff.Param.Split(':');
            }
            int _cost = int.Parse(strs[1]);
            // The owner tag is read relative to the acting player. Suppose the local player acts
            // with "own,2" while their cost is 5: self is set to 3. If the opponent acts with
            // "own,2", the opponent's cost falls instead. Any tag other than "own" charges the
            // side opposite the actor.
            if (GameStaticData.PlayerID == _fightEff.Uid)
            {
                if ("own" == strs[0])
                {
                    int _cost_new = FightStaticData.GetFightUser(CombatEum.PlayerType.self).FightUserBase.Cost - _cost;
                    combatManage.SetUserCost(CombatEum.PlayerType.self, _cost_new);
                }
                else
                {
                    int _cost_new = FightStaticData.GetFightUser(CombatEum.PlayerType.other).FightUserBase.Cost - _cost;
                    combatManage.SetUserCost(CombatEum.PlayerType.other, _cost_new);
                }
            }
            else
            {
                if ("own" == strs[0])
                {
                    int _cost_new = FightStaticData.GetFightUser(CombatEum.PlayerType.other).FightUserBase.Cost - _cost;
                    combatManage.SetUserCost(CombatEum.PlayerType.other, _cost_new);
                }
                else
                {
                    int _cost_new = FightStaticData.GetFightUser(CombatEum.PlayerType.self).FightUserBase.Cost - _cost;
                    combatManage.SetUserCost(CombatEum.PlayerType.self, _cost_new);
                }
            }

            // Cost changes advance after 0.6 seconds.
            ToNextEffect(combatManage, effectListData, 0.6f);
        }

        /// <summary>
        /// 扣血
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void TakeDemage(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // The second comma field of Param is the damage amount. It is negated before use
            // because SetPlyerHurt and SetHealth take a signed change. For example, "x,4" removes
            // 4.
            string[] strs = _fightEff.Param.Split(',');
            int _hurt = int.Parse(strs[1]);
            // The target count picks the style. A single target gets a projectile, and its damage
            // is applied in the projectile's arrival callback. With several targets, damage is
            // applied at once with no projectile.
            int count = _fightEff.ActionTargets.Count;
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                System.Action action = null;
                Vector3 _pos1 = Vector3.zero;
                Vector3 _pos2 = Vector3.zero;
                // Target ids "100" and "200" stand for players, not cards. They are parsed as
                // position ids and mapped to a PlayerType by CardDataTool.GetPlayerTypeFromPosID,
                // and every other id is looked up as a card.
                if (_fightEff.ActionTargets[i] == "100" || _fightEff.ActionTargets[i] == "200")
                {
                    int _posid = int.Parse(_fightEff.ActionTargets[i]);
                    CombatEum.PlayerType _playerType = CardDataTool.GetPlayerTypeFromPosID(_posid);
                    if (count == 1)
                    {
                        // The projectile lands 4 units above the player's site 3 transform. When
                        // that site is missing, it falls back to a fixed point whose z sign
                        // depends on the side: -70 for self and 70 for the opponent.
                        Transform tran = combatManage.combatDataManage.GetCombatPlayerSite(_playerType, 3);

                        if (tran != null)
                        {
                            _pos2 = tran.position + Vector3.up * 4f;
                        }
                        else if (_playerType == CombatEum.PlayerType.self)
                        {
                            _pos2 = new Vector3(0f, 4f, -70f);
                        }
                        else
                        {
                            _pos2 = new Vector3(0f, 4f, 70f);
                        }

                        // The closure captures _playerType and _hurt from this iteration, so the
                        // hit is applied only when EffFireBall reaches its target.
                        action += () =>
                        {
                            combatManage.SetPlyerHurt(_playerType, _hurt * -1, HurtAnimType.POPUP);
                        };
                    }
                    else
                    {
                        combatManage.SetPlyerHurt(_playerType, _hurt * -1, HurtAnimType.POPUP);
                    }

                }
                else
                {
                    CardData _carddata = FightStaticData.GetAllFightCard(_fightEff.ActionTargets[i]);

                    CombatCardChild _item = combatManage.GetCardChild(_carddata) as CombatCardChild;

                    if (count == 1)
                    {
                        // For a single card target, the projectile aims at the card child's
                        // current world position.
                        _pos2 = _item.transform.position;
                        action += () =>
                        {
                            _item.SetHealth(_hurt * -1, HurtAnimType.POPUP);
                        };
                    }
                    else
                    {
                        _item.SetHealth(_hurt * -1, HurtAnimType.POPUP);
                    }
                }

                // The launch point is computed only in the single-target case. When Area is 1, it
                // is 4 units above the source card's child. Otherwise it is a fixed off-board
                // point at z -100 for the local player's cards and z 100 for the opponent's.
                if (count == 1)
                {
                    CardData _carddataC = FightStaticData.GetAllFightCard(_fightEff.Cid);
                    if (_fightEff.Area == 1)
                    {
                        _pos1 = combatManage.GetCardChild(_carddataC).transform.position + Vector3.up * 4f;
                    }
                    else if (_carddataC.playerType == CombatEum.PlayerType.self)
                    {
                        _pos1 = new Vector3(-80f, 6f, -100f);
                    }
                    else
                    {
                        _pos1 = new Vector3(-80f, 6f, 100f);
                    }
                    // EffFireBall receives the hit callback built above and runs it when the
                    // flight ends.
                    combatManage.EffFireBall(_pos1, _pos2, action);

                }
            }
            // The next entry is scheduled 0.6 seconds from now whether or not the projectile has
            // landed. The effect list does not wait for the hit callback.
            ToNextEffect(combatManage, effectListData, 0.6f);
        }

        /// <summary>
        /// 消耗一次行动
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void ExpendAction(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // Has no visual work of its own and only logs before advancing after 0.6 seconds.
            FightDebug.Log(" --------- *************   消耗本次行动 -------- ");

            ToNextEffect(combatManage, effectListData, 0.6f);
        }

        /// <summary>
        /// 洗牌
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void Shuffle(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // With a zero delay, ToNextEffect advances synchronously, so a shuffle costs no
            // playback time.
            ToNextEffect(combatManage, effectListData, 0f);
        }

        /// <summary>
        /// 牺牲
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void Sacrifice(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 牺牲 +++++ ");

            // For each target that has a combat card child, the InsObj_XiSheng effect is spawned
            // under the child's parent slot, using the card's Cversion and Icon for its texture,
            // and the child is marked tired.
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                CardData _carddata = FightStaticData.GetAllFightCard(_fightEff.ActionTargets[i]);
                CombatCardChild item = combatManage.GetCardChild(_carddata) as CombatCardChild;
                if (item != null)
                {
                    InsObj_XiSheng(item.transform.parent, _carddata.cardBase.Cversion, _carddata.cardBase.Icon);
                    item.SetTried(true);
                }
            }

            // Only when the local player performed the sacrifice, the own hand display is
            // refreshed with the player's current cost. A missing FightUser skips the refresh.
            if (GameStaticData.PlayerID == _fightEff.Uid)
            {
                Lorlania.FightUser _selfuser = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
                if (_selfuser != null)
                {
                    combatManage.handCardManage_self.CardListShowUpdate(_selfuser.FightUserBase.Cost);
                }
            }

            // The 0.4 second delay gives the spawned effect a moment before the next entry.
            ToNextEffect(combatManage, effectListData, 0.4f);
        }

        /// <summary>
        /// 区域移动
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void AreaMove(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 区域移动 +++++ _fightEff = " + _fightEff);
            // Moves each target card to the area named by the first comma field of Param. The
            // card's origin area chooses which move animation plays, and ToArea records the new
            // area in the card data.
            int _area_from = _fightEff.Area;
            string _area_from_str = _area_from.ToString();               //1 部队区  2 卡组   3 墓地   4 异次元
            List<CardData> _old_end = new List<CardData>();              // 原中线卡列表
            List<CardData> _new_end = new List<CardData>();              // 终结中线卡列表
            // _strs[0] is the destination code checked by the branches below, and the same code
            // applies to every target of this action.
            string[] _strs = _fightEff.Param.Split(',');

            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                CardData _cardData = FightStaticData.GetAllFightCard(_fightEff.ActionTargets[i]);

                // A card leaving a battle slot with CardOnSite 0 has its slot entry cleared first,
                // so the slot no longer points at the departing child once the card's data moves.
                if (_cardData.posType == AreaType.Fight && _cardData.fightCard.CardOnSite == 0 && combatManage != null)
                {
                    combatManage.combatDataManage.SetPosCardChild(_cardData.playerType, _cardData.fightSite, null);
                }

                // _start is the origin used to pick an animation, and it may be replaced below
                // when the data already shows the destination.
                AreaType _start = _cardData.posType;

                #region 进入异次元

                if (_strs[0] == "1")        // 被移动到异次元
                {
                    // If the card's recorded area already equals this branch's destination, the
                    // data was updated earlier. The previous area in posType_old is then used, so
                    // the animation still starts from where the card visibly was.
                    if (_start == AreaType.Warp)
                    {
                        _start = _cardData.posType_old;
                    }
                    // The card is taken out of its owner's hand view on every path into this
                    // branch, not only when it came from the hand.
                    combatManage.RemoveHandCard(_cardData.playerType, _cardData);

                    #region 特效处理

                    if (_start == AreaType.Hand)                    // 手牌到异次元         
                    {
                        // Hand-origin animations are staggered by 0.2 seconds per target. For
                        // example, the third target (i = 2) starts at 0.4 seconds. _cardData is
                        // declared inside the loop, so each delayed call animates its own card.
                        DOVirtual.DelayedCall(i * 0.2f, () =>
                        {
                            // The ToMuDi argument is 11 for the local player's card and 21 for the
                            // opponent's. It is the only per-side difference in this animation.
                            int _otherid = 11;
                            if (_cardData.playerType == CombatEum.PlayerType.other)
                            {
                                _otherid = 21;
                            }

                            CardMoveManage muDi = CardMoveManage.Init(1, combatManage.canvas_3D);
                            muDi.SetData(_cardData);
                            muDi.ToMuDi(_otherid);
                            muDi.MDestroy(4f);
                        });
                    }
                    else if (_start == AreaType.Group)              // 卡组到异次元
                    {
                        // Deck-origin moves use animation kind 2, a wider 0.6 second stagger, and
                        // the card's PlayerType cast to int as the ToMuDi argument. The animation
                        // object removes itself after 2.4 seconds.
                        DOVirtual.DelayedCall(i * 0.6f, () =>
                        {
                            CardMoveManage muDi = CardMoveManage.Init(2, combatManage.canvas_3D);
                            muDi.SetData(_cardData);
                            muDi.ToMuDi((int)_cardData.playerType);
                            muDi.MDestroy(2.4f);

                        });
                    }
                    else if (_start == AreaType.Cemetery)              // 墓地到异次元
                    {
                        Debug.Log(" -----------  墓地  移动到  异次元 --- ");
                    }
                    else if (_start == AreaType.Fight)          // 战场到异次元
                    {
                        // The battlefield particle is placed on the card's slot transform and
                        // destroyed after 2 seconds. The card's data is destroyed in a call
                        // staggered by 0.6 seconds per target, and that call is scheduled only
                        // when the prefab loaded.
                        GameObject fx = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab/fx_zhanchangquyiciyuan.prefab");
                        if (fx != null)
                        {
                            Transform _tran = combatManage.combatDataManage.GetPosTransform(_cardData.playerType, _cardData.fightSite);
                            GameObject _object = GameObject.Instantiate(fx, combatManage.canvas_3D);
                            _object.transform.position = _tran.position;
                            _object.transform.localEulerAngles = Vector3.zero;
                            GameObject.Destroy(_object, 2f);

                            DOVirtual.DelayedCall(i * 0.6f, () =>
                            {
                                _cardData.CardDataDestroy();
                            });
                        }
                    }

                    #endregion

                    // In this branch the data move happens at once, before any of the delayed
                    // animations above run, so those callbacks see the card already in its new
                    // area.
                    _cardData.ToArea(_fightEff.ActionTargets[i], _strs[0]);
                }

                #endregion

                #region 进入墓地

                else if (_strs[0] == "2")     // 被移动到墓地
                {
                    // As in the branch above, a card whose data already shows this destination
                    // animates from posType_old.
                    if (_start == AreaType.Cemetery)
                    {
                        _start = _cardData.posType_old;
                    }
                    combatManage.RemoveHandCard(_cardData.playerType, _cardData);
                    // The id is copied into a per-iteration local because the delayed ToArea calls
                    // below run after the loop ends. By then the shared loop variable i equals the
                    // target count, so reading ActionTargets[i] inside them would go out of range.
                    string _targetId = _fightEff.ActionTargets[i];

                    // For hand and deck origins, ToArea runs inside the delayed callback. The data
                    // change is therefore deferred until that card's animation starts, unlike the
                    // immediate updates for other origins.
                    if (_start == AreaType.Hand)                    // 手牌到墓地
                    {
                        DOVirtual.DelayedCall(i * 0.2f, () =>
                        {
                            int _otherid = 11;
                            if (_cardData.playerType == CombatEum.PlayerType.other)
                            {
                                _otherid = 21;
                            }

                            CardMoveManage muDi = CardMoveManage.Init(1, combatManage.canvas_3D);
                            muDi.SetData(_cardData);
                            muDi.ToMuDi(_otherid);
                            muDi.MDestroy(4f);

                            _cardData.ToArea(_targetId, _strs[0]);
                        });
                    }
                    else if (_start == AreaType.Group)              // 卡组到墓地
                    {
                        DOVirtual.DelayedCall(i * 0.2f, () =>
                        {
                            // Deck-origin cards use ToMuDi argument 1 for the local player and 2
                            // for the opponent, unlike the 11 and 21 used for hand origins.
                            int _otherid = 1;
                            if (_cardData.playerType == CombatEum.PlayerType.other)
                            {
                                _otherid = 2;
                            }

                            CardMoveManage muDi = CardMoveManage.Init(1, combatManage.canvas_3D);
                            muDi.SetData(_cardData);
                            muDi.ToMuDi(_otherid);
                            muDi.MDestroy(4f);

                            _cardData.ToArea(_targetId, _strs[0]);
                        });
                    }
                    else if (_start == AreaType.Warp)              // 异次元到墓地
                    {
                        Debug.Log(" -----------  异次元  移动到  墓地 --- ");
                        _cardData.ToArea(_fightEff.ActionTargets[i], _strs[0]);
                    }
                    else if (_start == AreaType.Fight)                // 战场到墓地
                    {
                        Debug.Log(" -----------  场上  移动到  墓地 --- ");
                        // A card leaving the battlefield gets the InsObj_XiSheng effect in its
                        // slot if an on-board item still exists, and its data is then moved at
                        // once.
                        SectorItem_Base _item = combatManage.GetCardChild(_cardData);
                        if (_item != null)
                        {
                            InsObj_XiSheng(_item.transform.parent, _cardData.cardBase.Cversion, _cardData.cardBase.Icon);
                        }
                        _cardData.ToArea(_fightEff.ActionTargets[i], _strs[0]);
                    }
                }

                #endregion

                #region 进入卡组
                else if (_strs[0] == "5")     // 被移动到卡组
                {
                    // This branch tests the card's current posType directly and does no
                    // posType_old substitution.
                    combatManage.RemoveHandCard(_cardData.playerType, _cardData);

                    if (_cardData.posType == AreaType.Cemetery || _cardData.posType == AreaType.Warp)                    // 墓地（异次元）到卡组
                    {
                        Debug.Log(" -----------  墓地  异次元  移动到  卡组 --- ");
                        // Cards coming back from the cemetery or warp area fly to the deck with a
                        // 0.2 second stagger. The animation object is removed after 1.2 seconds.
                        DOVirtual.DelayedCall(i * 0.2f, () =>
                        {
                            int _otherid = 1;
                            if (_cardData.playerType == CombatEum.PlayerType.other)
                            {
                                _otherid = 2;
                            }
                            CardMoveManage _card = CardMoveManage.Init(1, combatManage.canvas_3D);
                            _card.SetData(_cardData);
                            _card.ToGroup(_otherid);
                            _card.MDestroy(1.2f);
                        });
                    }
                    else if (_cardData.posType == AreaType.Fight || _cardData.posType == AreaType.Troops)  // 战场到卡组
                    {
                        Debug.Log(" -----------  场上  移动到  卡组 --- ");
                    }
                    else       //手牌到卡组
                    {
                        Debug.Log(" -----------  手牌  移动到  卡组 --- ");
                    }

                    // ToArea runs for every origin in this branch, after any animation has been
                    // scheduled.
                    _cardData.ToArea(_fightEff.ActionTargets[i], _strs[0]);
                }
                #endregion

                #region 加入或者移回手牌

                else if (_strs[0] == "3" || _strs[0] == "4")        // 加入手牌  被移动回手牌
                {
                    // Codes "3" and "4" share one path into the hand, and the animation depends on
                    // the card's current area.
                    Debug.Log(" ---------- 加入手牌  移回手牌 ---------- ");
                    // A card on the board or in the troop area has its data destroyed. A recall
                    // animation then starts from its slot's world position, and the card is added
                    // to its owner's hand view.
                    if (_cardData.posType == AreaType.Fight || _cardData.posType == AreaType.Troops)
                    {
                        _cardData.CardDataDestroy();
                        Transform _tran = combatManage.combatDataManage.GetPosTransform(_cardData.playerType, _cardData.fightSite);
                        CardMoveManage _card = CardMoveManage.Init(4, combatManage.canvas_3D);
                        _card.SetDataHuiShou(_cardData, _tran.position);

                        combatManage.AddHandCard(_cardData.playerType, _cardData);
                    }
                    else if (_cardData.posType == AreaType.Cemetery)
                    {
                        // Cemetery and hand origins both start the recall from the position that
                        // GetCombatPos returns for key "2" on the card's side.
                        Vector3 _pos = combatManage.GetCombatPos(_cardData.playerType, "2");
                        CardMoveManage _cardmanage = CardMoveManage.Init(1, combatManage.canvas_3D);
                        _cardmanage.SetDataHuiShou_MuDi(_cardData, _pos);
                        combatManage.AddHandCard(_cardData.playerType, _cardData);
                    }
                    else if (_cardData.posType == AreaType.Hand)
                    {
                        Vector3 _pos = combatManage.GetCombatPos(_cardData.playerType, "2");
                        CardMoveManage _cardmanage = CardMoveManage.Init(1, combatManage.canvas_3D);
                        _cardmanage.SetDataHuiShou_MuDi(_cardData, _pos);
                        combatManage.AddHandCard(_cardData.playerType, _cardData);
                    }
                    else
                    {
                        // Any other origin, such as the deck, destroys the data and then adds the
                        // card to the owner's hand through PhoneToHandList, staggered by 0.4
                        // seconds per target. The owner's hand view is refreshed when each card
                        // arrives.
                        _cardData.CardDataDestroy();

                        DOVirtual.DelayedCall(i * 0.4f, () =>
                        {
                            if (_cardData.playerType == CombatEum.PlayerType.self)
                            {
                                combatManage.handCardManage_self.PhoneToHandList(_cardData.playerType, _cardData, () =>
                                {
                                    combatManage.handCardManage_self.ShowHandListUpdate();
                                });
                            }
                            else
                            {
                                combatManage.handCardManage_other.PhoneToHandList(_cardData.playerType, _cardData, () =>
                                 {
                                     combatManage.handCardManage_other.ShowHandListUpdate();
                                 });
                            }
                        });
                    }
                }

                #endregion
                else
                {
                    // An unrecognised destination code is logged and leaves the card where it is,
                    // apart from the slot clearing done at the top of the loop.
                    FightDebug.Log(" ------------ +++++++++++   _strs[0] " + _strs[0]);
                }
            }

            #region 显示排序

            // After all targets are handled, the hand display order is rebuilt once, and
            // PlayerType.NULL is passed to refresh without choosing a side.
            combatManage.HandShowListUpdate(CombatEum.PlayerType.NULL);

            #endregion

            #region 增加音效  

            // The move sound plays once per action, not once per target, because the destination
            // code is the same for all targets.
            if (_strs[0] == "1")
            {
                AudioDeviceData.PalyAudioEffect("65", "4");
            }

            #endregion


            // AreaMove always waits a fixed 2 seconds, whatever the target count. With four
            // deck-origin targets to destination "1", the last animation starts at 1.8 seconds,
            // just before the next entry runs.
            effectListData.index++;
            combatManage.RunEffectList(effectListData, 2f);
        }

        /// <summary>
        /// 添加状态
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void AddStatus(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 添加状态 +++++ ：" + _fightEff.ToString());
            int _area_from = _fightEff.Area;
            int _fight_site = _fightEff.Site;
            // strs[0] is the status id and chooses the sound below. For speed status, strs[2] is
            // the change and strs[3] the resulting value.
            string[] strs = _fightEff.Param.Split(',');

            // Each target's combat child receives the whole action through AddState, and targets
            // without a combat child are skipped.
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                CardData _cardData = FightStaticData.GetAllFightCard(_fightEff.ActionTargets[i]);
                CombatCardChild item = combatManage.GetCardChild(_cardData) as CombatCardChild;
                if (item != null)
                {
                    item.AddState(_fightEff);
                }
            }

            #region 音效

            if (strs[0] == "102")        // 治疗
            {
                AudioDeviceData.PalyAudioEffect("38", "5");
            }
            else if (strs[0] == "1011")        // 速度
            {
                int _addvalue = 0;
                int _allvalue = 0;
                // Both values stay 0 unless Param has more than three fields. For example, a bare
                // "1011" plays the else sound in both checks. "1011,x,-2,0" also hits both else
                // branches, because -2 and 0 are not above zero.
                if (strs.Length > 3)
                {
                    _addvalue = int.Parse(strs[2]);
                    _allvalue = int.Parse(strs[3]);
                }
                if (_addvalue > 0)      // 加 速
                {
                    AudioDeviceData.PalyAudioEffect("41", "4");
                }
                else                    // 减 速
                {
                    AudioDeviceData.PalyAudioEffect("42", "4");
                }
                if (_allvalue > 0)      // 目标  速度 > 0 
                {
                    AudioDeviceData.PalyAudioEffect("58", "4");
                }
                else
                {
                    AudioDeviceData.PalyAudioEffect("59", "4");
                }
            }

            #endregion

            // Status changes advance with no delay, so the sounds overlap the next entry.
            ToNextEffect(combatManage, effectListData, 0f);
        }

        /// <summary>
        /// 特殊召唤
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void SpecialSummon(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            UnityEngine.Debug.Log(" ---------- 特殊召唤 +++++ ");
            // The current list entry supplies the source card, through Cid, and the effect
            // definition, through Eid, that drive the checks below.
            FightEffectAction _effect = effectListData.fightEffectList[effectListData.index];
            CardData _cardData = FightStaticData.GetAllFightCard(_effect.Cid);
            Lorlania.CardEffect cardEffect = GameStaticData.GetCardEff(_effect.Eid);
            // The first dash part of Param's second comma field is compared with "6" and "7"
            // further down. For example, "x,6-2" gives strs2[0] = "6". Param must have at least
            // two comma fields, or the indexer throws.
            string[] strs2 = _fightEff.Param.Split(',')[1].Split('-');
            // Which side summoned is decided by the source card's owner, not by the action's Uid.
            if (_cardData.playerType == CombatEum.PlayerType.self)
            {
                // For the local player's summon, an action that is neither random nor a choice is
                // skipped at once, with no board changes.
                if (_fightEff.RandomState != 1 && _fightEff.Choose != 1)
                {
                    effectListData.index++;
                    combatManage.RunEffectList(effectListData);
                    return;
                }

                // A non-random summon whose effect targets contain assign_target is likewise
                // skipped without visuals.
                if (_fightEff.RandomState != 1 && !string.IsNullOrEmpty(cardEffect.TargetObjectChoose))
                {
                    if (cardEffect.TargetObjectChoose.Contains(CustomType.assign_target.ToString()))
                    {
                        FightDebug.Log(" ---------- 特殊召唤 +++++  自己  --- 00000000000000 ");
                        //上面跳过去了。
                        effectListData.index++;
                        combatManage.RunEffectList(effectListData);
                        return;
                    }
                }
                // For a non-random summon effect outside watch mode, with strs2[0] not "6" or "7",
                // the targets are only removed from the local hand list and phone list. No card is
                // placed on the board here.
                if (_fightEff.RandomState != 1 && combatManage.isSummonEffect(cardEffect.TargetActivationId) && strs2[0] != "6" && strs2[0] != "7" && !GameStaticData.IsWatchCombat)
                {
                    FightDebug.Log(" ---------- 特殊召唤 +++++  自己  --- 判定作战特殊召唤 ----- 非自己部队位置 --- ");
                    for (int i = 0; i < _effect.ActionTargets.Count; i++)
                    {
                        combatManage.handCardManage_self.RemoveItem(_fightEff.ActionTargets[i]);
                        combatManage.handCardManage_self.RemoveHandList_phone(_fightEff.ActionTargets[i]);
                    }
                    effectListData.index++;
                    combatManage.RunEffectList(effectListData);
                    return;
                }

                UnityEngine.Debug.Log(" ---------- 特殊召唤 +++++  自己  --- 11111111111111 cardEffect.Id = " + cardEffect.Id);

                // Effects whose show id is in EffectIDList_select advance with no visuals.
                // CardEffectShowid must parse as an int, or int.Parse throws.
                if (_fightEff.RandomState != 1 && FightStaticData.EffectIDList_select.Contains(int.Parse(cardEffect.CardEffectShowid)))
                {
                    ToNextEffect(combatManage, effectListData, 0f);
                    return;
                }

                for (int i = 0; i < _effect.ActionTargets.Count; i++)
                {
                    // The FightCard snapshot gives the destination site, CardOnSite and tired
                    // state. A missing snapshot leaves _targetCardData null, and the card is
                    // skipped.
                    FightCard _targetCard = GetEffectFightCard(_fightEff.ActionTargets[i], _fightEff);
                    CardData _targetCardData = _targetCard != null ? FightStaticData.GetAllFightCard(_targetCard.Id) : null;
                    CombatCardChild _item = null;
                    UnityEngine.Debug.Log(" ---------- 特殊召唤 +++++  自己  --- cardData.posType = " + _targetCardData?.posType);
                    UnityEngine.Debug.Log(" ---------- 特殊召唤 +++++  自己  --- _targetCard = " + _targetCard);
                    if (_targetCard != null)
                    {
                        // A summon from the hand first removes the card from both the hand item
                        // list and the phone list.
                        if (_targetCardData.posType == AreaType.Hand)
                        {
                            combatManage.handCardManage_self.RemoveItem(_targetCardData.ID);
                            combatManage.handCardManage_self.RemoveHandList_phone(_targetCardData.ID);
                        }
                        // Only a card with no existing child on the local side is placed. Its old
                        // data is destroyed first, so the placement starts from a clean record.
                        _item = combatManage.combatDataManage.GetCardChild(CombatEum.PlayerType.self, _targetCard.Id);
                        if (_item == null)
                        {
                            _targetCardData.CardDataDestroy();
                            UnityEngine.Debug.Log(" -------------- cardData.posType = " + _targetCardData.posType);
                            UnityEngine.Debug.Log(" -------------- cardData.posType_old = " + _targetCardData.posType_old);
                            // A summon from the cemetery plays SpecialSummonEffecg first, and the
                            // card is placed in that effect's completion callback.
                            if (_targetCardData.posType == AreaType.Cemetery)
                            {
                                combatManage.SpecialSummonEffecg(_targetCardData, _targetCard.FieldSite, () =>     // 消除墓地卡的特效
                                {
                                    SpecialSummon_self(combatManage, _targetCard, _targetCardData);
                                });
                            }
                            else
                            {
                                SpecialSummon_self(combatManage, _targetCard, _targetCardData);
                            }
                        }
                        // The data refresh happens at once, even when placement is still waiting
                        // inside the cemetery callback.
                        _targetCardData.CardDataUpdate(_targetCard);
                    }

                    // Only a card that already had a child is set tired from here, and only when
                    // its snapshot's TriedState is 2.
                    if (_item != null && _targetCard.TriedState == 2)
                    {
                        _item.SetTried(true);
                    }
                }
                // The local player's summon waits one second before the next entry.
                ToNextEffect(combatManage, effectListData, 1f);
            }
            else
            {
                FightDebug.Log(" ---------- 特殊召唤 +++++   对手  --- ");
                // The opponent's summon has none of the early skips above and processes every
                // target.
                for (int i = 0; i < _effect.ActionTargets.Count; i++)
                {
                    FightCard _targetCard = GetEffectFightCard(_fightEff.ActionTargets[i], _fightEff);
                    CardData _targetCardData = _targetCard != null ? FightStaticData.GetAllFightCard(_targetCard.Id) : null;
                    FightDebug.Log(" ---------- 特殊召唤 +++++   对手  --- _targetCard = " + _targetCard);
                    if (_targetCard != null)
                    {
                        if (_targetCardData.posType == AreaType.Hand)
                        {
                            combatManage.handCardManage_other.RemoveItem(_targetCardData.ID);
                            combatManage.handCardManage_other.RemoveHandList_phone(_targetCardData.ID);
                        }

                        // The opponent card's old data is always destroyed before placement,
                        // whatever site it goes to.
                        _targetCardData.CardDataDestroy();
                        // CardOnSite 0 and 1 go through SpecialSummon_other, which handles battle
                        // slots and watch mode. CardOnSite 6 goes into the troop list. Other
                        // values place nothing, but the data is still refreshed below.
                        if (_targetCard.CardOnSite == 0 || _targetCard.CardOnSite == 1)
                        {
                            UnityEngine.Debug.Log(" -------------- cardData.posType = " + _targetCardData.posType);
                            UnityEngine.Debug.Log(" -------------- cardData.posType_old = " + _targetCardData.posType_old);
                            if (_targetCardData.posType == AreaType.Cemetery)
                            {
                                combatManage.SpecialSummonEffecg(_targetCardData, _targetCard.FieldSite, () =>     // 消除墓地卡的特效
                                {
                                    SpecialSummon_other(combatManage, _targetCard, _targetCardData);
                                });
                            }
                            else
                            {
                                SpecialSummon_other(combatManage, _targetCard, _targetCardData);
                            }
                        }
                        else if (_targetCard.CardOnSite == 6)
                        {
                            if (_targetCardData.posType == AreaType.Cemetery)
                            {
                                combatManage.SpecialSummonEffecg(_targetCardData, _targetCard.FieldSite, () =>     // 消除墓地卡的特效
                                {
                                    combatManage.combatDataManage.SetTroopsList_HandCall(CombatEum.PlayerType.other, _targetCardData, _targetCard.FieldSite);
                                });
                            }
                            else
                            {
                                combatManage.combatDataManage.SetTroopsList_HandCall(CombatEum.PlayerType.other, _targetCardData, _targetCard.FieldSite);
                            }

                        }

                        _targetCardData.CardDataUpdate(_targetCard);
                    }
                }

                // The opponent's summon plays one sound and advances with no delay.
                AudioDeviceData.PalyAudioEffect("64", "4");
                ToNextEffect(combatManage, effectListData, 0f);
            }
        }

        /// <summary>
        /// 自己部署方法
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_targetCard"></param>
        /// <param name="cardData"></param>
        public static void SpecialSummon_self(CombatManage combatManage, FightCard _targetCard, CardData cardData)
        {
            // Places a local-player card from its snapshot. CardOnSite 0 goes to the battle slot
            // at FieldSite, with the summon animation and summon effect. CardOnSite 6 goes into
            // the troop list, and any other value does nothing.
            CombatCardChild _item = null;
            if (_targetCard.CardOnSite == 0)
            {
                _item = combatManage.combatDataManage.SetCardToBattle(CombatEum.PlayerType.self, _targetCard.FieldSite, cardData);
                if (_item != null)
                {
                    _item.PlayAnim(CardAnimeName.CardSummon);
                    combatManage.combatDataManage.InsCardSummonEff(_item.tran_cardData, _item.transform.parent, 0.3f);
                }
            }
            else if (_targetCard.CardOnSite == 6)
            {
                _item = combatManage.combatDataManage.SetTroopsList_HandCall(CombatEum.PlayerType.self, cardData, _targetCard.FieldSite);
            }
        }

        /// <summary>
        /// 对手
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_targetCard"></param>
        /// <param name="cardData"></param>
        public static void SpecialSummon_other(CombatManage combatManage, FightCard _targetCard, CardData cardData)
        {
            CombatCardChild _carditem = null;
            // In watch mode, the opponent's card is placed with the self-side placement call, then
            // registered in the opponent's slot table at the same FieldSite, so later lookups by
            // side still find it.
            if (GameStaticData.IsWatchCombat)
            {
                _carditem = combatManage.combatDataManage.SetCardToBattle(CombatEum.PlayerType.self, _targetCard.FieldSite, cardData);
                if (_carditem != null)
                    combatManage.combatDataManage.InsCardSummonEff(_carditem.tran_cardData, _carditem.transform.parent, 0.3f);
                combatManage.combatDataManage.SetPosCardChild(CombatEum.PlayerType.other, _targetCard.FieldSite, _carditem);
            }
            else
            {
                _carditem = combatManage.combatDataManage.SetCardToBattle(CombatEum.PlayerType.other, _targetCard.FieldSite, cardData);
                if (_carditem != null)
                    combatManage.combatDataManage.InsCardSummonEff(_carditem.tran_cardData, _carditem.transform.parent, 0.3f);
            }

            if (_carditem != null)
            {
                // A card coming from the cemetery plays the rebirth animation, and any other
                // origin plays the normal summon animation.
                if (cardData.posType == AreaType.Cemetery)
                {
                    _carditem.PlayAnim(CardAnimeName.CardSummonRebirth);
                }
                else
                {
                    _carditem.PlayAnim(CardAnimeName.CardSummon);
                }
            }
            // Each id in ArmyCids with an on-board child of the opponent is attached to the
            // summoned card through SetTroops. An id with no child has its data destroyed instead.
            // The full id list is then stored on the summoned card.
            if (_carditem != null && _targetCard.ArmyCids != null && _targetCard.ArmyCids.Count > 0)
            {
                for (int l = 0; l < _targetCard.ArmyCids.Count; l++)
                {
                    CombatCardChild _carditem2 = combatManage.combatDataManage.GetCardChild(CombatEum.PlayerType.other, _targetCard.ArmyCids[l]);
                    FightDebug.Log(" --------- _targetCard.ArmyCids[a] = " + _targetCard.ArmyCids[l]);
                    FightDebug.Log(" --------- _carditem = " + _carditem2);
                    if (_carditem2 != null)
                    {
                        _carditem.SetTroops(-1, _carditem2);
                    }
                    else
                    {
                        FightStaticData.GetAllFightCard(_targetCard.ArmyCids[l]).CardDataDestroy();
                    }
                }
                _carditem.SetTroopsData(_targetCard.ArmyCids);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void Copy(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 复制 +++++ ");

            FightEffectAction _effect = effectListData.fightEffectList[effectListData.index];
            CardData _cardData = FightStaticData.GetAllFightCard(_effect.Cid);
            Lorlania.CardEffect cardEffect = GameStaticData.GetCardEff(_effect.Eid);
            // The source card's side picks the branch, as in SpecialSummon.
            string[] strs2 = _fightEff.Param.Split(',')[1].Split('-');
            if (_cardData.playerType == CombatEum.PlayerType.self)
            {
                for (int i = 0; i < _effect.ActionTargets.Count; i++)
                {
                    FightCard _targetCard = GetEffectFightCard(_fightEff.ActionTargets[i], _fightEff);
                    CombatCardChild _item = null;
                    if (_targetCard != null)
                    {
                        // CopyCardUpdate runs before the CardData lookup, so the lookup returns
                        // the record already refreshed from the copied snapshot.
                        FightStaticData.CopyCardUpdate(_targetCard, CombatEum.PlayerType.self);
                        CardData _targetCardData = FightStaticData.GetAllFightCard(_targetCard.Id);
                        _item = combatManage.combatDataManage.GetCardChild(CombatEum.PlayerType.self, _targetCard.Id);
                        // A copied card gets a new child only if none exists: CardOnSite 0 puts it
                        // in a battle slot with the summon animation, and CardOnSite 6 puts it in
                        // the troop list.
                        if (_item == null)
                        {
                            if (_targetCard.CardOnSite == 0)
                            {
                                _item = combatManage.combatDataManage.SetCardToBattle(CombatEum.PlayerType.self, _targetCard.FieldSite, _targetCardData);
                                if (_item != null)
                                {
                                    _item.PlayAnim(CardAnimeName.CardSummon);
                                }
                            }
                            else if (_targetCard.CardOnSite == 6)
                            {
                                _item = combatManage.combatDataManage.SetTroopsList_HandCall(CombatEum.PlayerType.self, _targetCardData, _targetCard.FieldSite);
                            }

                        }
                        _targetCardData.CardDataUpdate(_targetCard);
                    }

                    // As in SpecialSummon, only TriedState 2 marks the resulting child tired.
                    if (_item != null && _targetCard.TriedState == 2)
                    {
                        _item.SetTried(true);
                    }
                }
                ToNextEffect(combatManage, effectListData, 1f);

                // ToNextEffect here only schedules a one second delay, so CloseCopyList runs
                // before the next entry starts.
                FightStaticData.CloseCopyList();
            }
            else
            {
                FightDebug.Log(" ---------- 复制 +++++   对手  --- ");
                for (int i = 0; i < _effect.ActionTargets.Count; i++)
                {
                    FightCard _targetCard = GetEffectFightCard(_fightEff.ActionTargets[i], _fightEff);
                    // For the opponent, each copy is registered as new card data under the
                    // opponent's side before it is placed.
                    CardData _targetCardData = FightStaticData.SetAllFightCard(CombatEum.PlayerType.other, _targetCard);
                    if (_targetCard != null)
                    {
                        if (_targetCard.CardOnSite == 0 || _targetCard.CardOnSite == 1)
                        {
                            CombatCardChild _item = null;
                            // Watch mode uses the same pattern as SpecialSummon_other: a self-side
                            // placement registered in the opponent's slot table.
                            if (GameStaticData.IsWatchCombat)
                            {
                                _item = combatManage.combatDataManage.SetCardToBattle(CombatEum.PlayerType.self, _targetCard.FieldSite, _targetCardData);
                                combatManage.combatDataManage.SetPosCardChild(CombatEum.PlayerType.other, _targetCard.FieldSite, _item);
                            }
                            else
                            {
                                _item = combatManage.combatDataManage.SetCardToBattle(CombatEum.PlayerType.other, _targetCard.FieldSite, _targetCardData);
                            }
                            if (_item != null)
                            {
                                // A copy whose data shows the cemetery plays the rebirth
                                // animation, and any other copy plays the normal summon animation.
                                if (_targetCardData.posType == AreaType.Cemetery)
                                {
                                    _item.PlayAnim(CardAnimeName.CardSummonRebirth);
                                }
                                else
                                {
                                    _item.PlayAnim(CardAnimeName.CardSummon);
                                }
                            }
                        }
                        else if (_targetCard.CardOnSite == 6)
                        {
                            combatManage.combatDataManage.SetTroopsList_HandCall(CombatEum.PlayerType.other, _targetCardData, _targetCard.FieldSite);
                        }
                        _targetCardData.CardDataUpdate(_targetCard);
                    }
                }
                ToNextEffect(combatManage, effectListData, 0f);
            }
        }

        /// <summary>
        /// 创建卡牌
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void CreateCard(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 创建卡牌 +++++ ");
            List<HandCardItem> item_Hand = new List<HandCardItem>();
            string[] strs = _fightEff.Param.Split(',');
            // The destination site is Param's fourth comma field and defaults to "2" when there
            // are three fields or fewer. For example, "a,b,c,6" sends cards to the troop list,
            // while "a,b,c" sends them to the hand.
            string site = "2";
            if (strs.Length > 3)
            {
                site = strs[3];
            }

            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                FightCard _targetCard = GetEffectFightCard(_fightEff.ActionTargets[i], _fightEff);
                // A target with no snapshot is logged and skipped, so the remaining targets are
                // still created.
                if (_targetCard == null)
                {
                    FightDebug.Log(" -------- 卡牌数据为空  fightCard = null ----- " + _fightEff.ActionTargets[i]);
                    continue;
                }
                CombatEum.PlayerType playerType = CombatEum.PlayerType.self;
                // Ownership comes from each created card's own Uid, not from the action's Uid, so
                // one action can create cards for either side.
                if (GameStaticData.PlayerID != _targetCard.Uid)
                {
                    playerType = CombatEum.PlayerType.other;
                }
                CardData _targetCardData = FightStaticData.SetAllFightCard(playerType, _targetCard);

                // Cards created in the hand get posType Hand set directly and are pushed into the
                // owner's phone hand list, which is then laid out again.
                if (site == "2") // 手牌
                {
                    _targetCardData.posType = AreaType.Hand;
                    if (playerType == CombatEum.PlayerType.self)
                    {
                        combatManage.handCardManage_self.PhoneToHandList(playerType, _targetCardData, null);
                        combatManage.handCardManage_self.InitCardsShowInPanelColCard();
                    }
                    else
                    {
                        combatManage.handCardManage_other.PhoneToHandList(playerType, _targetCardData, null);
                        combatManage.handCardManage_other.InitCardsShowInPanelColCard();
                    }
                }
                else if (site == "1")     // 部队
                {
                    CombatCardChild _item = combatManage.combatDataManage.SetCardToBattle(playerType, _targetCard.FieldSite, _targetCardData);
                    _item.PlayAnim(CardAnimeName.CardSummonCreate);
                    _targetCardData.CardDataUpdate(_targetCard);
                }
                else if (site == "6")  // 在右侧-部队区
                {
                    combatManage.combatDataManage.SetTroopsList_HandCall(playerType, _targetCardData, _targetCard.FieldSite);
                    _targetCardData.CardDataUpdate(_targetCard);
                }
            }
            // Card creation waits 1.4 seconds before the next entry.
            ToNextEffect(combatManage, effectListData, 1.4f);
        }

        /// <summary>
        /// 疲劳
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void Tried(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // Only logs and advances at once, so tired flags are not changed here.
            FightDebug.Log(" ---------- 设置 疲劳 +++++ ");

            effectListData.index++;
            combatManage.RunEffectList(effectListData);
        }

        /// <summary>
        /// 记录
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        public static void Record(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // Variable records carry no visuals and are passed over immediately.
            FightDebug.Log(" ---------- 记录变量  跳过  执行下一条  +++++ ");
            effectListData.index++;
            combatManage.RunEffectList(effectListData);
        }

        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        public static void Compute(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            // Compute entries are passed over immediately, like Record.
            FightDebug.Log(" ---------- 记录变量  跳过  执行下一条  +++++ ");
            effectListData.index++;
            combatManage.RunEffectList(effectListData);
        }

        /// <summary>
        /// 抽牌
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void DrawCard(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 抽牌 +++++ ");

            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                FightCard _targetCard = GetEffectFightCard(_fightEff.ActionTargets[i], _fightEff);
                FightDebug.Log(" ---------- 抽牌 +++++   对手  --- _targetCard = " + _targetCard);
                if (_targetCard != null)
                {
                    CombatEum.PlayerType playerType = CombatEum.PlayerType.self;
                    // The drawing side comes from the action's Uid and applies to every target of
                    // this action.
                    if (GameStaticData.PlayerID != _fightEff.Uid)
                    {
                        playerType = CombatEum.PlayerType.other;
                    }
                    // Draws are staggered by 0.4 seconds per target, and the CardData is looked up
                    // only when each delayed call fires. With four targets, the last draw starts
                    // at 1.2 seconds, inside the 1.4 second wait below.
                    DOVirtual.DelayedCall(i * 0.4f, () =>
                    {
                        CardData _card = FightStaticData.GetAllFightCard(_targetCard.Id);
                        if (playerType == CombatEum.PlayerType.self)
                        {
                            combatManage.handCardManage_self.PhoneToHandList(playerType, _card, () =>
                            {
                                combatManage.handCardManage_self.ShowHandListUpdate();
                            });
                        }
                        else
                        {
                            combatManage.handCardManage_other.PhoneToHandList(playerType, _card, () =>
                            {
                                combatManage.handCardManage_other.ShowHandListUpdate();
                            });
                        }
                    });
                }
            }
            ToNextEffect(combatManage, effectListData, 1.4f);
        }

        /// <summary>
        /// 破灭
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void CardDestroy(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 破坏卡牌 +++++ ");
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                FightCard _targetCard = GetEffectFightCard(_fightEff.ActionTargets[i], _fightEff);
                if (_targetCard != null)
                {
                    // Only cards on site 0, 1 or 6 are handled, and the card is looked up on the
                    // side of the actor, by Uid.
                    if (_targetCard.CardOnSite == 0 || _targetCard.CardOnSite == 1 || _targetCard.CardOnSite == 6)
                    {
                        CardData _carddata = null;
                        if (GameStaticData.PlayerID == _fightEff.Uid)
                        {
                            _carddata = FightStaticData.GetAllFightCard(CombatEum.PlayerType.self, _targetCard.Id);
                        }
                        else
                        {
                            _carddata = FightStaticData.GetAllFightCard(CombatEum.PlayerType.other, _targetCard.Id);
                        }

                        if (_carddata != null)
                        {
                            CombatCardChild _item = combatManage.GetCardChild(_carddata) as CombatCardChild;
                            if (_item != null)
                            {
                                // A destroyed card's child is marked tired. The death effect,
                                // built from the card icon and the frame texture chosen by
                                // GetCardBoxID, is spawned only for CardOnSite 0. The card data is
                                // not removed here.
                                _item.SetTried(true);

                                if (_targetCard.CardOnSite == 0)
                                {
                                    Texture cardSprite = CardDataTool.GetCardIcon<Texture>(_carddata.cardBase.Cversion, _carddata.icon);
                                    Texture frameSprite = ResMgr.Ins.Load<Texture>("card/kuang.ab", CardDataTool.GetCardBoxID(_carddata.cardBase) + ".png");
                                    combatManage.combatDataManage.InsEff_Die(_item.transform.parent, cardSprite, frameSprite);
                                }
                            }
                        }
                    }
                }
            }
            ToNextEffect(combatManage, effectListData, 1.4f);
        }

        /// <summary>
        /// 愈合
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void Heal(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 愈合 +++++ ");
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                // A target matching either player card's id only resyncs the player data shown on
                // the desktop, with no card lookup.
                if (_fightEff.ActionTargets[i] == FightStaticData.PlayerCard_self.ID || _fightEff.ActionTargets[i] == FightStaticData.PlayerCard_other.ID)
                {
                    combatManage.combatDesktop.SyncPlayerData(true);
                }
                else
                {
                    FightCard _targetCard = GetEffectFightCard(_fightEff.ActionTargets[i], _fightEff);
                    if (_targetCard != null)
                    {
                        CardData _carddata = null;
                        // The healed card's data is looked up on the actor's side and refreshed
                        // from the snapshot when found.
                        if (GameStaticData.PlayerID == _fightEff.Uid)
                        {
                            _carddata = FightStaticData.GetAllFightCard(CombatEum.PlayerType.self, _targetCard.Id);
                        }
                        else
                        {
                            _carddata = FightStaticData.GetAllFightCard(CombatEum.PlayerType.other, _targetCard.Id);
                        }

                        if (_carddata != null)
                        {
                            _carddata.CardDataUpdate(_targetCard);
                        }

                        // A card snapshot at FieldSite 100 or 200 also triggers a player data
                        // resync, the same as a direct player target.
                        if (_targetCard.FieldSite == 100 || _targetCard.FieldSite == 200)
                        {
                            combatManage.combatDesktop.SyncPlayerData(true);
                        }
                    }
                }
            }
            ToNextEffect(combatManage, effectListData, 1.4f);
        }

        /// <summary>
        /// 叠放
        /// </summary>
        /// <param name="combatManage"></param>
        /// <param name="_fightEff"></param>
        /// <param name="effectListData"></param>
        public static void Stacked(CombatManage combatManage, FightEffectAction _fightEff, RunEffectListData effectListData)
        {
            FightDebug.Log(" ---------- 叠放 +++++ ");
            // Cards being stacked only have their data destroyed, and the next entry follows with
            // no delay.
            for (int i = 0; i < _fightEff.ActionTargets.Count; i++)
            {
                CardData _carddata = FightStaticData.GetAllFightCard(_fightEff.ActionTargets[i]);
                if (_carddata != null)
                {
                    _carddata.CardDataDestroy();
                }
            }
            effectListData.index++;
            combatManage.RunEffectList(effectListData);
        }

        #endregion

        #region  一次播放一种特效

        /// <summary>
        /// Advances the effect list by one entry. A time of zero or less advances synchronously
        /// inside the current handler's call, so several zero-delay handlers can chain within one
        /// frame. A positive time uses DOVirtual.DelayedCall with ignoreTimeScale true, so the wait
        /// is in real time and does not change with Time.timeScale.
        /// </summary>
        private static void ToNextEffect(CombatManage combatManage, RunEffectListData effectListData, float _time)
        {
            if (_time <= 0)
            {
                effectListData.index++;
                combatManage.RunEffectList(effectListData);
            }
            else
            {
                DOVirtual.DelayedCall(_time, () =>
                {
                    effectListData.index++;
                    combatManage.RunEffectList(effectListData);
                }, true);
            }
        }

        #endregion

        #region 效果

        /// <summary>
        /// 获取卡牌数据--------来源：部分效果无卡牌集合
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public static Lorlania.FightCard GetEffectFightCard(string _id, FightEffectAction _fightEffecte)
        {
            // Returns the target's card snapshot. When the action has no ActionTargetCards, the
            // card comes from FightStaticData.GetNewFightCard. Otherwise the list is searched by
            // Id, and a missing id returns null with no fallback.
            Lorlania.FightCard _fightCard = null;
            if (_fightEffecte == null || _fightEffecte.ActionTargetCards == null || _fightEffecte.ActionTargetCards.Count == 0)
            {
                _fightCard = FightStaticData.GetNewFightCard(_id);
            }
            else
            {
                for (int i = 0; i < _fightEffecte.ActionTargetCards.Count; i++)
                {
                    if (_id == _fightEffecte.ActionTargetCards[i].Id)
                    {
                        _fightCard = _fightEffecte.ActionTargetCards[i];
                        break;
                    }
                }
            }
            return _fightCard;
        }

        /// <summary>
        /// 生成灰烬特效
        /// </summary>
        /// <param name="_parent"></param>
        /// <param name="_level"></param>
        /// <param name="_path"></param>
        public static void InsObj_XiSheng(Transform _parent, string _level, string _path)
        {
            // The prefab is loaded only on the first call and stays cached in obj_xisheng for
            // later calls.
            if (obj_xisheng == null)
            {
                obj_xisheng = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_xisheng.prefab");
            }

            // The instance is parented to _parent with zero local rotation and position, so it
            // sits exactly on the given slot.
            GameObject _gameobj = GameObject.Instantiate(obj_xisheng, _parent);
            _gameobj.transform.localEulerAngles = Vector3.zero;
            _gameobj.transform.localPosition = Vector3.zero;
            Renderer render = _gameobj.transform.Find("cardImage (1)").GetComponent<Renderer>();
            if (render != null)
            {
                Texture sprite = CardDataTool.GetCardIcon<Texture>(_level, _path);
                // Setting the texture through render.material gives this instance its own material
                // copy, so each card's effect shows its own icon.
                render.material.SetTexture("_Tex_01", sprite);
            }

            // Each effect instance removes itself after 5 seconds.
            GameObject.Destroy(_gameobj, 5f);
        }

        /// <summary>
        /// 判断是否在同一路线
        /// </summary>
        /// <returns></returns>
        public static bool TestRoad(string orienType, int fromRoad, int itemRoad, int itemPos)
        {
            // Front and back compare the source and candidate roads directly. Front also needs the
            // candidate position below 6, and back needs it at 6 or above. For example, fromRoad
            // 2, itemRoad 2, itemPos 3 is true for front and false for back.
            if (orienType == OrienType.front.ToString())            //前方
            {
                if (fromRoad == itemRoad && itemPos<6)
                {
                    return true;
                }
            }
            else if (orienType == OrienType.back.ToString())            //后方
            {
                if (fromRoad == itemRoad&& itemPos >= 6)
                {
                    return true;
                }
            }
            else if (orienType == OrienType.both.ToString())//前后
            {
                // For both, the road pairs are a fixed table: 1 to 4, 3 to 5, 2 to 4 or 5, 4 to 1
                // or 2, and 5 to 2 or 3. For example, fromRoad 2 with itemRoad 5 is true, and
                // fromRoad 1 with itemRoad 5 is false.
                if ((fromRoad == 1) && (itemRoad == 4))
                {
                    return true;
                }
                if ((fromRoad == 3) && (itemRoad == 5))
                {
                    return true;
                }
                if (fromRoad == 2)
                {
                    if ((itemRoad == 4) || (itemRoad == 5))
                    {
                        return true;
                    }
                }
                if (fromRoad == 4)
                {
                    if ((itemRoad == 1) || (itemRoad == 2))
                    {
                        return true;
                    }
                }
                if ((fromRoad == 5) && ((itemRoad == 2) || (itemRoad == 3)))
                {
                    return true;
                }
            }
            else if (orienType == OrienType.left.ToString())                                           //后方（左侧）
            {
                // For left, the accepted pairs are 2 to 4, 3 to 5, 4 to 1 and 5 to 3, and every
                // other pair is false.
                if ((fromRoad == 2) && (itemRoad == 4))
                {
                    return true;
                }
                if ((fromRoad == 3) && (itemRoad == 5))
                {
                    return true;
                }
                if ((fromRoad == 4) && (itemRoad == 1))
                {
                    return true;
                }
                if ((fromRoad == 5) && (itemRoad == 3))
                {
                    return true;
                }
            }
            else if (orienType == OrienType.right.ToString()) //后方（右侧）
            {
                // For right, the accepted pairs are 1 to 4, 2 to 5, 4 to 2 and 5 to 3. It shares
                // only the 5 to 3 pair with left.
                if ((fromRoad == 1) && (itemRoad == 4))
                {
                    return true;
                }
                if ((fromRoad == 2) && (itemRoad == 5))
                {
                    return true;
                }
                if ((fromRoad == 4) && (itemRoad == 2))
                {
                    return true;
                }
                if ((fromRoad == 5) && (itemRoad == 3))
                {
                    return true;
                }
            }
            else if (orienType == OrienType.wide.ToString())
            {
                // Wide ignores fromRoad and accepts any candidate on road 1 or 3.
                if (itemRoad == 1 || itemRoad == 3)
                {
                    return true;
                }
            }

            // An unknown orientation, or a pair outside the tables, returns false.
            return false;
        }

        /// <summary>
        /// 判断是否在同一区域
        /// </summary>
        /// <returns></returns>
        public static bool TestArea(PonditionType paramType, string orienType, CardData sCard, CardData itemCard, Lorlania.CardEffect cardEffect, string[] _param = null)
        {
            // The fightSite values are compared as rows and columns. Positions 1 to 5 are one row
            // and 6 and up the other. Columns come from position mod 5, which maps 5 and 10 to 0,
            // so column order is 1, 2, 3, 4, 0.
            int myPos = sCard.fightSite;
            int itemPos = itemCard.fightSite;
            AreaType _place2 = itemCard.posType;
            if (orienType == OrienType.front.ToString())            // 前方
            {
                // For front on the same side, the candidate must have a higher site number. For
                // example, 2 against 7 is true. Any opponent card counts as in front.
                if (sCard.playerType == itemCard.playerType)
                {
                    if (myPos < itemPos)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }

            else if (orienType == OrienType.front_center.ToString())    // 前方中间
            {
                if (sCard.playerType == itemCard.playerType)
                {
                    // For front_center on the same side, the source must be exactly 5 above the
                    // candidate, for example 8 and 3. Across sides, the columns must mirror:
                    // source 2 and candidate 4 match, because 2 equals 6 minus 4.
                    if (myPos == itemPos + 5)
                    {
                        return true;
                    }
                }
                else
                {
                    int myNewSite = myPos % 5;
                    int otherNewSite = itemPos % 5;
                    if (myNewSite == (6 - otherNewSite))
                    {
                        return true;
                    }
                }
            }
            else if (orienType == OrienType.back.ToString())            // 后方
            {
                // Back only matches on the same side, with the source at a higher site than the
                // candidate.
                if (sCard.playerType == itemCard.playerType && myPos > itemPos)
                {
                    return true;
                }
            }
            else if (orienType == OrienType.both.ToString())   //Both邻近
            {
                // Both accepts columns one apart in the same row, and the sides are not compared.
                // For example, 2 and 3 are true. 5 and 6 are false: their columns, 0 and 1, are
                // one apart, but the two sites are in different rows.
                int myNewSite = myPos % 5;
                int otherNewSite = itemPos % 5;
                if (Math.Abs(myNewSite - otherNewSite) == 1)
                {
                    if (myPos <= 5 && itemPos <= 5)
                    {
                        return true;
                    }

                    if (myPos > 5 && itemPos > 5)
                    {
                        return true;
                    }
                }
            }
            else if (orienType == OrienType.left.ToString())            // 后方（左侧）
            {
                // Left needs the source column greater than the candidate column in the same row.
                // Because of the mod, site 4 (column 4) is left of site 3, but site 5 (column 0)
                // is not left of anything.
                int myNewSite = myPos % 5;
                int otherNewSite = itemPos % 5;
                if (myNewSite - otherNewSite > 0)
                {
                    if (myPos <= 5 && itemPos <= 5)
                    {
                        return true;
                    }

                    if (myPos > 5 && itemPos > 5)
                    {
                        return true;
                    }
                }
            }
            else if (orienType == OrienType.right.ToString())           //右侧-
            {
                // Right is the mirror of left: the source column must be smaller, in the same row.
                // Site 5, column 0, is to the right of every other site in the first row.
                int myNewSite = myPos % 5;
                int otherNewSite = itemPos % 5;
                if (myNewSite - otherNewSite < 0)
                {
                    if (myPos <= 5 && itemPos <= 5)
                    {
                        return true;
                    }

                    if (myPos > 5 && itemPos > 5)
                    {
                        return true;
                    }
                }
            }
            else if (orienType == OrienType.around.ToString()) //左右
            {
                // Around matches a same-row neighbour by column, a same-side card exactly 5 sites
                // away, or, across sides, a raw position equal to 6 minus the candidate's. For
                // example, 1 faces 5.
                int mysiteNew = myPos % 5;
                int othersiteNew = itemPos % 5;
                if (Math.Abs(mysiteNew - othersiteNew) == 1)
                {
                    if (myPos <= 5 && itemPos <= 5)
                    {
                        return true;
                    }

                    if (myPos > 5 && itemPos > 5)
                    {
                        return true;
                    }
                }
                if (sCard.playerType == itemCard.playerType)
                {
                    if (Math.Abs(myPos - itemPos) == 5)
                    {
                        return true;
                    }
                }
                else
                {
                    if (myPos == (6 - itemPos))
                    {
                        return true;
                    }
                }
            }
            else if (orienType == OrienType.top.ToString())           //战斗区外
            {
                // Top looks outside the battlefield: _param[0] chooses the pile ("3" cemetery, "4"
                // OtherCids, "5" CgCids) and _param[2] how many leading entries to scan. _param
                // must hold at least three entries, or the indexers throw.
                System.Collections.Generic.IList<string> _fightcardlist = null;
                CombatEum.PlayerType _playerType = CombatEum.PlayerType.self;
                string _tager = "";
                int _count = int.Parse(_param[2]);
                // The owner string comes from the condition owner or the target owner, depending
                // on paramType. Containing "other" switches the pile to the opponent's, and
                // everything else uses the local player's.
                if (paramType == PonditionType.condition)
                {
                    _tager = cardEffect.ConditionOwner;
                }
                else
                {
                    _tager = cardEffect.TargetOwner;
                }
                if (_tager.Contains("other"))
                {
                    _playerType = CombatEum.PlayerType.other;
                }
                Lorlania.FightUser cardUser = FightStaticData.GetFightUser(_playerType);

                if ("3" == _param[0])
                {
                    _fightcardlist = cardUser.CemeteryCids;
                }
                else if ("4" == _param[0])
                {
                    _fightcardlist = cardUser.OtherCids;
                }
                else if ("5" == _param[0])
                {
                    _fightcardlist = cardUser.CgCids;
                }

                // An unrecognised pile code leaves the list null and fails the test.
                if (_fightcardlist == null)
                {
                    return false;
                }
                // Only the first N entries are checked. With N = 2 and the pile [a, b, c],
                // candidate b passes and candidate c fails. A pile shorter than N fails once the
                // scan runs past its end.
                for (int i = 0; i < _count; i++)
                {
                    if (i >= _fightcardlist.Count)
                    {
                        return false;
                    }
                    if (_fightcardlist[i] == itemCard.ID)
                    {
                        return true;
                    }
                }
            }
            else if (orienType == OrienType.wide.ToString())       //目标位置为中间
            {
                // Wide accepts candidates whose column is 0 or 1, meaning sites 1, 5, 6 and 10.
                // The source card is not used.
                int _newPos = itemPos % 5;
                if (_newPos == 1 || _newPos == 0)
                {
                    return true;
                }
            }
            else if (orienType == OrienType.around_other.ToString())   //对手左右
            {
                // Around_other rejects any card on the source's own side at once. Only the
                // row-neighbour test and the mirrored 6 minus position test can then pass.
                if (sCard.playerType == itemCard.playerType)
                {
                    return false;
                }

                int myNewSite = myPos % 5;
                int otherNewSite = itemPos % 5;
                if (Math.Abs(myNewSite - otherNewSite) == 1)
                {
                    if (myPos <= 5 && itemPos <= 5)
                    {
                        return true;
                    }

                    if (myPos > 5 && itemPos > 5)
                    {
                        return true;
                    }
                }
                if (sCard.playerType == itemCard.playerType)
                {
                    if (Math.Abs(myPos - itemPos) == 5)
                    {
                        return true;
                    }
                }
                else
                {
                    if (myPos == (6 - itemPos))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 判断是否在当前状态
        /// </summary>
        /// <returns></returns>
        public static bool TestState(string orienType, string _param, CardData itemCard)
        {
            // Passes only cards whose cID is GameStaticData.LuckyID, the id CreateCommonCard gives
            // to its cards. orienType and _param are not read.
            if (itemCard.cID == GameStaticData.LuckyID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 对比追溯条件参数
        /// </summary>
        /// <param name="orienType"></param>
        /// <param name="_param"></param>
        /// <param name="itemCard"></param>
        /// <returns></returns>
        public static bool TestField(string orienType, string _param, CardData itemCard)
        {
            // Cards with cID GameStaticData.LuckyID pass every field test, whatever the
            // orientation or parameter.
            if (itemCard.cID == GameStaticData.LuckyID)
            {
                return true;
            }

            // orienType is matched against the lower-cased FieldType names, so "feature" and
            // "name" match but "FEATURE" does not.
            if (orienType == FieldType.FEATURE.ToString().ToLower())
            {
                if (itemCard.featureList.Contains(_param))
                {
                    return true;
                }
            }
            else if (orienType == FieldType.NAME.ToString().ToLower())
            {
                if (itemCard.cardProperty.Name == _param)
                {
                    return true;
                }
            }
            #region 用于亚历山大 SSR-0259AA   他的技能表示当他被破灭时，场上的sr-0395apznanmou将恢复1个单位生命值

            else if (orienType == FieldType.FEATURE_NOT_EXIST.ToString().ToLower())
            {
                if (!itemCard.featureList.Contains(_param))
                {
                    return true;
                }
            }
            else if (orienType == FieldType.NAME_NOT_EXIST.ToString().ToLower())
            {
                if (itemCard.Name != _param)
                {
                    return true;
                }
            }

            #endregion
            else if (orienType == FieldType.TRAIT_NOT_EXIST.ToString().ToLower())
            {
                // Trait checks go through isContainTrait with true as its second argument, which
                // applies to both the positive and the negated form.
                if (!itemCard.isContainTrait(_param, true))
                {
                    return true;
                }
            }
            else if (orienType == FieldType.TRAIT.ToString().ToLower())
            {
                if (itemCard.isContainTrait(_param, true))
                {
                    return true;
                }
            }
            else if (orienType == FieldType.TYPE1.ToString().ToLower())
            {
                // The three type tests compare the matching cardProperty type field with _param by
                // exact string equality.
                if (itemCard.cardProperty.Type1 == _param)
                {
                    return true;
                }
            }
            else if (orienType == FieldType.TYPE2.ToString().ToLower())
            {
                if (itemCard.cardProperty.Type2 == _param)
                {
                    return true;
                }
            }
            else if (orienType == FieldType.TYPE3.ToString().ToLower())
            {
                if (itemCard.cardProperty.Type3 == _param)
                {
                    return true;
                }
            }

            // An orientation with no branch here fails the test.
            return false;
        }

        /// <summary>
        /// 对比追溯条件参数
        /// </summary>
        /// <param name="orienType"></param>
        /// <param name="_param"></param>
        /// <param name="sCard"></param>
        /// <param name="itemCard"></param>
        /// <returns></returns>
        public static bool TestCustom(string orienType, string[] _param, CardData sCard, CardData itemCard)
        {
            if (orienType == CustomType.tried_status.ToString())
            {
                // Only cards whose fight data has TriedState 2 pass, the same value the effect
                // handlers use to set a child tired.
                if (itemCard.fightCard.TriedState == 2)
                {
                    return true;
                }
            }
            else if (orienType == CustomType.card_road.ToString())
            {
                // Card_road on the same side needs sites exactly 5 apart, for example 3 and 8.
                // Across sides, the columns must add up to 6, for example 2 and 4.
                int myPos = sCard.fightSite;
                int itemPos = itemCard.fightSite;
                if (sCard.playerType == itemCard.playerType)
                {
                    if (Math.Abs(myPos - itemPos) == 5)
                    {
                        return true;
                    }
                }
                else
                {
                    int myNewSite = myPos % 5;
                    int otherNewSite = itemPos % 5;
                    if (myNewSite + otherNewSite == 6)
                    {
                        return true;
                    }
                }
            }
            else if (orienType == CustomType.card.ToString())      //只赋予此卡上特效
            {
                int myPos = sCard.fightSite;
                int itemPos = itemCard.fightSite;
                FightDebug.Log(" --------------------------   此卡 ----------------- _param = " + _param.Length);
                // A single-element _param matches only the source card itself. With a second
                // element of front_center, the test applies the front-center rule instead.
                if (_param.Length == 1)
                {
                    if (sCard.ID == itemCard.ID)
                    {
                        return true;
                    }
                }
                else if (_param[1] == OrienType.front_center.ToString())
                {
                    if (sCard.playerType == itemCard.playerType)
                    {
                        if (myPos - 5 == itemPos)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // Across sides, positions above 5 are moved into the range 1 to 5 by
                        // subtracting 5 before mirroring. Source 7 becomes 2, candidate 9 becomes
                        // 4, and 2 equals 6 minus 4, so the test passes.
                        int myNewSite2 = myPos;
                        if (myNewSite2 > 5)
                        {
                            myNewSite2 -= 5;
                        }
                        int otherNewSite2 = itemPos;
                        if (otherNewSite2 > 5)// item是对方的
                        {
                            otherNewSite2 -= 5;
                        }
                        if (myNewSite2 == (6 - otherNewSite2))
                        {
                            return true;
                        }
                    }
                }
            }
            else if (orienType == CustomType.cost_more_than.ToString())     //费用大于等于指定数值
            {
                // _param[1] is the minimum cost, inclusive. A card costing exactly that value
                // passes.
                int moreThanCost = int.Parse(_param[1]);
                if (itemCard.Cost >= moreThanCost)
                {
                    return true;
                }
            }
            else if (orienType == CustomType.cost.ToString())       //消耗
            {
                // _param[1] names the comparison, parsed without case, and _param[2] is the
                // threshold. For example, ["cost","less_than","3"] passes a card costing 2. A name
                // that is not an OrienType member makes Enum.Parse throw.
                OrienType _range = (OrienType)Enum.Parse(typeof(OrienType), _param[1], true);
                int costNumber = int.Parse(_param[2]);
                switch (_range)
                {
                    case OrienType.greate_than:
                        if (itemCard.Cost > costNumber)
                        {
                            return true;
                        }
                        break;
                    case OrienType.greate_than_equal:
                        if (itemCard.Cost >= costNumber)
                        {
                            return true;
                        }
                        break;
                    case OrienType.less_than:
                        if (itemCard.Cost < costNumber)
                        {
                            return true;
                        }
                        break;
                    case OrienType.less_than_equal:
                        if (itemCard.Cost <= costNumber)
                        {
                            return true;
                        }
                        break;
                    case OrienType.equal_to:
                        if (itemCard.Cost == costNumber)
                        {
                            return true;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (orienType == CustomType.unit.ToString())      //追溯目标单位到当前单位
            {
                // Unit passes cards whose CardOnSite is 0 or 1.
                if (itemCard.fightCard.CardOnSite == 0 || itemCard.fightCard.CardOnSite == 1)
                {
                    return true;
                }
            }
            else if (orienType == CustomType.no_before_effect_target.ToString())      // 没效果靶子？-------  做个空标记，方便追溯！
            {
                // This orientation and the marker orientations below it pass every candidate, and
                // they do no filtering of their own.
                return true;
            }            
            else if (orienType == CustomType.not_exist.ToString())      // 没效果靶子？
            {
                return true;
            }
            else if (orienType == CustomType.own_user.ToString())      // 此用户
            {
                return true;
            }
            else if (orienType == CustomType.other_user.ToString())      // 对方用户
            {
                return true;
            }
            #region 效果判断里面用到的参数
            else if (orienType == CustomType.no_card.ToString())      // 效果判断 -- 将自身以外的卡牌设定为目标
            {
                // No_card passes every card except the source itself.
                if (sCard.ID == itemCard.ID)
                {
                    return false;
                }
                return true;
            }
            else if (orienType == CustomType.card_army.ToString())      // 效果判断 -- 将目标为部队的卡牌设定为目标
            {
                return true;
            }
            else if (orienType == CustomType.technology.ToString())      // 效果判断 -- 将所拥有的科技卡的数量设定为目标
            {
                // Technology still parses _param[1] and _param[2], so malformed parameters throw.
                // Every range then returns true, and the tech count is read but not compared.
                OrienType _range = (OrienType)Enum.Parse(typeof(OrienType), _param[1], true);
                int costNumber = int.Parse(_param[2]);
                int _length = 0;
                switch (_range)
                {
                    case OrienType.greate_than:
                    case OrienType.greate_than_equal:
                    case OrienType.less_than:
                    case OrienType.less_than_equal:
                    case OrienType.equal_to:
                        _length = itemCard.techList.Length;
                        return true;
                    default:
                        return true;
                }
            }
            else if (orienType == CustomType.action_stage_one.ToString())       //效果判断 -- 将行动1阶段中的卡牌或者玩家为目标、赋与效果
            {
                return true;
            }
            else if (orienType == CustomType.round_first_dead_card.ToString())       //效果判断 -- 将本回合破灭中的单位设定为目标,且仅限第一张破灭的单位
            {
                return true;
            }
            else if (orienType == CustomType.effect_data_interaction.ToString())       //效果判断 -- 将上一阶段效果处理中产生交互数据中的目标做为目标
            {
                return true;
            }
            else if (orienType == CustomType.card_army_around.ToString())       //效果判断 -- 将部队及环绕部队位置的卡牌设定为目标
            {
                return true;
            }
            else if (orienType == CustomType.all.ToString())       //效果判断 -- 将所有设定为目标
            {
                return true;
            }
            else if (orienType == CustomType.card_attack_target_back.ToString())       //效果判断 -- 作为目标卡之后攻击的单位
            {
                return true;
            }
            else if (orienType == CustomType.common_currency.ToString() && itemCard.cID == GameStaticData.LuckyID && itemCard.posType == AreaType.Hand)       //效果判断 -- 将生成的通用币，通用币放置于手牌时为目标
            {
                return true;
            }
            #endregion

            // Any orientation not listed above fails the custom test.
            return false;
        }


        #endregion


    }

}
