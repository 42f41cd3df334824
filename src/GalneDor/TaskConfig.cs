/*
 * A plain holder for one task config entry; SetConfigData fills all its settable properties from a
 * TaskListConfig record.
 */
using Lorlania;

namespace GalneDor{
    public class TaskConfig
    {
        public int id { get; set; }
        public int serverType { get; set; }
        public int statisticType { get; set; }
        public int statisticCnt { get; set; }

        public int game_task_id { get; set; }

        public string description { get; set; }
        public string icon { get; set; }
        public string title { get; set; }
        public string reward { get; set; }

        /// <summary>
        /// Copies each field across. GameTaskId goes into game_task_id, and every other pair
        /// differs only in letter case. A second call overwrites all values.
        /// </summary>
        public void SetConfigData(TaskListConfig config)
        {
            this.id = config.Id;
            this.serverType = config.ServerType;
            this.statisticType = config.StatisticType;
            this.statisticCnt = config.StatisticCnt;
            this.game_task_id = config.GameTaskId;
            this.description = config.Description;
            this.icon = config.Icon;
            this.title = config.Title;
            this.reward = config.Reward;
        }
    }
}
