using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

namespace BrinoVex
{
    /// <summary>
    /// Reads the configuration files shipped with the program (GameConfig/...), which sit under
    /// the streaming-assets folder.
    /// </summary>
    public class ConfigMgr : ASingleton<ConfigMgr>
    {
        readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

        /// <summary>
        /// No trailing slash; callers add "/".
        /// </summary>
        public string ConfigsRootDir
        {
            get { return Application.streamingAssetsPath; }
        }

        /// <summary>
        /// Parses the JSON file at jsonFile (relative to ConfigsRootDir) into a T. With isCache
        /// the object is kept and later calls for that file get it back without reading again.
        /// </summary>
        public T LoadJsonConfig<T>(string jsonFile, bool isCache = false)
        {
            object cached;
            if (_cache.TryGetValue(jsonFile, out cached))
            {
                return (T)cached;
            }
            string json = File.ReadAllText(Path.Combine(ConfigsRootDir, jsonFile));
            T config = JsonMapper.ToObject<T>(json);
            if (isCache)
            {
                _cache[jsonFile] = config;
            }
            return config;
        }
    }
}
