/*
 * Exposes click, press, release, enter and exit of one UI object as five events on a single
 * component, instead of one listener component per event. Each handler passes Unity's event data
 * on to its own event and does nothing while that event has no subscribers. Unity calls these
 * handlers only when the event system's raycast hits this object.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Zero
{
    /// <summary>
    /// The five pointer events of a UI object in one component.
    /// </summary>
    public class UIEventListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public event Action<PointerEventData> onClick;
        public event Action<PointerEventData> onPointerDown;
        public event Action<PointerEventData> onPointerUp;
        public event Action<PointerEventData> onPointerEnter;
        public event Action<PointerEventData> onPointerExit;

        /// <summary>
        /// Unity sends a click only when press and release land on the same object, and it does so
        /// after OnPointerUp.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (onClick != null)
            {
                onClick(eventData);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (onPointerDown != null)
            {
                onPointerDown(eventData);
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (onPointerUp != null)
            {
                onPointerUp(eventData);
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (onPointerEnter != null)
            {
                onPointerEnter(eventData);
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (onPointerExit != null)
            {
                onPointerExit(eventData);
            }
        }
    }
}
