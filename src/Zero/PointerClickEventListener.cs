/*
 * Forwards the click event that Unity's event system sends to this object to onEvent subscribers;
 * with none, the event is dropped.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerClickEventListener : AEventListener<PointerClickEventListener>, IPointerClickHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnPointerClick(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
