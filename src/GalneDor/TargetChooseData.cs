/*
 * Plain data classes for a dynamic guide step: the target areas, the default card, parameter
 * descriptions, hand-card tails and the chosen target. Classes with constructors start with empty
 * lists and defaults, while the others leave their fields null or zero until filled.
 */
using System.Collections.Generic;

namespace GalneDor
{
    //动态引导结构
    public class TargetArea
    {
        public List<string> areas;  // heroHolder1~5 , 手牌heroHand1~5, 自己的陷阱heroTrap1~ , 对方heroEnemy1~5, 对方手牌heroEnemyHand1~5, 宫殿palace , 陷阱heroEnemyTrap1~
        public string topORdown;    // top前排，down后排
        public int addNums;     //增加格子数量，用于手牌横列

        /// <summary>
        /// Starts with an empty area list, no row filter and no extra slots.
        /// </summary>
        public TargetArea()
        {
            areas = new List<string>();
            topORdown = "";
            addNums = 0;
        }
    }

    public class TargetDefault
    {
        public string card;         // 默认引导的卡片
        public string detail_pos;   // 解释文字相对引导区域的方位

    }

    public class TargetDetail
    {
        public List<TargetDetailPair> detailPair;
        /// <summary>
        /// Starts with an empty pair list, so it is never null after construction.
        /// </summary>
        public TargetDetail()
        {
            detailPair = new List<TargetDetailPair>();
        }
    }

    public class TargetDetailPair
    {
        public string paraName;     // 指定需要描述的参数
        public string paraDetail;   // 描述的内容
    }

    public class TargetTail
    {
        public List<TargetTailPair> tailPair;
        public TargetTail()
        {
            tailPair = new List<TargetTailPair>();
        }
    }

    public class TargetTailPair
    {
        public string paraName;     // 指定尾巴对应手牌参数
        public string paraDetail;   // 描述的内容
    }

    /// <summary>
    /// Has no constructor, so assist and tail start as null and num as 0.
    /// </summary>
    public class TargetChoose
    {
        public string assist;       //目标，比如表演战技的对方前排position
        public int num;        //目标，比如填表演几个战技
        public string tail;         // 目标序列
    }
}
