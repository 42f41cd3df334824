/*
 * Forwards the begin-drag event that Unity's event system sends to this object to onEvent
 * subscribers; with none, the event is dropped.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerBeginDragEventListener : AEventListener<PointerBeginDragEventListener>, IBeginDragHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
