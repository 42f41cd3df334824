using System;

namespace Zero
{
    /// <summary>
    /// Unity sends OnMouseExit to objects with a collider; handlers take no arguments.
    /// </summary>
    public class ColliderMouseExitEventListener : AEventListener<ColliderMouseExitEventListener>
    {
        public event Action onEvent;

        void OnMouseExit()
        {
            if (onEvent != null)
            {
                onEvent();
            }
        }
    }
}
