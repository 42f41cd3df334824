using BrinoVex;
using UnityEngine;

namespace GalneDor
{
    /// <summary>
    /// The root view (root_assets.ab/ILContent.prefab): the UI camera, the UI canvas with the
    /// panel and window layers, and the stage layer. Its children: UICamera, UICanvas,
    /// UICanvas/UIPanel, UICanvas/UIWin, Stage.
    /// </summary>
    public class ILContent : AView
    {
        public static ILContent Self { get; private set; }
        public static Camera UICamera { get; private set; }
        public static Canvas UICanvas { get; private set; }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            UICamera = FindChild<Camera>("UICamera");
            UICanvas = FindChild<Canvas>("UICanvas");
            CreateChildView<StageMgr>("Stage");
            CreateChildView<UIPanelMgr>("UICanvas/UIPanel");
            CreateChildView<UIWinMgr>("UICanvas/UIWin");
        }
    }
}
