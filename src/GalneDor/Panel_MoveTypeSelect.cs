/*
 * Three-choice popup loaded from the combat bundle, with cancel, troops and move buttons. Each
 * button destroys the panel first and then runs the matching callback stored by SetEvent, if there
 * is one. FightStaticData.isOpenSelectWin is set in OnInit and cleared in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using static CombatEum;

namespace GalneDor
{
    public class Panel_MoveTypeSelect : AView
    {
        Transform tran_btn_cancel;
        Transform tran_btn_troops;
        Transform tran_btn_move;
        System.Action event_cancel = null;
        System.Action event_troops = null;
        System.Action event_move = null;

        public static Panel_MoveTypeSelect Init(Transform _parent, object data = null)
        {
            var prefab = ResMgr.Ins.Load<GameObject>("combat.ab", "Panel_MoveTypeSelect.prefab");

            return ViewFactory.Create<Panel_MoveTypeSelect>(prefab, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            tran_btn_cancel.GetComponent<Button>().onClick.AddListener(OnClick_Cancel);
            tran_btn_troops.GetComponent<Button>().onClick.AddListener(OnClick_Troops);
            tran_btn_move.GetComponent<Button>().onClick.AddListener(OnClick_Move);

            FightStaticData.isOpenSelectWin = true;
        }
        protected override void OnDestroy()
        {
            FightStaticData.isOpenSelectWin = false;

            base.OnDestroy();
        }

        /// <summary>
        /// Any callback may be null, in which case that button only closes the panel. Each click
        /// reads the stored field, so this must be called before the user can click.
        /// </summary>
        public void SetEvent(System.Action _event_cancel, System.Action _event_troops, System.Action _event_move)
        {
            event_cancel = _event_cancel;
            event_troops = _event_troops;
            event_move = _event_move;
        }
        void OnClick_Move()
        {
            // Destroy comes before the callback, so the callback should not rely on this panel.
            Destroy();
            if (event_move != null)
            {
                event_move();
            }
        }
        void OnClick_Troops()
        {
            Destroy();
            if (event_troops != null)
            {
                event_troops();
            }
        }
        void OnClick_Cancel()
        {
            Destroy();
            if (event_cancel != null)
            {
                event_cancel();
            }
        }
    }
}
