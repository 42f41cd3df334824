/*
 * Holds the logged-in player's state in one shared instance. The login reply fills identity,
 * currencies, level and rank, and a reconnect reply patches only the battle server address and
 * tutorial step. User-info replies overwrite currencies, ranks and battle pass fields. The level
 * and ladder lookups read the static tables in GameStaticData, so they give null or fallback
 * values until those tables are loaded.
 */
using System.Collections.Generic;
using System.Linq;
using GalneDor;
using Lorlania;

namespace BrinoVex
{
    /// <summary>
    /// The logged-in player: profile, currencies, battle pass and settings, filled from the login
    /// reply and refreshed by the user-info replies.
    /// </summary>
    public class UserInfoModel
    {
        public static UserInfoModel Instance { get; } = new UserInfoModel();

        /// <summary>
        /// The whole login reply is kept; the reconnect handler patches its battle address and
        /// step, which none of the fields below hold.
        /// </summary>
        public LoginResponse loginRes;

        public string uid;
        public string userName = "";
        public string loginName;
        public string nickname;
        public string headPicture;
        public string llandBic;

        public string goldenMoney;
        public string silverMoney;
        public string chipMoney;
        public string copperChip;
        public string silverChip;
        public string goldChip;

        /// <summary>Ladder level and rank, as text.</summary>
        public string level;
        public string rank;
        public string rankTime;
        /// <summary>Career experience.</summary>
        public int exp;

        public int fighbraroTrop;
        public long fightOrderStarttime;
        public long fightOrderEndtime;
        public int fightOrderReceiveLevel;
        /// <summary>"1" = battle pass renews itself.</summary>
        public string subSet;

        public int cardPackCnt;
        public int isHaveOcResult;
        public int normalGameToday;

        public int userFavouriteCnt;
        public int userFavouriteMaxCnt;
        /// <summary>Item ids of the card back and the battle table in use.</summary>
        public int cardBack = 1043;
        public int battleTable = 1044;

        public TGameSystemSetting systemSetRes;
        public string BugSubmitUrl;

        /// <summary>
        /// 登录返回
        /// </summary>
        public void SetData(LoginResponse res)
        {
            loginRes = res;
            uid = res.Uid;
            userName = res.UserName;
            loginName = res.LoginName;
            nickname = res.NickName;
            headPicture = res.HeadPicture;
            llandBic = res.LlandBic;
            goldenMoney = res.GoldenMoney;
            silverMoney = res.SilverMoney;
            chipMoney = res.ChipMoney;
            level = res.Level;
            rank = res.Rank.ToString();
            exp = res.Exp;
        }

        /// <summary>
        /// 断线重连返回：战斗服地址与引导进度
        /// </summary>
        public void SetData(ReConnectResponse res)
        {
            // When no login reply is stored, an empty one is made to carry the battle address and
            // step, and its other fields stay at their defaults.
            if (loginRes == null)
            {
                loginRes = new LoginResponse();
            }
            loginRes.BattleIp = res.BattleIp;
            loginRes.BattlePort = res.BattlePort;
            loginRes.Step = res.Step;
        }

        /// <summary>
        /// 玩家数据刷新
        /// </summary>
        public void UpDateUserDataInfo(GetUserInfo info)
        {
            UserVo vo = info.UserVo;
            // A reply without a UserVo leaves every field unchanged.
            if (vo == null)
            {
                return;
            }
            goldenMoney = vo.GoldenMoney;
            silverMoney = vo.SilverMoney;
            // The chip balance comes from the reply's Dust field; nickname, head picture and names
            // are not touched here.
            chipMoney = vo.Dust;
            level = vo.Level.ToString();
            rank = vo.Rank.ToString();
            exp = vo.Exp;
            fighbraroTrop = vo.FighbraroTrop;
            fightOrderStarttime = vo.FightOrderStarttime;
            fightOrderEndtime = vo.FightOrderEndtime;
            copperChip = vo.CopperChip;
            silverChip = vo.SilverChip;
            goldChip = vo.GoldChip;
            fightOrderReceiveLevel = vo.FightOrderReceiveLevel;
            subSet = vo.SubSet;
            rankTime = vo.SeasonTime;
            cardPackCnt = vo.CardPackCnt;
            isHaveOcResult = vo.IsHaveOcResult;
            normalGameToday = vo.NormalGameToday;
        }

        /// <summary>
        /// 修改昵称头像返回
        /// </summary>
        public void UpDateUserInfo(UpdateUserInfoRes res)
        {
            nickname = res.NickName;
            headPicture = res.HeadPicture;
        }

        public void SetSystemSettingData(TGameSystemSetting setting)
        {
            systemSetRes = setting;
        }

        public LevelExpConfig GetLevelByExp()
        {
            return GetLevelByExp(exp, out int _);
        }

        /// <summary>
        /// 经验对应的等级：经验按一轮总经验取余，落在 [sumExp - exp, sumExp) 的那一级；
        /// expInLevel 为本级内已获得的经验。没有配置时返回 null。
        /// </summary>
        public LevelExpConfig GetLevelByExp(int _exp, out int expInLevel)
        {
            expInLevel = 0;
            // With no table or a non-positive total the modulo below would have nothing to work on
            // or would divide by zero, so null is returned with expInLevel 0.
            if (GameStaticData.levelExpConfigDic.Count == 0 || GameStaticData.CareerLevelAllExp <= 0)
            {
                return null;
            }
            // Worked example: with CareerLevelAllExp 300 and three levels of 100 exp each (sumExp
            // 100, 200, 300), exp 450 wraps to 150, which lies in [100, 200), so the second level
            // is returned with expInLevel 50.
            int value = _exp % GameStaticData.CareerLevelAllExp;
            // The first matching row in dictionary order wins; the rows are not sorted here.
            foreach (LevelExpConfig item in GameStaticData.levelExpConfigDic.Values)
            {
                if (value < item.sumExp && value >= item.sumExp - item.exp)
                {
                    expInLevel = value - (item.sumExp - item.exp);
                    return item;
                }
            }
            // Reached when no row covers the value, for example a gap between sumExp ranges or a
            // negative exp whose remainder is negative. The highest level is then returned as if
            // it were full.
            LevelExpConfig last = GameStaticData.levelExpConfigDic.Values.OrderBy(c => c.level).Last();
            expInLevel = last.exp;
            return last;
        }

        public static LevelExpConfig GetLevelData(int _level)
        {
            return GameStaticData.levelExpConfigDic.Values.FirstOrDefault(c => c.level == _level);
        }

        /// <summary>
        /// 天梯等级的段位配置（每级一行，键为等级；超出时取最近的低级）；
        /// star 为该小段内的星数（从 1 起）
        /// </summary>
        public FighterLevelConfig GetFighterLevelConfigByLevel(int _level, out string star)
        {
            star = "0";
            List<int> keys = GameStaticData.fighterLevelDic.Keys.OrderBy(k => k).ToList();
            if (keys.Count == 0)
            {
                return null;
            }
            // Keys are sorted, so the scan below ends on the largest key not above the level; a
            // level below every key keeps the smallest key.
            int key = keys[0];
            foreach (int k in keys)
            {
                if (k <= _level)
                {
                    key = k;
                }
            }
            FighterLevelConfig config = GameStaticData.fighterLevelDic[key];
            int first = key;
            // Finds the lowest key with the same Star and Description, which is where this
            // sub-tier starts. The star count is the key distance, so it equals the row count only
            // when keys are consecutive. Example: if keys 4, 5 and 6 share a tier, level 5 gives
            // first 4 and star "2".
            foreach (int k in keys)
            {
                FighterLevelConfig c = GameStaticData.fighterLevelDic[k];
                if (k <= key && c.Star == config.Star && c.Description == config.Description)
                {
                    first = k;
                    break;
                }
            }
            star = (key - first + 1).ToString();
            return config;
        }

        /// <summary>
        /// 天梯段位序号（图标用），star 为小段内星数
        /// </summary>
        public int getLadderLevel(int _level, out int star)
        {
            FighterLevelConfig config = GetFighterLevelConfigByLevel(_level, out string starText);
            // Parsing cannot fail here, because the star text is either "0" or a count built from
            // integers.
            star = int.Parse(starText);
            // A missing config or a Star that is not a number gives tier 0, with star still set.
            if (config == null || !int.TryParse(config.Star, out int tier))
            {
                return 0;
            }
            return tier;
        }

        public TaskConfig GetTaskConfig(int tid)
        {
            // A tid that is not in the table leaves config at its default, and that default is
            // returned.
            GameStaticData.taskConfigDic.TryGetValue(tid, out TaskConfig config);
            return config;
        }
    }
}
