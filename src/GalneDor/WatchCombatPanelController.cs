/*
 * Runs the spectate room list. On enable it loads and parents the room panel prefab, finds its
 * buttons and scroll view, creates the battle info panel in its empty state, sets up a looping
 * grid of room items and starts a refresh request every 60 seconds on the ILBridge runner. It then
 * registers the favourite-response handler. InitData merges a room list response into itemDatas,
 * which the grid reads through UpdateColFunc by index. Selecting an item passes its room to the
 * battle info panel, and that panel calls back here to favourite a room or to send a delayed watch
 * check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;


namespace GalneDor
{
    public class WatchCombatPanelController : AView
    {
        /// <summary>
        /// Set on each enable; the battle info panel and the list items reach this controller
        /// through it.
        /// </summary>
        public static WatchCombatPanelController Instance;

        public Button closeBtn;

        public Button refreshBtn;
        public ScrollRect scrollRect;
        public GridAndLoop Content;
        public GameObject prefab;
        public List<GameObject> items = new List<GameObject>();
        /// <summary>
        /// Backs the grid: Content.maxIndex is its count and UpdateColFunc reads it by real index.
        /// </summary>
        public List<WatchRoomItem> itemDatas = new List<WatchRoomItem>();
        /// <summary>
        /// One 60 second wait object reused by every pass of RefuseTime.
        /// </summary>
        WaitForSeconds wait = new WaitForSeconds(60);
        /// <summary>
        /// Kept so OnDestroy can stop the loop, which runs on ILBridge rather than on this view.
        /// </summary>
        private Coroutine refuseCoroutine;

        public WatchBattleInfo battleInfo;

        protected override void OnEnable()
        {
            base.OnEnable();
            Debug.Log("OnEnable");
            Instance = this;
            // Order matters: Init looks up children of the loaded panel, and ElementInit uses the
            // refreshBtn that Init found.
            this.LoadResources();
            this.Init();
            this.ElementInit();
            SetMsg();
        }

        public void SetMsg()
        {
            // Registered once per view, from OnEnable; the response toggles favourite state and
            // the user's favourite count.
            MainNetController.Ins.AddMessage("UserFavouriteVideoHandler", (MessageResponse _msg) =>
            {
                // State "1" is success; Type "0" is a removal and decrements the count, Type "1"
                // an addition and increments it.
                if(_msg.State == "1")
                {
                    byte[]buffer=_msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
                    UserFavouriteVideoResponse  res = UserFavouriteVideoResponse.Parser.ParseFrom(ms);
                    if (res.Type == "0")
                    {
                        UserInfoModel.Instance.userFavouriteCnt -= 1;
                    }
                    else if (res.Type == "1")
                    {
                        UserInfoModel.Instance.userFavouriteCnt += 1;
                    }
                    Debug.Log("++++++++++++  UserFavouriteVideoHandler  is error +++++++++"+res.RoomId);
                    for (int i = 0; i < itemDatas.Count; i++)
                    {
                        if (itemDatas[i].RoomId == res.RoomId)
                        {
                            // Type becomes the new IsFavourite, and isContainRoom then pushes the
                            // room to the battle info panel, which redraws the favourite label if
                            // that room is shown.
                            itemDatas[i].IsFavourite = int.Parse(res.Type );
                            isContainRoom(itemDatas[i]);
                        }
                    }
                }
                else
                {
                    // State "27" shows a popup with a word-table text; every failure is logged.
                    if(_msg.State == "27")
                    {
                        BrinoVex.PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(367));
                    }
                    Debug.Log("++++++++++++  UserFavouriteVideoHandler  is error +++++++++" + _msg.Msg);
                }
            }
            );
        }
        public override void LoadResources()
        {
            base.LoadResources();
            GameObject pre = ResMgr.Ins.Load<GameObject>("ui_prefab/temppanel.ab", "WatchRoom.prefab");
         Instantiate(pre);
            Debug.Log("WatchCombatPanelController");
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            Debug.Log("+++++++++++++++++++++WatchCombatPanelController:Init+++++++++++++++++++++");
            this.closeBtn = this.FindChild<Button>("closeBtn");
            this.refreshBtn = this.FindChild<Button>("refreshBtn");
            this.scrollRect = this.FindChild<ScrollRect>("ScrollView");
            battleInfo = WatchBattleInfo.CreatElementWithGameObject<WatchBattleInfo>(FindChild("battleInfo"));
            // Null puts the battle info panel into its tile state with no room shown.
            battleInfo.InitBattleInfo(null);
            prefab = ResMgr.Ins.Load<GameObject>("ui_prefab/temppanel.ab", "WatchRoomItem.prefab");
            Content = CreatElementWithGameObject<GridAndLoop>(FindChild("ScrollView/Viewport/Content"));
            // The grid is cleared and configured with the item prefab before the refresh loop
            // starts, so the first data fills an empty grid.
            Content.ClearPosAndChild();
            Content.SetGridData(prefab, new Vector2(1180, 200), 6, 2, 1, scrollRect,false,1);
            // Started on ILBridge, so the loop keeps running after this view goes away unless
            // OnDestroy stops it.
            refuseCoroutine = ILBridge.Ins.StartCoroutine(RefuseTime());
        }

        /// <summary>
        /// 元素初始化
        /// </summary>
        public void ElementInit()
        {
            // Registers ClosePanel with the top panel under this view's key so the top bar can
            // close it.
            MainTopPanelView.Instance.reAcList.Add("观战", ClosePanel);
            this.refreshBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                this.RefuseData();
            });
        }

        /// <summary>
        ///初始化数据
        /// </summary>
        /// <param name="watchCombatResponse"></param>
        public void InitData(WatchCombat watchCombatResponse)
        {
            // Rooms already held are replaced in place by isContainRoom; new ones are appended.
            // E.g. holding A and B with a response of B' and C: B becomes B', C is added, then A
            // is removed, leaving B' and C.
            for (int i = 0; i < watchCombatResponse.List.Count; i++)
            {
                if (!isContainRoom(watchCombatResponse.List[i]))
                {
                    itemDatas.Add(watchCombatResponse.List[i]);
                }
            }

            // Rooms that are no longer live are dropped, so itemDatas matches the response.
            itemDatas.RemoveAll(d => !watchCombatResponse.List.Contains(d));
            // The grid gets the new count and callback before RePosition redraws the cells.
            Content.maxIndex = itemDatas.Count;
            Content.onInitializeAc = UpdateColFunc;
            Content.RePosition();
        }
        /// <summary>
        /// Matches by RoomId only; on the first match it swaps in the new object and refreshes the
        /// battle info panel as a side effect.
        /// </summary>
        public bool isContainRoom(WatchRoomItem room)
        {
            for (int i = 0; i < itemDatas.Count; i++)
            {
                if (itemDatas[i].RoomId == room.RoomId)
                {
                    itemDatas[i] = room;
                    battleInfo.UpdataBattleInfo(room);
                    return true;
                }
            }
            return false;
        }
        public void UpdateColFunc(GameObject item, int wrapIndex, int realIndex)
        {

            WatchbattleItemInfo info = WatchbattleItemInfo.CreatElementWithGameObject<WatchbattleItemInfo>(item.gameObject);
            // Cells past the end of itemDatas are left unchanged.
            if (realIndex < itemDatas.Count)
            {
                info.InitData(itemDatas[realIndex]);
            }
        }

        /// <summary>
        /// 进入观战界面
        /// </summary>
        /// <param name="RoomID"></param>
        public void SetWatchCombat(string RoomID)
        {
            Debug.Log("RoomID :"+ RoomID);
            WatchCombatCheckRequest watchCombatCheckRequest = new WatchCombatCheckRequest();
            watchCombatCheckRequest.RoomID = RoomID;
            // The room ID is stored globally at once, while the check request goes out after a 0.8
            // second delay.
            GameStaticData.WatchRoomID = RoomID;
            ILBridge.Ins.StartCoroutine(this.SendWatchCombatCheck(watchCombatCheckRequest));
        }

        /// <summary>
        /// 观战请求
        /// </summary>
        /// <param name="watchCombatCheckRequest">观战请求</param>
        /// <returns></returns>
        private IEnumerator SendWatchCombatCheck(WatchCombatCheckRequest watchCombatCheckRequest)
        {
            yield return new WaitForSeconds(0.8f);
            MainNetController.Ins.SendMessage<WatchCombatCheckRequest>("WatchCombatCheckHandler", watchCombatCheckRequest, watchCombatCheckRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
         }

        private IEnumerator RefuseTime()
        {
            while (true)
            {
                yield return wait;
                // Refreshes only while the panel is shown.
                if (IsShow)
                {
                    Debug.Log("请求刷新数据1");
                    RefuseData();
                }
                else
                {
                    ILBridge.Ins.StopCoroutine(RefuseTime());
                }
            }
           }

        public void RefuseData()
        {
            Debug.Log("请求刷新数据");
            WatchCombatRequest combatRequest = new WatchCombatRequest();
            combatRequest.Combattype = "0";
            MainNetController.Ins.SendMessage<WatchCombatRequest>("WatchCombatHandler", combatRequest, combatRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);

        }

        public void ChouseRoomInfo(WatchRoomItem roomInfo)
        {
            battleInfo.InitBattleInfo(roomInfo);
        }

        /// <summary>
        /// 收藏录像
        /// </summary>
        /// <param name="room">需要收藏的录像所在的房间</param>
        public void SendMessage_UserFavouriteVideo(WatchRoomItem room)
        {
            UserFavouriteVideoRequest userFavouriteVideoRequest = new UserFavouriteVideoRequest();
            userFavouriteVideoRequest.RoomId = room.RoomId;
            // Asks for the opposite of the current state: "1" to add when IsFavourite is 0, "0" to
            // remove otherwise, matching the Type handling in SetMsg.
            userFavouriteVideoRequest.Type = room.IsFavourite == 0 ? "1" : "0";
            MainNetController.Ins.SendMessage<UserFavouriteVideoRequest>("UserFavouriteVideoHandler", userFavouriteVideoRequest, userFavouriteVideoRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="haveac"></param>
        public void ClosePanel(bool haveac)
        {
            Debug.Log("关闭界面");
            // The haveac flag is not read; closing goes through the top panel with the middle
            // panel's close callback.
            MainHallPanelController.Instance.topPanelView.CloseSecondView(MainHallPanelController.Instance.middlePanelView.CloseWatchCombatView);
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
        protected override  void OnDestroy()
        {
            // The null check on ILBridge.Ins skips the stop when the runner no longer exists;
            // since the loop runs there, destroying this view alone would not end it.
            if (refuseCoroutine != null && ILBridge.Ins != null)
            {
                ILBridge.Ins.StopCoroutine(refuseCoroutine);
                refuseCoroutine = null;
            }
            base.OnDestroy();            
        }
    }
}
