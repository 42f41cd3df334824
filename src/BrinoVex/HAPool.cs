using System.Collections.Generic;
using UnityEngine;

namespace BrinoVex
{
    /// <summary>
    /// Reuses GameObjects: CheckOut hands back one that was checked in, or a new copy of the
    /// template; CheckIn keeps one for later. The caller parents and shows or hides them.
    /// </summary>
    public class HAPool
    {
        readonly string _name;
        readonly Stack<GameObject> _idle = new Stack<GameObject>();

        public HAPool(string name)
        {
            _name = name;
        }

        public GameObject CheckOut(GameObject template)
        {
            while (_idle.Count > 0)
            {
                GameObject go = _idle.Pop();
                if (go != null)
                {
                    return go;
                }
            }
            return Object.Instantiate(template);
        }

        public void CheckIn(GameObject go)
        {
            if (!_idle.Contains(go))
            {
                _idle.Push(go);
            }
        }

        /// <summary>
        /// Destroys the objects checked in and drops the pool; GetHAPool then makes a new one.
        /// </summary>
        public void Destory()
        {
            foreach (GameObject go in _idle)
            {
                if (go != null)
                {
                    Object.Destroy(go);
                }
            }
            _idle.Clear();
            HAPoolManager.Instance.Remove(_name, this);
        }
    }
}
