using Lorlania;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GalneDor
{
    /// <summary>
    /// A plain C# object, not a Unity component; its lifetime is managed by whoever listens to
    /// event_destroy, since CardDataDestroy only raises that event and clears nothing itself.
    /// </summary>
    public class CardData
    {
        /// <summary>
        /// Raised at the very end of CardDataUpdate, after stats, statuses, site and area have all
        /// been refreshed, so a listener sees a consistent card; ClearEvent sets it back to null.
        /// </summary>
        public Action<CardData> event_dataUpdate;
        /// <summary>
        /// Raised only by CardDataDestroy; unlike the other delegates, ClearEvent leaves this one
        /// in place.
        /// </summary>
        public Action<CardData> event_destroy;

        /// <summary>
        /// UserEffect and ActivateEffectIcon fire these only while FightStaticData.operateType is
        /// self, while CloseEffect fires event_CloseEffect for either side.
        /// </summary>
        public Action<CardEffect> event_UserEffect;              //表示使用的效果
        public Action<CardEffect> event_ActivateEffect;       //表示可以使用的效果
        public Action<CardEffect> event_CloseEffect;            //表示效果使用时关闭的效果


        /// <summary>
        /// Replaced wholesale by CardDataUpdate; IsDie, IsCanMove, isContainState, TestRoad and
        /// TestArea read this snapshot directly instead of the copied fields below, so both must
        /// stay in step.
        /// </summary>
        public FightCard fightCard;        //战场数据
        public Card cardBase;                //卡牌基础数据
        public CardProperty cardProperty; //卡牌特征基础数据


        /// <summary>
        /// Backing field for posType; only the posType setter writes it, so every area change goes
        /// through the posType_old bookkeeping.
        /// </summary>
        private AreaType mposType;

        /// <summary>
        /// The setter keeps posType_old one step behind: when the area changes, the previous area
        /// is stored there, except that leaving AreaType.NULL stores the new area itself. Trace:
        /// NULL to Hand gives old Hand; Hand to Fight gives old Hand; Fight to Fight leaves old
        /// unchanged.
        /// </summary>
        public AreaType posType
        {
            get { return mposType; }
            set
            {
                if (mposType != value)
                {
                    if (mposType == AreaType.NULL) //当前为最初始 NULL  赋值至 old 属下 
                    {
                        posType_old = value;
                    }
                    else
                    {
                        posType_old = mposType;
                    }
                }

                mposType = value; //赋值

            }
        }  // 卡牌区域位置 

        /// <summary>
        /// Written only by the posType setter above.
        /// </summary>
        public AreaType posType_old; //限定为 非 0 则判断为切换过数据区域
        /// <summary>
        /// Set from CardDataTool.GetFightSite in SetCardData only when FieldSite is above zero,
        /// converted again on every CardDataUpdate, and copied raw from FieldSite in SetPlayData.
        /// </summary>
        public int fightSite;  // 战场所处位置 


        /// <summary>
        /// SetCardData sets this to self when the snapshot's Uid equals GameStaticData.PlayerID and
        /// to other otherwise; GetFightSite, TestPlayer and the user lookups in TestCustom all
        /// depend on it.
        /// </summary>
        public CombatEum.PlayerType playerType; //卡牌所属玩家         0 + 1      self +  other

        // 卡牌基本属性
        public string ID;         //实体身份ID  每张卡的唯一ID
        /// <summary>
        /// The lucky-coin and phantom loaders put GameStaticData.LuckyID or PlayCardID here instead
        /// of a table id; CardDataUpdate and TestPlayer test it against LuckyID.
        /// </summary>
        public int cID;            //卡牌ID  每张卡的静态数据ID   用于获取静态数据  此ID为过度期方案  以后需要以 ID 修改为 UID
        public string Name;   //名称
        public string icon;     //图片名
        public string attType;//攻击类型
        public string tech;    //技绊
        /// <summary>
        /// Split from tech on '|'; SetCardData stores an empty array when tech is null or empty, so
        /// the loop that builds techDic is skipped.
        /// </summary>
        public string[] techList;  //技绊 单张记录List
        /// <summary>
        /// Counts how many times each tech token appears in techList, e.g. "a|a|b" gives a:2 and
        /// b:1; stays null when techList is empty, in which case TestTech accepts any offered tech.
        /// </summary>
        public Dictionary<string, int> techDic; //技绊单张记录 Dic
        /// <summary>
        /// Base cost from the property table; the two special loaders set -1, which the Cost
        /// property clamps to 0.
        /// </summary>
        public int cost; //费用
        public string quality; //稀有度
        public string cardBox;//卡包
        /// <summary>
        /// Split separately from traitNumList and featureList; only traitList is read later, by
        /// isBig and isContainTrait, which match whole tokens.
        /// </summary>
        public string[] traitList;     //特性组
        public string[] traitNumList; //特性数量组
        /// <summary>
        /// Built from the static property row; featureList_show holds the text for display, taken
        /// from the language table for the current GameStaticData.language.
        /// </summary>
        public List<string> featureList; //特征组
        public List<string> featureList_show; //特征组

        //效果 
        public List<int> effList;  // 不包含效果组
        public CardPropertyLanguage cardPropertyLanguage;

        public bool isBig; //是否是 大型 单位
        public int tiredState; //疲劳状态

        /// <summary>
        /// For promotion type 1 this holds the '|' list after the level, for type 2 the single card
        /// name; GetPromotionInfo joins it into display text.
        /// </summary>
        public List<string> promotionParams; //晋升条件 准备
        public List<List<string>> promotionParams_0; //晋升条件 准备 预留 


        //战场数据  
        //
        public int attack;  //攻击力
        public int health;   //生命值


        // 战斗状态
        public int attack_temp; // 临时攻击
        /// <summary>
        /// health_temp and its neighbours are zeroed by ResetTempVelue at the start of every
        /// SetStateList and rebuilt by AddEffState, so they always reflect the latest status list
        /// only.
        /// </summary>
        public int health_temp;//  临时生命值
        public int cost_temp;// 临时费用


        // 卡牌状态
        public List<CardStatusShow> stateDataList = new List<CardStatusShow>();  //伤害与状态加成  具体数据   Num1 数值 Num2 状态品质开关
        /// <summary>
        /// Keyed by the first TargetParameter field of each status's activation, or 999 for
        /// display-only statuses; the first status seen for a key is kept and later ones with the
        /// same key are not stored here.
        /// </summary>
        public Dictionary<int, CardStatusShow> stateDataList_ID = new Dictionary<int, CardStatusShow>(); //伤害与状态加成  具体数据   Num1 数值 Num2 状态品质开关

        /// <summary>
        /// Copied from the property table's PromotionClass in SetCardData and not changed elsewhere
        /// in this class.
        /// </summary>
        public int cardPromotionLevel = -1; // 卡牌晋升等级 
        public int EnterRound = -1; //进入回合  目前用于判断 入场效果

        public int promotionType = -1; ///晋升类型 1 为 特征数量晋升   2 为 卡牌ID 名称晋升 
        public int promotionLevel = -1; ///晋升等级   1 普通  2 强化  3 完全         只有 type == 1 时 数据有效
        /// <summary>
        /// Filled only when the client language is English and a language row exists; it mirrors
        /// promotionParams from PromotionRequireEn.
        /// </summary>
        public List<string> promotionParams_EN = new List<string>();
        /// <summary>
        /// Maps status keys below 20 to their summed counts; isContainTrait treats any key present
        /// here as a trait the card has, next to the static traitList.
        /// </summary>
        public Dictionary<int, int> traitList_temp = new Dictionary<int, int>();

        public int[] handIconList = new int[] { 1002, 1003, 1004, 1005, 1007, 1008, 1011, 1012, 1013 };


        //特效隔离ID
        public int atkAddStateID = 2001;
        /// <summary>
        /// atkAddStateID is compared in TestStateAtkAdd and isAktAddEffect; bearAddStateID only in
        /// isBearAddEffect.
        /// </summary>
        public int bearAddStateID = 2002;
        /// <summary>
        /// Lightweight constructor that sets only tech and cost and does no table lookup; techList
        /// and techDic stay null, so TestTech on such an instance returns true.
        /// </summary>
        public CardData(int _tech, int _cost)
        {
            tech = _tech.ToString();
            cost = _cost;
        }
        /// <summary>
        /// Wraps the id in a fresh FightCard whose other fields keep their defaults and runs the
        /// full SetCardData load on it.
        /// </summary>
        public CardData(string _id)
        {
            FightCard _fightCard = new FightCard();
            _fightCard.Id = _id;
            SetCardData(_fightCard);
        }
        /// <summary>
        /// The lucky-coin test is made before the FieldSite test, so a lucky coin never takes the
        /// phantom path; any other card with FieldSite 100 or 200 skips the static lookups and
        /// RegisterEvent.
        /// </summary>
        public CardData(FightCard _fightCard)
        {
            // 判断在 战斗数据中是否存在 卡牌静态ID =  800 或者 801 情况
            if (_fightCard.Cid == GameStaticData.LuckyID)
            {
                // Returning here means the constructor never reaches SetCardData, so a lucky coin
                // has no effects registered and no playerType, area or stats set at construction.
                SetLuckyData(_fightCard);
                return;
            }
            else if (_fightCard.FieldSite == 100 || _fightCard.FieldSite == 200)
            {
                SetPlayData(_fightCard);
                return;
            }
            //
            SetCardData(_fightCard);
        }
        /// <summary>
        /// Reads the property row by LuckyID but the base row by the snapshot's Cid, and fixes the
        /// display name, icon and cost; posType is first set later, when CardDataUpdate's lucky
        /// branch calls SetPosType.
        /// </summary>
        public void SetLuckyData(FightCard _fightCard) // 幸运币ID 数据赋值 
        {
            cardProperty = GameStaticData.GetCardProperty(GameStaticData.LuckyID);
            ID = _fightCard.Id;
            fightCard = _fightCard;
            cardBase = GameStaticData.GetCardBase(fightCard.Cid);
            //
            cID = GameStaticData.LuckyID;
            icon = GameStaticData.LuckyID.ToString();
            cardBox = "";
            Name = "幸运币";
            cost = -1;
            tech = "";
            techList = new string[0];
            //
            quality = cardProperty.ReraDegree;


            cardPropertyLanguage = GameStaticData.GetCardPropertyLanguage(cardBase.Cpid);
        }
        /// <summary>
        /// Sets only the id, the phantom card id, the cost of -1, empty tech and the raw FieldSite;
        /// fightCard stays null here, so IsDie and isContainState return false for this card.
        /// </summary>
        public void SetPlayData(FightCard _fightCard) //玩家幻影卡牌数据赋值
        {
            ID = _fightCard.Id;
            cID = GameStaticData.PlayCardID;
            cost = -1;
            tech = "";
            fightSite = _fightCard.FieldSite;
            techList = new string[0];
        }
        /// <summary>
        /// The static rows are loaded first because every later field reads cardBase, cardProperty
        /// or cardPropertyLanguage; RegisterEvent runs last because it needs effList, which is
        /// parsed further down this method.
        /// </summary>
        public void SetCardData(FightCard _fightCard)  //卡牌数据赋值
        {
            if (_fightCard == null)
            {
                // A null snapshot is logged and leaves every field untouched.
                FightDebug.Log(" -------- _fightCard  战场卡牌数据 = null ");
                return;
            }
            fightCard = _fightCard;
            cardBase = GameStaticData.GetCardBase(fightCard.Cid);
            cardProperty = GameStaticData.GetCardProperty(cardBase.Cpid);
            //
            cardPropertyLanguage = GameStaticData.GetCardPropertyLanguage(cardBase.Cpid);
            //
            ID = _fightCard.Id;
            cID = _fightCard.Cid;
            Name = cardProperty.Name;
            icon = cardBase.Icon;
            attType = cardProperty.Type3;
            //
            tech = cardProperty.Tech;
            cost = cardProperty.Cost;

            quality = cardProperty.ReraDegree;
            cardBox = cardProperty.Cardbox;


            // Split on an empty Feature, Trait or TraitNum gives one empty token, not an empty
            // array.
            featureList = new List<string>(cardProperty.Feature.Split('|'));  // 当前为随机出 Feature 和 Trait 及  TraitNum 2 个没有对应关系
            traitList = cardProperty.Trait.Split('|');    // 两者无对应关系  
            traitNumList = cardProperty.TraitNum.Split('|'); // 两者无对应关系  



            // 战斗力数据
            tiredState = _fightCard.TriedState;

            // Copied once here; CardDataUpdate does not refresh it.
            cardPromotionLevel = cardProperty.PromotionClass;

            EnterRound = _fightCard.EnterRound;

            //  featureList_show
            if (GameStaticData.language == LanguageENUM.CH)
            {
                // featureList_show follows the language chosen at load time; a later language
                // switch does not rebuild it.
                featureList_show = new List<string>(cardPropertyLanguage.Feature.Split('|'));
            }
            else
            {
                featureList_show = new List<string>(cardPropertyLanguage.FeatureEn.Split('|'));
            }

            //技绊分类
            if (!string.IsNullOrEmpty(tech))
            {
                // Each '|' token counts as one tech requirement, so a repeated token raises the
                // count needed in TestTech.
                techList = tech.Split('|');
            }
            else
            {
                techList = new string[0];
            }

            //特性 trait                
            if (!string.IsNullOrEmpty(cardProperty.Trait))
            {
                // Matches whole trait ids only, so "16" does not mark the card as big.
                isBig = Array.IndexOf(traitList, "6") >= 0;
            }

            // 效果数据
            if (!string.IsNullOrEmpty(cardProperty.EffectId))
            {
                // EffectId is a comma list of numeric effect ids; each becomes an int in effList,
                // and a token int.Parse cannot read throws FormatException out of SetCardData.
                string[] _effID = cardProperty.EffectId.Split(',');
                for (int i = 0; i < _effID.Length; i++)
                {
                    if (effList == null)
                    {
                        effList = new List<int>();
                    }
                    effList.Add(int.Parse(_effID[i]));
                }
            }

            // 战斗数据
            attack = _fightCard.Attack;
            // health comes from the snapshot's Defense field, the same mapping CardDataUpdate
            // uses.
            health = _fightCard.Defense;

            // 技绊
            if (techList != null && techList.Length > 0)
            {
                // Builds the token counts from techList; e.g. techList [a, b, a] ends as a:2, b:1.
                techDic = new Dictionary<string, int>();
                for (int i = 0; i < techList.Length; i++)
                {
                    if (!techDic.ContainsKey(techList[i]))
                    {
                        techDic.Add(techList[i], 1);
                    }
                    else
                    {
                        techDic[techList[i]] += 1;
                    }
                }
            }



            // An empty PromotionRequire marks the card as not promotable with promotionType -1;
            // GetPromotionInfo then returns an empty string.
            if (string.IsNullOrEmpty(cardProperty.PromotionRequire))
            {
                promotionType = -1;
            }
            else
            {
                // Format is "type:params". For "1:2-x|y" the type is 1, "2-x|y" splits into level
                // 2 and params [x, y]; for "2:Name" the params become [Name]. Other types leave
                // promotionLevel and promotionParams unchanged.
                string[] _info_0 = cardProperty.PromotionRequire.Split(':'); //分割符
                promotionType = int.Parse(_info_0[0]);   //分割 取类型1


                if (promotionType == 1)   // 特征晋升
                {
                    string[] _info_1 = _info_0[1].Split('-');  // 晋升参数
                    string[] _info_2 = _info_1[1].Split('|');  //数据
                    promotionLevel = int.Parse(_info_1[0]); //晋升等级
                    promotionParams = new List<string>(_info_2);
                }
                else if (promotionType == 2)   // 卡牌名称 晋升
                {
                    promotionParams = new List<string>();
                    promotionParams.Add(_info_0[1]);     //具体卡牌名称
                }
                // Only the parameter list is taken from the English string; the type and level
                // come from the main PromotionRequire, so both strings must use the same layout.
                if (GameStaticData.language == LanguageENUM.EN && cardPropertyLanguage != null)
                {
                    string[] _info_En_0 = cardPropertyLanguage.PromotionRequireEn.Split(':');//分割符
                    if (promotionType == 1)   // 特征晋升
                    {
                        string[] _info_1 = _info_En_0[1].Split('-');  // 晋升参数
                        string[] _info_2 = _info_1[1].Split('|');  //数据
                        promotionParams_EN = new List<string>(_info_2);
                    }
                    else if (promotionType == 2)   // 卡牌名称 晋升
                    {
                        promotionParams_EN = new List<string>();
                        promotionParams_EN.Add(_info_En_0[1]);     //具体卡牌名称

                    }
                }
            }
            //位置信息
            SetPosType(_fightCard.Site);
            //玩家类型

            if (GameStaticData.PlayerID == _fightCard.Uid)
            {
                // playerType must be set before the fightSite conversion below, which takes it as
                // an argument.
                playerType = CombatEum.PlayerType.self;
            }
            else
            {
                playerType = CombatEum.PlayerType.other;
            }
            // 过滤数据类区域
            if (_fightCard.FieldSite > 0)
            {
                // A FieldSite of zero or less leaves fightSite at its previous value.
                fightSite = CardDataTool.GetFightSite(_fightCard.FieldSite, playerType);
            }

            // Runs only on this loader; the lucky-coin and phantom loaders leave cardEffDic_ID
            // empty.
            RegisterEvent();
        }
        /// <summary>
        /// Maps the server's site code to an area through the posType setter, so posType_old is
        /// updated as well; any code other than "1" to "6", including null, becomes AreaType.NULL.
        /// </summary>
        public void SetPosType(string _area)  // 卡牌位置信息
        {
            switch (_area)
            {
                case "1":
                    posType = AreaType.Fight;
                    break;
                case "2":
                    posType = AreaType.Hand;
                    break;
                case "3":
                    posType = AreaType.Cemetery;
                    break;
                case "4":
                    posType = AreaType.Warp;
                    break;
                case "5":
                    posType = AreaType.Group;
                    break;
                case "6":
                    posType = AreaType.Troops;
                    break;
                default:
                    posType = AreaType.NULL;
                    break;
            }
        }

        /// <summary>
        /// Returns true only when the snapshot exists and its DeadState is 2; a card without a
        /// snapshot counts as alive.
        /// </summary>
        public bool IsDie() // 是否已死亡
        {
            Debug.Log(" **********  fightCard = " + fightCard);
            if (fightCard == null)
            {
                return false;
            }
            if (fightCard.DeadState != 2)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Only notifies listeners; it does not clear events, state or registered effects.
        /// </summary>
        public void CardDataDestroy() // 销毁卡牌数据
        {
            FightDebug.Log(" ----------- 销毁卡牌实体对象 --------- CardData ----- ");
            if (event_destroy != null)
            {
                event_destroy(this);
            }
        }
        /// <summary>
        /// The area codes here follow a different table from SetPosType: "1" maps to Warp here but
        /// to Fight there, and "3" and "4" both mean Hand. A request whose id does not match the
        /// snapshot is logged and ignored.
        /// </summary>
        public void ToArea(string _id, string _toArea = "2") // 卡牌移动至区域
        {
            FightDebug.Log(" *--- 卡牌数据 移动至区域 ---- _toArea = " + _toArea);
            if (fightCard.Id != _id)
            {
                FightDebug.Log(" *--- 卡牌数据 错误 ---- _id = " + _id);
                FightDebug.Log(" *--- 卡牌数据 错误 ---- fightCard.Id = " + fightCard.Id);
                return;
            }
            switch (_toArea)
            {
                case "1":
                    posType = AreaType.Warp;
                    break;
                case "2":
                    posType = AreaType.Cemetery;
                    break;
                case "3":
                    posType = AreaType.Hand;
                    break;
                case "4":
                    posType = AreaType.Hand;
                    break;
                case "5":
                    posType = AreaType.Group;
                    break;
            }
            // An unknown _toArea leaves posType unchanged, so the check runs on the current area;
            // with the default "2" the card goes to the Cemetery and is always destroyed.
            if (posType != AreaType.Hand && posType != AreaType.Fight) // 离开手牌和战场 则销毁
            {
                CardDataDestroy();
            }
        }
        /// <summary>
        /// Lucky coins only take the new snapshot and area and skip the id check and the event.
        /// Other cards ignore a snapshot with a different Id, then refresh stats and statuses
        /// before site and area so the event raised at the end sees finished data.
        /// </summary>
        public void CardDataUpdate(FightCard _fightCard) // 更新战场数据
        {
            if (cID == GameStaticData.LuckyID)
            {
                fightCard = _fightCard;
                SetPosType(_fightCard.Site);
                return;
            }
            if (fightCard.Id != _fightCard.Id)
            {
                return;
            }
            fightCard = _fightCard;
            attack = _fightCard.Attack;
            health = _fightCard.Defense;
            tiredState = _fightCard.TriedState;
            EnterRound = _fightCard.EnterRound;
            SetStateList(_fightCard.CardStatusShows);
            // Unlike SetCardData, this converts fightSite on every update, whatever FieldSite
            // holds.
            fightSite = CardDataTool.GetFightSite(_fightCard.FieldSite, playerType);
            SetPosType(_fightCard.Site);
            if (event_dataUpdate != null)
            {
                event_dataUpdate(this);
            }
        }
        /// <summary>
        /// For type 1 with params [A, B] and level text L the result is "由任意L的特征为&lt;A&gt;或B晋升";
        /// for type 2 with [A, B] it is "由A或B晋升"; any other type gives "".
        /// </summary>
        public string GetPromotionInfo() // 晋升说明文字
        {
            string _level = "";
            string _info = "";
            _level = CardDataTool.GetLevelProm(promotionLevel);
            if (promotionType == 1)
            {
                _info = "由任意" + _level + "的特征为<";
                for (int i = 0; i < promotionParams.Count; i++)
                {
                    if (i > 0)
                    {
                        _info += ">或";
                    }
                    _info += promotionParams[i];
                }
                _info += "晋升";
            }
            if (promotionType == 2)
            {
                _info = "由";
                for (int i = 0; i < promotionParams.Count; i++)
                {
                    if (i > 0)
                    {
                        _info += "或";
                    }
                    _info += promotionParams[i];
                }
                _info += "晋升";
            }
            return _info;
        }

        /// <summary>
        /// Base attack plus the temporary bonus; e.g. attack 3 with attack_temp 2 reads 5.
        /// </summary>
        public int Attack
        {
            get
            {
                return attack + attack_temp;
            }
        }
        /// <summary>
        /// Base health plus health_temp; nothing in this class adds to health_temp except direct
        /// assignment, and ResetTempVelue zeroes it.
        /// </summary>
        public int Health
        {
            get
            {
                return health + health_temp;
            }
        }
        /// <summary>
        /// Subtracts the temporary reduction and clamps at zero; e.g. cost 5 with cost_temp 2 gives
        /// 3, with cost_temp 7 gives 0. A negative cost_temp raises the cost.
        /// </summary>
        public int Cost
        {
            get
            {
                int _cost = cost - cost_temp;

                if (_cost <= 0)
                {
                    _cost = 0;
                }
                // 存在固定费用  则取值 固定 费用值 
                if (stateDataList_ID.ContainsKey(1008))
                {
                    // When a status stored under key 1008 exists, its Num2 works as a floor: a
                    // computed 3 with Num2 4 becomes 4, while a computed 5 stays 5.
                    if (_cost < stateDataList_ID[1008].Num2)
                    {
                        _cost = stateDataList_ID[1008].Num2;
                    }
                }

                return _cost;
            }
        }
        //
        public int AttackState //带卡牌状态加成的攻击力
        {
            // Sums Num1 times Count over stateDataList, which holds only the display and key-1000
            // statuses, then adds attack_temp; base attack is not included. E.g. entries (2 x 3)
            // and (-1 x 1) with attack_temp 1 give 6.
            get
            {
                int _num = 0;
                for (int i = 0; i < stateDataList.Count; i++)
                {
                    _num += stateDataList[i].Num1 * stateDataList[i].Count;   //状态中包含  增攻 减攻 
                }
                return _num + attack_temp;
            }
        }
        /// <summary>
        /// Same pattern as AttackState but sums Num2 times Count and adds health_temp, without base
        /// health.
        /// </summary>
        public int HealthState  //带额外生命的生命
        {
            get
            {
                int _num = 0;
                for (int i = 0; i < stateDataList.Count; i++)
                {
                    _num += stateDataList[i].Num2 * stateDataList[i].Count;    //状态中包含  增生命 减生命 
                }
                return _num + health_temp;
            }
        }

        /// <summary>
        /// Called first by SetStateList so each status rebuild starts from zero instead of stacking
        /// on the previous one.
        /// </summary>
        public void ResetTempVelue() //重置临时数据
        {
            attack_temp = 0;
            health_temp = 0;
            cost_temp = 0;
        }

        /// <summary>
        /// Rebuilds all status-derived data from scratch, clearing the display list, the key map
        /// and the temporary traits before replaying each incoming status in order; a null list
        /// throws on Count.
        /// </summary>
        public void SetStateList(IList<CardStatusShow> _stateList)  // 设置状态数据列表
        {
            ResetTempVelue();//临时角色卡牌状态重置

            stateDataList.Clear();
            stateDataList_ID.Clear();
            traitList_temp.Clear();
            for (int i = 0; i < _stateList.Count; i++)
            {
                AddEffState(_stateList[i]);
            }
        }
        /// <summary>
        /// Sorts one status into the display list, the trait counts or a temporary stat according
        /// to a numeric key; keys that match no branch are only recorded in stateDataList_ID.
        /// </summary>
        public void AddEffState(CardStatusShow cardStatus)
        {
            // Statuses with Cid "999" skip the activation lookup entirely and go straight to the
            // display list under key 999.
            if (cardStatus.Cid == "999") // 设置显示的状态数据
            {
                stateDataList.Add(cardStatus);
                if (!stateDataList_ID.ContainsKey(999))
                {
                    stateDataList_ID.Add(999, cardStatus);
                }
                return;
            }

            // The key is the first comma field of the activation row's TargetParameter; e.g.
            // "1011,1,x1,0,none" gives 1011. A missing row or a non-numeric field throws here.
            int _aid = int.Parse(GameStaticData.GetTargetActivation(cardStatus.Aid).TargetParameter.Split(',')[0]);
            if (!stateDataList_ID.ContainsKey(_aid))
            {
                stateDataList_ID.Add(_aid, cardStatus);
            }
            // Key-1000 statuses are kept in stateDataList with at most one entry per pair of Cid
            // and Eid: a later status for the same pair replaces the stored one in place instead
            // of adding another.
            if (_aid == 1000) //状态  特殊处理  不添加至临时特征中  保存在状态列表
            {
                if (stateDataList == null || stateDataList.Count == 0)
                {
                    stateDataList.Add(cardStatus);
                }
                else
                {
                    bool _isAdd = false;
                    for (int i = 0; i < stateDataList.Count; i++)
                    {
                        CardStatusShow _cardStatus = stateDataList[i];
                        if (_cardStatus.Cid == cardStatus.Cid && _cardStatus.Eid == cardStatus.Eid)  //同一张卡且同一个效果
                        {
                            stateDataList[i] = cardStatus;							//替换为 数量更多的数据  //状态效果 不能继续叠加      
                            _isAdd = true;
                            break;
                        }
                    }
                    if (!_isAdd)
                    {
                        stateDataList.Add(cardStatus);
                    }
                }

            }
            else if (_aid < 20) //  特征状态数据
            {
                // Keys under 20 accumulate counts, e.g. two statuses with key 6 and counts 1 and 2
                // leave traitList_temp[6] at 3, after which isContainTrait("6") returns true.
                if (traitList_temp.ContainsKey(_aid))
                {
                    traitList_temp[_aid] += cardStatus.Count;
                }
                else
                {
                    traitList_temp.Add(_aid, cardStatus.Count);
                }
            }
            else if (_aid == 1011) //增攻  // 1011,1,x1,0,none
            {
                // Adds Num1 times Count to the attack bonus; Num1 2 with Count 3 raises Attack by
                // 6.
                attack_temp += cardStatus.Num1 * cardStatus.Count;
            }
            else if (_aid == 1017)// 固定减费         1017,1,x1,1,none
            {
                // cost_temp grows by Count, so Count 2 lowers Cost by 2 before the zero clamp.
                int _num = cardStatus.Num1 * cardStatus.Count;
                cost_temp += cardStatus.Count;
            }
            else if (_aid == 1008)  // 使用费用变化   1008,1,x5,e,none    5应该为0   此处为 减费     1008,1,x6,d,none    6 为 -6    此处为加费
            {
                // cost_temp grows by Num1 times Count; a negative Num1 such as -6 with Count 1
                // makes cost_temp -6 and raises Cost by 6, and the same status's Num2 also becomes
                // the Cost floor.
                Debug.Log(" -------------  cardStatus.Count = " + cardStatus.Count);
                cost_temp += cardStatus.Num1 * cardStatus.Count;
            }

        }


        /// <summary>
        /// Multiset check: every tech token this card needs must appear in the offered '|' string
        /// at least as often. Card {a:2} with "a|b" fails, with "a|a|b" passes; an empty offered
        /// string fails any card that has requirements.
        /// </summary>
        public bool TestTech(string _tech) // 真实检查  使用能力加载的英雄 技绊是否满足当前卡牌需求
        {
            if (techDic == null)
            {
                return true;
            }
            Dictionary<string, int> _techDic = new Dictionary<string, int>();
            if (!string.IsNullOrEmpty(_tech)) //将战场技绊信息转化为Dictionary
            {
                string[] _techList = _tech.Split('|');
                for (int i = 0; i < _techList.Length; i++)
                {
                    if (!_techDic.ContainsKey(_techList[i]))
                    {
                        _techDic.Add(_techList[i], 1);
                    }
                    else
                    {
                        _techDic[_techList[i]] += 1;
                    }
                }
            }
            //检查当前技绊是否能加载
            foreach (KeyValuePair<string, int> _dic in techDic)
            {
                if (!_techDic.ContainsKey(_dic.Key)) //当前有不包含的技绊
                {
                    return false;
                }
                else
                {
                    if (_dic.Value > _techDic[_dic.Key]) //当前技绊数量多于已经提供数量
                    {
                        return false;
                    }
                }
            }
            return true;  //所有技绊都包含
        }

        //
        public bool isContainTrait(string _attribu, bool _isStart = true)  //  状态标记需要和  技绊标记分开 
        {
            // First looks for an exact token in the static traitList, then parses the argument as
            // an int and looks it up among the status-granted traits; an argument that is neither
            // a listed token nor a number throws FormatException.
            if (Array.IndexOf(traitList, _attribu) >= 0)
            {
                return true;
            }
            else
            {
                int _num = int.Parse(_attribu);
                if (traitList_temp.ContainsKey(_num))
                {
                    return true;
                }
            }
            return false;
        }
        public bool isContainState(int _stateID)
        {
            // Both the snapshot's own status list and the rebuilt stateDataList_ID must be
            // non-empty for a match; the key lookup uses the keys assigned in AddEffState.
            if (fightCard == null)
            {
                return false;
            }
            if (fightCard.CardStatusShows == null || fightCard.CardStatusShows.Count == 0)
            {
                return false;
            }
            if (stateDataList_ID == null)
            {
                return false;
            }
            if (stateDataList_ID.ContainsKey(_stateID))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the status stored under the key, or null when there is no snapshot, no statuses
        /// or no such key.
        /// </summary>
        public Lorlania.CardStatusShow GetStatusData(int _stateID)  //获取已存在状态对应数据
        {
            Lorlania.CardStatusShow _cardStatus = null;

            if (fightCard == null)
            {
                return _cardStatus;
            }
            if (stateDataList_ID == null || stateDataList_ID.Count == 0)
            {
                return _cardStatus;
            }
            if (stateDataList_ID.ContainsKey(_stateID))
            {
                return stateDataList_ID[_stateID];
            }
            return _cardStatus;
        }

        public bool isCanForces() // 是否可以加军队
        {
            // True only for Type1 "1" with Type2 "1" in the static property row.
            if (cardProperty.Type1 == "1" && cardProperty.Type2 == "1")
            {
                return true;
            }
            return false;
        }
        public bool isAddForces()   //是否是加军队的卡
        {
            // True when the property row's Forces value is positive; TestCustom's card_with_army
            // clause also requires army ids on the snapshot.
            if (cardProperty.Forces > 0)
            {
                return true;
            }
            return false;
        }
        public bool isHero()  // 是否是英雄
        {
            // True only for Type1 "1" with Type2 "3" or "4".
            if (cardProperty.Type1 == "1")
            {
                if (cardProperty.Type2 == "3" || cardProperty.Type2 == "4")
                {
                    return true;
                }
            }
            return false;
        }
        public bool IsCanMove() // 是否可以移动
        {
            // Cards with CardOnSite 0 or 1 are blocked when TriedState or MoveState is 2.
            // Otherwise movement is allowed while GameState is below 5 or IsMoveState reports a
            // move phase; e.g. CardOnSite 0, both states 1, GameState 6 and no move phase gives
            // false.
            if (fightCard.CardOnSite == 0 || fightCard.CardOnSite == 1)
            {
                if (fightCard.TriedState == 2)
                {
                    return false;
                }
                else if (fightCard.MoveState == 2)
                {
                    return false;
                }
            }
            if (FightStaticData.GameState < 5) // 步骤状态小于 5 目前则为 命运压制 状态
            {
                return true;
            }
            if (FightStaticData.IsMoveState()) // 移动体力        3 和 4 
            {
                return true;
            }
            return false;
        }
        //
        private void RegisterEvent()
        {
            // Caches the effect lines of every id in effList and hands selected lines to
            // FightStaticData.AddEffectEvent; without a property row or effect ids nothing is
            // registered.
            if (cardProperty == null)
            {
                return;
            }
            if (effList == null)
            {
                return;
            }
            for (int k = 0; k < effList.Count; k++)
            {
                List<Lorlania.CardEffect> _cardEffList = GameStaticData.GetCardEff_ID(effList[k].ToString());

                // The id is cached even when the table returns null, so later ContainsKey lookups
                // succeed and the null list is skipped by each reader.
                if (!cardEffDic_ID.ContainsKey(effList[k]))
                {
                    cardEffDic_ID.Add(effList[k], _cardEffList);
                }

                if (_cardEffList == null) //如果不存在
                {
                    continue;
                }
                //
                for (int j = 0; j < _cardEffList.Count; j++)
                {
                    // Registers only top-level lines, where EffectLine modulo 1000 is at most 1
                    // (e.g. "12001" passes, "12002" does not), whose EffectType contains "start"
                    // and contains neither "combat" nor "height"; all three are substring tests.
                    if (int.Parse(_cardEffList[j].EffectLine) % 1000 <= 1 && !_cardEffList[j].EffectType.Contains("combat")  // 用于保存 一 二级效果
                                                                        && !_cardEffList[j].EffectType.Contains("height")
                                                                       && _cardEffList[j].EffectType.Contains("start"))
                    {
                        FightStaticData.AddEffectEvent(this, effList[k], _cardEffList[j]);
                    }
                }
            }

        }




        /// <summary>
        /// Filled only by RegisterEvent; TestAttackPoint, TestFightActivate,
        /// TestFightActivate_Start and the two TestEffEct methods all read effects from here rather
        /// than from the tables.
        /// </summary>
        Dictionary<int, List<Lorlania.CardEffect>> cardEffDic_ID = new Dictionary<int, List<Lorlania.CardEffect>>(); //卡牌内保存的对应 Dictory

        /// <summary>
        /// Drops the update and effect-display listeners; event_destroy is left attached so the
        /// card can still report its destruction.
        /// </summary>
        public void ClearEvent()
        {
            FightDebug.Log(" -------------------------- ClearEvent  清空效果事件 *********************");
            event_dataUpdate = null;
            event_UserEffect = null;
            event_ActivateEffect = null;
            event_CloseEffect = null;
        }
        public void UserEffect(CardEffect cardEffect)
        {
            // Effects of the other side are not shown on this client.
            if (FightStaticData.operateType != CombatEum.PlayerType.self) //非自身不做数值处理  目前为本地数据
            {
                return;
            }
            if (event_UserEffect != null)
            {
                event_UserEffect(cardEffect);
            }
        }
        public void ActivateEffectIcon(Lorlania.CardEffect _effID)
        {
            if (FightStaticData.operateType != CombatEum.PlayerType.self) //非自身不做数值处理  目前为本地数据
            {
                return;
            }
            if (event_ActivateEffect != null)
            {
                event_ActivateEffect(_effID);
            }
        }
        public void CloseEffect(Lorlania.CardEffect cardEffect)
        {
            // No side check here, so closing an effect notifies listeners for either player's
            // cards.
            if (event_CloseEffect != null)
            {
                event_CloseEffect(cardEffect);
            }
        }

        /// <summary>
        /// Walks the cached effects in dictionary order and stops at the first line whose
        /// ActiveTime is exactly "attack" and that passes ActivateEffect: true if FightStaticData
        /// still allows that effect for this player and card, false if its use limit is reached,
        /// without looking at later lines.
        /// </summary>
        public bool TestAttackPoint() // 获取注册事件中 符合攻击条件检定的检测 
        {
            if (cardEffDic_ID == null)
            {
                return false;
            }
            foreach (var item in cardEffDic_ID)
            {
                if (item.Value != null)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (item.Value[i].ActiveTime == EffTimeType.attack.ToString())
                        {
                            if (ActivateEffect(item.Value[i]))
                            {
                                if (!FightStaticData.CanUserEff(GameStaticData.PlayerID,ID, item.Value[i].Id))
                                {
                                    FightDebug.Log("    效果使用上限  ---------- ");
                                    return false;
                                }
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Sets how the target is picked. TargetDefault naming own_user or other_user gives type 4.
        /// For ids in the multi-target table a non-empty TargetObjectChoose gives type 2. Otherwise
        /// _param is split on '-': "x:assign_target-2" gives type 1 with selectNum 2, and a third
        /// piece turns type into 2. Later rules overwrite earlier ones.
        /// </summary>
        public void SelectTarget(string _param, EffectTargetData effectTarget)  //针对 多选择目标卡牌判断
        {
            string[] _paramList = _param.Split('-');

            if (effectTarget.cardEffect.TargetDefault.Contains(CustomType.own_user.ToString()) || effectTarget.cardEffect.TargetDefault.Contains(CustomType.other_user.ToString()))
            {
                effectTarget.type = 4;
            }
            if (FightStaticData.EffectIDList_multTarget.Contains(int.Parse(effectTarget.cardEffect.CardEffectShowid))) // 目标效果ID 表
            {
                //  目前为针对 选取 数量效果  Card_feature  中规定数据 
                // type = -2   为 选择数量 需要取消

                if (!string.IsNullOrEmpty(effectTarget.cardEffect.TargetObjectChoose))
                {
                    effectTarget.type = 2;
                }

            }
            else
            {
                if (_paramList[0].Contains(CustomType.assign_target.ToString()))
                {
                    effectTarget.type = 1;
                } // 选择目标
                if (_paramList.Length > 1)
                {
                    effectTarget.selectNum = int.Parse(_paramList[1]);
                } //获取目标数量
                if (_paramList.Length > 2)
                {
                    effectTarget.type = 2;
                } //多阵营效果   暂时都为自身攻击效果//当前效果 存在互相攻击情况 
            }
        }
        /// <summary>
        /// Looks at the part after the first ':' and returns true only when it lists more than one
        /// '|' entry and one of them is exactly "1"; "area:1|2" passes, "area:2|3" and "area:1" do
        /// not.
        /// </summary>
        public bool TestMultArea(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return false;
            }
            string[] _split_0 = _str.Split(':');
            string[] _split_1 = _split_0[1].Split('|');
            if (_split_1.Length > 1)
            {
                bool _isReturn = false;
                for (int i = 0; i < _split_1.Length; i++)
                {
                    if (_split_1[i] == "1")
                    {
                        _isReturn = true;
                    }
                }
                return _isReturn;
            }
            return false;
        }

        /// <summary>
        /// Reads only the first clause of _param, splitting on ',' and on ';' when there is no
        /// comma. A field clause can set featureParam, e.g. "field:feature-a&amp;b" gives "a|b", or
        /// take it from the Feature of a named card; a type clause sets typeParam.
        /// </summary>
        public static void GetSelectTargetParam(string _param, ref EffectTargetData effectTarget)  //解析 Detail 和 TargetTail 中  参数
        {
            if (string.IsNullOrEmpty(_param))
            {
                return;
            }
            string[] _split_0 = _param.Split(','); //分割
            if (_split_0.Length == 1)
            {
                _split_0 = _param.Split(';');
            }
            string[] _split_l = _split_0[0].Split(':'); //  第一个元素 为 条件分类  一个key 第二个为对应的参数 只有一个值
            if (_split_l[0] == ParamType.field.ToString()) //  'field   
            {
                if (_split_l[1].Contains(FieldType.FEATURE.ToString().ToLower())) //  特征
                {
                    string[] _params = _split_l[1].Split('-'); //  2个卡牌特征
                    _params[1] = _params[1].Replace("&", "|");//  2个卡牌特征

                    effectTarget.featureParam = _params[1]; //  2个卡牌特征
                }
                if (_split_l[1].Contains(FieldType.NAME.ToString().ToLower()))
                {
                    if (!_split_l[1].Contains(FieldType.NAME_NOT_EXIST.ToString().ToLower()))
                    {
                        CardProperty _cardProperty = GameStaticData.GetCardProperty_Name(_split_l[1].Split('-')[1]);
                        effectTarget.featureParam = _cardProperty.Feature;
                    }
                } // 卡名称 处理 目前只有 例外不存在            或者 特征 目前都默认  取自身特征 
                if (_split_l[1].Contains("type"))  //  type
                {
                    // "field:type1-1&type2-2" splits into type1 = 1 and type2 = 2, which gives
                    // typeParam 1; any other pair gives 2, and a type clause without '&' gives 0.
                    // Pieces other than type1 and type2 are ignored.
                    string[] _split = _split_l[1].Split('&');
                    if (_split.Length > 1)
                    {
                        int _num_0 = 0;
                        int _num_1 = 0;
                        for (int i = 0; i < _split.Length; i++)
                        {
                            string[] _s = _split[i].Split('-');
                            if (_s[0] == FieldType.TYPE1.ToString().ToLower())
                            {
                                _num_0 = int.Parse(_s[1]);
                            }
                            else if (_s[0] == FieldType.TYPE2.ToString().ToLower())
                            {
                                _num_1 = int.Parse(_s[1]);
                            }
                        }
                        if (_num_0 == 1 && (_num_1 == 1 || _num_1 == 2))
                        {
                            effectTarget.typeParam = 1; //如果包含攻击方或动员方则为  己方
                        }
                        else
                        {
                            effectTarget.typeParam = 2; //其他情况都为 敌方
                        }
                    }
                    else
                    {
                        effectTarget.typeParam = 0; //默认为0  指向全部卡牌
                    }
                }
            }
        }
        /// <summary>
        /// Builds one EffectTargetData per cached effect line and returns true if any record is
        /// active. It returns false at once when a line hits its use limit, or when a line using
        /// the stack or normal-battle command cannot activate; in that case the records already
        /// added stay in the out list.
        /// </summary>
        public bool TestFightActivate(bool _isFightCoass, out List<EffectTargetData> effectTargetList) //获取卡牌上 能使用的效果 集合 //每一个 卡牌效果对象  都需要执行一次
        {
            effectTargetList = new List<EffectTargetData>();
            foreach (var item in cardEffDic_ID)
            {
                if (item.Value != null)
                {
                    // Shared by all lines of one effect id, so a follow-up line can check and
                    // narrow the targets found by an earlier line; it starts empty again for the
                    // next id.
                    List<CardData> itemList = new List<CardData>(); // 前置 目标

                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        //
                        if (!FightStaticData.CanUserEff(GameStaticData.PlayerID,ID, item.Value[i].Id))
                        {
                            // A single exhausted line ends the whole check with false, even if
                            // other effects on the card could still fire.
                            return false;
                        }
                        EffectTargetData _data = new EffectTargetData(); // 效果对象 
                        EffectTargetItem _item = new EffectTargetItem(); // 根据效果对象生成发送数据对象列表
                        _item.ceID = item.Value[i].Id;

                        _data.type = 0;
                        _data.effShowID = item.Key;
                        _data.cardEffect = item.Value[i];
                        _data.fightPos = fightSite; //当前所处战术位置
                        _data.isFightCoass = _isFightCoass;

                        // Target selection runs first because the cross-area test below only
                        // upgrades records already marked type 1 or 2.
                        SelectTarget(item.Value[i].TargetObjectChoose, _data); //挑选目标
                        if (!string.IsNullOrEmpty(item.Value[i].TargetArea)) //检查区域 目前主要判断  道路
                        {
                            // For TargetArea "area:2|3" the multi-entry branch may set type 3 with
                            // targetFrom 999; a value containing "road" sets targetFrom 1;
                            // otherwise the number before '-' is used, e.g. "area:2-x" gives 2.
                            string[] _split_1 = item.Value[i].TargetArea.Split(':');
                            if (_split_1[1].Split('|').Length > 1) //60030001 卡牌 TargetArea 中配置 跨区域选择   进入手牌空间 选择对方不同玩法盟军
                            {
                                if ((_data.type == 1 || _data.type == 2) && TestMultArea(item.Value[i].TargetArea))  //检定按钮类型都是 2 个阵营情况下
                                {
                                    _data.type = 3;
                                    _data.targetFrom = 999;  // 跨区域选择 用于进入手牌情况
                                }
                            }
                            else if (item.Value[i].TargetArea.Contains(ParamType.road.ToString())) //检查区域是否包含道路  如果包含则取消获取其他目标列表
                            {
                                _data.targetFrom = 1;
                            }
                            else
                            {
                                string[] _split_2 = _split_1[1].Split('-');

                                _data.targetFrom = int.Parse(_split_2[0]);
                            }
                        }

                        if (FightStaticData.TestFightPoint(item.Value[i].ActiveTime)) //判定当前时间点符合效果判定区域
                        {
                            // Lines whose EffectLine modulo 1000 is above 1 are follow-ups and may
                            // activate only from the earlier targets held in itemList, through
                            // ActivateEffect_BeforeTarger; other lines fall through to the full
                            // condition check.
                            if (int.Parse(item.Value[i].EffectLine) % 1000 > 1 && ActivateEffect_BeforeTarger(item.Value[i], itemList)) //  判断是否是前置效果 注意 需要 text_01 编辑为坚果根据需要需要替换
                            {
                                _data.isActivate = true;
                            }
                            else if (ActivateEffect(item.Value[i])) //判定当前效果能否执行
                            {
                                // When the line narrows the earlier targets, itemList is replaced
                                // with the narrowed list; otherwise GetEffectTarget's callback
                                // replaces itemList with a freshly computed list, and the record
                                // takes whichever list results.
                                if (GetEffectTarget_BeforeTarger(item.Value[i], itemList, ref itemList)) //判断是前置目标列表  需要根据原目标继续判定
                                {
                                    _data.cardList = itemList;
                                }
                                else
                                {
                                    GetEffectTarget(item.Value[i], (List<CardData> data) =>  // 获取效果目标
                                    {
                                        itemList = data;
                                    });
                                    _data.cardList = itemList;
                                }
                                _data.isActivate = true;

                                // Only the first comma-separated activation id decides whether the
                                // line is a special summon; the name is compared in lower case
                                // against the row's TargetActivation_.
                                Lorlania.TargetActivation _tdata = GameStaticData.GetTargetActivation(int.Parse(item.Value[i].TargetActivationId.Split(',')[0]));
                                if (ActionType.SPECIAL_SUMMON.ToString().ToLower() == _tdata.TargetActivation_) // 存在上场判订
                                {
                                    _data.posParam = _tdata.TargetParameter; //赋值上场参数
                                    GetSelectTargetParam(item.Value[i].TargetDetail, ref _data); // 解析 Detail 重要参数
                                    GetSelectTargetParam(item.Value[i].TargetTail, ref _data); // 解析 Tail 重要参数

                                    if (_data.selectNum > 0)
                                    {
                                        // One empty placeholder per card to be chosen, e.g.
                                        // selectNum 2 gives two "" entries.
                                        _item.Actionparams = new List<string>();
                                        for (int k = 0; k < _data.selectNum; k++)
                                        {
                                            _item.Actionparams.Add("");
                                        }
                                    }
                                    // When TestSelectPos rejects the record, a stack or
                                    // normal-battle command ends the whole check with false; any
                                    // other command keeps the record active.
                                    if (!CombatManage.Self.combatDataManage.TestSelectPos(_data, null)) // 存在选所等
                                    {
                                        if (item.Value[i].CmdLine == Utility.HEffectStatckCmd || item.Value[i].CmdLine == Utility.HNormalBattleActivate_Cmd)
                                        {
                                            _data.isActivate = false;
                                            return false;
                                        }
                                        _data.isActivate = true;
                                    }
                                }
                            }
                            else
                            {
                                // A failed condition is fatal only for the stack and normal-battle
                                // commands; other lines are kept as inactive records.
                                if (item.Value[i].CmdLine == Utility.HEffectStatckCmd || item.Value[i].CmdLine == Utility.HNormalBattleActivate_Cmd) //卡牌坚挺卡牌效果弹出栈 异常 //北京测试服务器加载内容 与 客服端通用效果持有不匹配
                                {
                                    _data.isActivate = false;
                                    return false;
                                }
                                _data.isActivate = false;
                            }
                        }
                        else
                        {
                            // Same rule when the current time point does not match the line's
                            // ActiveTime.
                            if (item.Value[i].CmdLine == Utility.HEffectStatckCmd || item.Value[i].CmdLine == Utility.HNormalBattleActivate_Cmd)  //客户端完全正常效果
                            {
                                _data.isActivate = false;
                                return false;
                            }
                            _data.isActivate = false;
                        }
                        _data.effectTarget = _item;
                        effectTargetList.Add(_data);
                    }

                    // 循环剔除 不存在的攻击效果
                    for (int i = effectTargetList.Count - 1; i > 0; i--)
                    {
                        // The loop starts at 1 because each record is compared with the one before
                        // it; a record whose TargetDefault after ':' is no_before_effect_target
                        // becomes active only if its cardList has more cards than the previous
                        // record's selectNum, e.g. 2 cards against selectNum 1.
                        if (!string.IsNullOrEmpty(effectTargetList[i].cardEffect.TargetDefault))
                        {
                            if (effectTargetList[i].cardEffect.TargetDefault.Split(':')[1] == CustomType.no_before_effect_target.ToString())
                            {
                                if (effectTargetList[i].cardList.Count > effectTargetList[i - 1].selectNum)  //不重复数据个数多于需要选择的
                                {
                                    effectTargetList[i].isActivate = true;
                                }
                                else
                                {
                                    effectTargetList[i].isActivate = false;
                                    if (effectTargetList[i].cardEffect.CmdLine == Utility.HEffectStatckCmd)
                                    {
                                        return false;
                                    }
                                    else if (effectTargetList[i].cardEffect.CmdLine == Utility.HNormalBattleActivate_Cmd)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }

                }
            }

            // The out list holds records from every effect id, and any active record makes the
            // result true.
            if (effectTargetList != null)
            {
                for (int i = 0; i < effectTargetList.Count; i++)
                {
                    if (effectTargetList[i].isActivate)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Looks up one cached effect id and returns true only when the detailed overload produced
        /// at least one active record; an unknown id or a cached null list gives false.
        /// </summary>
        public bool TestFightActivate_Start(int _effID, out List<EffectTargetData> effectTargetList) //获取能发动的效果
        {
            effectTargetList = new List<EffectTargetData>();
            if (!cardEffDic_ID.ContainsKey(_effID))
            {
                return false;
            }
            if (TestFightActivate_Start(_effID, cardEffDic_ID[_effID], out effectTargetList))
            {
                //设置对应的效果状态
                for (int i = 0; i < effectTargetList.Count; i++)
                {
                    if (effectTargetList[i].isActivate)
                    {
                        return true;
                    }

                }
            }
            return false;
        }
        /// <summary>
        /// Like TestFightActivate but for one effect id. A failing normal-battle line does not end
        /// the check; it clears _isActibate, and all normal-battle records are then dropped from
        /// the output. Use limits and failing stack lines still return false; otherwise this
        /// returns true, so callers must read the isActivate flags.
        /// </summary>
        public bool TestFightActivate_Start(int _effID, List<Lorlania.CardEffect> effList, out List<EffectTargetData> effectTargetList) //获取能发动的效果
        {
            effectTargetList = new List<EffectTargetData>();
            bool _isActibate = true; //可激活

            if (effList != null && effList.Count > 0)
            {
                // One list shared by all lines of the effect, so each follow-up line works on the
                // targets left by the lines before it.
                List<CardData> itemList = new List<CardData>();
                for (int index = 0; index < effList.Count; index++)
                {
                    if (!FightStaticData.CanUserEff(GameStaticData.PlayerID,ID, effList[index].Id))
                    {
                        FightDebug.Log("    效果使用上限  ---------- ");
                        return false;
                    }
                    Lorlania.CardEffect _data = effList[index];
                    EffectTargetData _effectTargetData = new EffectTargetData();
                    EffectTargetItem _item = new EffectTargetItem();
                    _item.ceID = _data.Id;
                    _effectTargetData.type = 0;
                    _effectTargetData.effShowID = _effID;
                    _effectTargetData.cardEffect = _data;
                    _effectTargetData.fightPos = fightSite;    //当前所处战术位置
                    _effectTargetData.isFightCoass = false;    //攻击阶段新增标记

                    SelectTarget(effList[index].TargetObjectChoose, _effectTargetData);


                    if (!string.IsNullOrEmpty(_data.TargetArea)) //检查区域 目前主要判断  道路
                    {
                        string[] _split_1 = _data.TargetArea.Split(':');
                        if (_split_1[1].Split('|').Length > 1) //60030001 卡牌 TargetArea 中配置 跨区域选择   进入手牌空间 选择对方不同玩法盟军
                        {
                            if ((_effectTargetData.type == 1 || _effectTargetData.type == 2) && TestMultArea(effList[index].TargetArea)) //检定按钮类型都是 2 个阵营情况下
                            {
                                _effectTargetData.type = 3;
                                _effectTargetData.targetFrom = 999;  // 跨区域选择 用于进入手牌情况
                            }
                        }
                        else if (_data.TargetArea.Contains(ParamType.road.ToString())) //检查区域是否包含道路  如果包含则取消获取其他目标列表
                        {
                            FightDebug.Log("-------  +++++++++++ ------------- 包含 --- ");

                            _effectTargetData.targetFrom = 1;
                        }
                        else //默认不是道路的情况下 
                        {
                            string[] _split_2 = _split_1[1].Split('-');

                            _effectTargetData.targetFrom = int.Parse(_split_2[0]);
                        }
                    }
                    if (FightStaticData.TestFightPoint(_data.ActiveTime))
                    {
                        // EffectLine modulo 1000 gives the line's position; 1 or less is a first
                        // line, e.g. "12003" gives 3.
                        int _effValue = int.Parse(_data.EffectLine) % 1000;
                        if (_effValue > 1 && ActivateEffect_BeforeTarger(_data, itemList))	//1-x 之前存在1 效果激活
                        {
                            _effectTargetData.isActivate = true;
                        }
                        else if (_effValue > 1 && GetEffectTarget_BeforeTarger(_data, itemList,ref itemList))	//要求时间点 
                        {
                            _effectTargetData.cardList = itemList;
                            _effectTargetData.isActivate = true;
                        }
                        else if (ActivateEffect(_data))	//判断效果是否可以激活    
                        {
                            if (GetEffectTarget_BeforeTarger(_data, itemList,ref itemList)) //判断是前置目标列表  需要根据原目标继续判定
                            {
                                _effectTargetData.cardList = itemList;
                            }
                            else
                            {
                                GetEffectTarget(_data, (List<CardData> data) =>  // 获取效果目标
                                {
                                    itemList = data;
                                });
                                _effectTargetData.cardList = itemList;
                            }
                            _effectTargetData.isActivate = true;
                            Lorlania.TargetActivation _tdata = GameStaticData.GetTargetActivation(int.Parse(_data.TargetActivationId.Split(',')[0]));
                            if (ActionType.SPECIAL_SUMMON.ToString().ToLower() == _tdata.TargetActivation_) // 存在上场判订
                            {
                                _effectTargetData.posParam = _tdata.TargetParameter; //赋值上场参数
                                GetSelectTargetParam(_data.TargetDetail, ref _effectTargetData); // 解析 Detail 重要参数
                                GetSelectTargetParam(_data.TargetTail, ref _effectTargetData); // 解析 Tail 重要参数

                                if (_effectTargetData.selectNum > 0)
                                {
                                    _item.Actionparams = new List<string>();
                                    for (int ii = 0; ii < _effectTargetData.selectNum; ii++)
                                    {
                                        _item.Actionparams.Add("");
                                    }
                                }
                                // When TestSelectPos rejects the record, a stack command ends the
                                // check with false, a normal-battle command marks the record
                                // inactive and later removed, and any other command stays active.
                                if (!CombatManage.Self.combatDataManage.TestSelectPos(_effectTargetData, null)) // 存在选所等
                                {
                                    if (_data.CmdLine == Utility.HEffectStatckCmd)
                                    {
                                        _effectTargetData.isActivate = false;
                                        return false;
                                    }
                                    else if (_data.CmdLine == Utility.HNormalBattleActivate_Cmd)
                                    {
                                        _isActibate = false;
                                        _effectTargetData.isActivate = false;
                                    }
                                    else
                                    {
                                        _effectTargetData.isActivate = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (_data.CmdLine == Utility.HEffectStatckCmd) //卡牌坚挺卡牌效果弹出栈 异常 //北京测试服务器加载内容 与 客服端通用效果持有不匹配
                            {
                                _effectTargetData.isActivate = false;
                                return false;
                            }
                            else if (_data.CmdLine == Utility.HNormalBattleActivate_Cmd)	//客户端完全正常效果
                            {
                                _isActibate = false;
                                _effectTargetData.isActivate = false;
                            }
                            else
                            {
                                _effectTargetData.isActivate = false;
                            }
                        }
                    }
                    else
                    {
                        if (_data.CmdLine == Utility.HEffectStatckCmd) //卡牌坚挺卡牌效果弹出栈 异常 //北京测试服务器加载内容 与 客服端通用效果持有不匹配
                        {
                            _effectTargetData.isActivate = false;
                            return false;
                        }
                        else if (_data.CmdLine == Utility.HNormalBattleActivate_Cmd)	//客户端完全正常效果
                        {
                            _isActibate = false;
                            _effectTargetData.isActivate = false;
                        }
                        else
                        {
                            _effectTargetData.isActivate = false;
                        }
                    }
                    _effectTargetData.effectTarget = _item;
                    effectTargetList.Add(_effectTargetData);


                }
            }
            // Iterates over a copy so records can be removed from the out list during the loop.
            List<EffectTargetData> _effectTargetList = new List<EffectTargetData>(effectTargetList);
            for (int i = 0; i < _effectTargetList.Count; i++)
            {
                if ((!_isActibate) && _effectTargetList[i].cardEffect.CmdLine == Utility.HNormalBattleActivate_Cmd) //客户端完全正常效果
                {
                    effectTargetList.Remove(_effectTargetList[i]);

                }
            }
            return true;
        }

        /// <summary>
        /// Feeds the condition strings through GetCardDataList in a fixed order (Default, Owner,
        /// Area, Select, Tail, Target, Detail), each step filtering the previous result, then
        /// applies the custom checks of Default and Detail. The effect also needs GetEffectTarget
        /// to pass, so a line whose conditions hold still fails without valid targets.
        /// </summary>
        public bool ActivateEffect(Lorlania.CardEffect cardEffect) //判断当前状态下是否能发动该效果
        {
            List<CardData> conditionCardList = new List<CardData>(); //临时的 效果作用目标
            bool isThrough = true; //验证是否可以继续
            if (!string.IsNullOrEmpty(cardEffect.ConditionDefault)) // 卡牌持有者条件初步筛查
            {
                // The list starts empty, so only a clause that builds its own cards, such as a
                // player or card clause, can yield candidates here; each step overwrites
                // isThrough, so a later non-empty step can set it back to true.
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionDefault, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionOwner)) // 卡牌持有者条件初步筛查
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionOwner, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionArea)) //1 生效条件区域判定 正常第一个参数肯定为区域判定
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionArea, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionSelect)) // 卡牌持有者条件初步筛查
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionSelect, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionTail)) // 额外条件判定
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionTail, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionTarget)) // 条件目标判定
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionTarget, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionDetail))
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionDetail, conditionCardList, ref isThrough);
            }

            // Only Default and Detail get the custom rules of TestSpecialCustom; for any other key
            // these calls return the list unchanged.
            conditionCardList = TestSpecialCustom(cardEffect.ConditionDefault, conditionCardList, ref isThrough);
            conditionCardList = TestSpecialCustom(cardEffect.ConditionDetail, conditionCardList, ref isThrough);

            if (isThrough && GetEffectTarget(cardEffect, null)) //判定结构列表是否可行性
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Acts only when the parameter's key is "custom". not_exist passes only on an empty list;
        /// num passes when the list has at least the given number; no_card removes this card from
        /// the caller's list in place and fails if nothing is left; any other custom value only
        /// fails on an empty list.
        /// </summary>
        public List<CardData> TestSpecialCustom(string _param, List<CardData> _list, ref bool isThrough)
        {
            if (!string.IsNullOrEmpty(_param))
            {
                string[] _split = _param.Split(':');
                if (_split[0] == ParamType.custom.ToString())
                {
                    if (_split[1].Contains(CustomType.not_exist.ToString()))
                    {
                        if (_list == null || _list.Count == 0)
                        {
                            isThrough = true;
                        }
                        else
                        {
                            isThrough = false;
                        }
                    }
                    else if (_split[1].Contains(CustomType.num.ToString()))
                    {
                        // The count is the last '-' piece: "custom:num-3" needs 3 cards,
                        // other_field_unit uses the opponent's SquareCids count, and a piece that
                        // does not parse keeps 9999, which no list reaches in practice.
                        string[] _sps = _split[1].Split('-');
                        int _num = 9999;
                        if (_sps[_sps.Length - 1] == CustomType.other_field_unit.ToString())
                        {
                            _num = FightStaticData.GetFightUser(CombatEum.PlayerType.other).SquareCids.Count;
                        }
                        else
                        {

                            try
                            {
                                _num = int.Parse(_sps[_sps.Length - 1]);
                            }
                            catch
                            {

                            }
                        }


                        if (_list != null && (_list.Count >= _num))
                        {
                            isThrough = true;
                        }
                        else
                        {
                            isThrough = false;
                        }
                    }
                    else if (_split[1].Contains(CustomType.no_card.ToString()))  //除去卡牌本身
                    {
                        if (_list != null)
                        {
                            if (_list.Contains(this))
                            {
                                _list.Remove(this);
                            }
                            if (_list.Count == 0)
                            {
                                isThrough = false;
                            }
                        }
                    }
                    else
                    {
                        if (_list == null || _list.Count == 0)
                        {
                            isThrough = false;
                        }
                    }
                }
            }
            return _list;
        }

        /// <summary>
        /// Runs the five target strings through GetCardDataList; if none is set the effect needs no
        /// target and passes. The final check depends on TargetObjectChoose, and the callback
        /// receives the target list only when the check passes.
        /// </summary>
        public bool GetEffectTarget(Lorlania.CardEffect cardEffect, Action<List<CardData>> _event) //获取相关卡牌集合
        {
            bool _isTarget = false;
            List<CardData> targetCardList = new List<CardData>(); //临时的 效果作用目标
            bool isThrough = true; //验证是否可以继续
            if (!string.IsNullOrEmpty(cardEffect.TargetDefault)) // 卡牌持有者条件初步筛查
            {
                _isTarget = true;
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetDefault, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetOwner)) // 卡牌持有者条件初步筛查
            {
                _isTarget = true;
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetOwner, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetArea)) //目标区域
            {
                _isTarget = true;
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetArea, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetDetail)) // 检查区域
            {
                _isTarget = true;
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetDetail, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetTail)) // 目标区域判定
            {
                _isTarget = true;
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetTail, targetCardList, ref isThrough);
            }

            targetCardList = TestSpecialCustom(cardEffect.TargetDefault, targetCardList, ref isThrough);   // 对卡牌持有者和 自身进行特殊判定
            // Applied after the custom rules so the summon filter sees the final candidates; it
            // only trims the list and does not change isThrough.
            targetCardList = TestTechHero(cardEffect.TargetActivationId,targetCardList, ref isThrough); //检查目标列表中重复卡牌数据  不包含使用对象

            if (!_isTarget)
            {
                isThrough = true;
            }
            else if (!string.IsNullOrEmpty(cardEffect.TargetObjectChoose))
            {
                // effect_data_interaction and ids in the multi-target table pass here even if the
                // filters left no cards.
                if (cardEffect.TargetObjectChoose.Contains("effect_data_interaction"))
                {
                    isThrough = true;
                }
                else if (FightStaticData.EffectIDList_multTarget.Contains(int.Parse(cardEffect.CardEffectShowid))) //多目标效果
                {
                    isThrough = true;
                }
                else
                {
                    // The required count is the second '-' piece after ':', e.g.
                    // "choose:assign_target-2" needs 2; "max" only needs one card, and otherwise a
                    // list shorter than the count fails.
                    int _num = int.Parse(cardEffect.TargetObjectChoose.Split(':')[1].Split('-')[1]);//例外效果需要判断
                    if (cardEffect.TargetObjectChoose.Contains("max"))
                    {
                        if (targetCardList == null || targetCardList.Count == 0)
                        {
                            isThrough = false;
                        }
                        else
                        {
                            isThrough = true;
                        }
                    }
                    else
                    {
                        if ((targetCardList == null) || (targetCardList.Count == 0))
                        {
                            isThrough = false;
                        }
                        else if (targetCardList.Count < _num)
                        {
                            isThrough = false;
                        }
                        else
                        {
                            isThrough = true;
                        }
                }
                }
            }
            else if ((targetCardList == null) || (targetCardList.Count == 0))
            {
                isThrough = false;
            }
            if (isThrough && _event != null)
            {
                _event(targetCardList);
            }
            return isThrough;
        }
        /// <summary>
        /// Same filter chain as the bool overload but without TestSpecialCustom or any pass check;
        /// it returns whatever list remains, which may be empty.
        /// </summary>
        public List<CardData> GetEffectTarget(Lorlania.CardEffect cardEffect)  //获取相关卡牌集合
        {
            List<CardData> targetCardList = new List<CardData>(); //临时的 效果作用目标
            bool isThrough = true; //验证是否可以继续
            if (!string.IsNullOrEmpty(cardEffect.TargetDefault)) // 卡牌持有者条件初步筛查
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetDefault, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetOwner)) // 卡牌持有者条件初步筛查
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetOwner, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetArea)) //目标区域
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetArea, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetDetail)) // 检查区域
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetDetail, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetTail)) // 目标区域判定
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetTail, targetCardList, ref isThrough);
            }

            targetCardList = TestTechHero(cardEffect.TargetActivationId,targetCardList, ref isThrough);

            return targetCardList;
        }


        /// <summary>
        /// Checks a follow-up line against the previous line's targets. ConditionDefault must
        /// contain before_effect_target; no_before_effect_target contains that text too and passes
        /// only when the previous list has more than one card.
        /// </summary>
        public bool ActivateEffect_BeforeTarger(Lorlania.CardEffect cardEffect, List<CardData> _list) //判断当前能否激活  前置目标效果
        {
            if (!(cardEffect.ConditionDefault.Contains(CustomType.before_effect_target.ToString())))
            {
                return false;
            }
            if (cardEffect.ConditionDefault.Contains(CustomType.no_before_effect_target.ToString())) // 不用前置
            {
                if (_list != null && (_list.Count > 1))
                {
                    return true;
                }
                return false;
            }
            //
            List<CardData> conditionCardList = new List<CardData>(_list);
            bool isThrough = true;

            if (!string.IsNullOrEmpty(cardEffect.ConditionOwner)) // 卡牌持有者条件初步筛查
            {
                FightDebug.Log(" ---------- *********** ");
                if (cardEffect.ConditionDefault.Contains(CustomType.before_effect_target.ToString()))  // ConditionDefault 作为前置检查  可以检查出  目标效果目标
                {
                    conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionOwner, _list, ref isThrough);
                }
                else
                {
                    conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionOwner, null, ref isThrough);
                }
            }
            FightDebug.Log(" ------------- *********** ////////////   conditionCardList.Count = " + conditionCardList.Count);

            // Area, Select, Tail and Target are applied in order; ConditionDetail and the target
            // checks are not used here, and isThrough holds whatever the last step wrote.
            if (!string.IsNullOrEmpty(cardEffect.ConditionArea)) //1 生效条件区域判定 正常第一个参数肯定为区域判定
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionArea, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionSelect)) // 卡牌持有者条件初步筛查
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionSelect, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionTail)) // 额外条件判定
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionTail, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.ConditionTarget)) // 条件目标判定
            {
                conditionCardList = GetCardDataList(PonditionType.condition, cardEffect, cardEffect.ConditionTarget, conditionCardList, ref isThrough);
            }
            if (isThrough)
            {
                FightDebug.Log(" ------------ 通过 检查 -------------- ");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Narrows the previous line's targets instead of searching again. It needs a non-empty
        /// previous list and a TargetDefault marked before_effect_target or first_effect_target,
        /// and runs Owner, Area, Detail and Tail plus the summon filter; callers pass itemList for
        /// both lists, so success replaces it, e.g. 3 earlier cards filtered by area down to 2.
        /// </summary>
        public bool GetEffectTarget_BeforeTarger(Lorlania.CardEffect cardEffect, List<CardData> _list, ref List<CardData> _listBack) //获取相关卡牌集合
        {
            if (_list == null || _list.Count == 0)
            {
                return false;
            }
            if (!cardEffect.TargetDefault.Contains(CustomType.before_effect_target.ToString()))
            {
                if (!cardEffect.TargetDefault.Contains(CustomType.first_effect_target.ToString()))
                {
                    return false;
                }
            }

            List<CardData> conditionCardList = new List<CardData>(_list); //临时的 效果作用目标
            bool isThrough = true; //验证是否可以继续

            if (!string.IsNullOrEmpty(cardEffect.TargetOwner)) // 卡牌持有者条件初步筛查
            {
                conditionCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetOwner, conditionCardList, ref isThrough);
            }

            if (!string.IsNullOrEmpty(cardEffect.TargetArea)) //1 生效条件区域判定 正常第一个参数肯定为区域判定
            {
                conditionCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetArea, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetDetail)) // 检查区域
            {
                conditionCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetDetail, conditionCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetTail)) // 额外条件判定
            {
                conditionCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetTail, conditionCardList, ref isThrough);
            }
            conditionCardList = TestTechHero(cardEffect.TargetActivationId,conditionCardList, ref isThrough);
            if (conditionCardList == null || conditionCardList.Count == 0) //如果不存在卡牌集合则跳过此操作
            {
                isThrough = false;
            }
            if (isThrough)
            {
                // _listBack is written only on success, so on failure the caller's list keeps its
                // earlier contents.
                _listBack = new List<CardData>(conditionCardList);//将卡牌属性传递至 新的效果目标 
            }
            return isThrough;
        }

        /// <summary>
        /// Same chain as GetEffectTarget but without TargetDetail and without the count in
        /// TargetObjectChoose; an empty result passes only when TargetObjectChoose contains "max",
        /// in which case the callback receives the empty list.
        /// </summary>
        public bool GetEffectTarget_Top(Lorlania.CardEffect cardEffect, Action<List<CardData>> _event) //获取相关卡牌集合  没有  TargetObjectChoose 参数 所有持有此类效果的目标都生效  卡牌 避包 464 保存而使用
        {
            List<CardData> targetCardList = new List<CardData>(); //临时的 效果作用目标
            bool isThrough = true; //验证是否可以继续
            if (!string.IsNullOrEmpty(cardEffect.TargetDefault)) // 卡牌持有者条件初步筛查
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetDefault, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetOwner)) // 卡牌持有者条件初步筛查
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetOwner, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetArea)) //目标区域
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetArea, targetCardList, ref isThrough);
            }
            if (!string.IsNullOrEmpty(cardEffect.TargetTail)) // 目标区域判定
            {
                targetCardList = GetCardDataList(PonditionType.target, cardEffect, cardEffect.TargetTail, targetCardList, ref isThrough);
            }
            targetCardList = TestTechHero(cardEffect.TargetActivationId,targetCardList, ref isThrough);
            if (targetCardList == null || targetCardList.Count == 0)
            {
                if (cardEffect.TargetObjectChoose.Contains("max"))
                {
                    isThrough = true;
                }
                else
                {
                    isThrough = false;
                }
            }

            if (isThrough && _event != null)
            {
                _event(targetCardList);
            }
            return isThrough;
        }

        /// <summary>
        /// Splits the condition into clauses on ';' (intersect mode) or otherwise ',' (union mode),
        /// each "key:value". Every clause tests the same incoming _list, not the running result;
        /// e.g. "area:1,road:2" gives area(L) united with road(L), and with ';' the cards common to
        /// both.
        /// </summary>
        public List<CardData> GetCardDataList(PonditionType paramType, Lorlania.CardEffect cardEffect, string _condition, List<CardData> _list, ref bool isThrough) // 获取目标 和条件判断   isThrough 是否继续 ， 
        {
            List<CardData> _listBack = new List<CardData>(); //反回
            List<CardData> _listTemp = new List<CardData>(); //反回
            string[] _conditionList = null;
            int _condtionType = 1;    // 1 &  2   |
            if (_condition.Contains(";"))
            {
                _condtionType = 2;
                _conditionList = _condition.Split(';');
            }
            else
            {
                _conditionList = _condition.Split(',');
            }
            for (int i = 0; i < _conditionList.Length; i++)
            {
                string[] _cList = _conditionList[i].Split(':');
                if (_cList[0] == ParamType.player.ToString()) // 玩家选取
                {
                    // A player clause ignores the incoming list and passes null, so TestPlayer
                    // loads the whole side from FightStaticData.
                    _listTemp = TestPlayer(cardEffect, _cList[1], null, ref isThrough);
                }
                else if (_cList[0] == ParamType.road.ToString())
                {
                    _listTemp = TestRoad(cardEffect, _cList[1], _list, ref isThrough);
                }
                else if (_cList[0] == ParamType.area.ToString())
                {
                    _listTemp = TestArea(paramType, cardEffect, _cList[1], _list, ref isThrough);
                }
                else if (_cList[0] == ParamType.custom.ToString())
                {
                    _listTemp = TestCustom(cardEffect,  _cList[1], _list, ref isThrough);
                }
                else if (_cList[0] == ParamType.field.ToString())
                {
                    _listTemp = TestField(cardEffect, _cList[1], _list, ref isThrough);
                }
                else if (_cList[0] == ParamType.state.ToString())
                {
                    _listTemp = TestState(cardEffect, _cList[1], _list, ref isThrough);
                }

                if (i == 0)
                {
                    _listBack = _listTemp;
                }
                else
                {
                    if (_condtionType == 2) //交集判断
                    {
                        _listBack = _listBack.Intersect(_listTemp).ToList();
                    }
                    else
                    {
                        _listBack = _listBack.Union(_listTemp).ToList();
                    }
                    _listTemp.Clear();
                }
                // isThrough is forced false whenever the running result is empty after a clause,
                // overriding what the clause's test reported.
                if (_listBack == null || _listBack.Count == 0) //如果不存在卡牌集合则跳过此操作
                {
                    isThrough = false;
                }

            }
            return _listBack;
        }
        /// <summary>
        /// With a list, keeps own or other cards by playerType and returns empty for any other
        /// value. Without a list, loads the matching side's cards, or both sides when neither "own"
        /// nor "other" appears. Lucky coins are left out in both cases.
        /// </summary>
        public List<CardData> TestPlayer(Lorlania.CardEffect cardEffect, string _condition, List<CardData> _list, ref bool isThrough)
        {
            List<CardData> _listBack = new List<CardData>(); //反回
            if (_list != null) // 目标效果中的 目标条件判断
            {
                if (_condition.Contains("own"))
                {
                    for (int j = 0; j < _list.Count; j++)
                    {
                        if (_list[j].playerType == CombatEum.PlayerType.self && _list[j].cID != GameStaticData.LuckyID)
                        {
                            _listBack.Add(_list[j]);
                        }
                    }
                }
                else if (_condition.Contains("other"))
                {
                    for (int j = 0; j < _list.Count; j++)
                    {
                        if (_list[j].playerType == CombatEum.PlayerType.other && _list[j].cID != GameStaticData.LuckyID)
                        {
                            _listBack.Add(_list[j]);
                        }
                    }
                }
                else
                {
                    if (_listBack != null && _listBack.Count > 0)
                    {
                        isThrough = true;
                    }
                    else
                    {
                        isThrough = false;
                    }
                    return _listBack; //当前情况下去掉
                }
            }
            else // 条件效果中的 玩家条件判断
            {
                if (_condition.Contains("own"))
                {
                    _listBack = new List<CardData>(FightStaticData.fightCardDic_self.Values);
                }
                else if (_condition.Contains("other"))
                {
                    _listBack = new List<CardData>(FightStaticData.fightCardDic_other.Values);
                }
                else
                {
                    _listBack = new List<CardData>(FightStaticData.fightCardDic_self.Values);
                    _listBack.AddRange(FightStaticData.fightCardDic_other.Values);
                }

                for (int i = _listBack.Count - 1; i >= 0; i--)
                {
                    if (_listBack[i].cID == GameStaticData.LuckyID)
                    {
                        _listBack.RemoveAt(i);
                    }
                }
            }
            if (_listBack != null && _listBack.Count > 0)
            {
                isThrough = true;
            }
            else
            {
                isThrough = false;
            }
            return _listBack; //当前情况下去掉
        }
        /// <summary>
        /// Keeps only cards whose snapshot Site is "1". Pieces are split on '&amp;' (all must hold)
        /// or '|' (any may hold), each "road[-extra]". Road 6 keeps cards whose converted site is
        /// below 6, road 7 those above 5; other numbers are compared with the road from
        /// SwitchSiteToRoad.
        /// </summary>
        public List<CardData> TestRoad(Lorlania.CardEffect cardEffect, string _condition, List<CardData> _list, ref bool isThrough)
        {

            List<CardData> _listBack = new List<CardData>(); //反回

            string[] _splits_1;
            int _filterType = 1;  // 1 |  2  &

            if (_condition.Contains("&"))
            {
                _filterType = 2;
                _splits_1 = _condition.Split('&'); // 过滤第二条件
            }
            else
            {
                _splits_1 = _condition.Split('|'); // 过滤第二条件
            }

            for (int j = 0; j < _splits_1.Length; j++)
            {
                string[] _splits_2 = _splits_1[j].Split('-');

                for (int i = 0; i < _list.Count; i++)
                {
                    int _road = int.Parse(_splits_2[0]);
                    int _site = _list[i].fightSite;
                    int _roads = CardDataTool.SwitchSiteToRoad(_site); //转化为道路 
                    if (_list[i].fightCard.Site != "1")
                    {
                        continue;
                    }

                    if (_road == 6)  //判断是否是自身道路 卡牌自身道路可以判断当前2路还是 5路
                    {
                        if (CardDataTool.GetFightSite(_site, _list[i].playerType) < 6)
                        {
                            if (!_listBack.Contains(_list[i]))
                            {
                                _listBack.Add(_list[i]);
                            }
                        }
                    }
                    else if (_road == 7)
                    {
                        if (CardDataTool.GetFightSite(_site, _list[i].playerType) > 5)
                        {
                            if (!_listBack.Contains(_list[i]))
                            {
                                _listBack.Add(_list[i]);
                            }
                        }
                    }
                    else if (_roads == _road) //  第一参数  中的  第一个参数 确定第一个归属道路
                    {
                        // The first piece only adds matches; later pieces add in '|' mode,
                        // checking the extra part through EffectMange.TestRoad when there is one,
                        // and remove failing cards in '&' mode. E.g. "2|3" keeps cards on road 2
                        // and road 3.
                        if (j == 0) //第一个区域时  是条件判定 |或&都记录相同数据
                        {
                            if (!_listBack.Contains(_list[i]))
                            {
                                _listBack.Add(_list[i]);
                            }
                        }
                        else // 后方条件筛查  || 或  &&
                        {
                            if (_splits_2.Length > 1)// 存在 –  第二个参数 需要处理
                            {
                                if (EffectMange.TestRoad(_splits_2[1], _road, _roads, _site))  //判断是否存在后置条件并进行判断
                                {
                                    if (_filterType != 2) //|| 条件下有生效
                                    {
                                        if (!_listBack.Contains(_list[i]))
                                        {
                                            _listBack.Add(_list[i]);
                                        }
                                    }
                                }
                                else
                                {
                                    if (_filterType == 2) //&& 条件下不生效
                                    {
                                        if (_listBack.Contains(_list[i]))
                                        {
                                            _listBack.Remove(_list[i]);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (_filterType != 2) //|| 条件下直接添加
                                {
                                    if (!_listBack.Contains(_list[i]))
                                    {
                                        _listBack.Add(_list[i]);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // In '&' mode a card on a different road is removed even if an earlier
                        // piece added it.
                        if (_filterType == 2) //交集时没有匹配则删除
                        {
                            if (_listBack.Contains(_list[i]))
                            {
                                _listBack.Remove(_list[i]);
                            }
                        }
                    }
                }
            }
            if (_listBack != null && _listBack.Count > 0) //如果不存在卡牌集合则跳过此操作
            {
                isThrough = true;
            }
            else
            {
                isThrough = false;
            }
            return _listBack;

        }

        /// <summary>
        /// Each '|' piece is "area[-extra]" and matches cards whose posType, as an integer, equals
        /// the first number; e.g. "2|3" keeps cards in both areas. Area "1" also requires
        /// CardOnSite 0 or 6, area "2" keeps every card, and others with an extra part defer to
        /// EffectMange.TestArea.
        /// </summary>
        public List<CardData> TestArea(PonditionType paramType, Lorlania.CardEffect cardEffect, string _condition, List<CardData> _list, ref bool isThrough)
        {
            {
                List<CardData> _listBack = new List<CardData>(); //反回

                string[] _splits_1 = _condition.Split('|');

                for (int j = 0; j < _splits_1.Length; j++)
                {
                    string[] _splits_2 = _splits_1[j].Split('-');
                    for (int i = 0; i < _list.Count; i++)
                    {
                        if (_splits_2[0] == ((int)_list[i].posType).ToString()) //第一参数  战斗区域
                        {
                            if (_splits_2[0] == "1") // 包含  战斗区域
                            {
                                if (!_listBack.Contains(_list[i]))
                                {
                                    if (_list[i].fightCard.CardOnSite == 0 || _list[i].fightCard.CardOnSite == 6 || _list[i].fightCard.CardOnSite == 6)
                                    {
                                        _listBack.Add(_list[i]);
                                    }

                                }

                            }
                            else if (_splits_2[0] == "2") // 包含  手牌区域   没有 -2 不存在其他情况  进入此效果后 手牌都能添加
                            {
                                if (!_listBack.Contains(_list[i]))
                                {
                                    _listBack.Add(_list[i]);
                                }

                            }
                            else if (_splits_2.Length > 1)// 存在 第一参数  中的  第二个参数 。 需要进行判断操作
                            {
                                if (EffectMange.TestArea(paramType, _splits_2[1], this, _list[i], cardEffect, _splits_2))  //判断是否存在后置条件并进行判断
                                {
                                    //需要进入后置效果判定
                                    if (!_listBack.Contains(_list[i]))
                                    {
                                        _listBack.Add(_list[i]);
                                    }
                                }
                            }
                            else
                            {
                                if (!_listBack.Contains(_list[i]))
                                {
                                    _listBack.Add(_list[i]);
                                }

                            }

                        }

                    }

                }
                if (_listBack != null && _listBack.Count > 0) //如果不存在卡牌集合则跳过此操作
                {
                    isThrough = true;
                }
                else
                {
                    isThrough = false;
                }
                return _listBack;

            }
        }
        /// <summary>
        /// Same '&amp;' and '|' rules as TestRoad, but each piece is "name-value" and
        /// EffectMange.TestField decides the match; an empty result sets isThrough false, while a
        /// non-empty one leaves it as it came in.
        /// </summary>
        public List<CardData> TestField(Lorlania.CardEffect cardEffect, string _condition, List<CardData> _list, ref bool isThrough)
        {
            List<CardData> _listBack = new List<CardData>(); //反回
            string[] _splits_1;

            int _filterType = 1; // 1 |  2  &

            if (_condition.Contains("&"))
            {
                _filterType = 2;
                _splits_1 = _condition.Split('&'); // 过滤第二条件
            }
            else
            {
                _splits_1 = _condition.Split('|'); // 过滤第二条件
            }

            for (int j = 0; j < _splits_1.Length; j++)
            {
                string[] _splits_2 = _splits_1[j].Split('-');


                for (int i = 0; i < _list.Count; i++)
                {
                    if (EffectMange.TestField(_splits_2[0], _splits_2[1], _list[i]))	//判断符合当前条件的相关卡牌//
                    {
                        if (j == 0) //第一个区域时  是条件判定 |或&都记录相同数据
                        {
                            if (!_listBack.Contains(_list[i]))
                            {
                                _listBack.Add(_list[i]);
                            }
                        }
                        else // 后方条件筛查  || 或  &&
                        {
                            if (_filterType != 2) //|| 条件下直接添加
                            {
                                if (!_listBack.Contains(_list[i]))
                                {
                                    _listBack.Add(_list[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (_filterType == 2) //交集时没有匹配则删除
                        {
                            if (_listBack.Contains(_list[i]))
                            {
                                _listBack.Remove(_list[i]);
                            }
                        }
                    }
                }

            }
            if (_listBack.Count == 0)
            {
                isThrough = false;
            }

            _list = _listBack;

            return _listBack;

        }

        /// <summary>
        /// Keeps cards carrying any of the '|' listed status keys, checked through isContainState;
        /// e.g. "2001|2002" keeps cards with either.
        /// </summary>
        public List<CardData> TestState(Lorlania.CardEffect cardEffect, string _condition, List<CardData> _list, ref bool isThrough)
        {
            List<CardData> _listBack = new List<CardData>(); //反回
            string[] _splits_1 = _condition.Split('|');
            for (int j = 0; j < _splits_1.Length; j++)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    int _stateID = int.Parse(_splits_1[j]);
                    if (_list[i].isContainState(_stateID)) //第一参数  战斗区域
                    {
                        if (!_listBack.Contains(_list[i]))
                        {
                            _listBack.Add(_list[i]);
                        }
                    }

                }

            }
            if (_listBack != null && _listBack.Count > 0) //如果不存在卡牌集合则跳过此操作
            {
                isThrough = true;
            }
            else
            {
                isThrough = false;
            }
            return _listBack;
        }

        /// <summary>
        /// Pieces are split on '-': piece 0 names the rule and, for comparisons, piece 1 is an
        /// OrienType name (case-insensitive) and piece 2 the value. card, own_user, other_user,
        /// user_cost, common_currency and num return early; the rest fall through to the generic
        /// filter below.
        /// </summary>
        public List<CardData> TestCustom(Lorlania.CardEffect cardEffect,  string _condition, List<CardData> _list, ref bool isThrough)
        {
            List<CardData> _listBack = new List<CardData>(); //反回
            string[] _splits_1 = _condition.Split('-'); // 除去状态码   效果外之后的参数
            // A bare "card" returns just this card and passes.
            if (_splits_1[0] == CustomType.card.ToString() && _splits_1.Length == 1)
            {
                if (!_listBack.Contains(this))
                {
                    _listBack.Add(this);
                }
                isThrough = true;
                return _listBack;
            }
            else if (_splits_1[0] == CustomType.own_user.ToString()) //  根据 参数 特殊检查判断
            {
                if (!_listBack.Contains(FightStaticData.PlayerCard_self))
                {
                    _listBack.Add(FightStaticData.PlayerCard_self);
                }
                isThrough = true;
                return _listBack;
            }
            else if (_splits_1[0] == CustomType.other_user.ToString()) //  根据 参数 特殊检查判断
            {
                if (!_listBack.Contains(FightStaticData.PlayerCard_other))
                {
                    _listBack.Add(FightStaticData.PlayerCard_other);
                }
                isThrough = true;
                return _listBack;
            }
            else if (_splits_1[0] == CustomType.user_cost.ToString()) //  根据 参数 特殊检查判断
            {
                // Compares the owner's FightUserBase.Cost with the value, e.g.
                // "user_cost-greate_than_equal-3" passes at cost 3, and returns the owner's player
                // card only on success.
                Lorlania.FightUser _fightUser = FightStaticData.GetFightUser(playerType);
                CardData _fightCard = FightStaticData.GetUserCard(playerType);

                OrienType orien = (OrienType)Enum.Parse(typeof(OrienType), _splits_1[1], true); //枚举取值
                int _value = int.Parse(_splits_1[2]);
                if (CompareValue(orien, _fightUser.FightUserBase.Cost, _value))
                {
                    isThrough = true;
                }
                else
                {
                    isThrough = false;
                }
                if (isThrough)
                {
                    if (!_listBack.Contains(_fightCard))
                    {
                        _listBack.Add(_fightCard);
                    }
                }
                return _listBack;
            }
            else if (_splits_1[0] == CustomType.common_currency.ToString()) //      //  common_currency  圣骑士 60010001 -  需要查询 圣骑士影响区域玩家持有通货数量  
            {
                Lorlania.FightUser _fightUser = FightStaticData.GetFightUser(playerType);
                CardData _fightCard = FightStaticData.GetUserCard(playerType);
                // Counts the owner's lucky-coin cards and compares that count with the value; the
                // player card is returned whether or not the compare passes, so callers must read
                // isThrough.
                List<CardData> _fightCardList = FightStaticData.GetPlayerLockyCard(playerType); //获取通货  fight_cardID  800
                if (_fightCardList != null)
                {
                    OrienType orien = (OrienType)Enum.Parse(typeof(OrienType), _splits_1[1], true); //枚举取值
                    int _value = int.Parse(_splits_1[2]);
                    isThrough = CompareValue(orien, _fightCardList.Count, _value);
                    //于玩家卡牌对象 相关联生效
                    if (!_listBack.Contains(_fightCard))
                    {
                        _listBack.Add(_fightCard);
                    }
                }
                else
                {
                    isThrough = false;
                }
                return _listBack;
            }
            else if (_splits_1[0] == CustomType.num.ToString()) //              num-less_than_equal-5     根据输入值判定 作用数值
            {
                // Compares the size of the incoming list; "num-less_than_equal-5" with 4 cards
                // passes and returns the incoming list object itself.
                int _value = _list.Count;
                OrienType orien = (OrienType)Enum.Parse(typeof(OrienType), _splits_1[1], true); //枚举取值
                int _orienValue = 999999;
                if (_splits_1[2] == CustomType.other_field_unit.ToString())
                {
                    _orienValue = FightStaticData.GetFightUser(CombatEum.PlayerType.other).SquareCids.Count;//测试代码
                }
                else
                {
                    _orienValue = int.Parse(_splits_1[2]);
                }
                if (CompareValue(orien, _value, _orienValue))
                {
                    _listBack = _list; //将传入的列表 直接传递  为后续使用
                    isThrough = true;
                }
                else
                {
                    isThrough = false;
                }
                return _listBack;
            }
	        else if (_splits_1[0] == CustomType.cost.ToString()) // 如果包含 比较内容为 字符  但条件没有完成 告知客服端通过当前效果
	        {
		        // A non-numeric comparison value fails the clause and hands back the incoming
		        // list; a numeric one goes on to the generic filter.
		        if (_splits_1.Length > 2 && (!CardDataTool.IsIntgerger(_splits_1[2]))) //11111 cost 费用判定
		        {
			        Debug.Log(" --------------- ========================== 判断 比较数值后方字符串不为 数字  获取上一个效果类   跳过 ");
			        isThrough = false;
			        _listBack = _list;
                    return _listBack;
		        }    
	        }
	        else if (_splits_1[0] == CustomType.card_with_army.ToString())
	        {
		        // card_with_army, no_tried and with_injury pre-collect matching cards, then still
		        // fall through to the generic EffectMange.TestCustom pass, which can add more.
		        for (int i = 0; i < _list.Count; i++)
		        {
			        if (_list[i].isAddForces() && _list[i].fightCard.ArmyCids != null && _list[i].fightCard.ArmyCids.Count > 0)  //如果存在军队卡牌
			        {
				        _listBack.Add(_list[i]);
				        isThrough = true;
			        }
		        }
	        }
	        else if (_splits_1[0] == CustomType.no_tried.ToString())
	        {
		        for (int i = 0; i < _list.Count; i++)
		        {
			        if (_list[i].fightCard.TriedState == 1)  //未疲劳
			        {
				        _listBack.Add(_list[i]);
				        isThrough = true;
			        }
		        }
            }
	        else if (_splits_1[0] == CustomType.with_injury.ToString())
	        {
		        for (int i = 0; i < _list.Count; i++)
		        {
			        Debug.Log(" ------------  _list[i].fightCard.Hurt = " + _list[i].fightCard.Hurt);
			        // Hurt below zero counts as injured here.
			        if (_list[i].fightCard.Hurt < 0)  //受伤
			        {
				        _listBack.Add(_list[i]);
				        isThrough = true;
			        }
		        }
	        }



	        // The second piece may join several values with '&' or '|'; this only sets how many
	        // passes are made and whether '&' removals apply, because EffectMange.TestCustom
	        // receives the whole split condition each time.
	        int _filterType = 1; // 1 |  2  &
            string[] _splits_2;
            if (_splits_1.Length > 1)
            {
                if (_splits_1[1].Contains("&"))
                {
                    _filterType = 2; //  多个比较条件时的  过滤类型
                    _splits_2 = _splits_1[1].Split('&'); // 过滤第二条件
                }
                else
                {
                    _splits_2 = _splits_1[1].Split('|'); // 过滤第二条件
                }
            }
            else
            {
                _splits_2 = _condition.Split('|'); // 过滤第二条件
            }

            for (int j = 0; j < _splits_2.Length; j++)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    // EffectCustom 判断方式 
                    if (EffectMange.TestCustom(_splits_1[0], _splits_1, this, _list[i]))	//判断符合当前条件的相关卡牌//
                    {
                        if (j == 0) //第一个区域时  是条件判定 |或&都记录相同数据
                        {
                            if (!_listBack.Contains(_list[i]))
                            {
                                _listBack.Add(_list[i]);
                            }
                        }
                        else // 后方条件筛查  || 或  &&
                        {

                            if (_filterType != 2) //|| 条件下直接添加
                            {
                                if (!_listBack.Contains(_list[i]))
                                {
                                    _listBack.Add(_list[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (_filterType == 2) //交集时没有匹配则删除
                        {
                            if (_listBack.Contains(_list[i]))
                            {
                                _listBack.Remove(_list[i]);
                            }
                        }
                    }
                }
            }

            // no_card keeps the matches but removes this card itself.
            if (_splits_1[0] == CustomType.no_card.ToString())  //除去卡牌本身
            {
                if (_listBack.Contains(this))
                {
                    _listBack.Remove(this);
                }
            }
            else if (_splits_1[0] == CustomType.common_currency.ToString()) //      //  common_currency  圣骑士 60010001 -  需要查询 圣骑士影响区域玩家持有通货数量  
            {
                OrienType orien = (OrienType)Enum.Parse(typeof(OrienType), _splits_1[1], true); //枚举取值
                int _value = int.Parse(_splits_1[2]);

                switch (orien)
                {
                    case OrienType.greate_than:
                        if (_listBack.Count > _value)
                        {
                            isThrough = true;
                        };
                        break;
                    case OrienType.greate_than_equal:
                        if (_listBack.Count >= _value)
                        {
                            isThrough = true;
                        };
                        break;
                    case OrienType.less_than:
                        if (_listBack.Count < _value)
                        {
                            isThrough = true;
                        };
                        break;
                    case OrienType.less_than_equal:
                        if (_listBack.Count <= _value)
                        {
                            isThrough = true;
                        };
                        break;
                    case OrienType.equal_to:
                        if (_listBack.Count == _value)
                        {
                            isThrough = true;
                        };
                        break;

                }
            }
            // An empty result always fails, whatever an earlier branch set.
            if (_listBack.Count == 0)
            {
                isThrough = false;
            }

            return _listBack;
        }
        /// <summary>
        /// Active only when a CombatManage exists and the activation ids belong to a summon effect;
        /// then it keeps the cards not yet taken as hero cards whose tech needs are met by the
        /// owner's Tech, removing duplicates. Other lists come back unchanged.
        /// </summary>
        public List<CardData> TestTechHero(string _aId, List<CardData> _list, ref bool isThrough)
        {
            if (_list == null || _list.Count == 0)
            {
                return _list;
            }
            if(CombatManage.Self == null){
				return _list;
			}
			if(!CombatManage.Self.isSummonEffect(_aId))
            {
                return _list;
            }
            //

            List<CardData> _listBack = new List<CardData>(); //反回
            Lorlania.FightUser _fightUser = FightStaticData.GetNewFightUser(playerType);
            //把目标列表中 没有使用卡牌能力加载本卡牌技绊  并且  已经被选择的过滤掉
            for (int i = 0; i < _list.Count; i++)
            {
                if (!CombatManage.Self.combatDataManage.isHaveHeroCard(_list[i]))
                {
                    if (_list[i].TestTech(_fightUser.FightUserBase.Tech))
                    {
                        if (!_listBack.Contains(_list[i]))
                        {
                            _listBack.Add(_list[i]);
                        }
                    }
                }
            }
            return _listBack;

        }
        //

        public bool CompareValue(OrienType _orienType, int _ownValue, int _value)
        {
            // Returns false for an OrienType not handled here; e.g. greate_than_equal with 3 and 3
            // is true, greate_than with 3 and 3 is false.
            switch (_orienType)
            {
                case OrienType.greate_than:
                    if (_ownValue > _value)
                    {
                        return true;
                    };
                    break;
                case OrienType.greate_than_equal:
                    if (_ownValue >= _value)
                    {
                        return true;
                    };
                    break;
                case OrienType.less_than:
                    if (_ownValue < _value)
                    {
                        return true;
                    };
                    break;
                case OrienType.less_than_equal:
                    if (_ownValue <= _value)
                    {
                        return true;
                    };
                    break;
                case OrienType.equal_to:
                    if (_ownValue == _value)
                    {
                        return true;
                    };
                    break;

            }
            return false;
        }

        /// <summary>
        /// For each effect id, in effList order, whose every cached line has an ActiveTime
        /// containing attack_bonus and at least one line isAktAddEffect accepts, writes that id to
        /// _effID; a later match overwrites an earlier one, e.g. ids 10 and 20 both matching leave
        /// 20.
        /// </summary>
        public bool TestEffEctAtkAdd(ref int _effID) //判断卡牌 特征 持有增加攻击
        {
            if (effList == null)
            {
                // Returns false only when effList or the cache is missing; afterwards it returns
                // true whether or not an id matched, so callers tell a match by _effID changing.
                return false;
            }
            if (cardEffDic_ID == null)
            {
                return false;
            }
            for (int i = 0; i < effList.Count; i++)
            {
                if (cardEffDic_ID.ContainsKey(effList[i]))
                {
                    List<Lorlania.CardEffect> _cardEff = cardEffDic_ID[effList[i]];
                    if (_cardEff != null)
                    {
                        bool _isIColse = true;
                        bool _isIActivate = false;
                        for (int j = 0; j < _cardEff.Count; j++)
                        {
                            if (!_cardEff[j].ActiveTime.Contains(EffTimeType.attack_bonus.ToString()))
                            {
                                _isIColse = false;
                                break;
                            }
                            {
                                int _num = 0; //没有使用
                                if (isAktAddEffect(_cardEff[j].TargetActivationId, ref _num))
                                {
                                    _isIActivate = true;
                                }
                            }
                        }

                        if (_isIColse)
                        {
                            if (_isIActivate)
                            {
                                _effID = effList[i];
                            }
                        }
                    }
                }
            }
            return true;
        }

        public bool TestStateAtkAdd(int _stateID) //判断状态 特型持有增加攻击
        {
            // True only when the id equals atkAddStateID.
            if (atkAddStateID != _stateID)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Scans each comma-separated activation id. ADD_STATUS matches only when its first
        /// parameter equals atkAddStateID, and _num takes the third field, e.g. "2001,1,3" gives 3;
        /// TAKE_DEMAGE never matches; any other action with parameters matches, with _num from the
        /// second field after removing 'x' and 'd', e.g. "x2" gives 2.
        /// </summary>
        public bool isAktAddEffect(string _aID, ref int _num)
        {
            if (string.IsNullOrEmpty(_aID))
            {
                return false;
            }
            string[] _aIDList = _aID.Split(',');
            for (int i = 0; i < _aIDList.Length; i++)
            {
                Lorlania.TargetActivation _target = GameStaticData.GetTargetActivation(int.Parse(_aIDList[i]));
                if (_target != null)
                {
                    if (ActionType.ADD_STATUS.ToString().ToLower() == _target.TargetActivation_)
                    {
                        if (!string.IsNullOrEmpty(_target.TargetParameter)) // 如果注册事件需要执行 检测判断
                        {
                            string[] _p = _target.TargetParameter.Split(',');

                            if (atkAddStateID.ToString() == _p[0])
                            {
                                _num = int.Parse(_p[2]);
                                return true;
                            }
                        }
                    }
                    else if (ActionType.TAKE_DEMAGE.ToString().ToLower() == _target.TargetActivation_)
                    {
                    }
                    else if (!string.IsNullOrEmpty(_target.TargetParameter)) // 如果注册事件需要执行 检测判断
                    {
                        string[] _p = _target.TargetParameter.Split(',');

                        _num = int.Parse(_p[1].Replace("x", "").Replace("d", ""));

                        return true;

                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same shape as TestEffEctAtkAdd but keyed on get_hurt. It uses isBearAddEffect, so the
        /// matches follow bearAddStateID.
        /// </summary>
        public bool TestEffEctBearAdd(ref int _effID) //判断卡牌 特征 持有增加防御
        {
            // Same early exits and overwrite order as TestEffEctAtkAdd; a true result alone does
            // not mean an id was found.
            if (effList == null)
            {
                return false;
            }
            if (cardEffDic_ID == null)
            {
                return false;
            }

            for (int i = 0; i < effList.Count; i++)
            {
                if (cardEffDic_ID.ContainsKey(effList[i]))
                {
                    List<Lorlania.CardEffect> _cardEff = cardEffDic_ID[effList[i]];
                    if (_cardEff != null)
                    {
                        bool _isIColse = true;
                        bool _isIActivate = false;
                        for (int j = 0; j < _cardEff.Count; j++)
                        {
                            if (!_cardEff[j].ActiveTime.Contains(EffTimeType.get_hurt.ToString()))
                            {
                                _isIColse = false;
                                break;
                            }
                            {
                                int _num = 0; //没有使用
                                if (isBearAddEffect(_cardEff[j].TargetActivationId, ref _num))
                                {
                                    _isIActivate = true;
                                }
                            }
                        }

                        if (_isIColse)
                        {
                            if (_isIActivate)
                            {
                                _effID = effList[i];
                            }
                        }
                    }
                }
            }
            return true;

        }
        /// <summary>
        /// Only ADD_STATUS rows whose first parameter equals bearAddStateID match, with _num from
        /// the third field; unlike isAktAddEffect there is no match for other action types.
        /// </summary>
        public bool isBearAddEffect(string _aID, ref int _num)
        {
            if (string.IsNullOrEmpty(_aID))
            {
                return false;
            }
            string[] _aIDList = _aID.Split(',');
            for (int i = 0; i < _aIDList.Length; i++)
            {
                Lorlania.TargetActivation _target = GameStaticData.GetTargetActivation(int.Parse(_aIDList[i]));
                if (_target != null)
                {
                    //判断 状态添加
                    if (ActionType.ADD_STATUS.ToString().ToLower() == _target.TargetActivation_)
                    {
                        if (!string.IsNullOrEmpty(_target.TargetParameter)) // 如果注册事件需要执行 检测判断
                        {
                            string[] _p = _target.TargetParameter.Split(',');

                            if (bearAddStateID.ToString() == _p[0])
                            {
                                _num = int.Parse(_p[2]);
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
