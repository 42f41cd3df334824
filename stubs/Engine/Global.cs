// Stand-in for three plug-in scripts in the global namespace: OVRScreenFade (Oculus Integration),
// OutlinePostEffectCmdBuffer (an outline post effect) and RFX4_CameraShake (Realistic Effects 4). Components with no effect.
using UnityEngine;

public class OVRScreenFade : MonoBehaviour { }
public class OutlinePostEffectCmdBuffer : MonoBehaviour { }
public class RFX4_CameraShake : MonoBehaviour { }
