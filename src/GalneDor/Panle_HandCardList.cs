/*
 * Creates the hand-list view from its prefab and wires its close button. The only state is the
 * CombatManage passed in as data; the close clears that object's panle_HandCardList reference
 * before the view destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 手牌列表界面: the player's hand laid out flat over the battlefield; a click anywhere
    /// closes it.
    /// </summary>
    public class Panle_HandCardList : AView
    {
        private CombatManage combatManage;
        private Button btn_close;

        public static Panle_HandCardList Init(Transform _parent, object data = null)
        {
            return ViewFactory.Create<Panle_HandCardList>(ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_HandCardList.prefab"), _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            combatManage = data as CombatManage;
            btn_close = FindChild<Button>("tran_btn_close");
            btn_close.onClick.AddListener(() =>
            {
                // The reference is cleared only when it still points at this panel, so a newer
                // list opened in the meantime is left in place.
                if (combatManage != null && combatManage.panle_HandCardList == this)
                {
                    combatManage.panle_HandCardList = null;
                }
                Destroy();
            });
        }
    }
}
