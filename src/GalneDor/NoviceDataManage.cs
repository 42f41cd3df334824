/*
 * Runs the new-player tutorial. It loads tutorial step rows from a local SQLite config database
 * into a list, a lookup by GuideID and a grouping by LevelID, then moves a static stage counter,
 * noviceLevel, through a fixed chain of screens, fights and server requests. All state is static,
 * so StaticDataInit_Novice must run before the lookups return anything; until then they return
 * null or 0. ToNextNovive dispatches on noviceLevel, and SendNoviceStep reports the stage to the
 * server unless noviceIntoType is 1. Server replies come back through handlers registered on
 * MainNetController under a message name.
 */
using Lorlania;
using System.Collections.Generic;
using UnityEngine;
using SQLite;
using System.IO;
using System;
using Google.Protobuf;
using System.ComponentModel.Design;
using LitJson;
using Zero;
using BrinoVex;


namespace GalneDor
{
    public class NoviceDataManage
    {
        #region 坐标转换
        //7.07 平移坐标
        public static Vector2 lightSize_fight = new Vector2(8f, 8f);
        //巴顿用手，位置固定
        public static Vector2[] lightPos_fight = new Vector2[]{
                /*自己首次*/new Vector2(-2.64f,-3.34f),//手
                /*自己拿*/new Vector2(-3.1f,-3.34f),
                /*自己选*/new Vector2(-3.5f,-3.34f),
                /*对方拿*/new Vector2(-3.94f,-3.34f),
                /*自己打*/new Vector2(-4.36f,-3.34f),//手
                /*自己地拿*/new Vector2(-2.64f,-3.34f),//手
                /*自己地拿-对方拿*/new Vector2(-3.1f,-3.8f),
                /*自己地-自己选*/new Vector2(-3.5f,-3.8f),
                /*自己地拿-自己拿*/new Vector2(-3.96f,-3.8f),
                /*自己拿换地*/new Vector2(-4.38f,-2.96f),
            };

        //对方
        public static Vector2[] lightPos_fight_other = new Vector2[]{
                /*自己首次*/new Vector2(-4.32f,-3.72f),//手
                /*自己拿*/new Vector2(-3.88f,-3.72f),
                /*自己选*/new Vector2(-3.5f,-3.72f),
                /*对方选*/new Vector2(-3.1f,-3.72f),
                /*对方拿*/new Vector2(-2.66f,-3.72f),
                /*自己打*/new Vector2(-4.32f,-4.06f),//手
                /*自己地拿-对方拿*/new Vector2(-3.9f,-4.06f),
                /*自己地-自己选*/new Vector2(-3.5f,-4.06f),
                /*自己地拿-自己拿*/new Vector2(-3.14f,-4.06f),
                /*自己拿换地*/new Vector2(-3.66f,-4.06f),
          };

        #endregion

        //新手引导ID
        public static int noviceLevel = 0;
        /// <summary>
        /// 新手关卡（noviceLevel）：2 领取卡组，5 打AI
        /// </summary>
        public enum NoviceLevelTyep
        {
            /// <summary>
            /// These values are the stages where ToNextNovive requests the default deck (2) and
            /// where ToAI sets the stage for the AI fight (5).
            /// </summary>
            CardGroup = 2,
            FightAI = 5,
        }
        //表id
        public static int noviceID = 0;
        //玩家的触发战斗类型
        public static string noviceTech_self = "";
        //对面强制的科技
        public static string noviceTech_other = "";
        /// 定义可配置类型
        public static int noviceIntoType = 0;//默认为0  1为可强制进入（进入新手只能点击按钮 /  2 可以按步骤ID走新手任务）

        #region 数据库

        /// <summary>
        /// Opened by StaticDataInit_Novice and kept here. The lookup methods below read only the
        /// in-memory collections built from it.
        /// </summary>
        static SQLiteConnection db_novice = null;

        //新手数据列表
        public static List<NoviceData> noviceDataList;
        //新手数据字典
        static Dictionary<int, NoviceData> noviceDataDic;
        //<章节，guid>架构
        static Dictionary<int, List<NoviceData>> noviceData_Level;

        /// <summary>
        /// 静态数据库初始化
        /// </summary>
        public static void StaticDataInit_Novice()
        {
            // The database path is built from the config root directory, so the file must exist
            // there before this call.
            db_novice = new SQLiteConnection(ConfigMgr.Ins.ConfigsRootDir + "/" + "GameConfig/NoviceData.db", true);

            // Reads every row of the table, then builds both indexes below from this one list.
            noviceDataList = db_novice.Query<NoviceData>("SELECT * FROM novice_data_new");
            FightDebug.Log(" *-*-*-*-*---- StaticDataInit_Novice *** - noviceDataList = " + noviceDataList.Count);
            // Both indexes are created fresh on every call, so calling this again replaces earlier
            // results instead of merging into them.
            noviceDataDic = new Dictionary<int, NoviceData>();
            noviceData_Level = new Dictionary<int, List<NoviceData>>();

            for (int i = 0; i < noviceDataList.Count; i++)
            {

                NoviceData _data = noviceDataList[i];
                int _level = noviceDataList[i].LevelID;

                // When GuideIDs repeat, the first row wins. For example, rows (GuideID 7, level 1)
                // and then (GuideID 7, level 2) leave the first row under key 7, while both rows
                // still appear in the lists for levels 1 and 2.
                if (!noviceDataDic.ContainsKey(_data.GuideID))
                {
                    noviceDataDic.Add(_data.GuideID, _data);
                }
                if (!noviceData_Level.ContainsKey(_level))
                {
                    List<NoviceData> noviceTemd1 = new List<NoviceData>();
                    noviceTemd1.Add(noviceDataList[i]);
                    noviceData_Level.Add(_level, noviceTemd1);
                }
                else
                {
                    if (noviceData_Level[_level] == null)
                    {
                        noviceData_Level[_level] = new List<NoviceData>();
                    }
                    // Skips a row that is already in this level's list, using NoviceData's own
                    // equality.
                    if (!noviceData_Level[_level].Contains(_data))
                    {
                        noviceData_Level[_level].Add(_data);
                    }


                }

            }


        }

        /// <summary>
        /// 根据GuideID获得新手信息
        /// </summary>
        public static NoviceData GetNoviceDataFormId(int _guide)
        {
            // Returns null both before initialisation and for an unknown GuideID, so callers must
            // check for null.
            if (noviceDataDic != null)
            {
                if (noviceDataDic.ContainsKey(_guide))
                {
                    return noviceDataDic[_guide];
                }
            }
            return null;
        }

        /// <summary>
        /// 根据LevelID获得新手信息
        /// </summary>
        public static List<NoviceData> GetNoviceDataFromLevel(int _levelID)
        {
            // Returns the same list object stored in the cache, not a copy, so a caller that edits
            // it changes later lookups too.
            if (noviceData_Level != null)
            {
                if (noviceData_Level.ContainsKey(_levelID))
                {
                    return noviceData_Level[_levelID];
                }
            }
            return null;
        }


        /// <summary>
        /// 获得数据库最大数量
        /// </summary>
        public static int GetNoviceLevelNum()
        {
            // Counts distinct LevelIDs, not rows. For example, 30 rows spread over levels 1–6 give
            // 6.
            if (noviceData_Level != null)
            {
                return noviceData_Level.Count;
            }
            return 0;
        }

        #endregion

        #region 逻辑
        /// <summary>
        /// An instance method that clears static fields, so it affects every user of the class.
        /// noviceIntoType and the tech strings are left unchanged.
        /// </summary>
        public void Reset()
        {
            noviceLevel = 0;
            noviceID = 0;
        }

        //通过章节ID播放当前章节的ID
        /// <summary>
        /// 设置新手章节
        /// </summary>
        public static void SetNoviceLevel(int _level)
        {
            // Plain assignment with no server report; SetNoviceLevelStep and NextNoviceLevel do
            // the reporting.
            noviceLevel = _level;
        }
        /// <summary>
        /// 章节 + 1
        /// </summary>
        public static void NextNoviceLevel()
        {
            // Reports the stage being left and then increments. At stage 3 it sends "3" and ends
            // at 4.
            SendNoviceStep(noviceLevel.ToString());
            noviceLevel += 1;
            SetNoviceLevel(noviceLevel);
            Debug.Log("  ************** ---------- noviceLevel = " + noviceLevel);
        }

        public static void SetNoviceLevelStep(int _level)
        {
            // Reports the target stage first and then assigns it, so the server hears the new
            // value, not the old one.
            SendNoviceStep(_level.ToString());
            noviceLevel = _level;
            SetNoviceLevel(noviceLevel);
            Debug.Log("  ************** ---------- SetNoviceLevelStep = " + noviceLevel);
        }

        /// <summary>
        /// 获取假卡
        /// </summary>
        /// <param name="_playerType">玩家类型</param>
        /// <param name="_index">索引 目前使用的1开始</param>
        /// <param name="_cid">卡牌ID</param>
        /// <returns></returns>
        public static FightCard GetFihgtCard(CombatEum.PlayerType _playerType, string _index, int _cid)
        {
            FightDebug.Log(" --- ++++ _cid = " + _cid);
            // Stats come from the property row that the card's base entry points to through Cpid.
            var cpbase = GameStaticData.GetCardProperty(GameStaticData.GetCardBase(_cid).Cpid);

            FightCard card = new FightCard();
            card.Id = _index;
            card.Cid = _cid;
            card.Uid = GameStaticData.PlayerID;
            // Site and MoveState are fixed values for these tutorial cards, and Id is the caller's
            // string index.
            card.Site = "2";
            // The lucky card keeps FightCard's default Attack and Defense. Every other card copies
            // Attack, and Health goes into Defense.
            if (_cid != GameStaticData.LuckyID)
            {
                card.Attack = cpbase.Attack;
                card.Defense = cpbase.Health;
            }

            //预留位置
            card.MoveState = 2;
            return card;
        }

        public static Vector3 GetTechTypePos(string _str)
        {
            // Matching is case-insensitive, so "O" and "o" give the same point. An unmatched
            // string returns Vector3.zero, and a null string throws in ToLower.
            _str = _str.ToLower();
            switch (_str)
            {
                case "o":
                    return new Vector3(-3.1f, -3.7f, 0f);
                case "f":
                    return new Vector3(-3.5f, -4, 0f);
                case "e":
                    return new Vector3(-4.9f, -3.7f, 0f);
                case "b":
                    return new Vector3(-4.9f, -3.24f, 0f);
                case "h":
                    return new Vector3(-3.5f, -3, 0f);
                case "m":
                    return new Vector3(-3.1f, -3.24f, 0f);
                case ("luck"):
                    return new Vector3(-2.5f,-4.2f);
                default:
                    return Vector3.zero;

            }
        }

        /// <summary>
        /// 设置类型按钮位置
        /// </summary>
        /// <param name="_str"></param>
        /// <param name="_btnTran"></param>
        public static void SetTechBtnPos(string _str, Transform _btnTran)
        {
            // An unmatched string leaves the position at zero, but the button is still moved and
            // sized 150×150 below.
            Vector3 _pos = Vector3.zero;
            _str = _str.ToLower();
            switch (_str)
            {
                case "o":
                    _pos = new Vector3(-200, 110, 0);
                    break;
                case "f":
                    _pos = new Vector3(0, 240, 0);
                    break;
                case "e":
                    _pos = new Vector3(200, 110, 0);
                    break;
                case "b":
                    _pos = new Vector3(200, -120, 0);
                    break;
                case "h":
                    _pos = new Vector3(0, -240, 0);
                    break;
                case "m":
                    _pos = new Vector3(-200, -120, 0);
                    break;
                case ("luck"):
                    _pos = new Vector3(0, -424, 0);
                    break;
            }
            if (_btnTran != null)
            {

                _btnTran.localPosition = _pos;
                // The "luck" button is twice as wide as the tech buttons: 300×150 against 150×150.
                if (_str == "luck")
                {
                    _btnTran.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 150);
                }
                else
                {
                    _btnTran.GetComponent<RectTransform>().sizeDelta = new Vector2(150, 150);
                }
            }

        }


        /// <summary>
        /// 推动新手进度.如果一天中有玩家没有完成新手引导，那么想继续玩可以断线重连继续走新手引导流程；
        /// 如果这一天重连后玩家没有完成新手引导，那么想继续，就需要重连才可以
        /// </summary>
        /// <param name="_value">记录点/Guide 数据表ID</param>
        public static void SendNoviceStep(string _value)
        {
            FightDebug.Log(" *************** -------------  上传新手引导进度 - _value = " + _value);
            FightDebug.Log(" *************** -------------  上传新手引导进度 - GameStaticData.PlayerName = " + GameStaticData.UserName);
            // In forced-entry mode nothing is uploaded, so the server-side step does not change.
            if (NoviceDataManage.noviceIntoType == 1)
            {
                FightDebug.Log(" **********  强制进入新手引导  **** ");
                return;
            }
            UpdateUserStep _userStep = new UpdateUserStep();
            _userStep.UserName = GameStaticData.UserName;
            _userStep.Step = _value;
            // Sent under UpdateUserStepHandler; no reply handler is registered for it here.
            MainNetController.Ins.SendMessage<UpdateUserStep>("UpdateUserStepHandler", _userStep);
        }
        #endregion

        #region 新手引导用

        /// <summary>
        /// Holds the callback from the most recent GetCardGroup call; each call overwrites it.
        /// </summary>
        private static Action event_back = null;

        /// <summary>
        /// 获得卡组合
        /// </summary>
        /// <param name="_event_back"></param>
        public static void GetCardGroup(Action _event_back = null)
        {
            // Removes any earlier entry first, so CallAddDefaultCardGroupHandler is the one
            // registered for this reply.
            if (MainNetController.Ins.protoDic.ContainsKey("AddDefaultCardGroupHandler"))
            {
                MainNetController.Ins.protoDic.Remove("AddDefaultCardGroupHandler");
            }
            MainNetController.Ins.AddMessage("AddDefaultCardGroupHandler", CallAddDefaultCardGroupHandler);
            event_back = _event_back;

            // Always asks for the same preset deck: Id "1" with tech "O".
            UserCardGroup _userCardGroup = new UserCardGroup();
            _userCardGroup.Name = "人类预组";
            _userCardGroup.Tech = "O";
            _userCardGroup.Id = "1";
            AddDefaultCardGroup _defult = new AddDefaultCardGroup();
            _defult.Uid = UserInfoModel.Instance.uid;
            _defult.CardGroupIdList.Add(_userCardGroup);
            MainNetController.Ins.SendMessage<AddDefaultCardGroup>("AddDefaultCardGroupHandler",_defult,_defult.ToByteArray());
            Debug.Log(" 55555555555555555555555555555555  ");
        }

        public static void CallAddDefaultCardGroupHandler(MessageResponse _msg)
        {
            Debug.Log(" ****************** 9999999999999 ---- AddDefaultCardGroupHandler:  "
                + JsonMapper.ToJson(_msg.ToString()));

            // A State of "0" ends here with no action; any other value moves the stage to 3 and
            // shows the deck-received window.
            if (_msg.State != "0")
            {
                SetNoviceLevelStep(3);

                Transform _parent = null;

                // The window's parent is the main hall if it exists, otherwise the login panel,
                // otherwise null.
                if (MainHallPanelController.Instance != null)
                {
                    _parent = MainHallPanelController.Instance.transform;
                }
                else if (LoginRegisterPanelControler.Instance != null)
                {
                    _parent = LoginRegisterPanelControler.Instance.transform;
                }

                // When the window fires its event, the stored caller callback runs first. Then
                // ToNextNovive runs with stage 3 already set, so it opens level selection.
                NoviceWin_GetCroup.Init(_parent).event_back += () =>
                {
                    if (event_back != null)
                    {
                        event_back();
                    }
                    ToNextNovive(_parent);
                };
            }
        }

        /// <summary>
        /// Invoked after a successful default-group reply has been parsed, if something has set it.
        /// </summary>
        private static Action event_getgroup = null;
        private static GetDefaultGroup res = null;
        /// <summary>
        /// 获得服务器默认卡组 - 静态初始化
        /// </summary>
        public static void GetDefaultGroupInit()
        {
            // Registers the handlers for both replies before sending the request, so the first
            // reply has somewhere to go.
            MainNetController.Ins.AddMessage("GetDefaultGroupHandler", CallGetDefaultGroupMessage);
            MainNetController.Ins.AddMessage("AddDefaultCardGroupHandler", CallAddDefaultCardGroupHandler);

            SetGetDefaultGroupMessage();

        }

        /// <summary>
        /// Sends an empty request. The reply goes to whichever handler is registered for
        /// GetDefaultGroupHandler at that moment.
        /// </summary>
        public static void SetGetDefaultGroupMessage()
        {
            GetDefaultGroupRequest _proto = new GetDefaultGroupRequest();
            MainNetController.Ins.SendMessage<GetDefaultGroupRequest>("GetDefaultGroupHandler", _proto, _proto.ToByteArray());
        }

        /// <summary>
        /// 获得服务器卡组合方案回调消息
        /// </summary>
        /// <param name="_msg"></param>
        public static void CallGetDefaultGroupMessage(MessageResponse _msg)
        {

            FightDebug.Log(" --------------- 获得系统默认卡组  回调 --------- Operuid = " + _msg.Operuid);
            if (_msg.State != "0")
            {
                // The message body is turned into a stream by HASocket and then parsed as a
                // protobuf GetDefaultGroup.
                MemoryStream ms = HASocket.ParseMemory(_msg.MessageBody);
                GetDefaultGroup _proto = GetDefaultGroup.Parser.ParseFrom(ms);

                FightDebug.Log(" --------------- 获得系统默认卡组  回调 --------- res = " + _proto.ToString());
                // A new dictionary is built for each reply. Two decks with the same Id in one
                // reply make Add throw.
                CardGroupServerList = new Dictionary<string, UserCardGroup>();

                foreach (var item in _proto.List)
                {
                    CardGroupServerList.Add(item.Id, item);
                }
                if (event_getgroup != null)
                {
                    event_getgroup();
                }

            }
        }

        //服务器数据
        protected static Dictionary<string, UserCardGroup> CardGroupServerList = null;

        #endregion

        #region 游戏中

        /// <summary>
        /// 到AI
        /// </summary>
        public static void ToAI()
        {
            // Marks combat as a tutorial fight and sets the stage to 5 no matter what it was
            // before.
            CombatManage.noviceState = true;
            FightStaticData.fightType = 0;
            noviceLevel = 5;
            SendToAI();
        }


        /// <summary>
        /// 发送AI战斗
        /// </summary>
        public static void SendToAI()
        {
            
            // Registers the AI reply on the login panel, so LoginRegisterPanelControler.Instance
            // must be non-null here. The request itself goes out under GetUserCardGroupHandler.
            MainNetController.Ins.AddMessage(ServiceEnum.GetArtificialIntelligenceHandler.ToString(),
                LoginRegisterPanelControler.Instance.Call_GetAIHandler);
            LoginRegisterPanelControler.Instance.isAICombat = true;
            GetUserCardGroup _proto = new GetUserCardGroup();
            _proto.UserName = UserInfoModel.Instance.userName;
            MainNetController.Ins.SendMessage<GetUserCardGroup>("GetUserCardGroupHandler",_proto,_proto.ToByteArray(), "");
        }

        /// <summary>
        /// 到起名
        /// </summary>
        public static void ToName(Transform _tran)
        {
            // Loads the naming prefab from its asset bundle, creates it under _tran, and names the
            // instance after the prefab.
            GameObject _prefab = ResMgr.Ins.Load<GameObject>("ui_prefab/nicknameprefab.ab", "NickPrefab.prefab");
            NickPrefab _win = ViewFactory.Create<NickPrefab>(_prefab, _tran);
            _win.gameObject.name = _prefab.name;
        }


        /// <summary>
        /// 到下一个新手 // 框架统一用(NoviceDataManage.noviceLevel);
        /// </summary>
        /// <param name="_parent">UI显示父物体 (一般为启动界面GameUIMgr的主界面)</param>
        public static void ToNextNovive(Transform _parent)
        {
            Debug.Log(" 555555555555555 ---------------------  NoviceDataManage.noviceLevel =" + noviceLevel);
            // Any stage of 1 or below starts a tutorial fight and increments first. From 0 the
            // stage becomes 1 before the fight scene loads.
            if (noviceLevel <= 1)
            {
                FightStaticData.DataInit();
                FightStaticData.fightType = -1;
                noviceLevel++;
                SetNoviceLevel(noviceLevel);
                CombatMessageManage.GetSingleton().ToFightScene();
            }
            else if (noviceLevel == 2)
            {
                // Reports "2" and requests the preset deck. The reply handler then moves the stage
                // to 3.
                SetNoviceLevelStep(2);
                GetCardGroup();

            }
            else if (noviceLevel == 3)
            {
                SetNoviceLevelStep(3);
                NoviceWin_SelectLevel.Init(_parent);
            }
            else if (noviceLevel == 4)
            {
                //打副本
                SetNoviceLevelStep(4);
                // Same fight setup as the first branch, but the stage stays at 4 instead of being
                // incremented.
                FightStaticData.DataInit();
                FightStaticData.fightType = -1;
                noviceLevel = 4;
                SetNoviceLevel(noviceLevel);
                CombatMessageManage.GetSingleton().ToFightScene();

            }
            else if (noviceLevel == 5)
            {
                //打AI
                SetNoviceLevelStep(5);
                // ToAI sets the stage to 5 again and sends the AI fight request.
                ToAI();
            }
            else if (noviceLevel == 6)
            {
                Debug.Log("起名");
                ToName(_parent);
            }
            else if (noviceLevel == 7)
            {
                Debug.Log("三选一");
                OpenDefaultGroupUI();
            }
            else
            {
                // Reached only for stages above 7: it reports the stage and keeps it unchanged.
                SetNoviceLevelStep(noviceLevel);
            }

        }

        //打开三选一界面
        public static void OpenDefaultGroupUI()
        {
            Debug.Log(" 99999999999999999999  OpenDefaultGroupUI ---------------");
            // Replaces any handler already registered for this message, such as
            // CallGetDefaultGroupMessage from GetDefaultGroupInit, so later replies to it also
            // come to this lambda.
            if (MainNetController.Ins.protoDic.ContainsKey("GetDefaultGroupHandler"))
            {
                MainNetController.Ins.protoDic.Remove("GetDefaultGroupHandler");
            }
            MainNetController.Ins.AddMessage("GetDefaultGroupHandler", (_msg) => {
                Debug.Log(" 99999999999999999999  OpenDefaultGroupUI ---------------  回调  ------------ ");

                if (_msg.State != "0")
                {
                    MemoryStream ms = HASocket.ParseMemory(_msg.MessageBody);
                    GetDefaultGroup _proto = GetDefaultGroup.Parser.ParseFrom(ms);

                    FightDebug.Log(" --------------- 获得系统默认卡组  回调 --------- res = " + _proto.ToString());
                    CardGroupServerList = new Dictionary<string, UserCardGroup>();

                    foreach (var item in _proto.List)
                    {
                        CardGroupServerList.Add(item.Id, item);
                    }
                    // When reached from stage 7, this reports "7" and moves to 8 before the choice
                    // UI opens.
                    NextNoviceLevel();
                    if (event_getgroup != null)
                    {
                        event_getgroup();
                    }

                    //打开新手三选一界面
                    var dgui =GameUIMgr.GetSingleController<DefaultGroupUI>();
                    // InitData is called through DefaultGroupUI.Instance, not through the
                    // controller returned above.
                    DefaultGroupUI.Instance.InitData(_proto);

                }
            });

            // The request goes out only after the lambda is registered, so the reply has a handler
            // waiting.
            SetGetDefaultGroupMessage();

        }
        #endregion

    }
}
