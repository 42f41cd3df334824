using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using DG.Tweening;
using View;
using Zero.AD;

namespace GalneDor
{
    /// <summary>
    /// Popup view with no members of its own. All of its behaviour comes from AView.
    /// </summary>
    public class GroundBuyPopuView : BrinoVex.AView
    {
    }
}
