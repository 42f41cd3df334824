/*
 * Loads the local AI tables from one JSON file and indexes them for lookup. The static constructor
 * runs on first use of any member and passes the parsed tables to SetTables. SetTables clears
 * every index and refills it: ai_1 by id, ai_2 as a plain list, and card chances grouped by ai_2
 * id. Phase chances are split by Type into an action index and a fight index, both keyed by Level.
 */
using System.Collections.Generic;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 本地 AI 的配置表，首次使用时从 GameConfig/AiConfig.json 读取
    /// </summary>
    public static class AiConfigData
    {
        /// <summary>The tables as the JSON file holds them.</summary>
        public class Tables
        {
            public List<ai_1> ai_1 = new List<ai_1>();
            public List<ai_2> ai_2 = new List<ai_2>();
            public List<ai_2Card2Chance> ai_2Card2Chance = new List<ai_2Card2Chance>();
            public List<ai_3Phase2Chance> ai_3Phase2Chance = new List<ai_3Phase2Chance>();
        }

        /// <summary>阶段号 → 操作</summary>
        public static Dictionary<int, ai_1> ai_1Dic = new Dictionary<int, ai_1>();
        public static List<ai_2> ai_2List = new List<ai_2>();
        /// <summary>ai_2 的 Id → 候选卡</summary>
        public static Dictionary<int, List<ai_2Card2Chance>> ai_2C2CDic = new Dictionary<int, List<ai_2Card2Chance>>();
        /// <summary>难度 → 行动阶段的阶段概率（按表中顺序）</summary>
        public static Dictionary<int, List<ai_3Phase2Chance>> ai_3Phase2ChancesAction = new Dictionary<int, List<ai_3Phase2Chance>>();
        /// <summary>难度 → 分组 → 战斗阶段的阶段概率</summary>
        public static Dictionary<int, Dictionary<int, List<ai_3Phase2Chance>>> ai_3Phase2ChancesFight = new Dictionary<int, Dictionary<int, List<ai_3Phase2Chance>>>();

        static AiConfigData()
        {
            // If the loader returns null, every index stays empty.
            SetTables(ConfigMgr.Ins.LoadJsonConfig<Tables>("GameConfig/AiConfig.json"));
        }

        /// <summary>
        /// 用配置表重建索引
        /// </summary>
        public static void SetTables(Tables tables)
        {
            // Every index is cleared first, so calling SetTables again replaces the tables rather
            // than adding to them.
            ai_1Dic.Clear();
            ai_2List.Clear();
            ai_2C2CDic.Clear();
            ai_3Phase2ChancesAction.Clear();
            ai_3Phase2ChancesFight.Clear();
            if (tables == null)
            {
                return;
            }
            foreach (ai_1 row in tables.ai_1)
            {
                // A later row with the same Id replaces the earlier one.
                ai_1Dic[row.Id] = row;
            }
            ai_2List.AddRange(tables.ai_2);
            foreach (ai_2Card2Chance row in tables.ai_2Card2Chance)
            {
                // Rows that share an Id are grouped into one list, in table order.
                if (!ai_2C2CDic.TryGetValue(row.Id, out var list))
                {
                    list = new List<ai_2Card2Chance>();
                    ai_2C2CDic.Add(row.Id, list);
                }
                list.Add(row);
            }
            foreach (ai_3Phase2Chance row in tables.ai_3Phase2Chance)
            {
                // Type 2 rows go to the fight index by Level and then Group; rows of any other
                // Type go to the action index by Level.
                if (row.Type == 2)
                {
                    // Example: rows with Level 1, Group 2 and Level 1, Group 3 give
                    // ai_3Phase2ChancesFight[1] two lists, keyed 2 and 3.
                    if (!ai_3Phase2ChancesFight.TryGetValue(row.Level, out var groups))
                    {
                        groups = new Dictionary<int, List<ai_3Phase2Chance>>();
                        ai_3Phase2ChancesFight.Add(row.Level, groups);
                    }
                    if (!groups.TryGetValue(row.Group, out var group))
                    {
                        group = new List<ai_3Phase2Chance>();
                        groups.Add(row.Group, group);
                    }
                    group.Add(row);
                }
                else
                {
                    if (!ai_3Phase2ChancesAction.TryGetValue(row.Level, out var list))
                    {
                        list = new List<ai_3Phase2Chance>();
                        ai_3Phase2ChancesAction.Add(row.Level, list);
                    }
                    list.Add(row);
                }
            }
        }
    }
}
