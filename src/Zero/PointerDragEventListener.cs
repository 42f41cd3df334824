/*
 * Forwards each drag event that Unity's event system sends to this object to onEvent subscribers;
 * with none, it is dropped.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerDragEventListener : AEventListener<PointerDragEventListener>, IDragHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnDrag(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
