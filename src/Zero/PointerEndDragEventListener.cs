/*
 * Forwards the end-drag event that Unity's event system sends to this object to onEvent
 * subscribers; with none, the event is dropped.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerEndDragEventListener : AEventListener<PointerEndDragEventListener>, IEndDragHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnEndDrag(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
