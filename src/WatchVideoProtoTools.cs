/*
 * Replays a recorded fight from a per-user folder of zipped logs under the persistent data path,
 * and reads settlement summaries from the same archives. WatchVideo resets playback state and
 * calls UpzipLog. A missing archive prompts a download whose completion runs EndDownaction. An
 * unzipped log is split into ProtoStrList, then Endaction loads the fight scene and sends a watch
 * request. GetRoomData rebuilds the board from the entry at CurrentSequence, and a single
 * coroutine steps through later entries until a settlement entry opens the game-over view. All
 * state is static and shared across these calls.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System;
using BrinoVex;
using Google.Protobuf;
using Lorlania;
using Zero;
using GalneDor;

public class WatchVideoProtoTools
{
    /// <summary>
    /// Index into ProtoStrList of the entry being replayed; starts at 1 because LoadLocalWatchLog
    /// puts the folder path at index 0, ahead of the file text.
    /// </summary>
    public static int CurrentSequence = 1;
    /// <summary>
    /// Systemtime strings of the current and next entries; FirstNextSequence parses both with
    /// DateTime.Parse to compute the wait between them.
    /// </summary>
    public static string CurrentSequence_Time = "";
    public static string CurrentSequence_Nextime = "";
    public static List<string> ProtoStrList = new List<string>();
    /// <summary>
    /// Settlement logs keyed by GameLog.RoomId; LoadLocalWatchData fills it and each GetDirsZip
    /// call clears it first.
    /// </summary>
    public static Dictionary<string, GameLog> WatchDataList = new Dictionary<string, GameLog>();
    /// <summary>
    /// Evaluated once at type initialization, so it keeps the uid UserInfoModel had at that moment;
    /// archives are read from and written to filepath/roomID.zip.
    /// </summary>
    static string filepath = Application.persistentDataPath + "/CombatData/" + UserInfoModel.Instance.uid;
    /// <summary>
    /// Seconds the playback coroutine waits before dispatching the next entry; set by
    /// FirstNextSequence.
    /// </summary>
    public static double getSeconds = 0;
    public static string roomID;
    public static string videoUrl;
    /// <summary>
    /// Runs after a replay log is unpacked and read; WatchVideo sets it to LoadingWatchFightScene.
    /// </summary>
    private static System.Action Endaction = null;
    /// <summary>
    /// Invoked with true after a downloaded archive has been written to disk.
    /// </summary>
    private static System.Action<bool> EndDownaction = null;
    /// <summary>
    /// Download target; set in DownLogZip and written through by CreatFile.
    /// </summary>
    private static FileInfo file=null;

    /// <summary>
    /// Handle of the pending playback step, kept so StopCancleBattleCoroutine can cancel it before
    /// another starts.
    /// </summary>
    public static Coroutine nextSequenceCoroutine;

    /// <summary>
    /// Unpacks every .zip in filepath in settlement mode and returns the shared WatchDataList that
    /// LoadLocalWatchData fills; roomID is left at the last archive's name.
    /// </summary>
    public static Dictionary<string, GameLog> GetDirsZip() 
    {
        WatchDataList.Clear();
        if (Directory.Exists(filepath))
        {
            //取文件//.zip  直接取出 
            foreach (string fileName in Directory.GetFiles(filepath))
            {
                if(Path.GetExtension(fileName) == ".zip")
                {
                    // Takes the file name up to the first ".zip"; for example abc.zip gives roomID
                    // abc.
                    roomID = Path.GetFileName(fileName).Substring(0, Path.GetFileName(fileName).IndexOf(".zip"));
                    UpzipLog(false);
                }
            }
        }
        return WatchDataList;
    }
    //解压log操作
    /// <summary>
    /// 解压log
    /// </summary>
    /// <param name="isWatchData"> true 是观看数据 otherwise 是皮肤展示数据</param>
    public static void UpzipLog(bool isWatchData)
    {
        // Without a roomID nothing is unpacked, and a message popup is shown instead.
        if (!string.IsNullOrEmpty(roomID))
        {
            // The archive is extracted into filepath, and the loaders then read from and delete
            // filepath/roomID.
            if (!Directory.Exists(filepath + "/" + roomID))
            {
                Directory.CreateDirectory(filepath + "/" + roomID);
            }

            if (File.Exists(filepath + "/" + roomID + ".zip"))
            {
                // true unpacks the replay log, with LoadLocalWatchLog run on completion; false
                // unpacks the settlement summary, with LoadLocalWatchData run on completion.
                if (isWatchData)
                {
                    ZipUtility.UnzipFile(filepath + "/" + roomID + ".zip", filepath, LoadLocalWatchLog);
                }
                else
                {
                    ZipUtility.UnzipFile(filepath + "/" + roomID + ".zip", filepath, LoadLocalWatchData);
                }
            }
            else
            {
                // No local archive: the popup's callback, SendMessageGetRoomidData, starts the
                // download.
                string str = GameStaticData.GetWordValue(241);
                PublicMethodUtils.Instance.SetPopupWindows(2, str, null, SendMessageGetRoomidData);
            }
        }
        else
        {
            string str = GameStaticData.GetWordValue(242);
            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null);
        }
    }

    private static void SendMessageGetRoomidData()
    {
        // Combines the configured video host and port with the videoUrl that WatchVideo stored.
        string urlPath = "http://" + GameStaticData.configvo.Ip_Video + ":" + GameStaticData.configvo.Port_Video + "/" + videoUrl;
        Debug.Log("urlPath:" + urlPath);
        DownLogZip(urlPath);
    }

    private static void DownLogZip(string urlPath)
    {
        // Kept in a static field because CreatFile later writes the downloaded bytes through this
        // FileInfo.
        file = new FileInfo(filepath + "/" + roomID + ".zip");
        // The coroutine runs on the ILBridge singleton, since this static class has no
        // MonoBehaviour of its own.
        ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(DownFile(urlPath));
    }
    

    static IEnumerator DownFile(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        // A failed request only shows a popup; EndDownaction is not invoked, so playback does not
        // continue.
        if (www.error != null)
        {
            string str = GameStaticData.GetWordValue(243);
            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null);
        }
        else if (www.isDone)
        {
            CreatFile(www.bytes);
        }
    }
    static void CreatFile(byte[] bytes)
    {
        // The per-user folder may not exist yet on the first download.
        if (!Directory.Exists(filepath))
        {
            Directory.CreateDirectory(filepath);
        }
        // FileInfo.Create overwrites an existing archive of the same name.
        Stream stream = file.Create();
        stream.Write(bytes, 0, bytes.Length);
        stream.Close();
        stream.Dispose();
        // When WatchVideo was called with isOpenVideo true, this is UpzipLog, which now finds the
        // archive and continues toward playback.
        if (EndDownaction!=null)
        {
            EndDownaction(true);
        }
    }

    /// <summary>
    /// 检查对应的log是否已存在
    /// </summary>
    /// <param name="roomid"></param>
    /// <returns></returns>
    public static bool CheckIsDownFile(string roomid)
    {
        // Returns true only for a non-empty roomid whose archive already exists in filepath;
        // nothing is downloaded.
        if (!string.IsNullOrEmpty(roomid))
        {
            if (File.Exists(filepath + "/" + roomid+".zip"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;

        }
    }


    public static void LoadLocalWatchLog()
    {
        // Cleared first so each replay starts from an empty list.
        ProtoStrList.Clear();
        if (!string.IsNullOrEmpty(roomID))
        {
            string content = "";
            // If video.txt is absent, content stays empty and the list ends up holding a single
            // empty entry.
            if (File.Exists(filepath + "/" + roomID + "/video.txt"))
            {
                // The folder path becomes entry 0 and each line of video.txt follows it, which is
                // why playback starts at index 1.
                content = filepath;
                if (File.Exists(filepath + "/" + roomID + "/video.txt"))
                {
                    string ff = File.ReadAllText(filepath + "/" + roomID + "/video.txt");
                    content += "\n" + ff;

                }

            }
            string[] str = content.Split('\n');
            for (int i = 0; i < str.Length; i++)
            {
                ProtoStrList.Add(str[i]);
            }

            // Clears the read-only flag and deletes the extracted folder recursively, leaving only
            // the zip archive.
            DirectoryInfo di = new DirectoryInfo(filepath + "/" + roomID);
            di.Attributes &= ~FileAttributes.ReadOnly;
            di.Delete(true);
            if (Endaction != null)
            {
                Endaction();
            }

        }

    }
    public static void LoadLocalWatchData()
    {
        string content = "";
        if (!string.IsNullOrEmpty(roomID))
        {
            if (File.Exists(filepath + "/" + roomID + "/settlement.txt"))
            {
                if (File.Exists(filepath + "/" + roomID + "/settlement.txt"))
                {
                    string ff = File.ReadAllText(filepath + "/" + roomID + "/settlement.txt");
                    content +=  ff;

                }
            }

            DirectoryInfo di = new DirectoryInfo(filepath + "/" + roomID);
            di.Attributes &= ~FileAttributes.ReadOnly;
            di.Delete(true);
            // Parses the settlement text as protobuf JSON; Dictionary.Add throws if two archives
            // yield the same RoomId.
            GameLog mm = GameLog.Parser.ParseJson(content);
            WatchDataList.Add(mm.RoomId, mm);
        }
    }

    #region 简单观看视频
    /// <summary>
    /// Resets playback position and timing, then picks what runs after a download: UpzipLog when
    /// isOpenVideo is true, otherwise the caller's action if given; with neither, EndDownaction
    /// keeps its previous value.
    /// </summary>
    public static void WatchVideo(string roomID, string videoUrl, bool isOpenVideo = false, System.Action<bool> action = null)
    {
        CurrentSequence = 1;
        CurrentSequence_Time = "";
        CurrentSequence_Nextime = "";
        getSeconds = 0;
        WatchVideoProtoTools.roomID = roomID;
        WatchVideoProtoTools.videoUrl = videoUrl;
        Endaction = LoadingWatchFightScene;
        if (isOpenVideo)
        {
            EndDownaction = UpzipLog;
        }
        else
        {
            if (action != null)
            {
                EndDownaction = action;
            }

        }
        UpzipLog(true); //解压
    }

    public static void LoadingWatchFightScene()
    {
        // Sets the watch flags before the scene loads; all ILBridge coroutines, including any
        // pending playback step, are stopped first.
        GameUIMgr.GetSingleController<LoadingController>().OpenView("");
        GameStaticData.IsWatchCombat = true;
        GameStaticData.IsWatchVideo = true;
        ASingletonMonoBehaviour<ILBridge>.Ins.StopAllCoroutines();
        ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(ToWatchFightScene());
    }


    public static IEnumerator ToWatchFightScene()
    {
        // Waits two seconds after the loading view opens, then requests the room with Type 1 and
        // switches to the fight scene.
        yield return new WaitForSeconds(2);
        WatchVideoRequest request = new WatchVideoRequest();
        request.RoomID = roomID;
        request.Type = 1;
        MainNetController.Ins.SendMessage<WatchVideoRequest>("WatchVideoHandler", request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        CombatMessageManage.GetSingleton().ToFightScene();
    }
    #endregion

    #region 初始化视频顺序
    /// <summary>
    /// Rebuilds the board from the MatchResponse entry at CurrentSequence, which holds both players
    /// and all cards, then schedules the next step.
    /// </summary>
    public static void GetRoomData()
    {
        {
            // Cleared here, so the check further down always takes the first player's id.
            WatchCombatProtoTools.CurrentOperuid = "";
            WatchCombatProtoTools.WatchCombatMessage ff = LitJson.JsonMapper.ToObject<WatchCombatProtoTools.WatchCombatMessage>(ProtoStrList[CurrentSequence]);
            MatchResponse response = MatchResponse.Parser.ParseJson(ff.messageJson.data);
            FightUser selfdata = null;
            FightUser otherdata = null;
            // Destroys effect objects left over from earlier play before the fight data is reset.
            foreach (var item in Eff_CardEffShoot.mgeObjs)
            {
                UnityEngine.Object.Destroy(item);
            }
            FightStaticData.ClearAttackData();
            FightStaticData.AllFightListInit();
            CombatManage.Self.combatDataManage.ResetList();
            FightStaticData.DataInit();
            FightStaticData.EventInit();
            FightStaticData.Reset();
            FightStaticData.SyncRoomData();
            CombatManage.Self.combatCardInfo.gameObject.SetActive(false);
            CombatManage.Self.SetRoomID(roomID);
            WatchCombatProtoTools.Roomid = roomID;
            // The first fight user is shown as self and the second as other;
            // GameStaticData.PlayerID is switched to the recorded player until ExitWatchVideo
            // restores it.
            selfdata = response.FightUsers[0];
            otherdata = response.FightUsers[1];

            if (string.IsNullOrEmpty(WatchCombatProtoTools.CurrentOperuid))
            {
                WatchCombatProtoTools.CurrentOperuid = selfdata.FightUserBase.Id;
            }

            CombatManage.Self.combatDesktop.SetCost(CombatEum.PlayerType.self, selfdata.FightUserBase.Cost, true);
            CombatManage.Self.combatDesktop.SetCost(CombatEum.PlayerType.other, otherdata.FightUserBase.Cost, true);
            GameStaticData.PlayerID = selfdata.FightUserBase.Id;  //观看战斗视频的时候改为读取存储的uid
            CombatManage.Self.handCardManage_self.SetPlayerData(CombatEum.PlayerType.self, selfdata);
            CombatManage.Self.handCardManage_other.SetPlayerData(CombatEum.PlayerType.other, otherdata);
            CombatManage.Self.handCardManage_self.HandListClear();
            CombatManage.Self.handCardManage_other.HandListClear();
            CombatManage.Self.SetFightData(response.FightUsers, true);
            CombatManage.Self.combatDesktop.SetTech(CombatEum.PlayerType.self, selfdata.FightUserBase.Tech, true);
            CombatManage.Self.combatDesktop.SetTech(CombatEum.PlayerType.other, otherdata.FightUserBase.Tech, true);
            CombatManage.Self.PlayCardGourdAnim(CombatEum.PlayerType.self, 1f);
            CombatManage.Self.ClearHandList();
            CombatManage.Self.PlayCardGourdAnim(CombatEum.PlayerType.other, 1f);
            CombatManage.Self.ClearCombatCardList();
            FightStaticData.SetAllFightCard(response.CardBos);
            CombatManage.Self.handCardManage_self.SetTech(selfdata.FightUserBase.Tech, true);
            CombatManage.Self.handCardManage_self.SetCost(selfdata.FightUserBase.Cost, true);
            CombatManage.Self.handCardManage_other.SetTech(otherdata.FightUserBase.Tech, true);
            CombatManage.Self.handCardManage_other.SetCost(otherdata.FightUserBase.Cost, true);
            // Places each card by owner and site: Site "2" adds it to the owner's hand; Site "1"
            // puts it on the field when no card child with that id exists yet.
            for (int i = 0; i < response.CardBos.Count; i++)
            {
                FightCard card = response.CardBos[i];

                CombatEum.PlayerType playerType = CombatEum.PlayerType.NULL;
                HandCardManage handCardManage = null;
                if (selfdata.FightUserBase.Id == card.Uid)
                {
                    playerType = CombatEum.PlayerType.self;
                    handCardManage = CombatManage.Self.handCardManage_self;
                }
                else if (otherdata.FightUserBase.Id == card.Uid)
                {
                    playerType = CombatEum.PlayerType.other;
                    handCardManage = CombatManage.Self.handCardManage_other;
                }

                {
                    CardData cardData = FightStaticData.GetAllFightCard(playerType, card.Id);
                    if (card.Site == 2.ToString())
                    {
                        handCardManage.AddItem(cardData);
                    }
                    else if (card.Site == 1.ToString())
                    {
                        if (CombatManage.Self.combatDataManage.GetCardChild(playerType, card.Id) == null)
                        {
                            // Only melee and range cards get a field child; CardOnSite 6 and all
                            // other values are only logged.
                            if (card.CardOnSite == (int)CombatEum.FightSite.Melee||card.CardOnSite==(int)CombatEum.FightSite.Range)
                            {
                                var blockuid = card.FieldSite;

                                CombatCardChild cardChild = CombatManage.Self.combatDataManage.SetCardToBattle(playerType, blockuid, cardData);
                                cardChild.SetTroopsData(card.ArmyCids);

                                // A tiredState of 2 marks the placed card as tired.
                                if (cardData.tiredState == 2)
                                {
                                    cardChild.SetTried(true);
                                }
                            }
                            else if(card.CardOnSite==6)
                            {
                                Debug.Log($" -----  部队  单位 -------- ");
                            }
                            else
                            {
                                Debug.Log($" ----- 非 部队  携带单位 -------- ");
                            }


                        }

                  
                    }

                }
            }
            CurrentSequence_Time = ff.messageJson.systemtime;
            // Moves from 1 to 2; FirstNextSequence reads entry 2 only for its timestamp.
            CurrentSequence++;

            FirstNextSequence();
        }
    }

    /// <summary>
    /// The delay is the gap between the two systemtime stamps plus 2 seconds for the exchange and
    /// trigger handlers, or plus 1 for any other entry; for example, 10:00:00 to 10:00:03 with
    /// TakeTriggerHandler gives 5 seconds.
    /// </summary>
    public static void FirstNextSequence()
    {
        WatchCombatProtoTools.WatchCombatMessage ff = LitJson.JsonMapper.ToObject<WatchCombatProtoTools.WatchCombatMessage>(ProtoStrList[CurrentSequence]);

        CurrentSequence_Nextime = ff.messageJson.systemtime;

        DateTime dt1 = DateTime.Parse(CurrentSequence_Time);
        TimeSpan ts_minus = (DateTime.Parse(CurrentSequence_Nextime) - dt1);
        if (ff.messageJson.serviceName.Equals("ExchangeActionHandler"))
        {
            getSeconds = ts_minus.TotalSeconds + 2;
        }
        else if (ff.messageJson.serviceName.Equals("TakeTriggerHandler"))
        {
            getSeconds = ts_minus.TotalSeconds + 2;
        }
        else if (ff.messageJson.serviceName.Equals("PointTriggerHandler"))
        {
            getSeconds = ts_minus.TotalSeconds + 2;
        }
        else
        {
            getSeconds = ts_minus.TotalSeconds + 1;
        }
        StartCancleBattleCoroutine();
    }

    public static void StartCancleBattleCoroutine()
    {
        // Stopping first keeps at most one playback step pending.
        StopCancleBattleCoroutine();
        nextSequenceCoroutine = ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(StartNextSequence());
    }


    /// <summary>
    /// 停止切换协程
    /// </summary>
    public static void StopCancleBattleCoroutine()
    {
        if (nextSequenceCoroutine != null)
        {
            ASingletonMonoBehaviour<ILBridge>.Ins.StopCoroutine(nextSequenceCoroutine);
            nextSequenceCoroutine = null;
        }
    }

    static IEnumerator StartNextSequence()
    {
        // Waits getSeconds, the value last set by FirstNextSequence.
        yield return new WaitForSeconds(float.Parse(getSeconds.ToString()));

        // Incremented before reading, so after GetRoomData leaves the index at 2, the first entry
        // dispatched here is index 3.
        CurrentSequence++;
        // Entries below Count-2 are replayed; with 10 entries, indexes up to 7 are dispatched and
        // index 8 is read as the settlement.
        if (CurrentSequence < ProtoStrList.Count-2)
        {
            try
            {
                CurrentSequence_Time = CurrentSequence_Nextime;
                WatchCombatProtoTools.WatchCombatMessage ff = LitJson.JsonMapper.ToObject<WatchCombatProtoTools.WatchCombatMessage>(ProtoStrList[CurrentSequence]);
                CurrentSequence_Nextime = ff.messageJson.systemtime;
                // Hands the entry to WatchCombatProtoTools, then reschedules itself for the
                // following one.
                WatchCombatProtoTools.GetResponse(LitJson.JsonMapper.ToJson(ff), CombatManage.Self);
                CurrentSequence_Time = ff.messageJson.systemtime;
                StartCancleBattleCoroutine();

            }
            catch (Exception)
            {
                StopCancleBattleCoroutine();
                // Reads the entry's messageJson as FightSettle; only settle.uid is carried into
                // the game-over data.
                FightSettle ff = LitJson.JsonMapper.ToObject<FightSettle>(LitJson.JsonMapper.ToObject<WatchCombatProtoTools.WatchMessage>(ProtoStrList[CurrentSequence]).messageJson);
                Lorlania.Settle settle = new Lorlania.Settle();
                settle.Uid = ff.data.settle.uid;
                CombatManage.Self.combatDesktop.CountDownStop();
                CombatManage.Self.OpenGameOver(settle);
            }
        }
        else
        {
            StopCancleBattleCoroutine();
            FightSettle ff = LitJson.JsonMapper.ToObject<FightSettle>(LitJson.JsonMapper.ToObject<WatchCombatProtoTools.WatchMessage>(ProtoStrList[CurrentSequence]).messageJson);
            Lorlania.Settle settle = new Lorlania.Settle();
            settle.Uid = ff.data.settle.uid;
            CombatManage.Self.combatDesktop.CountDownStop();
            CombatManage.Self.OpenGameOver(settle);
        }
      

    }
    #endregion

    #region 
    /// <summary>
    /// Shapes LitJson fills when reading a settlement entry, reached as
    /// FightSettle.data.settle.uid.
    /// </summary>
    public class FightSettle
    {
        public int sequence { get; set; }
        public Data data { get; set; }
        public string state { get; set; }
        public string serviceName { get; set; }
    }
    public class Data
    {
        public Settle settle { get; set; }
        
    }
    public class Settle
    {
        public string uid { get; set; }
    }
    #endregion
    public static void ExitWatchVideo() 
    {
        // Restores the viewer's own id and name, which replay had replaced, before returning to
        // the main scene.
        GameStaticData.PlayerID =UserInfoModel.Instance.uid;
        GameStaticData.UserName=UserInfoModel.Instance.userName;
        StopCancleBattleCoroutine();
        FightStaticData.ToMainScene();
    }
}
