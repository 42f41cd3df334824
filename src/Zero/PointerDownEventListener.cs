/*
 * Forwards the press event that Unity's event system sends to this object to onEvent subscribers;
 * TaskValiantView uses it to open card details.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerDownEventListener : AEventListener<PointerDownEventListener>, IPointerDownHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnPointerDown(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
