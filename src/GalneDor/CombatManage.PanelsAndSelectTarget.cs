/*
 * Opens the combat panels (target, card, hand-card, card-info and move-type selection) and passes
 * hand-card, tech, cost and hurt updates to the self or other hand manager and to combatDesktop.
 * SelectTarget walks a list of EffectTargetData from a start index, filtering, auto-filling or
 * handing each entry to mSelectTarget. mSelectTarget opens a panel whose callback calls
 * SelectTarget again with the next index, so selection is a chain of asynchronous steps. The chain
 * ends in SendTakeTriggerHandler once every entry is handled, or stops through TestActiveTime when
 * a non-parallel entry is canceled. The panel fields are shared: CloseWin destroys the alone and
 * multi panels before most selection panels open.
 */
using Lorlania;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public partial class CombatManage : AView
    {
        /// <summary>
        /// 显示技能目标选择
        /// </summary>
        /// <param name="_pos"> 初始位置 </param>
        /// <param name="_type"> 选择类型 </param>
        public CombatSelectTarget OpenSelectTarget(Vector3 _pos, int _type = 2)
        {
            FightDebug.Log(" ----------------- 攻击选择目标 ------------ ");
            // Builds the target panel on canvas_UI with the given selection type and this manager
            // as owner, then sets its start position; the default type is 2.
            CombatSelectTarget panel = CombatSelectTarget.Init(canvas_UI, _type, this);
            panel.SetStartPos(_pos);
            return panel;
        }


        public CombatSelectTarget OpenSelectTarget_UI(Vector3 _pos, int _type = 2)
        {
            FightDebug.Log(" ----------------- 卡牌进场 ------------ ");
            CombatSelectTarget panel = CombatSelectTarget.Init(canvas_UI, _type, this);
            // Differs from OpenSelectTarget only in calling SetStartPos_UI instead of SetStartPos,
            // so callers choose by which start-position setter fits the position they hold.
            panel.SetStartPos_UI(_pos);
            return panel;
        }

       

        public Panle_SelectCard_Base OpenSelectCard_Alone(IList<string> _idList, System.Action<int, List<SectorItem_Base>> _event = null)
        {
            // Unlike the other OpenSelectCard_Alone overload, this one neither calls CloseWin nor
            // checks watch mode, and it passes null instead of this as the panel owner.
            panle_SelectCard_Alone = Panle_SelectCard_Alone.Init(canvas_UI, null);
            // selectType is set to NULL on the panel first, and the SelectType.Alone value is then
            // passed to SetData.
            panle_SelectCard_Alone.selectType = SelectType.NULL;
            panle_SelectCard_Alone.SetData(SelectType.Alone, _idList, _event);
            return panle_SelectCard_Alone;
        }


        //-----------------------------=== 显示 选择 进攻目标
        public void SetOperateType(string _ownerUid, int _stageType, int _cost = 0)
        {
            // The logged operateType is the value left by the previous call, because it is only
            // reassigned further down.
            FightDebug.Log(" ------------------ 当前操作 operateType = " + FightStaticData.operateType);

            FightStaticData.GameState = _stageType;

           

            // The hand manager also receives the operateType from before this call, since the
            // self/other decision is made only below.
            handCardManage_self.SetStage(FightStaticData.operateType, _ownerUid, _stageType);

            // A stage belongs to the local player when its owner uid equals
            // GameStaticData.PlayerID; every other uid is treated as the opponent.
            if (GameStaticData.PlayerID == _ownerUid)
            {
                FightStaticData.operateType = CombatEum.PlayerType.self;

                // Only stages 2 to 4 and stage 7 show the UI_Bout banner for the local player;
                // stages such as 1, 5, 6 and 8 show nothing here.
                if (_stageType >= 2 && _stageType <= 4)
                {
                    //行动阶段 二阶段  三阶段 
                    UI_Bout.Init(canvas_UI, this).SetData(_stageType);
                }
                else if (_stageType == 7)
                {
                    UI_Bout.Init(canvas_UI, this).SetData(_stageType);
                }

            }
            else   //默认是 other
            {
                FightStaticData.operateType = CombatEum.PlayerType.other;
                // Only the opponent's stage turns CanOperation off; the self branch leaves the
                // flag as it was.
                FightStaticData.CanOperation = false;
            }

            // GameState has already been set from _stageType, so IsMoveState and the check for 7
            // see the new stage. Move lights the cost mat for the acting side, stage 7 switches to
            // Fight with a neutral mat and fight audio, and any other stage gets a neutral mat.
            if (FightStaticData.IsMoveState())
            {
                showWinType = CombatEum.ShowWinType.Move;
                combatDesktop.SetCostMat(FightStaticData.operateType);

                AudioDeviceData.PalyAudioEffect("27", "3");
            }
            else if (FightStaticData.GameState == 7)
            {
                showWinType = CombatEum.ShowWinType.Fight;
                combatDesktop.SetCostMat(CombatEum.PlayerType.NULL);

                AudioDeviceData.PalyAudioEffect("31", "3");

                fightAudioManage.PlayFight();
            }
            else
            {
                combatDesktop.SetCostMat(CombatEum.PlayerType.NULL);
                AudioDeviceData.PalyAudioEffect("27", "3");
            }

            // Stage 1 also starts move audio, on top of whichever branch above ran.
            if (_stageType ==1)
            {
                fightAudioManage.PlayMove();
            }

            // These desktop calls come after operateType has been updated, so unlike
            // handCardManage_self.SetStage they get the new owner.
            combatDesktop.SetStage(FightStaticData.operateType, _stageType);

            combatDesktop.SetPlayTurnend();

            // The main light colour follows the side that now acts.
            SetMainLightColor(FightStaticData.operateType);

        }




        // ======================= 可选择（移动、应战）界面
        public Panle_SendLog OpenPanleLog()
        {
            // Opens on canvas_UI_Win rather than canvas_UI, the canvas the other panels here use.
            return Panle_SendLog.Init(canvas_UI_Win, this);
        }

        // 打开手牌选择界面
        public Panle_HandCard OpenPanleHandCard(IList<FightCard> _cardList, float _time = 0f)
        {
            // In watch mode or novice state no panel is built, and the method returns whatever
            // panle_HandCard already holds, which may be null.
            if (!GameStaticData.IsWatchCombat && !noviceState)
            {
                panle_HandCard = Panle_HandCard.Init(canvas_UI, this);
                panle_HandCard.SetDataInit(_cardList);
                showWinType = CombatEum.ShowWinType.HandCard;
            }
            return panle_HandCard;
        }

        /// <summary>
        /// Returns null for a null or empty list. Unlike the FightCard overload, this one does not
        /// check noviceState.
        /// </summary>
        public Panle_HandCard OpenPanleHandCard(IList<string> _cardList)
        {
            // Both a null list and an empty list are treated as nothing to show.
            if (_cardList == null || _cardList.Count == 0)
            {
                return null;
            }

            if (!GameStaticData.IsWatchCombat)
            {
                
                panle_HandCard = Panle_HandCard.Init(canvas_UI, this);
                panle_HandCard.SetDataInit(_cardList);
                showWinType = CombatEum.ShowWinType.HandCard;
            }
            return panle_HandCard;
        }

        // 打开手牌列表
        public Panle_HandCardList OpenPanleHandCardList(IList<string> _cardList)
        {
            // Returns null for an empty list or in watch mode; otherwise it builds a fresh panel
            // and stores it in panle_HandCardList.
            Debug.Log(" -----------  打开手牌列表界面 ---------- ");
            if (_cardList == null || _cardList.Count == 0)
            {
                return null;
            }

            if (GameStaticData.IsWatchCombat)
                return null;

            panle_HandCardList = Panle_HandCardList.Init(canvas_UI, this);
      
            return panle_HandCardList;
        }


        // 打开卡牌详细界面
        public Panle_CardInfo OpenCardInfo(CardData _carddata)
        {
            // Returns null for a null card or in watch mode; otherwise it fills a fresh detail
            // panel with the card data.
            Debug.Log(" -----------  打开卡牌详情窗口 ---------- ");
            if (_carddata == null)
            {
                return null;
            }

            if (GameStaticData.IsWatchCombat)
                return null;


            panle_CardInfo = Panle_CardInfo.Init(canvas_UI, this);
            panle_CardInfo.SetData(_carddata);
            return panle_CardInfo;
        }

        //--------------------------------

        //关闭战斗中的窗口
        public void CloseWin()
        {
            // Only the alone and multi selection panels are destroyed here.
            // panle_SelectCardAreaMulti and the move-type panel are not touched, and the fields
            // keep their references afterwards.
            if (panle_SelectCard_Alone != null)
            {
                panle_SelectCard_Alone.Destroy();
            }

            if (panle_SelectCard_Multi != null)
            {
                panle_SelectCard_Multi.Destroy();
            }

        }

        //选择 少卡牌多区域目标
        public Panle_SelectCard_Base OpenSelectCard_AreaMulti(int _fightPos, int _index, EffectTargetData effectTargetData, CardEffect _eff, System.Action<int, List<SectorItem_Base>> _event = null)
        {
            // Existing alone and multi panels are closed first. In watch mode no new panel is
            // built, and the last stored area-multi panel, possibly null, is returned.
            Debug.Log(" ************************* --- 多区域选择目标 ---------------  0000000000  ---------- ");
            CloseWin();

            if (!GameStaticData.IsWatchCombat)
            {
                panle_SelectCardAreaMulti = Panle_SelectCardAreaMulti.Init(canvas_UI, this);
                panle_SelectCardAreaMulti.SetData_MultiArea(SelectType.Multi, _index, effectTargetData, _eff, _event);
            }
            return panle_SelectCardAreaMulti;
        }

        //选择 少卡牌目标
        public Panle_SelectCard_Base OpenSelectCard_Alone(int _fightPos, List<CardData> _idList, CardEffect _eff, System.Action<int, List<SectorItem_Base>> _event)
        {
            // Closes the alone and multi panels first. The candidate CardData list and the
            // caller's fight site go to the panel, and the callback receives the cancel code and
            // the chosen items.
            CloseWin();
            if (!GameStaticData.IsWatchCombat)
            {
                panle_SelectCard_Alone = Panle_SelectCard_Alone.Init(canvas_UI, null);
                panle_SelectCard_Alone.SetData(SelectType.Alone, _fightPos, _idList, _eff, _event);
            }
            return panle_SelectCard_Alone;
        }


        //选择 多卡牌目标
        public Panle_SelectCard_Base OpenSelectCard_Multi(List<string> _idList, CardEffect _eff, System.Action<int, List<SectorItem_Base>> _event = null)
        {
            CloseWin();
            // This overload, which takes string ids, builds the panel even in watch mode. The two
            // CardData overloads below skip it when GameStaticData.IsWatchCombat is set.
            panle_SelectCard_Multi = Panle_SelectCard_Multi.Init(canvas_UI, this);
            panle_SelectCard_Multi.SetData(SelectType.Multi, _idList, _eff, _event);
            return panle_SelectCard_Multi;
        }

        /// <summary>
        /// Same as the id-list overload, but with CardData candidates and the caller's fight site,
        /// and it skips building in watch mode.
        /// </summary>
        public Panle_SelectCard_Base OpenSelectCard_Multi(int _fightPos, List<CardData> _idList, CardEffect _eff, System.Action<int, List<SectorItem_Base>> _event = null)
        {
            CloseWin();
            if (!GameStaticData.IsWatchCombat)
            {
                panle_SelectCard_Multi = Panle_SelectCard_Multi.Init(canvas_UI, this);
                panle_SelectCard_Multi.SetData(SelectType.Multi, _fightPos, _idList, _eff, _event);
            }

            return panle_SelectCard_Multi;
        }

        /// <summary>
        /// Passes the entry index and its EffectTargetData, so the panel works from the entry
        /// itself rather than from a ready candidate list.
        /// </summary>
        public Panle_SelectCard_Base OpenSelectCard_Multi(int _fightPos, int _index, EffectTargetData effectTargetData, CardEffect _eff, System.Action<int, List<SectorItem_Base>> _event = null)
        {
            CloseWin();
            if (!GameStaticData.IsWatchCombat)
            {
                panle_SelectCard_Multi = Panle_SelectCard_Multi.Init(canvas_UI, this);
                panle_SelectCard_Multi.SetData(SelectType.Multi, _fightPos, _index, effectTargetData, _eff, _event);
            }

            return panle_SelectCard_Multi;
        }


        //选择 移动类型窗口打开
        public Panel_MoveTypeSelect OpenMoveTypeSelect( System.Action _event_cancel, System.Action _event_troops, System.Action _event_move)
        {
            // The panel is not kept in a field, so CloseWin will not destroy it; the three
            // callbacks are for cancel, troops and move.
            CloseWin();
            Panel_MoveTypeSelect _move = Panel_MoveTypeSelect.Init(canvas_UI, this);
            _move.SetEvent(_event_cancel, _event_troops, _event_move);
            return _move;
        }


        //移动时  将手牌设置ipone手机样式
        public void HandCardAnim_Ipone()
        {
            // Guarded against a missing self hand manager; the opponent's hand is not animated.
            if (handCardManage_self != null)
            {
                handCardManage_self.HandListAnim(false, true);
            }
        }

        /// <summary>
        /// 获取手牌
        /// </summary>
        /// <param name="playerType">牌堆类型</param>
        /// <param name="_id"></param>
        /// <returns></returns>
        public HandCardItem GetHandCardItem(CombatEum.PlayerType playerType, string _id)
        {
            // The as-cast gives null when the stored item is not a HandCardItem. PlayerType.NULL,
            // or any side other than self and other, also returns null.
            if (playerType == CombatEum.PlayerType.self)
            {
                return handCardManage_self.GetCardItem(_id) as HandCardItem;
            }
            else if (playerType == CombatEum.PlayerType.other)
            {
                return handCardManage_other.GetCardItem(_id) as HandCardItem;
            }

            return null;
        }

        /// <summary>
        /// 添加手牌
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="cardData"></param>
        public void AddHandCard(CombatEum.PlayerType playerType, CardData cardData, bool _isEff = true)
        {
            // The card is added by ID, then the hand layout and the panel columns are rebuilt in
            // that order. The _isEff flag does not change anything here, and PlayerType.NULL does
            // nothing.
            if (playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.AddHandList_phone(cardData.ID);
                handCardManage_self.ShowHandListUpdate();
                handCardManage_self.InitCardsShowInPanelColCard();
            }
            else if (playerType == CombatEum.PlayerType.other)
            {
                handCardManage_other.AddHandList_phone(cardData.ID);
                handCardManage_other.ShowHandListUpdate();
                handCardManage_other.InitCardsShowInPanelColCard();
            }
        }

        //减少手牌
        public void RemoveHandCard(CombatEum.PlayerType playerType, CardData cardData)
        {
            // Only self and other are handled; PlayerType.NULL removes nothing.
            if (playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.RemoveHandList_phone(cardData);
            }
            else if (playerType == CombatEum.PlayerType.other)
            {
                handCardManage_other.RemoveHandList_phone(cardData);
            }
        }

        //减少多手牌
        public void RemoveHandCard(CombatEum.PlayerType playerType, List<CardData> cardDataList)
        {
            // List form of the removal above, with the same rule for PlayerType.NULL.
            if (playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.RemoveHandList_phone(cardDataList);
            }
            else if (playerType == CombatEum.PlayerType.other)
            {
                handCardManage_other.RemoveHandList_phone(cardDataList);
            }
        }

        //*****************************************===  更新手牌显示
        public void HandShowListUpdate(CombatEum.PlayerType playerType = CombatEum.PlayerType.NULL)
        {
            // Every refresh here uses the same fixed 0.2 second duration. The default NULL side
            // refreshes both hands.
            float _time = 0.2f;

            if (playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.ShowHandListUpdate(_time);
            }
            else if (playerType == CombatEum.PlayerType.other)
            {
                handCardManage_other.ShowHandListUpdate(_time);
            }
            else
            {
                handCardManage_self.ShowHandListUpdate(_time);
                handCardManage_other.ShowHandListUpdate(_time);
            }
        }

        //============== 获取当前卡牌 单位

        /// <summary>
        /// 获取当前卡牌
        /// </summary>
        /// <returns></returns>
        public SectorItem_Base GetCardChild(CardData _cardData)
        {
            // Fight and Troops cards are found on the board. A CardOnSite of 0 means the card is
            // looked up by side and site alone; any other value searches the troop at that site by
            // ID. These paths read _cardData.fightCard, so it must be set.
            if (_cardData.posType == AreaType.Fight || _cardData.posType == AreaType.Troops)
            {
                //行动牌
                if (_cardData.fightCard.CardOnSite == 0)
                {
                    return combatDataManage.GetCardChild(_cardData.playerType, _cardData.fightSite);
                }

                //军团
                else
                {
                    return combatDataManage.GetCardChildFromTroops(_cardData.playerType, _cardData.fightSite, _cardData.ID);
                }
            }

            //手牌
            else if (_cardData.posType == AreaType.Hand)
            {
                // Hand cards come from the owning side's hand manager through GetHandCardItem.
                // Cards in any other area give null.
                return GetHandCardItem(_cardData.playerType, _cardData.ID);
            }


            return null;
        }

        //对玩家进行伤害
        public void SetPlyerHurt(CombatEum.PlayerType playerType, Lorlania.Hurt _hurt)
        {
            // Passes a Hurt object straight to the desktop for the given side.
            combatDesktop.SetPlyerHurt(playerType, _hurt);
        }

        //伤害计算-- 卡牌
        public void SetPlyerHurt(CombatEum.PlayerType playerType, int _hurt, HurtAnimType hurtAnim)
        {
            // Takes an integer amount and an animation type instead of a Hurt object; also a
            // direct pass-through.
            combatDesktop.SetPlyerHurt(playerType, _hurt, hurtAnim);
        }

        //将缓存的伤害计算
        public void HurtCompute()
        {

            // Everything is delegated to combatDesktop; this manager keeps no state of its own for
            // it.
            combatDesktop.HurtCompute();
        }

        /// <summary>
        /// 打开提示界面
        /// </summary>
        /// <param name="_str"></param>
        public void OpenHint(string _str)
        {
            // Hints are placed on canvas_UI.
            UI_HintTextManage.SetHint(canvas_UI, _str);
        }

        /// <summary>
        /// 是否晋升
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_handCardData"></param>
        /// <returns></returns>
        public bool CanPromotion(CombatEum.PlayerType _playerType, CardData _handCardData)
        {
            // A missing combatDataManage makes the answer false, so promotion is refused instead
            // of throwing.
            if (combatDataManage == null)
            {
                FightDebug.Log(" ----------- 能否晋升 -- CanPromotion  === combatDataManage = null ");
                return false;
            }

            return combatDataManage.CanPromotion(_playerType, _handCardData);
        }

        /// <summary>
        /// 获取可晋升的晋升列表
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_handCardData"></param>
        /// <returns></returns>
        public List<PromotionData> GetPromotionList(CombatEum.PlayerType _playerType, CardData _handCardData)
        {
            // Returns null, not an empty list, when combatDataManage is missing, so callers must
            // check for null.
            if (combatDataManage == null)
            {
                FightDebug.Log(" ----------- 获取可以晋升列表 -- GetPromotionList  === combatDataManage = null ");
                return null;
            }

            return combatDataManage.GetPromotionList(_playerType, _handCardData);
        }

        /// <summary>
        /// 单独更新科技
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_str"></param>
        /// <param name="_isAll"></param>
        public void UpdatePlayerTech(CombatEum.PlayerType _playerType, string _str, bool _isAll = false)
        {
            // The desktop is updated first, then the hand manager. Any side that is not self,
            // including NULL, goes to the opponent's hand manager.
            combatDesktop.SetTech(_playerType, _str, _isAll);

            if (_playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.SetTech(_str, true);
            }
            else
            {
                handCardManage_other.SetTech(_str, true);
            }
        }

        //单独更新费用
        public void UpdatePlayerCost(CombatEum.PlayerType _playerType, int _value)
        {
            // Hand manager first, then the desktop, the reverse of UpdatePlayerTech. Here too any
            // non-self side, including NULL, updates the opponent's hand.
            if (_playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.SetCost(_value, true);
            }
            else
            {
                handCardManage_other.SetCost(_value, true);
            }

            combatDesktop.SetCost(_playerType, _value, true);
        }


        /// <summary>
        /// 获取手牌管理器
        /// </summary>
        /// <param name="playerType"></param>
        /// <returns></returns>
        public HandCardManage GetHandManage(CombatEum.PlayerType playerType)
        {
            // Only self maps to the local hand manager; every other value, including NULL, returns
            // the opponent's.
            if (playerType == CombatEum.PlayerType.self)
                return handCardManage_self;
            else
                return handCardManage_other;
        }

        public void TestActiveTime(int _stageTime)
        {
            // Turns a stage number into the names of the effect-time events to fire, passed as
            // enum names. Stages 1 to 5 fire action_stage plus one specific event, and 6 to 8 fire
            // one war-stage event each. Other values fire nothing. For example, 3 fires
            // action_stage and then action_stage_two. The selection callbacks call this with the
            // current GameState when a non-parallel choice is canceled.
            switch (_stageTime)
            {
                case 1:
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage.ToString());
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage_start_before.ToString());
                    break;

                case 2:
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage.ToString());
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage_one.ToString());
                    break;

                case 3:
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage.ToString());
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage_two.ToString());
                    break;

                case 4:
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage.ToString());
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage_three.ToString());
                    break;

                case 5:
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage.ToString());
                    FightStaticData.TestEffectEvent(EffTimeType.action_stage_end.ToString());
                    break;

                case 6:
                    FightStaticData.TestEffectEvent(EffTimeType.war_stage_start.ToString());
                    break;

                case 7:
                    FightStaticData.TestEffectEvent(EffTimeType.war_stage.ToString());
                    break;

                case 8:
                    FightStaticData.TestEffectEvent(EffTimeType.war_stage_end.ToString());
                    break;
            }
        }

        /// <summary>
        /// 卡牌效果 - 选择
        /// </summary>
        /// <param name="_cid"> 卡牌唯一 Uid </param>
        /// <param name="effectTargetDatas"> 效果选择目标 </param>
        /// <param name="_index"> 起始  </param>
        public void SelectTarget(string _cid, List<EffectTargetData> effectTargetDatas, int _index = 0)
        {
            // With no entries at all, a hint (word 707) is shown and the trigger is sent at once
            // with the same null or empty list.
            if (effectTargetDatas == null || effectTargetDatas.Count == 0)
            {
                //手牌使用时
                Self.OpenHint(GameStaticData.GetWordValue(707));
                SendTakeTriggerHandler(_cid, effectTargetDatas);
                return;
            }

            // When the index has moved past the last entry, every step is done and the result is
            // sent. Callbacks reach this after the final entry.
            if (_index >= effectTargetDatas.Count)
            {
                SendTakeTriggerHandler(_cid, effectTargetDatas);
                return;
            }

            // Each pass either returns after handing the entry to a panel or another handler,
            // which will call back with a later index, or finishes the entry on the spot and moves
            // on. Only after the last entry is handled in place does control fall through to the
            // send at the end.
            for (int i = _index; i < effectTargetDatas.Count; i++)
            {
                Debug.Log(" ----------------------------- ************************************ ---------------------------------------");
                Debug.Log(" -----------------------------  i = " + i);
                Debug.Log(" -----------------------------  effectTargetDatas[i].type  = " + effectTargetDatas[i].type);
                FightDebug.Log(" -----------------------------  effectTargetDatas[i].posParam  = " + effectTargetDatas[i].posParam);

                //并行效果（攻势）上一个选择取消，改变对象取消状态，继续下一步
                if (effectTargetDatas[i].isFightCoass && i >= 1 && effectTargetDatas[i - 1].isCancel == 2)
                {
                    effectTargetDatas[i].type = -1;
                    effectTargetDatas[i].isCancel = 2;
                    SendTakeTriggerHandler(_cid, effectTargetDatas);

                    FightStaticData.CanOperation = true;
                    return;
                }

                Debug.Log(" ---------------------- ===================   ---- cardEffect = " + effectTargetDatas[i].cardEffect.ToString());
                Debug.Log(" ---------------------- ===================   ---- TargetDetail = " + effectTargetDatas[i].cardEffect.TargetDetail);
                // From the second entry on, for non-default types, the candidates are narrowed by
                // cost against the previous step's selection. The tag no_before_effect_target
                // contains before_effect_target as a substring, so the first Contains also matches
                // it and the second check is needed to exclude it.
                if (i > 0 && effectTargetDatas[i].type != 0)
                {
                    //TargetDetail  - default  预选条件
                    if (effectTargetDatas[i].cardEffect.TargetDetail.Contains(CustomType.before_effect_target.ToString()))
                    {
                        if (!effectTargetDatas[i].cardEffect.TargetDetail.Contains(CustomType.no_before_effect_target.ToString()))
                        {
                            string _orienStr = "";
                            //先检查配置项
                            string effectConfig = effectTargetDatas[i].cardEffect.TargetDetail;
                            if (!string.IsNullOrEmpty(effectConfig))
                            {
                                int changeEnd = 0;
                                //分号排序
                                string[] _confArr = effectConfig.Split(new char[] { ';' });
                                for (int j = 0; j < _confArr.Length; j++)
                                {
                                    // Items without a ':' part, such as an empty trailing item
                                    // from a final ';', are skipped. The part after ':' is read
                                    // as "kind-value-flag".
                                    string[] _confPair = _confArr[j].Split(new char[] { ':' });
                                    if (_confPair.Length < 2)
                                        continue;
                                    string[] _confDetail = _confPair[1].Split(new char[] { '-' });

                                    // At least three parts are required, so a value like cost-A
                                    // alone is ignored.
                                    if (_confDetail[0] == CustomType.cost.ToString() && _confDetail.Length > 2)
                                    {
                                        if (_confDetail[2] == CustomType.before_effect_target.ToString())
                                        {
                                            _orienStr = _confDetail[1];
                                            changeEnd = 1;
                                        }
                                    }
                                }

                                // changeEnd becomes 1 only when a cost item matched; otherwise the
                                // candidate list is left as it was.
                                if (changeEnd == 1)
                                {
                                    List<CardData> newTargetList = new List<CardData>();
                                    // 开始判断条件
                                    if (effectTargetDatas[i - 1].cardList_select != null)
                                    {
                                        // The first card picked in the previous step is the
                                        // reference, so that selection must hold at least one
                                        // card.
                                        CardData cardData = effectTargetDatas[i - 1].cardList_select[0];
                                        // The parse ignores case and throws when the text names no
                                        // OrienType member.
                                        OrienType orienType = (OrienType)System.Enum.Parse(typeof(OrienType), _orienStr, true);
                                        if (effectTargetDatas[i].cardList != null)
                                        {
                                            for (int k = 0; k < effectTargetDatas[i].cardList.Count; k++)
                                            {
                                                CardData card = effectTargetDatas[i].cardList[k];
                                                // Each candidate is kept only when CompareValue,
                                                // using the parsed OrienType, holds between its Cost
                                                // and the reference card's Cost.
                                                if (card.CompareValue(orienType, card.Cost, cardData.Cost))
                                                {
                                                    newTargetList.Add(card);
                                                }
                                            }
                                        }
                                    }
                                    // The old list is cleared and replaced. If the previous step
                                    // selected nothing, newTargetList stays empty, so this entry
                                    // ends up with no candidates.
                                    if (effectTargetDatas[i].cardList != null)
                                        effectTargetDatas[i].cardList.Clear();
                                    effectTargetDatas[i].cardList = newTargetList;
                                }

                            }
                        }
                    }
                }

                //选择卡牌   多目标
                if (effectTargetDatas[i].type == 2 || effectTargetDatas[i].type == 3)
                {
                    // Types 2 and 3 open a selection panel only when there are candidates;
                    // mSelectTarget then continues the chain from its callback.
                    if (effectTargetDatas[i].cardList != null && effectTargetDatas[i].cardList.Count > 0)
                    {
                        // mSelectTarget opens the panel for this entry; its callback calls
                        // SelectTarget again with the next index, so this loop must stop here.
                        mSelectTarget(i, _cid, effectTargetDatas);
                        return;
                    }
                    else
                    {
                        //手牌使用时
                        if (effectTargetDatas[i].isActivate)
                        {
                            // With no candidates, the entry gets no targets; only an entry with
                            // isActivate set shows the hint, and the loop moves on to the next
                            // entry.
                            OpenHint(GameStaticData.GetWordValue(707));
                        }
                    }
                }
                //选择卡牌   单选
                else if (effectTargetDatas[i].type == 1)
                {
                    // Type 1 always opens a panel, even with an empty candidate list.
                    mSelectTarget(i, _cid, effectTargetDatas);
                    return;
                }
                //直接符合条件   多选
                else if (effectTargetDatas[i].type == 4)
                {
                    // Type 4 needs no player input: every candidate ID goes straight into
                    // TargetCids and the loop continues.
                    if (effectTargetDatas[i].cardList != null && effectTargetDatas[i].cardList.Count > 0)
                    {
                        for (int j = 0; j < effectTargetDatas[i].cardList.Count; j++)
                        {
                            effectTargetDatas[i].effectTarget.TargetCids.Add(effectTargetDatas[i].cardList[j].ID);
                        }
                    }
                }

                //default 默认 
                else if (effectTargetDatas[i].type == 0)
                {
                    // For a default entry, a true GetEffectRandomTarget marks the entry done (type
                    // -1, isCancel 1) and hands the chain to SelectTargetFightPos.
                    if (GetEffectRandomTarget(effectTargetDatas[i]))
                    {
                        effectTargetDatas[i].type = -1;
                        effectTargetDatas[i].isCancel = 1;
                        SelectTargetFightPos(i, _cid, effectTargetDatas);
                        return;
                    }
                    else
                    {
                        // A true result means GetEffectTarget has taken over the chain. The loop
                        // stops and nothing is sent from here.
                        if (GetEffectTarget(i, _cid, effectTargetDatas))
                        {
                            //异步处理
                            return;
                        }
                        else
                        {
                            //专门修复卡牌效果  不能自动触发 
                            //TargetDefault = "direct:first_effect_target;orien:around;" 
                            if (i > 0)
                            {
                                // Targets come from entry 0's selection, not the previous entry's.
                                // The entry is marked done before the lookup, so it still counts
                                // as handled when no targets are found.
                                if (effectTargetDatas[i].cardEffect.TargetDefault.Contains(CustomType.first_effect_target.ToString()))
                                {
                                    effectTargetDatas[i].type = -1;
                                    effectTargetDatas[i].isCancel = 1;

                                    List<CardData> targetCardList = null;
                                    // 修复 几周后 生产cave类型 卡牌 被之前OnEffect 事件 触发效果侦听器
                                    CardData fightCard = FightStaticData.GetAllFightCard(_cid);
                                    // If the card is missing or the lookup fails, nothing is added
                                    // and the entry stays marked done with no targets.
                                    if (fightCard != null && fightCard.GetEffectTarget_BeforeTarger(effectTargetDatas[i].cardEffect, effectTargetDatas[0].cardList_select, ref targetCardList))
                                    {

                                        effectTargetDatas[i].isActivate = true;
                                        effectTargetDatas[i].cardList = targetCardList;
                                        if (targetCardList != null)
                                        {
                                            for (int j = 0; j < targetCardList.Count; j++)
                                            {
                                                effectTargetDatas[i].effectTarget.TargetCids.Add(targetCardList[j].ID);
                                            }
                                        }

                                    }

                                    // continue skips the custom:card and before_effect_target
                                    // handling below for this entry.
                                    continue;
                                }
                            }


                            // 默认目标
                            if (effectTargetDatas[i].cardEffect.TargetDefault.Contains("custom:card"))
                            {
                                //召唤类
                                if (isSummonEffect(effectTargetDatas[i].cardEffect.TargetActivationId))
                                {
                                    // For a summon effect the played card itself is the target. It
                                    // is added to TargetCids, cardList_select and, as an empty
                                    // string, Actionparams, so all three grow by one together.
                                    effectTargetDatas[i].effectTarget.TargetCids.Add(_cid);

                                    //---------   打出这行代码   因为卡牌已经落地   ---------
                                    if (effectTargetDatas[i].cardList_select == null)
                                    {
                                        effectTargetDatas[i].cardList_select = new List<CardData>();
                                    }

                                    if (effectTargetDatas[i].effectTarget.Actionparams == null)
                                    {
                                        effectTargetDatas[i].effectTarget.Actionparams = new List<string>();
                                    }
                                    effectTargetDatas[i].cardList_select.Add(FightStaticData.GetAllFightCard(_cid));
                                    effectTargetDatas[i].effectTarget.Actionparams.Add("");

                                    FightDebug.Log(" ------------ **************  特殊召唤类 效果 ----------- ");
                                    // The summoned card is taken out of the local hand view before
                                    // moving on to SelectTargetFightPos, which continues the
                                    // chain.
                                    handCardManage_self.RemoveItem(_cid);
                                    effectTargetDatas[i].type = -1;
                                    effectTargetDatas[i].isCancel = 1;
                                    SelectTargetFightPos(i, _cid, effectTargetDatas);
                                    return;
                                }
                            }
                            else if (i > 0) //before_effect_target
                            {
                                // Reached only when TargetDefault lacks custom:card; an entry that
                                // has custom:card but is not a summon falls through with no
                                // targets. As above, the second Contains is needed because
                                // no_before_effect_target contains before_effect_target.
                                if (effectTargetDatas[i].cardEffect.TargetDefault.Contains(CustomType.before_effect_target.ToString()))
                                {
                                    // 是否是周边
                                    if (!effectTargetDatas[i].cardEffect.TargetDefault.Contains(CustomType.no_before_effect_target.ToString()))
                                    {
                                        string _aroundStr = "";
                                        //先检查配置项
                                        string effectConfig = effectTargetDatas[i].cardEffect.TargetDefault;
                                        if (!string.IsNullOrEmpty(effectConfig))
                                        {
                                            int changeEnd = 0;
                                            //分号排序
                                            string[] _confArr = effectConfig.Split(new char[] { ';' });
                                            for (int j = 0; j < _confArr.Length; j++)
                                            {
                                                // Items are parsed as for TargetDetail. An item like
                                                // k:before_effect_target-around gives the parts
                                                // {before_effect_target, around}, so _aroundStr is
                                                // around. Any second part containing around matches,
                                                // and the last match wins.
                                                string[] _confPair = _confArr[j].Split(new char[] { ':' });
                                                if (_confPair.Length < 2)
                                                    continue;
                                                string[] _confDetail = _confPair[1].Split(new char[] { '-' });

                                                if (_confDetail[0] == CustomType.before_effect_target.ToString() && _confDetail.Length > 1)
                                                {
                                                    if (_confDetail[1].Contains(CustomType.around.ToString()))
                                                    {
                                                        _aroundStr = _confDetail[1];
                                                        changeEnd = 2;
                                                    }
                                                }
                                            }

                                            // Targets are every card that combatDataManage reports
                                            // around the first card selected in the previous step,
                                            // and all of them go into TargetCids.
                                            if (changeEnd == 2)
                                            {
                                                
                                                List<CardData> newTargetList = new List<CardData>();
                                                // 开始判断条件
                                                if (effectTargetDatas[i - 1].cardList_select != null)
                                                {
                                                    //select  第一个目标卡牌
                                                    CardData cardData = effectTargetDatas[i - 1].cardList_select[0];
                                                    // As in the cost filter, the previous selection's
                                                    // first card is read without a count check.
                                                    newTargetList = combatDataManage.GetCardDataList_Around(cardData, _aroundStr);
                                                }
                                                effectTargetDatas[i].cardList = new List<CardData>();
                                                effectTargetDatas[i].cardList = newTargetList;
                                                // If the previous step selected nothing, the list is
                                                // empty and the entry gets no targets.
                                                for (int j = 0; j < newTargetList.Count; j++)
                                                {
                                                    effectTargetDatas[i].effectTarget.TargetCids.Add(newTargetList[j].ID);
                                                }
                                            }
                                        }

                                    }
                                }

                            }
                        }
                    }
                }
            }

            //发送 完成效果选择
            SendTakeTriggerHandler(_cid, effectTargetDatas);

        }


        /// <summary>
        /// 选择目标多
        /// </summary>
        /// <param name="_index"> 目标列表的索引 </param>
        /// <param name="_cid">的卡牌  Uid </param>
        /// <param name="effectTargetDatas"> 效果选择目标 </param>
        public void mSelectTarget(int _index, string _cid, List<EffectTargetData> effectTargetDatas)
        {
            // currEffCard and cardData hold the same lookup. cardData.fightSite is read below, so
            // the card must exist.
            currEffCard = FightStaticData.GetAllFightCard(_cid);
            CardData cardData = FightStaticData.GetAllFightCard(_cid);

            EffectTargetData effectTargetData = effectTargetDatas[_index];
            // The effect shown in the panel is looked up by the entry's effectTarget.ceID, not
            // taken from effectTargetData.cardEffect.
            CardEffect tCardEffect = GameStaticData.GetCardEff(effectTargetData.effectTarget.ceID);

            //特殊1    多区域选择卡牌  
            if (effectTargetData.targetFrom == 999)
            {
                // targetFrom 999 opens the area-multi panel. The callback marks the entry done
                // with the panel's code: 1 also removes chosen hand cards from the local hand, and
                // 2 is a cancel. A cancel on a non-parallel entry re-fires the current stage's
                // events and ends the chain without sending.
                OpenSelectCard_AreaMulti(cardData.fightSite, _index, effectTargetData, tCardEffect, delegate (int _cancel, List<SectorItem_Base> _datas)
                {
                    effectTargetData.type = -1;
                    effectTargetData.isCancel = _cancel;

                    //-test by keyword: select_target_event  - 卡牌选择目标
                    //并行效果取消 -- 直接返回当前效果
                    if (_cancel == 2 && effectTargetData.isFightCoass == false)
                    {
                        TestActiveTime(FightStaticData.GameState);
                        return;
                    }

                    // Chosen IDs are appended to TargetCids, and cardList_select is rebuilt from
                    // the choice. A non-canceled choice with posParam set then asks for a board
                    // position; otherwise, or with no data, the chain moves to the next entry.
                    if (_datas != null)
                    {
                        if (_cancel == 1)
                        {
                            //删除数据、打出的卡牌
                            for (int i = 0; i < _datas.Count; i++)
                            {
                                if (_datas[i].cardData.posType == AreaType.Hand)
                                {
                                    handCardManage_self.RemoveItem(_datas[i].cardData.ID);
                                }
                            }
                        }

                        effectTargetData.cardList_select = new List<CardData>();
                        for (int i = 0; i < _datas.Count; i++)
                        {
                            effectTargetData.effectTarget.TargetCids.Add(_datas[i].cardData.ID);
                            effectTargetData.cardList_select.Add(_datas[i].cardData);
                        }
                        if (_cancel != 2 && !string.IsNullOrEmpty(effectTargetData.posParam))
                        {
                            //表示还要选择 卡牌位置
                            FightDebug.Log(" -----------+++++++++++ 选择战场位置 ");

                            SelectTargetFightPos(_index, _cid, effectTargetDatas);
                        }
                        else
                        {
                            SelectTarget(_cid, effectTargetDatas, ++_index);
                        }
                    }
                    else
                    {
                        SelectTarget(_cid, effectTargetDatas, ++_index);
                    }
                });
                return;
            }

            //上一卡牌   是卡牌 id   特殊改
            else if (effectTargetData.targetFrom == 1)
            {
                // targetFrom 1 builds a prompt from word 433 for type 2 or word 652 otherwise,
                // with X replaced by selectNum; for example, a selectNum of 2 puts "2" where X
                // was.
                string _str = "";
                if (effectTargetData.type == 2)
                {
                    _str = GameStaticData.GetWordValue(433);
                }
                else
                {
                    _str = GameStaticData.GetWordValue(652);
                }
                _str = _str.Replace("X", effectTargetData.selectNum.ToString());

                // SelectTargetFromFight takes a choice callback and a separate cancel callback. A
                // choice records the targets and moves on; there is no hand removal or position
                // step on this path.
                SelectTargetFromFight(_index, _cid,tCardEffect, _str, effectTargetDatas, delegate (int _cancel, List<SectorItem_Base> _datas)
                {
                    effectTargetData.type = -1;
                    effectTargetData.isCancel = _cancel;

                    if (_datas != null)
                    {
                        effectTargetData.cardList_select = new List<CardData>();

                        for (int i = 0; i < _datas.Count; i++)
                        {
                            effectTargetData.effectTarget.TargetCids.Add(_datas[i].cardData.ID);
                            effectTargetData.cardList_select.Add(_datas[i].cardData);
                        }

                        SelectTarget(_cid, effectTargetDatas, ++_index);
                    }
                    else
                    {
                        // Null data counts as a cancel (code 2). A non-parallel entry stops here;
                        // a parallel one continues, and the next entry's isFightCoass check in
                        // SelectTarget may then end the chain and send.
                        FightDebug.Log("------- 多选 +++++++++++ ------------- _datas.Count = 0  不选择  ");
                        effectTargetData.type = -1;
                        effectTargetData.isCancel = 2;

                        //并行效果取消 -- 直接返回当前效果
                        if (effectTargetData.isFightCoass == false)
                        {
                            TestActiveTime(FightStaticData.GameState);
                            return;
                        }

                        SelectTarget(_cid, effectTargetDatas, ++_index);
                    }
                }, delegate ()
                {
                    // An explicit cancel follows the same rules as an empty choice.
                    FightDebug.Log("------- 多选 +++++++++++ ------------- 取消  ");
                    effectTargetData.type = -1;
                    effectTargetData.isCancel = 2;

                    //并行效果取消 -- 直接返回当前效果
                    if (effectTargetData.isFightCoass == false)
                    {
                        TestActiveTime(FightStaticData.GameState);
                        return;
                    }

                    SelectTarget(_cid, effectTargetDatas, ++_index);
                });

                return;
            }

            //default - 其他情况 
            //特殊效果有优先级     
            UnityEngine.Debug.Log(" ---------------- 999999999999999 ---------------- ");
            // Any other targetFrom uses the single-select panel over the entry's candidate list,
            // with the same code 1 hand removal and posParam step as the area-multi path.
            OpenSelectCard_Alone(cardData.fightSite, effectTargetData.cardList, tCardEffect, delegate (int _cancel, List<SectorItem_Base> _datas)
            {
                effectTargetData.type = -1;
                effectTargetData.isCancel = _cancel;

                //并行效果取消 -- 直接返回当前效果
                if (_cancel == 2 && effectTargetData.isFightCoass == false)
                {
                    TestActiveTime(FightStaticData.GameState);
                    return;
                }

                //并行效果 取消  _datas = null  继续下一步效果 
                if (_datas == null && effectTargetData.isFightCoass == true)
                {
                    // A parallel entry that returns no data is marked canceled, so a following
                    // parallel entry will be skipped by SelectTarget.
                    effectTargetData.type = -1;
                    effectTargetData.isCancel = 2;
                    SelectTarget(_cid, effectTargetDatas, ++_index);
                    return;
                }

                if (_datas != null)
                {
                    if (_cancel == 1)
                    {
                        //删除数据
                        for (int i = 0; i < _datas.Count; i++)
                        {
                            if (_datas[i].cardData.posType == AreaType.Hand)
                            {
                                handCardManage_self.RemoveItem(_datas[i].cardData.ID);
                            }
                        }
                    }

                    effectTargetData.cardList_select = new List<CardData>();
                    for (int i = 0; i < _datas.Count; i++)
                    {
                        effectTargetData.effectTarget.TargetCids.Add(_datas[i].cardData.ID);
                        effectTargetData.cardList_select.Add(_datas[i].cardData);
                    }
                    if (_cancel != 2 && !string.IsNullOrEmpty(effectTargetData.posParam))
                    {
                        //表示还要选择 卡牌位置
                        FightDebug.Log(" -----------+++++++++++ 选择战场位置 ");

                        SelectTargetFightPos(_index, _cid, effectTargetDatas);
                    }
                    else
                    {
                        SelectTarget(_cid, effectTargetDatas, ++_index);
                    }
                }
                else
                {
                    //取消
                    FightDebug.Log("------- 多选 +++++++++++ ------------- _datas.Count = 0  不选择  ");
                    // A non-parallel entry that returns no data without cancel code 2 keeps the
                    // panel's code and moves on with no targets.
                    SelectTarget(_cid, effectTargetDatas, ++_index);
                }
            });

        }



    }
}
