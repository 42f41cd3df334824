using Lorlania;

namespace GalneDor{
    /// <summary>
    /// One career level: exp is the experience inside the level, sumExp the total at its end.
    /// </summary>
    public class LevelExpConfig
    {
        public int id { get; set; }
        public int level { get; set; }
        public int exp { get; set; }
        public int sumExp { get; set; }
        public string reward { get; set; }
        public int cardPackageCount { get; set; }

        public void SetConfigData(LevelExpReward config)
        {
            this.id = config.Id;
            this.level = config.Level;
            this.exp = config.Exp;
            this.sumExp = config.SumExp;
            this.reward = config.Reward;
            this.cardPackageCount = config.CardPackageCount;
        }
    }
}
