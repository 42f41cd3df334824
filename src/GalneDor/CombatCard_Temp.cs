/*
 * Holds one card's damage figures for a combat step and an optional list of special abilities that
 * can be sorted by priority. IsDie weighs net damage against the child card's health. SpListAdd
 * creates the list on first use and skips items it already holds.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using Lorlania;
using System;

namespace GalneDor {
    public class CombatCard_Temp {
        public CombatCardChild combatCardChild;
        public List<Lorlania.SpecialAbility> list_specialAbility;
        public int hurt = 0;
        public int hurt_effAdd = 0;
        public int armor_effAdd = 0;
        public int hurt_troops = 0;   //  因上阵兵种被克制, 导致减少的攻击
        /// <summary>
        /// Unlike the check in IsDie, this total does not subtract hurt_troops.
        /// </summary>
        public int mainCardHurt => hurt + hurt_effAdd + armor_effAdd;
        /// <summary>
        ///  计算如果 hurt_effAdd, 是否小于等于当前队伍血量总和
        /// </summary>
        public bool IsDie() {
            if (combatCardChild == null)
                return false;
            // For example, hurt 10, hurt_effAdd 3, armor_effAdd 2 and hurt_troops 4 give 11, so a
            // child with health 11 counts as dead.
            var hurtNum = hurt + hurt_effAdd + armor_effAdd - hurt_troops;
            if (combatCardChild.mHealth <= hurtNum) {
                return true;
            }
            return false;
        }


        public void SpListAdd(SpecialAbility _item) {

            if (list_specialAbility == null)
                list_specialAbility = new List<SpecialAbility>();

            // Contains relies on SpecialAbility's equality, so a repeated item is not added again.
            if (list_specialAbility.Contains(_item)) {
                return;
            }

            list_specialAbility.Add(_item);            
        }

        public void TraitListSort() {
            if (list_specialAbility == null)
                return;
            list_specialAbility.Sort(mTraitListSort);
            Debug.LogError(" --------------  list_specialAbility = " + list_specialAbility.Count);
        }


        public int mTraitListSort(SpecialAbility x, SpecialAbility y) {

            // Sort only needs the sign, so the list ends up in ascending Priority order.
            return Mathf.Clamp(x.Priority - y.Priority, -1, 1);
        }
    }
}
