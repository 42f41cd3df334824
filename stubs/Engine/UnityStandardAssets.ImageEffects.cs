// Stand-in for Unity Standard Assets (Effects): the two image-effect components the code looks up and removes.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class VignetteAndChromaticAberration : MonoBehaviour { }
    public class BloomAndFlares : MonoBehaviour { }
}
