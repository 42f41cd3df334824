using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Base of the one-event listener components: Get finds the listener on a GameObject or adds
    /// it, so handlers can be added in one line.
    /// </summary>
    public abstract class AEventListener<T> : MonoBehaviour where T : AEventListener<T>
    {
        public static T Get(GameObject gameObject)
        {
            return ComponentUtil.AutoGet<T>(gameObject);
        }
    }
}
