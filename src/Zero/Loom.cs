using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Hands work from socket and worker threads to the main thread: queued actions run in the
    /// next Update of the Loom object, in the order they were queued.
    /// </summary>
    public class Loom : MonoBehaviour
    {
        static Loom _current;
        static readonly List<Action> _actions = new List<Action>();
        readonly List<Action> _running = new List<Action>();

        /// <summary>
        /// Call on the main thread; later calls do nothing.
        /// </summary>
        public static void Initialize()
        {
            if (_current == null)
            {
                GameObject go = new GameObject("Loom");
                DontDestroyOnLoad(go);
                _current = go.AddComponent<Loom>();
            }
        }

        public static void QueueOnMainThread(Action action)
        {
            lock (_actions)
            {
                _actions.Add(action);
            }
        }

        public static void RunAsync(Action action)
        {
            Initialize();
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            });
        }

        void Update()
        {
            lock (_actions)
            {
                _running.AddRange(_actions);
                _actions.Clear();
            }
            foreach (Action action in _running)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
            _running.Clear();
        }
    }
}
