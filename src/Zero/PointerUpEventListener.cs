/*
 * Forwards the release event that Unity's event system sends to this object to onEvent
 * subscribers; TaskValiantView uses it to close card details.
 */
using System;
using UnityEngine.EventSystems;

namespace Zero
{
    public class PointerUpEventListener : AEventListener<PointerUpEventListener>, IPointerUpHandler
    {
        public event Action<PointerEventData> onEvent;

        public void OnPointerUp(PointerEventData eventData)
        {
            if (onEvent != null)
            {
                onEvent(eventData);
            }
        }
    }
}
