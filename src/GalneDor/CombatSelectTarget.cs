using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// The targeting arrow dragged from a card: it starts at the card and points at the drag
    /// position, stretched along its local z. Only one is open at a time (currSelectTarget).
    /// </summary>
    public class CombatSelectTarget : AView
    {
        /// <summary>当前拖动中的选择箭头</summary>
        public static CombatSelectTarget currSelectTarget;

        /// <summary>1 卡牌进场，2 攻击</summary>
        public int selectType;
        /// <summary>1 已锁定目标，0 跟随指针</summary>
        public int lockType;

        Vector3 startPos;
        Vector3 dragPos;

        public static CombatSelectTarget Init(Transform _parent, int _type, AView _owner)
        {
            return ViewFactory.Create<CombatSelectTarget>(ResMgr.Ins.Load<GameObject>("combat.ab", "CombatSelectTarget.prefab"), _parent, _type);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            selectType = data == null ? 2 : (int)data;
        }

        /// <summary>
        /// 世界坐标起点
        /// </summary>
        public void SetStartPos(Vector3 _pos)
        {
            transform.position = _pos;
            startPos = _pos;
            dragPos = _pos;
        }

        /// <summary>
        /// 父节点下的本地坐标起点
        /// </summary>
        public void SetStartPos_UI(Vector3 _pos)
        {
            transform.localPosition = _pos;
            startPos = transform.position;
            dragPos = startPos;
        }

        /// <summary>
        /// 箭头指向拖动位置（世界坐标）
        /// </summary>
        public void SetDragPos(Vector3 _pos)
        {
            dragPos = _pos;
            Vector3 dir = dragPos - startPos;
            if (dir.magnitude > 0)
            {
                transform.rotation = Quaternion.LookRotation(dir);
            }
            transform.localScale = new Vector3(1, 1, dir.magnitude);
        }

        public void LockTarget(int _type)
        {
            lockType = _type;
        }

        /// <summary>
        /// 关闭当前的选择箭头
        /// </summary>
        public static void ClearCurrSelect()
        {
            if (currSelectTarget != null)
            {
                currSelectTarget.Destroy();
                currSelectTarget = null;
            }
        }
    }
}
