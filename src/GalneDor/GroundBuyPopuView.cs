/*
 * Declares an empty view type deriving from BrinoVex.AView, adding no members.
 */
using Lorlania;

namespace GalneDor
{
    public class GroundBuyPopuView : BrinoVex.AView
    {
    }
}
