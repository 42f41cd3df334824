/*
 * Keeps one HAPool per name for the whole program, reached through a lazily made shared instance.
 * GetHAPool makes a pool the first time a name is asked for, and Remove lets a pool drop its own
 * entry.
 */
using System.Collections.Generic;

namespace BrinoVex
{
    /// <summary>
    /// The pools by name.
    /// </summary>
    public class HAPoolManager
    {
        static HAPoolManager _instance;

        public static HAPoolManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new HAPoolManager();
                }
                return _instance;
            }
        }

        readonly Dictionary<string, HAPool> _pools = new Dictionary<string, HAPool>();

        /// <summary>
        /// The pool of that name, made on first use.
        /// </summary>
        public HAPool GetHAPool(string name)
        {
            HAPool pool;
            if (!_pools.TryGetValue(name, out pool))
            {
                pool = new HAPool(name);
                _pools.Add(name, pool);
            }
            return pool;
        }

        internal void Remove(string name, HAPool pool)
        {
            HAPool current;
            // The entry is removed only when the stored pool is this very instance, so a stale
            // pool cannot drop a newer pool registered under the same name.
            if (_pools.TryGetValue(name, out current) && current == pool)
            {
                _pools.Remove(name);
            }
        }
    }
}
