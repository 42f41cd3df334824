using UnityEngine;

namespace Zero
{
    public static class ComponentUtil
    {
        /// <summary>
        /// The T on go, added first if go has none.
        /// </summary>
        public static T AutoGet<T>(GameObject go) where T : Component
        {
            T component = go.GetComponent<T>();
            if (component == null)
            {
                component = go.AddComponent<T>();
            }
            return component;
        }
    }
}
