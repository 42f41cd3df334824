/*
 * The values are the stage numbers the server sends. Bout, at 5, sits between the action stages
 * and the battle stages.
 */
namespace GalneDor
{
    /// <summary>
    /// 回合阶段（GetStageResponse.StageType）：2-4 行动阶段，6-8 战斗阶段
    /// </summary>
    public enum StageEnum
    {
        Move_Assign = 1,//移动分配
        Call_Form = 2,//召唤
        Build_Upgrade = 3,//建造升级
        Magic_Use = 4,//使用法术
        Bout = 5,//回合
        Battle_move = 6,//战斗移动
        Battle_Hurt = 7,//战斗伤害
        Battle_Death = 8,//战斗死亡
    }
}
