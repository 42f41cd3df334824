/*
 * A container that holds one panel view at a time. The synchronous Switch calls clear the current
 * view and then show the requested one. The async variants call ShowASync with OnASyncShow as the
 * callback and the caller's onCreated as its token.
 */
using System;
using BrinoVex;

namespace GalneDor
{
    public class PanelContainerView : SingularContainerView
    {
        
        public T Switch<T>(object data = null) where T : AView
        {
            Clear();
            return Show<T>(data);
        }

        public AView Switch(Type type, object data = null)
        {
            Clear();
            return Show(type, data);
        }

        /// <summary>
        /// Unlike Switch, no Clear call is made here.
        /// </summary>
        public void SwitchASync<T>(object data = null, Action<AView> onCreated = null, Action<float> onProgress = null) where T : AView
        {
            ShowASync<T>(data, OnASyncShow, onCreated, onProgress);
        }

        public void SwitchASync(Type type, object data = null, Action<AView> onCreated = null, Action<float> onProgress = null)
        {
            ShowASync(type, data, OnASyncShow, onCreated, onProgress);
        }

        private void OnASyncShow(AView view, object token)
        {
            // The cast expects the token to be an Action<AView>; a null token passes and skips the
            // call, and any other type throws.
            Action<AView> onCreated = (Action<AView>)token;
            if (onCreated != null)
            {
                onCreated(view);
            }
        }
    }
}
