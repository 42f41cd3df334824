using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Bottom bar of the friend panel holding the chats that were put aside: one small head
    /// (FriendNarrowCell) per friend. Clicking a head reopens that chat, its close mark drops it.
    /// </summary>
    public class FriendBottomView : AView
    {
        public static FriendBottomView Instance;

        public GameObject hisContent;
        public GameObject narrowCellGo;
        private List<FriendNarrowCell> cellList = new List<FriendNarrowCell>();

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            hisContent = FindChild("hisScroll/Viewport/Content");
            narrowCellGo = FindChild("narrowCell");
            narrowCellGo.SetActive(false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        private FriendNarrowCell FindCell(string userName)
        {
            foreach (var cell in cellList)
            {
                if (cell.friendData.UserName == userName)
                {
                    return cell;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts a chat aside: the friend gets a head in the bar unless one is already there.
        /// </summary>
        public void AddHisMessList(FriendData friendData)
        {
            if (FindCell(friendData.UserName) != null)
            {
                return;
            }
            GameObject go = GameObject.Instantiate(narrowCellGo, hisContent.transform);
            go.SetActive(true);
            FriendNarrowCell cell = CreatElementWithGameObject<FriendNarrowCell>(go);
            cell.SetData(friendData);
            cell.friendData.online = friendData.online;
            cellList.Add(cell);
        }

        /// <summary>
        /// Drops the friend's head from the bar (their chat is being opened elsewhere).
        /// </summary>
        public void DeleteNarrow(string userName)
        {
            FriendNarrowCell cell = FindCell(userName);
            if (cell != null)
            {
                cellList.Remove(cell);
                cell.OnDestroyGO();
            }
        }

        /// <summary>
        /// A head was clicked: isClose drops the chat, otherwise the chat window opens on that
        /// friend. Either way the head leaves the bar.
        /// </summary>
        public void ClickNarrowCell(FriendData friendData, bool isClose)
        {
            DeleteNarrow(friendData.UserName);
            if (!isClose && FriendChatView.Instance != null)
            {
                string online = friendData.online;
                FriendChatView.Instance.OpenData(friendData);
                FriendChatView.Instance.friendData.online = online;
            }
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
        }
    }
}
