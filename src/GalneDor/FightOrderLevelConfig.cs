using Lorlania;

namespace GalneDor{
    /// <summary>
    /// One battle-pass level; keyLevel 1 marks a level that gets a jump button.
    /// </summary>
    public class FightOrderLevelConfig
    {
        public int level { get; set; }
        public string reward { get; set; }
        public int cardPackageCount { get; set; }
        public int keyLevel { get; set; }

        public void SetConfigData(FightOrderLevelReward config)
        {
            this.level = config.Level;
            this.reward = config.Reward;
            this.cardPackageCount = config.CardPackageCount;
            this.keyLevel = config.KeyLevel;
        }
    }
}
