using System;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Long-lived coroutine host, and the frame tick for views (AView.IsNeedUpdate) and timers:
    /// it outlives any panel that starts work on it.
    /// </summary>
    public class ILBridge : ASingletonMonoBehaviour<ILBridge>
    {
        public event Action onUpdate;
        public event Action onFixedUpdate;

        void Update()
        {
            Call(onUpdate);
        }

        void FixedUpdate()
        {
            Call(onFixedUpdate);
        }

        /// <summary>
        /// One failing handler is logged and does not stop the others, as with separate
        /// components.
        /// </summary>
        static void Call(Action handlers)
        {
            if (handlers == null)
            {
                return;
            }
            foreach (Action handler in handlers.GetInvocationList())
            {
                try
                {
                    handler();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
    }
}
