/*
 * Routes the store's enable, show, hide and visibility checks to one of two views, picked on every
 * call by GameStaticData.configvo.isPhoneShow: StoreController when true, StorePanelView
 * otherwise. OnEnable runs Init, which stores this instance in Self and fetches only the matching
 * view from GameUIMgr, so the other field stays null. Every method therefore depends on the flag
 * keeping the value it had during Init.
 */
using BrinoVex;

namespace GalneDor
{
    public class StoreMainController : AView
    {
        public static StoreMainController Self;
        private StorePanelView storePanelView;
        private StoreController storeController;

        /// <summary>
        /// Calls base.OnEnable but not Init, so it needs OnEnable to have filled the chosen field
        /// first.
        /// </summary>
        public void Enable()
        {
            base.OnEnable();
            if (GameStaticData.configvo.isPhoneShow)
            {
                storeController.Enable();
            }
            else
            {
                storePanelView.Enable();
            }
        }

        private void Init()
        {
            Self = this;
            if (GameStaticData.configvo.isPhoneShow)
            {
                storeController = GameUIMgr.GetSingleController<StoreController>();
            }
            else
            {
                storePanelView = GameUIMgr.GetSingleController<StorePanelView>();
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Init();
        }

        public void StartShowView()
        {
            if (GameStaticData.configvo.isPhoneShow)
            {
                storeController.StartShowView();
            }
            else
            {
                storePanelView.StartShowView();
            }
        }

        public void StartHideView(System.Action ac = null)
        {
            if (GameStaticData.configvo.isPhoneShow)
            {
                storeController.StartHideView(ac);
            }
            else
            {
                storePanelView.StartHideView(ac);
            }
        }

        /// <summary>
        /// Reports whether the chosen view's own GameObject is active, ignoring whether its parents
        /// are active.
        /// </summary>
        public bool CheckEnable()
        {
            if (GameStaticData.configvo.isPhoneShow)
            {
                return storeController.gameObject.activeSelf;
            }
            else
            {
                return storePanelView.gameObject.activeSelf;
            }
        }
    }
}
