/*
 * Keeps a registry of views keyed by elementID on a lazily created GameUIMgr, so they can be
 * hidden or destroyed together. GetSingleController gets a view from SingletonController<T>, which
 * creates it on first use, and registers it. DestroyALL tears each view down and resets its
 * singleton, so the next request builds a new one.
 */
using System.Collections.Generic;
using Zero;
using Lorlania;
using BrinoVex;
using GalneDor;

namespace GalneDor
{
    public class GameUIMgr : AView
    {
        /// <summary>
        /// 因为可以手动创建或者用启动创建 所以控制层只需要检查字典里面有没有即可 因为AOT创建方法特殊 不能标记为单例 只能添加进字典并赋值用
        /// 动态库可以标记单例可以统一用Instance来创建
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T GetSingleController<T>() where T : AView, new()
        {
            // Repeat calls return the same instance. If another view already holds this elementID,
            // the first entry is kept and this view is returned unregistered.
            T aView = SingletonController<T>.Instance;
            if (!SingletonController<GameUIMgr>.Instance.controllerDic.ContainsKey(aView.elementID))
            {
                SingletonController<GameUIMgr>.Instance.controllerDic.Add(aView.elementID, aView);
            }

            return aView;
        }

        public Dictionary<int, AView> controllerDic = new Dictionary<int, AView>();

        protected override void OnEnable()
        {
            base.OnEnable();

        }


        public void Init()
        {

        }

        /// <summary>
        /// 关闭所有面板
        /// </summary>
        public static void CloseAll()
        {
            foreach (var kv in SingletonController<GameUIMgr>.Instance.controllerDic)
            {
                kv.Value.SetActive(false);
            }

        }


        /// <summary>
        /// 销毁所有面板
        /// </summary>
        public static void DestroyALL()
        {
            // Entries are removed after destruction, and each SingletonController is reset,
            // so the next request creates a new view.
            foreach (var kv in SingletonController<GameUIMgr>.Instance.controllerDic)
            {
                kv.Value.SetActive(false);
                kv.Value.OnDestroyGO();
                kv.Value.DestoryGameObject();
                // Clears the static Instance through reflection on SingletonController<> closed
                // over the view's runtime type, because that type is only known at run time.
                typeof(SingletonController<>).MakeGenericType(kv.Value.GetType()).GetProperty("Instance").SetValue(null, null);
            }
            SingletonController<GameUIMgr>.Instance.controllerDic.Clear();

        }




        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }

}

public class SingletonController<T> where T : BrinoVex.AView, new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            // Created on first read; assigning null through the setter makes the next read create
            // a new element.
            if (instance == null)
            {
                instance = AView.CreatElement<T>();
                //不是单例 需要手动添加 添加到管理器里面
            }

            return instance;
        }
        set { instance = value; }
    }
}
