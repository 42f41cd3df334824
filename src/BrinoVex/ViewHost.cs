using UnityEngine;

namespace BrinoVex
{
    /// <summary>
    /// Put on a view's GameObject when the view binds it: hands Unity's OnEnable, OnDisable and
    /// OnDestroy to the view, and runs the view's coroutines. A host whose view has since bound
    /// another object (or a copy made by Instantiate) passes nothing on.
    /// </summary>
    public class ViewHost : MonoBehaviour
    {
        internal AView view;

        bool IsBound
        {
            get { return view != null && view.IsHostedBy(this); }
        }

        void OnEnable()
        {
            if (IsBound)
            {
                view.HostEnabled();
            }
        }

        void OnDisable()
        {
            if (IsBound)
            {
                view.HostDisabled();
            }
        }

        void OnDestroy()
        {
            if (IsBound)
            {
                view.HostDestroyed();
            }
        }
    }
}
