using System.IO;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Loads assets by bundle and asset name from the loose assets of the build (Resources): the
    /// assets of bundle "a/b.ab" sit in folder "a/b", without their file extensions.
    /// </summary>
    public class ResMgr
    {
        static ResMgr _ins;

        public static ResMgr Ins
        {
            get
            {
                if (_ins == null)
                {
                    _ins = new ResMgr();
                }
                return _ins;
            }
        }

        /// <summary>
        /// abName is the bundle's path ("ui_prefab/mainhall.ab"), assetName the file inside it
        /// ("MainHallPanel_New.prefab").
        /// </summary>
        public T Load<T>(string abName, string assetName) where T : Object
        {
            string folder = abName.EndsWith(".ab") ? abName.Substring(0, abName.Length - 3) : abName;
            return Resources.Load<T>(folder + "/" + Path.GetFileNameWithoutExtension(assetName));
        }

        /// <summary>
        /// assetPath is the asset's folder and file name ("audios/bgm/bgm_main.mp3"); a folder
        /// is packed as one bundle named after it ("audios/bgm.ab").
        /// </summary>
        public T Load<T>(string assetPath) where T : Object
        {
            string dir = Path.GetDirectoryName(assetPath).Replace('\\', '/');
            return Load<T>(dir + ".ab", Path.GetFileName(assetPath));
        }
    }
}
