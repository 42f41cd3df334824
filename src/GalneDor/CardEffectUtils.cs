/*
 * Answers an effect that needs a target on behalf of the local AI. It builds a choose-target
 * request and queues it with AiFightManager under the handler name taken from ServiceEnum.
 */
using Lorlania;

namespace GalneDor
{
    /// <summary>
    /// 本地 AI 对需要选择目标的效果的处理
    /// </summary>
    public static class CardEffectUtils
    {
        /// <summary>
        /// 效果 3：从可选目标中随机选一个（没有可选目标时不选），作为 AI 的选择发出
        /// </summary>
        public static void Effect3(FightEffectAction action)
        {
            ChooseEffectTargetRequest request = new ChooseEffectTargetRequest();
            request.Cancel = 1;
            EffectTarget target = new EffectTarget();
            target.Ceid = action.Eid;
            if (action.ActionTargets.Count > 0)
            {
                // Range with int bounds excludes its maximum, so any index from 0 to Count-1 can
                // be picked. With no targets, the target is still sent, holding no cids.
                target.TargetCids.Add(action.ActionTargets[UnityEngine.Random.Range(0, action.ActionTargets.Count)]);
            }
            request.EffectTargets.Add(target);
            AiFightManager.Self.AddAiMessage(request, ServiceEnum.ChooseEffectTargetHandler.ToString());
        }
    }
}
