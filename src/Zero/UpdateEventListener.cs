using System;

namespace Zero
{
    /// <summary>
    /// Calls onUpdate every frame while its GameObject is active.
    /// </summary>
    public class UpdateEventListener : AEventListener<UpdateEventListener>
    {
        public event Action onUpdate;

        void Update()
        {
            if (onUpdate != null)
            {
                onUpdate();
            }
        }
    }
}
