using UnityEngine.UI;

namespace Zero
{
    /// <summary>
    /// An invisible Graphic: it draws nothing but takes raycasts, so an empty area can be hit.
    /// </summary>
    public class TransparentRaycast : MaskableGraphic
    {
    }
}
