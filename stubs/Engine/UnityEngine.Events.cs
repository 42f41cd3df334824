// Stand-in for UnityEngine.Events (UnityEvent, UnityEvent<T0>, UnityAction): runtime listeners, called in order as Unity's are.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> calls = new List<Delegate>();

        public void RemoveAllListeners()
        {
            calls.Clear();
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            // This stub removes only the first copy of a listener added more than once, while
            // Unity's RemoveListener removes every matching entry.
            calls.Remove(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
                call();
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            calls.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            calls.Remove(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray())
                call(arg0);
        }
    }
}
