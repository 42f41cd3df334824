using UnityEngine;
using UnityEngine.EventSystems;

namespace GalneDor
{
    /// <summary>
    /// The first scene's UI root object; it holds (or has below it) the EventSystem, whose
    /// object also carries the AudioListener.
    /// </summary>
    public class PreloadUI : MonoBehaviour
    {
        public static PreloadUI ins;

        public EventSystem EventSystem;

        void Awake()
        {
            ins = this;
            if (EventSystem == null)
            {
                EventSystem = GetComponentInChildren<EventSystem>();
            }
        }
    }
}
