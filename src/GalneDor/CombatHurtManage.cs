/*
 * Builds a damage preview for one attack and marks the affected cards and players with icons.
 * SetData records the attacking card and the positions. CalculateAtkNumber then finds the
 * defending card on the other side, adds effect bonuses and spreads excess damage over the
 * defender's army cards, or records a hit on the opposing player when the target position is 0 and
 * holds no card. TestAtkBack, CalculateAtkBackNumber and CalculateTraits work on the defender
 * record that this step leaves, adding counter damage and applying the sweep and first-strike
 * traits. CardShowUpdate shows icons for everything collected, CardShowClose removes them, and
 * ResetData clears the shared state for the next attack.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GalneDor
{
    /// <summary>
    /// 战斗伤害计算
    /// </summary>
    public class CombatHurtManage
    {
        /// <summary>
        /// Board lookup used to find the defender and army soldier cards and to set player icons.
        /// </summary>
        CombatDataManage dataManage;
        public CombatCard_Temp combatCard_Atk;
        public CombatCard_Temp combatCard_Defend;

        /// <summary>
        /// All three positions stay -1 until SetData runs, and ResetData returns them to -1.
        /// </summary>
        public int atkPos = -1;
        public int defendPos = -1;
        public int playerPos = -1;
        /// <summary>
        /// Soldier records hit by the forward overflow or by sweep.
        /// </summary>
        public List<CombatCard_Temp> list_card = new List<CombatCard_Temp>();
        /// <summary>
        /// Soldier records behind the attacker that the counterattack's overflow hits.
        /// </summary>
        public List<CombatCard_Temp> list_card_back = new List<CombatCard_Temp>();
        /// <summary>
        /// Player-damage entries added by the empty-target case and by sweep.
        /// </summary>
        public List<CombatCard_Player> list_combatCard_player = new List<CombatCard_Player>();

        /// <summary>
        /// Only CalculateTrait_XianZhi sets this flag. ResetData leaves it alone and TestAtkBack
        /// does not read it.
        /// </summary>
        public bool canBackAtk = true;//能否反击


        public CombatHurtManage(CombatDataManage combatDataManage)
        {
            dataManage = combatDataManage;
        }

        /// <summary>
        /// Clears the attacker, defender, positions and all three lists before a new preview;
        /// canBackAtk keeps its last value.
        /// </summary>
        public void ResetData()
        {
            atkPos = -1;
            defendPos = -1;
            playerPos = -1;
            combatCard_Atk = null;
            combatCard_Defend = null;
            list_card.Clear();
            list_card = new List<CombatCard_Temp>();
            list_card_back = new List<CombatCard_Temp>();
            list_combatCard_player = new List<CombatCard_Player>();
        }


        #region 显示UI
        /// <summary>
        /// 伤害预测
        /// </summary>
        public void CardShowUpdate()
        {
            Debug.Log("   ========   卡牌显示图标更新 ==== --- ");
            // The attacker and defender get the kill icon only when IsDie reports death; otherwise
            // their icons are left as they were.
            if (combatCard_Atk != null)
            {
                if (combatCard_Atk.IsDie())
                {
                    combatCard_Atk.combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.AttackFollower_Kill);
                }
            }

            if (combatCard_Defend != null)
            {
                if (combatCard_Defend.IsDie())
                {
                    combatCard_Defend.combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.AttackFollower_Kill);
                }
            }

            // Every non-null soldier record gets an icon: the kill icon if IsDie is true, the
            // plain follower icon otherwise.
            if (list_card != null)
            {
                for (int i = 0; i < list_card.Count; i++)
                {
                    if (list_card[i] != null)
                    {
                        if (list_card[i].IsDie())
                        {
                            list_card[i].combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.AttackFollower_Kill);
                        }
                        else
                        {
                            list_card[i].combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.AttackFollower);
                        }
                        Debug.Log(" ---  list_card[i].combatCardChild = " + list_card[i].combatCardChild.cardData.Name);
                    }
                }
            }

            if (list_card_back != null)
            {
                for (int i = 0; i < list_card_back.Count; i++)
                {
                    if (list_card_back[i] != null)
                    {
                        if (list_card_back[i].IsDie())
                        {
                            list_card_back[i].combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.AttackFollower_Kill);
                        }
                        else
                        {
                            list_card_back[i].combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.AttackFollower);
                        }
                        Debug.Log(" ---  list_card[i].combatCardChild = " + list_card_back[i].combatCardChild.cardData.Name);
                    }
                }
            }

            if (list_combatCard_player != null)
            {
                for (int i = 0; i < list_combatCard_player.Count; i++)
                {
                    if (list_combatCard_player[i] != null)
                    {
                        // Shows the attack icon at each entry's side and position.
                        dataManage.SetPlayerAtkIcon(list_combatCard_player[i].playerType, list_combatCard_player[i].pos, true);
                    }
                }
            }
        }

        /// <summary>
        /// Undoes CardShowUpdate for each collected card and player. Call it before ResetData,
        /// because ResetData drops the references this method needs.
        /// </summary>
        public void CardShowClose()
        {
            if (combatCard_Atk != null)
            {
                combatCard_Atk.combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.Close);
            }
            if (combatCard_Defend != null)
            {
                combatCard_Defend.combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.Close);
            }
            if (list_card != null)
            {
                for (int i = 0; i < list_card.Count; i++)
                {
                    if (list_card[i] != null)
                    {
                        list_card[i].combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.Close);
                    }
                }
            }
            if (list_card_back != null)
            {
                for (int i = 0; i < list_card_back.Count; i++)
                {
                    if (list_card_back[i] != null)
                    {
                        list_card_back[i].combatCardChild.SetAttackIcon((int)CombatEum.AttackIconType.Close);
                    }
                }
            }
            if (list_combatCard_player != null)
            {
                for (int i = 0; i < list_combatCard_player.Count; i++)
                {
                    if (list_combatCard_player[i] != null)
                    {
                        // Player icons are closed by side only, so two entries for one side close
                        // the same icon.
                        dataManage.ClosePlayerAtkIcon(list_combatCard_player[i].playerType);
                    }
                }
            }
        }
        #endregion


        #region 加入list
        public void DefendCardListAdd(CombatCard_Temp _item)
        {
            if (list_card == null)
            {
                list_card = new List<CombatCard_Temp>();
            }
            // An item that List.Contains already finds is not added again.
            if (list_card.Contains(_item) == false)
            {
                list_card.Add(_item);
            }
        }

        public void DefendCardListAdd_Back(CombatCard_Temp _item)
        {
            if (list_card_back == null)
            {
                list_card_back = new List<CombatCard_Temp>();
            }
            if (list_card_back.Contains(_item) == false)
            {
                list_card_back.Add(_item);
            }
        }

        public void DefendCardListAdd_Player(CombatCard_Player _item)
        {
            if (list_combatCard_player == null)
            {
                list_combatCard_player = new List<CombatCard_Player>();
            }
            if (list_combatCard_player.Contains(_item) == false)
            {
                list_combatCard_player.Add(_item);
            }
        }
        #endregion

        #region 攻击

        /// <summary>
        /// 设置要发动的攻击
        /// </summary>
        public void SetData(CombatCardChild _combatCard, int _atkPos, int _defendPos, int _playerPos = -1)
        {
            // The attacker is wrapped in a new record whose accumulated values start at their
            // defaults; CalculateAtkNumber finds the defender later.
            CombatCard_Temp atkCard = new CombatCard_Temp();
            atkCard.combatCardChild = _combatCard;
            combatCard_Atk = atkCard;
            atkPos = _atkPos;
            defendPos = _defendPos;
            playerPos = _playerPos;
        }

        /// <summary>
        /// 计算伤害
        /// </summary>
        public void CalculateAtkNumber()
        {
            // The defender is looked up on the other side at defendPos. When no card is there,
            // only the player branch below can apply.
            CombatCardChild _combatCard = dataManage.GetCardChild(CombatEum.PlayerType.other, defendPos);
            if (_combatCard != null)
            {
                CombatCard_Temp temp = new CombatCard_Temp();
                temp.combatCardChild = _combatCard;
                // The base damage to the defender is the attacker's current attack value.
                temp.hurt = combatCard_Atk.combatCardChild.mAttack;

                combatCard_Defend = temp;
                #region 活动效果
                //卡片效果 进攻提升
                int _effectTags = -1;
                bool isEff = false;
                List<EffectTargetData> effectTargetDataList = null;
                // A two-step check: TestEffEctAtkAdd fills _effectTags, and only when it reports
                // an effect does TestFightActivate_Start produce the target list.
                isEff = combatCard_Atk.combatCardChild.cardData.TestEffEctAtkAdd(ref _effectTags);
                if (isEff)
                {
                    isEff = combatCard_Atk.combatCardChild.cardData.TestFightActivate_Start(_effectTags, out effectTargetDataList);
                }

                if (isEff && effectTargetDataList != null)
                {
                    for (int i = 0; i < effectTargetDataList.Count; i++)
                    {
                        if (effectTargetDataList[i].cardList != null)
                        {
                            for (int ki = 0; ki < effectTargetDataList[i].cardList.Count; ki++)
                            {
                                // Only targets whose card ID matches the defender's ID count.
                                // TargetActivationId is comma-separated, so "3,7" gives two ids,
                                // each tested against the defender's card data; every id that
                                // passes adds its value to hurt_effAdd.
                                if (effectTargetDataList[i].cardList[ki].ID == _combatCard.cardData.ID)
                                {
                                    string[] ActivateList = effectTargetDataList[i].cardEffect.TargetActivationId.Split(',');
                                    for (int k = 0; k < ActivateList.Length; k++)
                                    {
                                        int tempvalue = 0;
                                        if (temp.combatCardChild.cardData.isAktAddEffect(ActivateList[k], ref tempvalue))
                                        {
                                            temp.hurt_effAdd += tempvalue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 被动方活动效果
                //卡片效果 受到攻击提升
                isEff = _combatCard.cardData.TestEffEctBearAdd(ref _effectTags);
                // Same two-step pattern for the defender's own effects when it is hit; matching
                // values add to armor_effAdd on the defender record.
                if (isEff)
                {
                    isEff = _combatCard.cardData.TestFightActivate_Start(_effectTags, out effectTargetDataList);
                }

                if (isEff && effectTargetDataList != null)
                {
                    for (int i = 0; i < effectTargetDataList.Count; i++)
                    {
                        if (effectTargetDataList[i].cardList != null)
                        {
                            for (int ki = 0; ki < effectTargetDataList[i].cardList.Count; ki++)
                            {
                                if (effectTargetDataList[i].cardList[ki].ID == _combatCard.cardData.ID)
                                {
                                    string[] ActivateList = effectTargetDataList[i].cardEffect.TargetActivationId.Split(',');
                                    for (int k = 0; k < ActivateList.Length; k++)
                                    {
                                        int tempvalue = 0;
                                        if (temp.combatCardChild.cardData.isBearAddEffect(ActivateList[k], ref tempvalue))
                                        {
                                            temp.armor_effAdd += tempvalue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 发动方溢出计算
                // Damage beyond the defender card overflows into the cards listed in its ArmyCids,
                // looked up on the other side.
                if (temp.combatCardChild.cardData.fightCard.ArmyCids.Count > 0)
                {
                    // mainCardHurt is read from the defender record after both effect sums above
                    // have been added.
                    int att_val = temp.mainCardHurt;
                    // Loops over a copy of ArmyCids rather than the card's own list.
                    List<string> tempList = new List<string>(temp.combatCardChild.cardData.fightCard.ArmyCids);
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        CombatCardChild _combatCard_soldier = dataManage.GetCardChild(CombatEum.PlayerType.other, tempList[i]);
                        if (_combatCard_soldier != null)
                        {
                            CombatCard_Temp temp_soldier = new CombatCard_Temp();
                            temp_soldier.combatCardChild = _combatCard_soldier;
                            // Each soldier record's hurt is the overflow still remaining when that
                            // soldier is reached, and the soldier's health is added to the
                            // defender's hurt_troops.
                            temp_soldier.hurt += att_val;
                            temp.hurt_troops += _combatCard_soldier.mHealth;
                            DefendCardListAdd(temp_soldier);
                            att_val -= _combatCard_soldier.mHealth;
                            // The loop stops once a soldier's health is at least the overflow left
                            // after subtracting it. With overflow 10 and soldiers of health 3 and
                            // 4, the first gets 10 and leaves 7 (3 < 7, so the loop goes on); the
                            // second gets 7 and leaves 3 (4 ≥ 3, so it stops). Soldiers that are
                            // not found are skipped without reducing the overflow.
                            if (_combatCard_soldier.mHealth >= att_val)
                            {
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // With no card at the target, position 0 means the opposing player. The hit equals
                // the attacker's attack and is recorded at playerPos from SetData.
                if (defendPos == 0)
                {
                    //玩家自己
                    CombatCard_Player temp = new CombatCard_Player();
                    temp.playerType = CombatEum.PlayerType.other;
                    temp.pos = playerPos;
                    temp.hurt = combatCard_Atk.combatCardChild.mAttack;
                    DefendCardListAdd_Player(temp);
                }
            }
        }

        /// <summary>
        /// 模拟计算 判断是否能反击 
        /// </summary>
        /// <returns></returns>
        public bool TestAtkBack()
        {
            if (combatCard_Defend == null)
            {
                return false;
            }
            // A counterattack is possible only when a defender exists and neither card has attType
            // "2".
            if (combatCard_Atk.combatCardChild.cardData.attType != "2" && combatCard_Defend.combatCardChild.cardData.attType != "2")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 计算伤害
        /// </summary>
        public void CalculateAtkBackNumber()
        {
            if (combatCard_Defend == null)
            {
                return;
            }
            if (combatCard_Atk == null)
            {
                return;
            }
            // Counter damage is added onto the attacker record's hurt, so calling this method
            // twice adds the defender's attack twice.
            combatCard_Atk.hurt += combatCard_Defend.combatCardChild.mAttack;
            #region (被攻击者)(攻击者)的活动加成
            //卡片效果 受到攻击提升
            int _effectTags = -1;
            bool isEff = false;
            List<EffectTargetData> effectTargetDataList = null;
            // The attacker's own bonuses for being hit are matched against its own ID and raise
            // its armor_effAdd.
            isEff = combatCard_Atk.combatCardChild.cardData.TestEffEctBearAdd(ref _effectTags);
            if (isEff)
            {
                isEff = combatCard_Atk.combatCardChild.cardData.TestFightActivate_Start(_effectTags, out effectTargetDataList);
            }

            if (isEff && effectTargetDataList != null)
            {
                for (int i = 0; i < effectTargetDataList.Count; i++)
                {
                    if (effectTargetDataList[i].cardList != null)
                    {
                        for (int ki = 0; ki < effectTargetDataList[i].cardList.Count; ki++)
                        {
                            if (effectTargetDataList[i].cardList[ki].ID == combatCard_Atk.combatCardChild.cardData.ID)
                            {
                                string[] ActivateList = effectTargetDataList[i].cardEffect.TargetActivationId.Split(',');
                                for (int k = 0; k < ActivateList.Length; k++)
                                {
                                    int tempvalue = 0;
                                    if (combatCard_Atk.combatCardChild.cardData.isBearAddEffect(ActivateList[k], ref tempvalue))
                                    {
                                        combatCard_Atk.armor_effAdd += tempvalue;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            #endregion
            #region 被动方溢出计算
            // Counter overflow goes into the attacker's army on the attacker's side, with the same
            // stop rule as the forward overflow, and is collected in list_card_back.
            if (combatCard_Atk.combatCardChild.cardData.fightCard.ArmyCids.Count > 0)
            {
                int att_val = combatCard_Atk.mainCardHurt;
                List<string> tempList = new List<string>(combatCard_Atk.combatCardChild.cardData.fightCard.ArmyCids);
                for (int i = 0; i < tempList.Count; i++)
                {
                    CombatCardChild _combatCard_soldier = dataManage.GetCardChild(combatCard_Atk.combatCardChild.playerType, tempList[i]);
                    if (_combatCard_soldier != null)
                    {
                        CombatCard_Temp temp_soldier = new CombatCard_Temp();
                        temp_soldier.combatCardChild = _combatCard_soldier;
                        temp_soldier.hurt += att_val;
                        combatCard_Atk.hurt_troops += _combatCard_soldier.mHealth;
                        DefendCardListAdd_Back(temp_soldier);
                        att_val -= _combatCard_soldier.mHealth;
                        if (_combatCard_soldier.mHealth >= att_val)
                        {
                            break;
                        }
                    }
                }
            }
            #endregion
        }
        #endregion

        #region 特性判定
        /// <summary>
        /// 计算特性
        /// </summary>
        public void CalculateTraits()
        {
            // Both cards' trait lists are read here, so CalculateAtkNumber must have found a
            // defender card first.
            string[] arr = combatCard_Atk.combatCardChild.cardData.traitList;
            for (int i = 0; i < arr.Length; i++)
            {
                if (!string.IsNullOrEmpty(arr[i]))
                {
                    // Each non-empty entry is parsed as an integer trait tag, and int.Parse throws
                    // on non-numeric text. Only abilities whose Stage equals the settle stage's
                    // name are kept.
                    Lorlania.SpecialAbility specialAbility = GameStaticData.GetSpecialAbility_Tag(int.Parse(arr[i]));
                    if (specialAbility.Stage == EffTimeType.settle.ToString())
                    {
                        combatCard_Atk.SpListAdd(specialAbility);
                    }
                }
            }
            // The list is sorted before dispatch, so TraitListSort decides whether sweep or
            // first-strike runs first.
            combatCard_Atk.TraitListSort();
            arr = combatCard_Defend.combatCardChild.cardData.traitList;
            for (int i = 0; i < arr.Length; i++)
            {
                if (!string.IsNullOrEmpty(arr[i]))
                {
                    Lorlania.SpecialAbility specialAbility = GameStaticData.GetSpecialAbility_Tag(int.Parse(arr[i]));
                    if (specialAbility.Stage == EffTimeType.settle.ToString())
                    {
                        combatCard_Defend.SpListAdd(specialAbility);
                    }
                }
            }
            combatCard_Defend.TraitListSort();
            // Only the attacker's abilities trigger anything here; the defender's list is
            // collected and sorted but not acted on.
            if (combatCard_Atk.list_specialAbility != null)
            {
                for (int i = 0; i < combatCard_Atk.list_specialAbility.Count; i++)
                {
                    Lorlania.SpecialAbility specialAbility = combatCard_Atk.list_specialAbility[i];
                    // Tag 1 runs sweep and tag 2 runs first-strike; any other tag is ignored.
                    if (specialAbility.Tag.ToString() == "1")
                    {
                        //扫荡(对攻击目标后排部队的伤害会溢出)
                        CalculateTrait_FenSui();
                    }
                    else if (specialAbility.Tag.ToString() == "2")
                    {
                        //先制(主将拥有先制特性，在进攻目标死亡时，将不会触发反击）
                        CalculateTrait_XianZhi();
                    }
                } 
            }
        }

        /// <summary>
        /// 先制(主将拥有先制特性，在进攻目标死亡时，将不会触发反击）
        /// </summary>
        public void CalculateTrait_XianZhi()
        {
            // With no defender, canBackAtk keeps its previous value.
            if (combatCard_Defend == null)
            {
                return;
            }
            //目标死了 不反击
            if (combatCard_Defend.IsDie())
            {
                Debug.Log("------ 目标死亡 -----  先制生效  ------ 不反击 ----- ");
                // If the target dies in the preview, the counter is turned off; a surviving target
                // turns it back on.
                canBackAtk = false;
                return;
            }
            canBackAtk = true;
        }

        /// <summary>
        /// 扫荡(对攻击目标后排部队的伤害会溢出)
        /// </summary>
        public void CalculateTrait_FenSui()
        {
            Debug.LogError(" --------------  CalculateTraits ----- defendPos = " + defendPos);
            // Only the remainder modulo 100 of each position is used, so 107 becomes 7; a defender
            // position of zero or below ends the check.
            int _atkPos = atkPos % 100;
            int _defendPos = defendPos % 100;
            if (_defendPos <= 0)
            {
                return;
            }
            // Sweep goes on only when GetPosDir_Other returns 0 for the two positions and the
            // defender dies in the preview.
            Debug.LogError(" --------------  CalculateTraits ----- 0000000 ");
            //限制条件 相邻
            if (CardDataTool.GetPosDir_Other(_atkPos, _defendPos) != 0)
            {
                return;
            }
            Debug.LogError(" --------------  CalculateTraits ----- IsDie = " + combatCard_Defend.IsDie());

            //目标死了 
            if (combatCard_Defend.IsDie() == false)
            {
                return;
            }
            //伤害值
            int _val = combatCard_Defend.mainCardHurt - combatCard_Defend.combatCardChild.mHealth;
            //目标没有伤害值了 
            Debug.LogError(" --------------  CalculateTraits ----- _val = " + _val);
            // The overflow is the defender's main damage minus its health, so 9 damage on 6 health
            // leaves 3; zero or less ends the sweep.
            if (_val <= 0)
            {
                return;
            }
            //有部队剩余
            Debug.LogError(" --------------  CalculateTraits ----- _defendPos = " + _defendPos);
            //这个位置在玩家那边
            if (_defendPos <= 5)
            {
                // For a front position 1–5, the card at position + 5 on the other side takes the
                // overflow, so position 3 hits position 8. If that site is empty, an odd position
                // sends the overflow to the player at that position, and an even one drops it.
                CombatCardChild _combatCard = dataManage.GetCardChild(CombatEum.PlayerType.other, _defendPos + 5);
                if (_combatCard != null)
                {
                    CombatCard_Temp temp = new CombatCard_Temp();
                    temp.combatCardChild = _combatCard;
                    temp.hurt = _val;
                    DefendCardListAdd(temp);
                }
                else
                {
                    if (_defendPos % 2 == 1)
                    {
                        //玩家自己
                        CombatCard_Player temp = new CombatCard_Player();
                        // The player side is taken from the defender card.
                        temp.playerType = combatCard_Defend.combatCardChild.playerType;
                        temp.pos = _defendPos;
                        temp.hurt = _val;
                        DefendCardListAdd_Player(temp);
                    }
                }
            }
            else
            {
                Debug.LogError(" --------------  CalculateTraits ----- (_defendPos % 2 == 1) = " + ((_defendPos - 5) % 2));
                // For a position above 5, the overflow reaches the player at position − 5 only
                // when that value is odd. Position 6 hits player position 1, while 7 gives 2,
                // which is even, so nothing is recorded.
                if ((_defendPos - 5) % 2 == 1)
                {
                    //玩家自己
                    CombatCard_Player temp = new CombatCard_Player();
                    temp.playerType = combatCard_Defend.combatCardChild.playerType;
                    temp.pos = _defendPos - 5;
                    temp.hurt = _val;
                    DefendCardListAdd_Player(temp);
                }
            }
        }
        #endregion
    }
}
