using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Pack-opening result list of the older phone store (StorePanelViewMobile.openPackResult);
    /// that store only keeps the field, it never fills or shows it.
    /// </summary>
    public class ResultCardListPanelController_phone : AView
    {
    }
}
