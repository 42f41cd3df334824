/*
 * Builds the login flow's UI under one root. OnInit stores the panel as Instance and passes its
 * own transform to Init. Init loads five prefabs from the same asset bundle, creates a view from
 * each with ViewFactory under the given parent, and names each instance after its prefab. The
 * register and bulletin panels start hidden; LoginPanel's register and bulletin buttons show them
 * later.
 */
using System.Security;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public class LoginRegisterPanel : AView
    {
        /// <summary>
        /// Set in OnInit to the panel that most recently built the login UI.
        /// </summary>
        public static LoginRegisterPanel Instance;

        public void PopupOnce()
        {

        }

        public void PopupAll()
        {

        }

        public void BindEvent()
        {

        }

        public void Hide()
        {

        }

        public void Close()
        {
             
        }
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            Init(this.transform);
        }

        /// <summary>
        /// Static, so the views can be built under any parent; data goes unchanged to each view's
        /// creation.
        /// </summary>
        public static void Init(Transform _parent, object data = null)
        {

            GameObject oneAssetgoL1 = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/loginprefab.ab", "ImmovableElement.prefab");
            ImmovableElement obj = ViewFactory.Create<ImmovableElement>(oneAssetgoL1, _parent, data);
            // Each instance takes the name of the prefab it was created from.
            obj.gameObject.name = oneAssetgoL1.name;

            GameObject oneAssetgoL2 = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/loginprefab.ab", "OverselectionInterfacePanel.prefab");
            OverselectionInterfacePanel obj2 = ViewFactory.Create<OverselectionInterfacePanel>(oneAssetgoL2, _parent, data);
            obj2.gameObject.name = oneAssetgoL2.name;

            GameObject oneAssetgoL3 = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/loginprefab.ab", "LoginPanel.prefab");
            LoginPanel obj3 = ViewFactory.Create<LoginPanel>(oneAssetgoL3, _parent, data);
            obj3.gameObject.name = oneAssetgoL3.name;

            GameObject oneAssetgoL4 = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/loginprefab.ab", "RegisterPanel.prefab");
            RegisterPanelView obj4 = ViewFactory.Create<RegisterPanelView>(oneAssetgoL4, _parent, data);
            obj4.gameObject.name = oneAssetgoL4.name;
            // Stays hidden until LoginPanel's register button activates it through
            // RegisterPanelView.Instance.
            obj4.SetActive(false);

            GameObject oneAssetgoL5 = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/loginprefab.ab", "BulletinBoardPanel.prefab");
            BulletinBoardPanel obj5 = ViewFactory.Create<BulletinBoardPanel>(oneAssetgoL5, _parent, data);
            obj5.gameObject.name = oneAssetgoL5.name;
            // Stays hidden until LoginPanel's bulletin button activates it.
            obj5.SetActive(false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();

        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
    }
}
}
