using System;
using System.Collections;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// A layer that holds one view at a time: showing a view replaces the one shown before.
    /// </summary>
    public class SingularContainerView : AView
    {
        AView _now;

        /// <summary>
        /// Destroys the view shown now, if any.
        /// </summary>
        public void Clear()
        {
            if (_now != null)
            {
                _now.Destroy();
                _now = null;
            }
        }

        public T Show<T>(object data = null) where T : AView
        {
            return (T)Show(typeof(T), data);
        }

        /// <summary>
        /// Makes the view from the prefab registered for type, under this layer.
        /// </summary>
        public AView Show(Type type, object data = null)
        {
            AView view = ViewFactory.Create(type, transform, data);
            Clear();
            _now = view;
            return view;
        }

        public void ShowASync<T>(object data, Action<AView, object> onCreated, object token, Action<float> onProgress) where T : AView
        {
            ShowASync(typeof(T), data, onCreated, token, onProgress);
        }

        /// <summary>
        /// Shows the view on the next frame, then reports full progress and hands the view and
        /// token to onCreated.
        /// </summary>
        public void ShowASync(Type type, object data, Action<AView, object> onCreated, object token, Action<float> onProgress)
        {
            ILBridge.Ins.StartCoroutine(ShowLater(type, data, onCreated, token, onProgress));
        }

        IEnumerator ShowLater(Type type, object data, Action<AView, object> onCreated, object token, Action<float> onProgress)
        {
            yield return null;
            AView view = Show(type, data);
            if (onProgress != null)
            {
                onProgress(1f);
            }
            if (onCreated != null)
            {
                onCreated(view, token);
            }
        }
    }
}
