// Stand-in for four plug-in scripts in the global namespace: OVRScreenFade (Oculus Integration),
// OutlinePostEffectCmdBuffer (an outline post effect) and RFX4_CameraShake (Realistic Effects 4), components with no effect,
// and CircleImage (a round-image UI script), an Image.
using UnityEngine;

public class OVRScreenFade : MonoBehaviour { }
public class OutlinePostEffectCmdBuffer : MonoBehaviour { }
public class RFX4_CameraShake : MonoBehaviour { }
public class CircleImage : UnityEngine.UI.Image { }
