/*
 * Holds one card's state for a promotion: its combat card, id, zone and slots, whether it came
 * from the deck or hand, and the promotion kind.
 */
using Lorlania;
using Zero;
using static CombatEum;

namespace GalneDor
{
    /// <summary>
    /// 原型数据
    /// </summary>
    public class PromotionData
    {
        public CombatCardChild cardChild;

        public string id;
        public PosType posType;

        public int pos;
        public int pos_troops;//堆叠时对应的兵种位置,放回手牌堆时要清空

        public int type; //0 从卡组取新牌， 1 取出手牌中的牌

        // 1 为堆叠提升品质
        public int promoteType;

        public PromotionData() { }


    }
}
