/*
 * Panel-layer container that publishes itself as Ins in OnInit. Ins is null until then, and the
 * most recently initialized instance wins.
 */
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 面板层
    /// </summary>
    public class UIPanelMgr : PanelContainerView
    {
        public static UIPanelMgr Ins { get; private set; }
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Ins = this;
        }
    }
}
