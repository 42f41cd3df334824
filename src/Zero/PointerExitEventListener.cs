/*
 * Forwards the pointer-exit event that Unity's event system sends to this object to onEvent
 * subscribers; with none, it is dropped.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerExitEventListener : AEventListener<PointerExitEventListener>, IPointerExitHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnPointerExit(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
