/*
 * A plain holder for one prop config entry; SetConfigData fills all its settable properties from a
 * PropConfig record.
 */
using Lorlania;
using System;

namespace GalneDor{
    public class PropItemConfig
    {
        public int id { get; set; }
        public int baseType { get; set; }
        public string icon { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string reward { get; set; }
        public int kind { get; set; }
        public int priority { get; set; }
        public int style { get; set; }
        public string forward { get; set; }
        public string reraDegree { get; set; }

        /// <summary>
        /// Copies every field one to one. Type goes into baseType and Descript into description;
        /// all other pairs differ only in letter case. Because each field is assigned, calling it
        /// again overwrites the whole entry.
        /// </summary>
        public void SetConfigData(PropConfig config)
        {
            this.id = config.Id;
            this.baseType = config.Type;
            this.description = config.Descript;
            this.icon = config.Icon;
            this.title = config.Title;
            this.reward = config.Reward;
            this.kind = config.Kind;
            this.priority = config.Priority;
            this.style = config.Style;
            this.forward = config.Forward;
            this.reraDegree = config.ReraDegree;
        }
    }
}
