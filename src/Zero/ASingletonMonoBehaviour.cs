using UnityEngine;

namespace Zero
{
    /// <summary>
    /// A MonoBehaviour that exists once: the first read of Ins makes its own GameObject, kept
    /// across scene loads.
    /// </summary>
    public abstract class ASingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T _ins;

        public static T Ins
        {
            get
            {
                if (_ins == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    _ins = go.AddComponent<T>();
                }
                return _ins;
            }
        }
    }
}
