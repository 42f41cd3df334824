/*
 * Forwards the scroll event that Unity's event system sends to this object to onEvent subscribers;
 * with none, the event is dropped.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerScrollEventListener : AEventListener<PointerScrollEventListener>, IScrollHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnScroll(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
