using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;

namespace BrinoVex
{
    /// <summary>
    /// Makes views from prefabs, and knows which prefab (bundle and name) each view class was
    /// registered with, so a view can also be made from its class alone.
    /// </summary>
    public static class ViewFactory
    {
        struct PrefabName
        {
            public string abName;
            public string viewName;
        }

        static readonly Dictionary<Type, PrefabName> _prefabs = new Dictionary<Type, PrefabName>();

        /// <summary>
        /// A class registered with several prefabs is made from the first one.
        /// </summary>
        public static void Register(string abName, string viewName, Type type)
        {
            if (!_prefabs.ContainsKey(type))
            {
                _prefabs.Add(type, new PrefabName { abName = abName, viewName = viewName });
            }
        }

        /// <summary>
        /// Instantiates prefab under parent and binds a new T to it; OnInit(data) and, when the
        /// instance is active, OnEnable have run when this returns.
        /// </summary>
        public static T Create<T>(GameObject prefab, Transform parent, object data = null) where T : AView
        {
            return (T)Create(typeof(T), prefab, parent, data);
        }

        /// <summary>
        /// The same, from the prefab that T was registered with.
        /// </summary>
        public static T Create<T>(Transform parent, object data = null) where T : AView
        {
            return (T)Create(typeof(T), parent, data);
        }

        public static AView Create(Type type, Transform parent, object data = null)
        {
            PrefabName prefab;
            if (!_prefabs.TryGetValue(type, out prefab))
            {
                throw new ArgumentException("No prefab is registered for " + type.FullName);
            }
            return Create(type, ResMgr.Ins.Load<GameObject>(prefab.abName, prefab.viewName + ".prefab"), parent, data);
        }

        static AView Create(Type type, GameObject prefab, Transform parent, object data)
        {
            GameObject go = UnityEngine.Object.Instantiate(prefab, parent);
            AView view = (AView)Activator.CreateInstance(type);
            view.Init(go, data);
            return view;
        }
    }
}
