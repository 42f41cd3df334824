/*
 * Fills a fixed set of trait icon slots for one card in the combat view. At init, each direct
 * child becomes a CombatCardTraitItem with this manager as its data. SetData builds a list whose
 * first entry is the card's level icon name and whose other entries are the card's traits. It then
 * gives the entries to the slots in order and closes the slots left over.
 */
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using System;
using Zero;
namespace GalneDor {
    /// <summary>
    /// 战斗界面卡牌特质管理类
    /// </summary>
    public class CombatCardTraitManage : AView {

        private RectTransform rectTran;

        //存放所有特质的集合
        private List<CombatCardTraitItem> itemList = new List<CombatCardTraitItem>();
        //存放卡牌所有特质数据的集合
        private List<string> traitDataList = new List<string>();

        protected override void OnInit(object data) {
            base.OnInit(data);
            //获取节点下所有 CombatCardTraitItem类，放到集合中
            for (int i = 0, len = transform.childCount; i < len; i++) {
                Transform child = transform.GetChild(i);
                CombatCardTraitItem iconImage = CreateChildView<CombatCardTraitItem>(child.gameObject, this);
                itemList.Add(iconImage);
            }
        }

        public void SetData(CardData _carddata)
        {
            traitDataList.Clear();

            //添加卡牌等级数据
            var levelStr = CardDataTool.GetCardLevelPath(int.Parse(_carddata.cardProperty.Type2));
            traitDataList.Add(levelStr);

            //添加卡牌特质数据 
            traitDataList.AddRange(_carddata.traitList);

            //显示
            for (int i = 0; i < itemList.Count; i++)
            {
                // Example: with 5 slots, a level entry and 2 traits, slots 0–2 get data and slots
                // 3–4 close. Entries beyond the slot count are dropped. A null or empty entry also
                // closes its slot through SetTraitData.
                if (i < traitDataList.Count)
                {
                    itemList[i].SetTraitData(traitDataList[i]);
                }
                else
                {
                    itemList[i].Close();
                }
            }
        }


    }
}
