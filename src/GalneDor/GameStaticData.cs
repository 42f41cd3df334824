/*
 * Serves the whole client one global store: session values set at login, tables sent by the
 * server, and a local SQLite database of cards, texts, pictures, guides and world lore. Local
 * lookups go through Rows, Dic and Find, which read a table on its first request and keep it in a
 * cache keyed by the table name until the connection is replaced. Texts that exist in two
 * languages pass through Lang, which picks the English field only when language is EN.
 * ClearStaticDate resets the server tables and a few progress values, but the local cache survives
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrinoVex;
using Lorlania;
using SQLite;
using UnityEngine;

namespace GalneDor
{
    /// <summary>
    /// Process-wide static data: the tables of the server's static-data replies, the local static
    /// database (GameConfig/StaticData.db: cards, words, pictures, guides ...) and the session flags.
    /// The local tables are read on first use; the server tables are emptied by ClearStaticDate.
    /// </summary>
    public static class GameStaticData
    {
        #region 会话

        static TestConfigVO _configvo;

        /// <summary>
        /// GameConfig/GameConfig.json, read on first use unless the start has set it.
        /// </summary>
        public static TestConfigVO configvo
        {
            get
            {
                // The file is loaded once, on first read; a value set before that read is kept,
                // and the file is then never read.
                if (_configvo == null)
                {
                    _configvo = ConfigMgr.Ins.LoadJsonConfig<TestConfigVO>("GameConfig/GameConfig.json");
                }
                return _configvo;
            }
            set { _configvo = value; }
        }

        /// <summary>
        /// Only EN switches Lang to the English fields; every other value reads the Chinese ones.
        /// </summary>
        public static LanguageENUM language = LanguageENUM.CH;

        public static string PlayerID;
        public static string UserName;
        public static string PlayerName;
        /// <summary>Tutorial step from the login reply: 10001 start, 10086 finished.</summary>
        public static int strpid;
        public static int stepID;
        public static int isFirstGame;
        /// <summary>The card ids of the lucky coin and of a player's own card (field site 100/200): 800 and 801 (CardData.cs).</summary>
        public static int LuckyID = 800;
        public static int PlayCardID = 801;
        public static int IsFightDebug;
        public static int Gold;
        public static int Silver;
        /// <summary>sumExp of the highest career level: one full round of levels.</summary>
        public static int CareerLevelAllExp;
        public static long SystemTime;

        public static bool IsWatchCombat;
        public static bool IsAICombat;
        public static bool IsCombat;
        public static bool IsWatchVideo;
        public static bool isIgnoreTech;
        public static string WatchRoomID;

        /// <summary>Guide id to its state, for guides already played.</summary>
        public static Dictionary<int, int> PlayGuideDic = new Dictionary<int, int>();

        #endregion

        #region 服务器静态数据

        public static Dictionary<int, TaskConfig> taskConfigDic = new Dictionary<int, TaskConfig>();
        public static Dictionary<int, LevelExpConfig> levelExpConfigDic = new Dictionary<int, LevelExpConfig>();
        public static Dictionary<int, PropItemConfig> propItemConfigDic = new Dictionary<int, PropItemConfig>();
        public static Dictionary<string, int> globalVarConfigDic = new Dictionary<string, int>();
        public static Dictionary<int, FightOrderLevelConfig> fightOrderConfigDic = new Dictionary<int, FightOrderLevelConfig>();
        public static Dictionary<int, FighterLevelConfig> fighterLevelDic = new Dictionary<int, FighterLevelConfig>();
        public static Dictionary<int, SignInReward> signInRewardDic = new Dictionary<int, SignInReward>();
        public static List<VersionConfig> versionConfigList = new List<VersionConfig>();
        public static CardPack nowCardPack;
        /// <summary>
        /// Null means there is no free-card list, and FreeCardPanelController then shows its empty
        /// text.
        /// </summary>
        public static GetWeekFreeInfo weekFreeCardInfo;
        public static string cardVersion;

        /// <summary>
        /// 清空服务器静态数据（回到登录时调用，登录后会重新下发）
        /// </summary>
        public static void ClearStaticDate()
        {
            // Only the server-sent tables and the guide and career progress are reset. The
            // identity fields and the local table cache stay, so local lookups keep working across
            // logins.
            taskConfigDic.Clear();
            levelExpConfigDic.Clear();
            propItemConfigDic.Clear();
            globalVarConfigDic.Clear();
            fightOrderConfigDic.Clear();
            fighterLevelDic.Clear();
            signInRewardDic.Clear();
            versionConfigList.Clear();
            // PlayGuideDic and CareerLevelAllExp are reset here as well, although they sit with
            // the session values.
            PlayGuideDic.Clear();
            nowCardPack = null;
            weekFreeCardInfo = null;
            CareerLevelAllExp = 0;
        }

        /// <summary>Keys of globalVarConfigDic.</summary>
        public static class GlobalValKays
        {
            /// <summary>
            /// Each constant equals its own name, so the key text and the constant always match.
            /// </summary>
            public const string fight_order_level_exp = "fight_order_level_exp";
            public const string fight_order_level_package = "fight_order_level_package";
            public const string gold_buy_fight_order_level_package = "gold_buy_fight_order_level_package";
            public const string copper_chip_cover_card = "copper_chip_cover_card";
            public const string silver_chip_cover_card = "silver_chip_cover_card";
            public const string gold_chip_cover_card = "gold_chip_cover_card";
            public const string match_income_max_game = "match_income_max_game";
            public const string copper_cover_silver = "copper_cover_silver";
            public const string silver_cover_gold = "silver_cover_gold";
            public const string sub_type_one_price = "sub_type_one_price";
            public const string sub_type_two_price = "sub_type_two_price";
            public const string sub_type_two_discount = "sub_type_two_discount";
            public const string sub_type_three_price = "sub_type_three_price";
            public const string sub_type_three_discount = "sub_type_three_discount";
        }

        /// <summary>
        /// 保存引导进度到服务器
        /// </summary>
        public static void SendSaveStep(string step)
        {
            // The step goes out with UserName, so UserName must be set before the first call.
            UpdateUserStep _userStep = new UpdateUserStep();
            _userStep.UserName = UserName;
            _userStep.Step = step;
            MainNetController.Ins.SendMessage<UpdateUserStep>("UpdateUserStepHandler", _userStep);
        }

        #endregion

        #region 本地静态数据库

        static SQLiteConnection _db;

        /// <summary>
        /// The local static database; opened on first use from GameConfig/StaticData.db.
        /// </summary>
        public static SQLiteConnection db
        {
            get
            {
                // The database opens under ConfigMgr's config root on first use, so that root must
                // be ready before the first table read.
                if (_db == null)
                {
                    _db = new SQLiteConnection(ConfigMgr.Ins.ConfigsRootDir + "/" + "GameConfig/StaticData.db", true);
                }
                return _db;
            }
            set
            {
                _db = value;
                // Replacing the connection drops every cached table, so later reads come from the
                // new database.
                tables.Clear();
            }
        }

        /// <summary>
        /// Maps a table name, or the name plus "#dic", to its cached List&lt;T&gt; or
        /// Dictionary&lt;K,T&gt;. A name must always be read with the same row type and key type,
        /// or the cast on return throws.
        /// </summary>
        static Dictionary<string, object> tables = new Dictionary<string, object>();

        /// <summary>All rows of a table, read once.</summary>
        static List<T> Rows<T>(string table) where T : new()
        {
            // The first read runs the query and keeps the list. Later calls return that same list
            // object, so a caller that changes it changes the cache for every reader.
            if (!tables.TryGetValue(table, out object rows))
            {
                // Columns are mapped onto T's properties by name, so each row class here mirrors
                // its table's columns.
                rows = db.Query<T>("SELECT * FROM " + table);
                tables.Add(table, rows);
            }
            return (List<T>)rows;
        }

        /// <summary>A table keyed by a column, read once; the first row of a key wins.</summary>
        static Dictionary<K, T> Dic<K, T>(string table, Func<T, K> key) where T : new()
        {
            // The suffix keeps the dictionary apart from the row list of the same table, since
            // both are cached in tables.
            string name = table + "#dic";
            if (!tables.TryGetValue(name, out object dic))
            {
                Dictionary<K, T> d = new Dictionary<K, T>();
                foreach (T row in Rows<T>(table))
                {
                    K k = key(row);
                    // Duplicate keys keep the earliest row: rows (7,"a") then (7,"b") give 7
                    // mapped to "a".
                    if (!d.ContainsKey(k))
                    {
                        d.Add(k, row);
                    }
                }
                dic = d;
                tables.Add(name, dic);
            }
            return (Dictionary<K, T>)dic;
        }

        static T Find<K, T>(string table, Func<T, K> key, K id) where T : class, new()
        {
            // TryGetValue leaves row null when id is absent, so every Find-based getter returns
            // null for an unknown id.
            Dic(table, key).TryGetValue(id, out T row);
            return row;
        }

        /// <summary>
        /// A null field comes back as null; GetWordValue and GetPicValue turn that into an empty
        /// string.
        /// </summary>
        static string Lang(string cn, string en)
        {
            return language == LanguageENUM.EN ? en : cn;
        }

        #endregion

        #region 文字与图片

        /// <summary>Row of the word table.</summary>
        public class WordItem
        {
            public int Id { get; set; }
            public string WordCN { get; set; }
            public string WordEN { get; set; }
        }

        /// <summary>Row of the picture table: an asset name per language.</summary>
        public class PicItem
        {
            public int Id { get; set; }
            public string PicCN { get; set; }
            public string PicEN { get; set; }
        }

        public static WordItem GetWordItem(int id)
        {
            return Find<int, WordItem>("word", w => w.Id, id);
        }

        /// <summary>
        /// 文字表：当前语言的文字，缺少时返回空串
        /// </summary>
        public static string GetWordValue(int id)
        {
            // A missing row and a missing text in the current language both give an empty string;
            // the other language's text is never used in its place.
            WordItem item = GetWordItem(id);
            if (item == null)
            {
                return "";
            }
            return Lang(item.WordCN, item.WordEN) ?? "";
        }

        /// <summary>
        /// 图片表：当前语言的图片名，缺少时返回空串
        /// </summary>
        public static string GetPicValue(int id)
        {
            PicItem item = Find<int, PicItem>("picture", p => p.Id, id);
            if (item == null)
            {
                return "";
            }
            return Lang(item.PicCN, item.PicEN) ?? "";
        }

        /// <summary>Row of the banned-word table.</summary>
        public class SensitiveWord
        {
            public string Word { get; set; }
        }

        /// <summary>
        /// Read from the cached rows on each call. Empty entries are dropped, because an empty word
        /// is found at position 0 of any text.
        /// </summary>
        static IEnumerable<string> SensitiveWords()
        {
            return Rows<SensitiveWord>("sensitive_word").Select(w => w.Word).Where(w => !string.IsNullOrEmpty(w));
        }

        public static bool IsSensitiveWord(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (string word in SensitiveWords())
            {
                // Matches inside longer words and ignores case, so with the word "bad", the text
                // "Badge" counts.
                if (text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 屏蔽字替换为 *
        /// </summary>
        public static string GetSensitiveWord(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            foreach (string word in SensitiveWords())
            {
                // With the word "bad", the text "a BadX bad" first becomes "a ***X bad" at index
                // 2. The search then resumes at 5 and finds index 7, giving "a ***X ***".
                int index = text.IndexOf(word, StringComparison.OrdinalIgnoreCase);
                while (index >= 0)
                {
                    text = text.Substring(0, index) + new string('*', word.Length) + text.Substring(index + word.Length);
                    index = text.IndexOf(word, index + word.Length, StringComparison.OrdinalIgnoreCase);
                }
            }
            return text;
        }

        /// <summary>Row of the error-code table; reads as its message.</summary>
        public class ErrorCodeItem
        {
            public string Code { get; set; }
            public string Message { get; set; }
            public string MessageEN { get; set; }

            public string ErrorMessage
            {
                // The message is picked by the current language each time it is read, so ToString
                // follows a language switch.
                get { return Lang(Message, MessageEN); }
            }

            public override string ToString()
            {
                return ErrorMessage;
            }
        }

        /// <summary>
        /// 服务器错误码对应的提示；未知的码原样返回
        /// </summary>
        public static ErrorCodeItem GetErrorCode(string code)
        {
            // An unknown code returns a new item whose texts are the code itself, so ToString
            // shows the code. A null code skips the lookup and gives an item whose texts are all
            // null.
            ErrorCodeItem item = code == null ? null : Find<string, ErrorCodeItem>("error_code", e => e.Code, code);
            return item ?? new ErrorCodeItem { Code = code, Message = code, MessageEN = code };
        }

        #endregion

        #region 卡牌

        public static Card GetCardBase(int id)
        {
            return Find<int, Card>("card", c => c.Id, id);
        }

        /// <summary>
        /// The card of card property cpid drawn with iconName; the normal card when none is.
        /// </summary>
        public static Card GetCardBase(int cpid, string iconName)
        {
            // Looks for the exact cpid and icon pair. With no match it falls back to the normal
            // card, which is null when no card has that cpid.
            Card card = GetCardBaseList().FirstOrDefault(c => c.Cpid == cpid && c.Icon == iconName);
            return card ?? GetNormalCardBase(cpid);
        }

        /// <summary>
        /// The cached card list; every card lookup by anything other than Id scans it in full.
        /// </summary>
        public static List<Card> GetCardBaseList()
        {
            return Rows<Card>("card");
        }

        /// <summary>
        /// 普通卡：该属性下类型最小的卡
        /// </summary>
        public static Card GetNormalCardBase(int cpid)
        {
            Card normal = null;
            foreach (Card card in GetCardBaseList())
            {
                // Type is text, parsed as an integer on each compare, so a value that is not an
                // integer throws. For example, types "2", "1" and "3" under one cpid give the card
                // of type "1"; on a tie the earliest row stays.
                if (card.Cpid == cpid && (normal == null || int.Parse(card.Type) < int.Parse(normal.Type)))
                {
                    normal = card;
                }
            }
            return normal;
        }

        public static List<Card> GetCardByCpid(int cpid, int type, string version)
        {
            // Type is matched as text against type.ToString(), so type 2 matches only "2", and
            // version must match exactly.
            return GetCardBaseList().Where(c => c.Cpid == cpid && c.Type == type.ToString() && c.Cversion == version).ToList();
        }

        public static CardProperty GetCardProperty(int cpid)
        {
            return Find<int, CardProperty>("card_property", p => p.Id, cpid);
        }

        public static CardProperty GetCardProperty_Name(string name)
        {
            // Scans in table order and returns the first row with exactly that name, or null.
            return Rows<CardProperty>("card_property").FirstOrDefault(p => p.Name == name);
        }

        public static Dictionary<int, CardProperty> GetcardPropDic()
        {
            // The same cached dictionary that GetCardProperty searches.
            return Dic<int, CardProperty>("card_property", p => p.Id);
        }

        public static CardPropertyLanguage GetCardPropertyLanguage(int id)
        {
            return Find<int, CardPropertyLanguage>("card_property_language", p => p.Id, id);
        }

        public static string GetCardPropLangName(int cpid)
        {
            CardPropertyLanguage lang = GetCardPropertyLanguage(cpid);
            // Null when the property has no language row, unlike GetWordValue, which returns an
            // empty string.
            return lang == null ? null : Lang(lang.Name, lang.NameEn);
        }

        public static string GetCardPropLangTitle(int cpid)
        {
            CardPropertyLanguage lang = GetCardPropertyLanguage(cpid);
            return lang == null ? null : Lang(lang.Title, lang.TitleEn);
        }

        public static string GetCardPropLangFeature(int cpid)
        {
            CardPropertyLanguage lang = GetCardPropertyLanguage(cpid);
            return lang == null ? null : Lang(lang.Feature, lang.FeatureEn);
        }

        public static CardEffect GetCardEff(int id)
        {
            return Find<int, CardEffect>("card_effect", e => e.Id, id);
        }

        /// <summary>All effects shown under one CardEffectShowid.</summary>
        public static List<CardEffect> GetCardEff_ID(string showId)
        {
            // Scans all effects on each call and returns a new list, which is empty when none
            // match.
            return Rows<CardEffect>("card_effect").Where(e => e.CardEffectShowid == showId).ToList();
        }

        public static CardPropertyEffect GetCardPropEff(int id)
        {
            return Find<int, CardPropertyEffect>("card_property_effect", e => e.Id, id);
        }

        public static SpecialAbility GetSpecialAbility_Tag(int traitId)
        {
            // The dictionary is keyed by the text of Tag and searched with the text of traitId, so
            // 12 finds the row whose Tag reads "12".
            return Find<string, SpecialAbility>("special_ability", s => s.Tag.ToString(), traitId.ToString());
        }

        /// <summary>
        /// 特性名（中文或英文）对应的特性ID，不是特性返回 "0"
        /// </summary>
        public static string GetTrait(string traitName)
        {
            // Compares the name with both the Chinese and the English name, ignoring case, and
            // returns the first match's Tag as text. "0" is the not-a-trait answer, so callers
            // test for "0", not for null.
            foreach (SpecialAbility ability in Rows<SpecialAbility>("special_ability"))
            {
                if (string.Equals(ability.Name, traitName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(ability.Nameen, traitName, StringComparison.OrdinalIgnoreCase))
                {
                    return ability.Tag.ToString();
                }
            }
            return "0";
        }

        public static TargetActivation GetTargetActivation(int id)
        {
            return Find<int, TargetActivation>("target_activation", t => t.Id, id);
        }

        /// <summary>Row of the trait explanation table.</summary>
        public class TraitExp
        {
            public int id { get; set; }
            public string title { get; set; }
            public string content { get; set; }
        }

        public static Dictionary<int, TraitExp> cardTraitExpDic
        {
            // Runs Dic on every read, which after the first read is only a cache lookup.
            get { return Dic<int, TraitExp>("trait_exp", t => t.id); }
        }

        /// <summary>Card break-down yield per rarity.</summary>
        public class BreakDown
        {
            public int Id { get; set; }
            public int Diamond { get; set; }
            public int Gold { get; set; }
            public int Silver { get; set; }
            public int Copper { get; set; }
            public int Stone { get; set; }
        }

        public static Dictionary<int, BreakDown> breakDownDic
        {
            get { return Dic<int, BreakDown>("break_down", b => b.Id); }
        }

        #endregion

        #region 卡牌版本

        /// <summary>Row of the card edition table: key and display names.</summary>
        public class Cversion
        {
            public string cversion { get; set; }
            public string nameCN { get; set; }
            public string nameEN { get; set; }
        }

        public static List<Cversion> GetCardVersion()
        {
            return Rows<Cversion>("card_version");
        }

        public static string GetCardVersion_CN(string version)
        {
            // An unknown version gives null instead of throwing.
            return Find<string, Cversion>("card_version", v => v.cversion, version)?.nameCN;
        }

        public static string GetCardVersion_EN(string version)
        {
            return Find<string, Cversion>("card_version", v => v.cversion, version)?.nameEN;
        }

        /// <summary>
        /// 版本显示名（中文或英文）对应的版本
        /// </summary>
        public static string GetCardCN_Version(string name)
        {
            // Accepts a name in either language, since both columns are checked; the first row in
            // table order wins.
            return GetCardVersion().FirstOrDefault(v => v.nameCN == name || v.nameEN == name)?.cversion;
        }

        public static string GetCardIconCversion(string iconName)
        {
            // The edition of the first card that uses this icon, or null when no card does.
            return GetCardBaseList().FirstOrDefault(c => c.Icon == iconName)?.Cversion;
        }

        #endregion

        #region 道具与商店

        /// <summary>Localised texts of a prop item.</summary>
        public class PropItem
        {
            public int Id { get; set; }
            public string Title { get; set; }
            public string TitleEN { get; set; }
            public string Descript { get; set; }
            public string DescriptEN { get; set; }

            public string GetTitle()
            {
                return Lang(Title, TitleEN);
            }
        }

        public static PropItem GetPropItem(int id)
        {
            return Find<int, PropItem>("prop_item", p => p.Id, id);
        }

        /// <summary>Localised name and description of an item.</summary>
        public class NameItem
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string NameEN { get; set; }
            public string Description { get; set; }
            public string DescriptionEN { get; set; }

            public string GetName()
            {
                return Lang(Name, NameEN);
            }

            public string GetDescription()
            {
                return Lang(Description, DescriptionEN);
            }
        }

        public static NameItem GetInGameItem(int id)
        {
            return Find<int, NameItem>("in_game_item", i => i.Id, id);
        }

        public static NameItem GetLimitedItem(int id)
        {
            return Find<int, NameItem>("limited_item", i => i.Id, id);
        }

        /// <summary>Row of the limited-time shop.</summary>
        public class limited_time_shop_item_config
        {
            public int Id { get; set; }
            /// <summary>Prop item id whose icon the shop shows.</summary>
            public string Icon { get; set; }
            public int Currency_type { get; set; }
            public int Price { get; set; }
        }

        public static Dictionary<int, limited_time_shop_item_config> limitedDic
        {
            get { return Dic<int, limited_time_shop_item_config>("limited_time_shop_item_config", l => l.Id); }
        }

        #endregion

        #region 任务与成就

        /// <summary>Localised name and content of a task or an achievement.</summary>
        public class ContentItem
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string NameEN { get; set; }
            public string Content { get; set; }
            public string ContentEN { get; set; }

            public string GetName()
            {
                return Lang(Name, NameEN);
            }

            public string GetContent()
            {
                return Lang(Content, ContentEN);
            }
        }

        public static ContentItem GetTaskItem(int id)
        {
            return Find<int, ContentItem>("task_item", t => t.Id, id);
        }

        public static ContentItem GetAchieveConfigItem(int id)
        {
            return Find<int, ContentItem>("achieve_item", a => a.Id, id);
        }

        /// <summary>Row of the achievement table.</summary>
        public class AchievementPpty
        {
            public int ID { get; set; }
            public string Icon { get; set; }
            public string Reward { get; set; }
            public int JumpTo { get; set; }
            public int Num { get; set; }
        }

        public static Dictionary<int, AchievementPpty> AchievementDic
        {
            get { return Dic<int, AchievementPpty>("achievement", a => a.ID); }
        }

        #endregion

        #region 世界观

        /// <summary>Row of the world keyword table.</summary>
        public class Keyword
        {
            public int Id { get; set; }
            public int Type { get; set; }
            public string Name { get; set; }
            public string Image { get; set; }
            public string TitleOne { get; set; }
            public string ContentOne { get; set; }
            public string ContentTwo { get; set; }
            public string Sort { get; set; }
            public int SortOrder { get; set; }
            public int ParaOrder { get; set; }
        }

        public static List<Keyword> keywordList
        {
            // This is the cached list, so sorting it in place reorders it for every later reader.
            get { return Rows<Keyword>("keyword"); }
        }

        /// <summary>Row of the world outline table.</summary>
        public class Worldoutline
        {
            public int Id { get; set; }
            public string Title { get; set; }
            public string Parent { get; set; }
            public string Sort { get; set; }
            public string Chaptertitle { get; set; }
            public string Keywords { get; set; }
            public string Maintitle { get; set; }
            public string Maincontent { get; set; }
            public string Mainimage { get; set; }
        }

        public static List<Worldoutline> worldoutlineList
        {
            get { return Rows<Worldoutline>("worldoutline"); }
        }

        #endregion

        #region 引导

        /// <summary>Step of a function teach.</summary>
        public class NewPlayerTeachData
        {
            public int functionID { get; set; }
            public int stepIndex { get; set; }
            public string stepID { get; set; }
            public int assistantType { get; set; }
            /// <summary>Local position of the assistant, "x|y|z".</summary>
            public string assistantPos { get; set; }
            public bool isForce { get; set; }
            public string handPos { get; set; }
            public string handPosEN { get; set; }
            public string teachBg { get; set; }
            public string teachTile { get; set; }
            public string teachTileEN { get; set; }
            public string teachContent { get; set; }
            public string teachContentEN { get; set; }
            public string teachAction { get; set; }
        }

        public static List<NewPlayerTeachData> NewPlayerTeachItems(int functionId)
        {
            // The steps of one function come back sorted by stepIndex, whatever their order in the
            // table.
            return Rows<NewPlayerTeachData>("new_player_teach").Where(t => t.functionID == functionId).OrderBy(t => t.stepIndex).ToList();
        }

        /// <summary>
        /// 引导助手的位置，没有配置时为原点
        /// </summary>
        public static Vector3 GetCurTeachAssistantPos(int functionId, int stepIndex)
        {
            // Takes the first step with that stepIndex.
            NewPlayerTeachData data = NewPlayerTeachItems(functionId).FirstOrDefault(t => t.stepIndex == stepIndex);
            if (data == null || string.IsNullOrEmpty(data.assistantPos))
            {
                return Vector3.zero;
            }
            // Needs at least two parts, and the third is optional: "120|-40" gives (120, -40, 0).
            // float.Parse throws on a part that is not a number.
            string[] pos = data.assistantPos.Split('|');
            return new Vector3(float.Parse(pos[0]), float.Parse(pos[1]), pos.Length > 2 ? float.Parse(pos[2]) : 0);
        }

        /// <summary>Step of a story chapter.</summary>
        public class EpicData
        {
            public int paragraphID { get; set; }
            public int stepID { get; set; }
            public int assistantType { get; set; }
            public string teachBg { get; set; }
            public string teachTitle { get; set; }
            public string teachTitleEN { get; set; }
            public string teachContent { get; set; }
            public string teachContentEN { get; set; }
            public string teachAction { get; set; }
        }

        public static List<EpicData> EpicItems(int paragraphId)
        {
            // Keeps table order; unlike NewPlayerTeachItems, no sort is applied.
            return Rows<EpicData>("epic").Where(e => e.paragraphID == paragraphId).ToList();
        }

        /// <summary>Row of the function unlock table.</summary>
        public class FunctionUnlockdata
        {
            public int functionid { get; set; }
            public int action { get; set; }
            public string stepID { get; set; }
        }

        public static FunctionUnlockdata GetfunctionUnlockData(int functionId)
        {
            // When several rows share a function id, the earliest wins, as Dic keeps it.
            return Find<int, FunctionUnlockdata>("function_unlock", f => f.functionid, functionId);
        }

        /// <summary>Row of the six-function introduction table.</summary>
        public class FunctionSix
        {
            public int Id { get; set; }
            public string MainTitle { get; set; }
            public string SubTitle { get; set; }
            public string Content { get; set; }
            public string Pic { get; set; }
            public string AddonPic { get; set; }
            public string ButtonNone { get; set; }
            public string ButtonFirst { get; set; }
            public string ButtonSecond { get; set; }
        }

        public static List<FunctionSix> GetAllFunctionSix()
        {
            return Rows<FunctionSix>("function_six");
        }

        /// <summary>
        /// 功能引导：function_item 表中 id（整数主键）为 key 的行
        /// </summary>
        public static FunctionItem GetFuncitonItem(int key)
        {
            // Runs a fresh query on each call, bypassing the tables cache, and returns null when
            // no row matches.
            return db.Query<FunctionItem>("SELECT * FROM function_item WHERE rowid = ?", key).FirstOrDefault();
        }

        /// <summary>
        /// 引导页：guide_item 表中 id（整数主键）为 id 的行
        /// </summary>
        public static GuideItem GetGuideItem(int id)
        {
            // The same uncached lookup as GetFuncitonItem, here on guide_item.
            return db.Query<GuideItem>("SELECT * FROM guide_item WHERE rowid = ?", id).FirstOrDefault();
        }

        #endregion
    }
}
