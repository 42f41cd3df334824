/*
 * Declares two mode enums and SettingVO, a settings struct that nests a Client struct with version
 * and url strings.
 */
using System.Collections.Generic;

namespace Zero
{
    public enum EHotResMode
    {
        NET_ASSET_BUNDLE,
        LOCAL_ASSET_BUNDLE,
        ASSET_DATA_BASE,
    }

    public enum EILType
    {
        IL_RUNTIME,
        REFLECTION,
    }

    /// <summary>
    /// SettingVO is a struct, but its array and Dictionary fields are references, so copies share
    /// those collections.
    /// </summary>
    public struct SettingVO
    {
        public Client client;
        public string netResRoot;
        public string[] startupResGroups;
        public Dictionary<string, string> startupParams;

        public struct Client
        {
            public string version;
            public string url;
        }
    }
}
