/*
 * Forwards the pointer-enter event that Unity's event system sends to this object to onEvent
 * subscribers; with none, it is dropped.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerEnterEventListener : AEventListener<PointerEnterEventListener>, IPointerEnterHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
