// Stand-in for the Spine runtime (Spine.Unity): SkeletonGraphic, a UI graphic that keeps its colour.
using UnityEngine.UI;

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic { }
}
