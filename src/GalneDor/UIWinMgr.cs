/*
 * Window container that publishes itself as Ins in OnInit. Ins is null before that, and the most
 * recently initialized instance wins.
 */
using BrinoVex;

namespace GalneDor
{
    public class UIWinMgr : WindowsContainerView
    {
        public static UIWinMgr Ins { get; private set; }
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Ins = this;
        }
    }
}
