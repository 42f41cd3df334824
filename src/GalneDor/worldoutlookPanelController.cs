using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// World-outlook (lore) panel held by the main hall; the hall only tears it down
    /// (OnDestroyGO) and nothing in the current UI opens it.
    /// </summary>
    public class worldoutlookPanelController : AView
    {
    }
}
