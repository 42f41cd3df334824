using System.Collections.Generic;
using Lorlania;

namespace GalneDor {
    /// <summary>
    /// Describes how a card effect picks targets: zone, count, candidate and chosen cards, and
    /// summon placement.
    /// </summary>
    public class EffectTargetData
    {
        /// <summary>
        /// 目标是否为激活卡
        /// </summary>
        public bool isActivate = false;

        /// <summary>
        /// 目标是否为战线卡
        /// </summary>
        public bool isFightCoass = false;

        /// <summary>
        /// 卡牌效果目标的类型
        /// 1表示空的位置；
        /// 2表示记忆区；
        /// 3表示放逐区；
        /// 4表示墓地区；
        /// 5表示手牌区；
        /// 6表示牌库区；
        /// 7表示待复活区；
        /// 8中立阵营战线区
        /// </summary>
        public int type =0;

        /// <summary>
        /// 目标选择数量
        /// </summary>     
        public int selectNum;

        /// <summary>
        /// 生效效果类型
        /// </summary>
        public EffectTargetItem effectTarget;

        /// <summary>
        /// 效果目标卡列表
        /// </summary>
        public List<CardData> cardList;
        
        /// <summary>
        /// 目标选中卡列表
        /// </summary>
        public List<CardData> cardList_select;

        /// <summary>
        /// 目标SectorItem_Base列表
        /// </summary>
        public List<SectorItem_Base> cardItemList;

        /// <summary>
        /// 卡牌效果
        /// </summary>
        public CardEffect cardEffect;

        /// <summary>
        /// 生效效果ID1表示激活的卡；2 代表场上；3代表卡库里；4代表仓储；5代表记忆
        /// </summary>
        public int  targetFrom ;

        /// <summary>
        /// 召唤战斗群数据
        /// </summary>
        public SummonCombatData summonCombatData;

        /// <summary>
        /// 是否需要召唤至战前列,
        /// 2为召唤至战前列，1为自选位置召唤
        /// </summary>
        public int isToFight;
        
        
        /// <summary>
        /// 生效区域描述 0 表示在己方生效，1表示在敌方生效
        /// </summary>
        public int fightPos;

        /// <summary>
        /// 召唤到的战线位置1-6
        /// </summary>
        public List<int> fightPosList = new List<int>();
        
        /// <summary>
        /// 位置参数 (1-7)
        /// </summary>
        public string posParam = "";
        /// <summary>
        /// 位置参数（例如炼金）
        /// </summary>
        public int posNum = -1;
       
        ///记卡表ID
        public int effShowID = -1;
        /// <summary>
        /// 共用参数
        /// </summary>
        public int typeParam = 0;
        
        /// <summary>
        /// 部队位置参数（例如召唤部队）
        /// </summary>
        public List<int> fightPosList_Troops = new List<int>();
       
        /// <summary>
        /// 部队特性参数（例如召唤部队）
        /// </summary>
        public string featureParam = "";
        
        /// <summary>
        /// 特性参数类型（例如召唤部队）
        /// </summary>
        public string featureParamType = "";
        
        /// <summary>
        /// 卡移动出战线区域
        /// </summary>
        public AreaType toArea;
        
        /// <summary>
        /// 卡移动部队位置
        /// </summary>
        public List<int> fightPosList_ToTroops = new List<int>();

        /// <summary>
        /// 是否取消 1代表取消 0代表不取消
        /// </summary>
        public int isCancel = -1;
    }

    /// <summary>
    /// 效果目标对象信息
    /// </summary>
    public class EffectTargetItem
    {
        /// <summary>
        /// Identifies which card effect these targets and parameters belong to.
        /// </summary>
        public int ceID;

        /// <summary>
        /// 交换的流水号
        /// </summary>
        public List<string> TargetCids = new List<string>();

        /// <summary>
        /// 动作的参数
        /// </summary>
        public List<string> Actionparams = new List<string>();
    }
    /// <summary>
    /// Holds a queue of effect actions to run for one operator, plus the callbacks invoked when
    /// they are done.
    /// </summary>
    public class RunEffectListData
    {
        public string Operuid;
        public int index;
        public List<FightEffectAction> fightEffectList;
        public System.Action callEvent;
        public CardData carddata;
        public CardEffect cardEffect;
        
        public System.Action<int,int,int,List<FightEffectAction>>callEvent_0;
       
    }
    /// <summary>
    /// 特效传入参数
    /// </summary>
    public class EffectCallData
    {
        /// <summary>
        /// 效果发动时机
        ///  1 触发 ， 2 发动
        /// </summary>
        public EffectCallIntoType intoType;

        /// <summary>
        /// 1 进入条件效果 2 发动时效果 3 回合结束效果
        /// </summary>
        public string operuId;

        /// <summary>
        /// 回合 1 ,战争期
        /// 2 收缩期
        /// 3 清理期
        /// 4 战斗期
        /// 5 结算期
        /// </summary>
        public int gameState;

        /// <summary>
        /// 效果发动时机类型  0 触发 ， 1 发动
        /// </summary>
        public int exchange;

        /// <summary>
        /// 是否已取消
        /// </summary>
        public int cancel;

        /// <summary>
        /// The effect actions to play for this call.
        /// </summary>
        public List<FightEffectAction> effectList;

        public System.Action callEvent ;

        
    }
    /// <summary>
    /// 召唤战斗群数据
    /// </summary>
    public class SummonCombatData
    {

        /// <summary>
        /// 战斗群数量
        /// </summary>
        public int CombatNum;

        /// <summary>
        /// 部队数量
        /// </summary>
        public int TroopNum;

        /// <summary>
        /// 战斗群位置
        /// </summary>
        public List<int> PosList = new List<int>();

        /// <summary>
        /// 战斗群特性
        /// </summary>
        public Dictionary<int, List<string>> PosFeature = new Dictionary<int, List<string>>();

    }
}
