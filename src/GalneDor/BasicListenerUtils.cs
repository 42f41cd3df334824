/*
 * Holds a value of type T and calls one multicast callback with the old and the new value whenever
 * Basic is assigned. Callbacks can be added, replaced or removed, and constructing with a value
 * does not notify anyone.
 */
using System;
using System.Collections.Generic;
namespace GalneDor
{
    /// <summary>
    /// 监听值变化
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BasicListenerUtils<T>
    {
        /// <summary>
        /// 变量储存值
        /// </summary>
        private T basic;
        public T Basic
        {
            get
            {
                return basic;
            }
            set
            {
                // The previous value is kept so that the listener gets (old, new); it fires on
                // every assignment, even when the new value equals the old one.
                T curValue = basic;
                basic = value;
                if (Listener != null)
                {
                    Listener(curValue, basic);
                }
            }
        }
        /// <summary>
        /// Writes the field directly, so no listener fires for the initial value.
        /// </summary>
        public BasicListenerUtils(T a)
        {
            basic = a;
        }
        public BasicListenerUtils()
        {
        }
        /// <summary>
        /// 添加监听事件
        /// </summary>
        /// <param name="newAciton"></param>
        public void AddAction(Action<T, T> newAciton)
        {
            Listener += newAciton;
        }
        /// <summary>
        /// 清除其他监听事件并添加新事件
        /// </summary>
        /// <param name="newAciton"></param>
        public void ChangeActionTo(Action<T, T> newAciton)
        {
            // Drops every earlier subscriber; passing null clears them all.
            Listener = newAciton;
        }
        /// <summary>
        /// 移除监听事件
        /// </summary>
        /// <param name="newAciton"></param>
        /// <returns>true：移除成功，false：没有这个事件</returns>
        public bool RemoveAction(Action<T, T> newAciton)
        {
            // Checking the invocation list first makes the return value show whether the delegate
            // was subscribed at all; if it was added twice, one call removes only one copy.
            if (Listener!=null && new List<Delegate>(this.Listener.GetInvocationList()).Contains(newAciton))
            {
                Listener -= newAciton;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 改变监听值时发送消息
        /// 参数1：原来的值
        /// 参数2：改变后的值
        /// </summary>
        private Action<T, T> Listener;
    }
}
