using System;

namespace Zero
{
    /// <summary>
    /// Unity sends OnMouseEnter to objects with a collider; handlers take no arguments.
    /// </summary>
    public class ColliderMouseEnterEventListener : AEventListener<ColliderMouseEnterEventListener>
    {
        public event Action onEvent;

        void OnMouseEnter()
        {
            if (onEvent != null)
            {
                onEvent();
            }
        }
    }
}
