using Lorlania;

namespace GalneDor{
    /// <summary>
    /// One global value; key is one of GameStaticData.GlobalValKays.
    /// </summary>
    public class GlobalVarConfig
    {
        public string key { get; set; }
        public int globalValue { get; set; }

        public void SetConfigData(GlobalVar config)
        {
            this.key = config.Key;
            this.globalValue = config.GlobalValue;
        }
    }
}
