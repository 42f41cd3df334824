/*
 * Runs a small chat panel for a single friend. It shows the friend's name and head picture, sends
 * the player's typed text to the server, and lays out message bubbles taken from two pools.
 * OpenData opens the panel for a friend, returns any old bubbles and marks the friend online.
 * Callers then add bubbles with SetOwnChatData or SetOtherChatData, and IsChatFriend tells them
 * whether a user name is this panel's friend. Sending does not add a bubble itself, and the static
 * Instance is set whenever the panel is enabled.
 */
using System;
using System.Text.RegularExpressions;
using Google.Protobuf;
using GalneDor;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using Zero;

namespace GalneDor
{
    public class FriendMinChatView : AView
    {
        /// <summary>
        /// Reassigned in OnEnable to the panel being enabled.
        /// </summary>
        public static FriendMinChatView Instance;
        public ScrollRect chatMainScrol;
        public GameObject ChatViewContent;
        public InputField ChatInputown;
        public Button sendBtn;
        public CircleImage HandRolImg;
        public Text NameTxt;
        public GameObject poolParentGo;
        public GameObject otherChatGo;
        public GameObject ownChatGo;

        /// <summary>
        /// Separate pools for the friend's and the player's bubbles; CheckInAllPool tells the
        /// bubbles apart by GameObject name.
        /// </summary>
        private HAPool otherPool;
        private HAPool ownPool;

        #region	--属性定义--
        public FriendData friendData = new FriendData();
        #endregion

        #region	--模块方法--
        #region	--生命周期--
        /// <summary>
        /// FindElement and ElementInit run on every enable, so the widgets are looked up again and
        /// ClearData empties the chat each time the panel appears.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            chatMainScrol = this.FindChild<ScrollRect>("Image/ChatMainScrollView");
            ChatViewContent = FindChild("Image/ChatMainScrollView/Viewport/ChatViewContent");
            ChatInputown = this.FindChild<InputField>("Image/ChatInputown");
            sendBtn = this.FindChild<Button>("Image/SendMessageBtn");
            HandRolImg = this.FindChild<CircleImage>("Image/HandRolImg");
            NameTxt = this.FindChild<Text>("Image/ChatNameTxt");
            poolParentGo = FindChild("Image/poolPraent");
            otherChatGo = FindChild("Image/otherChat");
            ownChatGo = FindChild("Image/OwnChat");
        }
        public void ElementInit()
        {
            sendBtn.onClick.AddListener(() =>
            {
                var rtf = ChatViewContent.GetComponent<RectTransform>();
                // Blank text, or text that IsSensitiveWord flags, is not sent and stays in the
                // input. Otherwise the input is cleared whether or not a message went out,
                // including when online is neither value tested.
                if (ChatInputown.text.Trim().Length > 0 && !GameStaticData.IsSensitiveWord(ChatInputown.text))
                {
                    Debug.Log("friendData.online :" + friendData.online);
                    // A friend marked hide gets a popup built from word entries 254 and 255
                    // instead of a message.
                    if (friendData.online == "hide")
                    {
                        Debug.Log("好友已离线，不能发起聊天");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(254), null, null, GameStaticData.GetWordValue(255), 4, false);
                    }
                    else if(friendData.online == "online")
                    {
                        string chat = ChatInputown.text;
                        Debug.Log("发送自己聊天的信息:" + chat);
                        chat = GameStaticData.GetSensitiveWord(chat);
                        Debug.Log("发送自己聊天的信息_屏蔽后:" + chat);
                        var serverData = new Chat
                        {
                            UserName = UserInfoModel.Instance.userName,
                            FriendName = friendData.UserName,
                            FriendNick = friendData.NickName,
                            FriendHead = friendData.headPicture,
                            UserHeadPicture = UserInfoModel.Instance.headPicture,
                            UserNickName = UserInfoModel.Instance.nickname,
                            Type = "friend",
                            Message = chat,
                            Start = "0",
                            Length = "1",
                        };
                        // The message goes out under the ChatHandler name with its protobuf bytes;
                        // Start and Length are fixed strings, and the processed text from
                        // GetSensitiveWord is what is sent.
                        ASingleton<MainNetController>.Ins.SendMessage<Chat>("ChatHandler", serverData, serverData.ToByteArray(), "", "");
                    }
                    ChatInputown.text = "";
                }
            });
            otherPool = HAPoolManager.Instance.GetHAPool("otherPoolChatMin");
            ownPool = HAPoolManager.Instance.GetHAPool("ownPoolChatMin");
            ClearData();
        }
        /// <summary>
        /// Rebuilds the layout first so that sizeDelta counts bubbles added this frame. Content
        /// taller than 412.9 is moved up by the excess: a height of 600 gives an anchored y of
        /// 187.1. Shorter content is left where it is.
        /// </summary>
        public void SetCahtContentPostion()
        {
            RectTransform rtf = ChatViewContent.GetComponent<RectTransform>();
            LayoutRebuilder.ForceRebuildLayoutImmediate(rtf);
            if (rtf.sizeDelta.y > 412.9f)
            {
                rtf.anchoredPosition = new Vector2(rtf.anchoredPosition.x, rtf.sizeDelta.y - 412.9f);
            }
        }

        /// <summary>
        /// The name is set so that CheckInAllPool can later return the bubble to ownPool; SetParent
        /// with false keeps the bubble's local position and scale.
        /// </summary>
        public void SetOwnChatData(string chat, string time = "")
        {
            GameObject go = ownPool.CheckOut(ownChatGo);
            go.name = "OwnChat";
            OwnChat ownChat = CreatElementWithGameObject<OwnChat>(go);
            go.transform.SetParent(ChatViewContent.transform, false);
            ownChat.SetData(chat, time);
            ownChat.SetSizeDeltaOfMinChat();
            ownChat.IsShow = true;
        }

        public void SetOtherChatData(string chat, string time = "")
        {
            GameObject go = otherPool.CheckOut(otherChatGo);
            go.name = "otherChat";
            OtherChat otherChat = CreatElementWithGameObject<OtherChat>(go);
            go.transform.SetParent(ChatViewContent.transform, false);
            otherChat.SetData(chat, time);
            otherChat.SetSizeDeltaOfMinChat();
            otherChat.IsShow = true;
        }
        public bool IsChatFriend(string otherUser)
        {
            if (friendData.UserName == otherUser)
            {
                return true;
            }
            return false;
        }
        public void ClearData()
        {
            ChatInputown.text = "";
            CheckInAllPool();
        }
        public void CheckInAllPool()
        {
            // Walks backwards because each bubble moved under poolParentGo leaves ChatViewContent
            // and shifts the indices after it. Children with any other name stay in place.
            for (int i = ChatViewContent.transform.childCount - 1; i >= 0; i--)
            {
                var go = ChatViewContent.transform.GetChild(i).gameObject;
                if(go.name.Equals("otherChat"))
                {
                    go.transform.SetParent(poolParentGo.transform,false);
                    go.SetActive(false);
                    otherPool.CheckIn(go);
                }
                else if(go.name.Equals("OwnChat"))
                {
                    go.transform.SetParent(poolParentGo.transform, false);
                    go.SetActive(false);
                    ownPool.CheckIn(go);
                }
            }
        }

        /// <summary>
        /// The pattern also matches an empty string, because \d* allows zero digits.
        /// </summary>
        public bool IsIntgerger(string str)
        {
            string pattern = @"^\d*$"; // ^表示开始，\d*表示零个或多个数字，$表示结束
            return Regex.IsMatch(str, pattern);
        }
        public void SetData()
        {
            NameTxt.text = friendData.NickName;
            // A head picture that is not all digits, or has fewer than six characters, becomes
            // 100080: "abc" and "123" both do, and an empty value does through the length check.
            if(!IsIntgerger(friendData.headPicture) || friendData.headPicture.Length < 6)
            {
                friendData.headPicture = "100080";
            }
            HandRolImg.sprite = Zero.ResMgr.Ins.Load<UnityEngine.Sprite>("ui_art/headsmallcoin.ab", friendData.headPicture + ".png");
        }

        /// <summary>
        /// Copies only the user name, nickname and head picture into the panel's own FriendData.
        /// Online is forced to online, so sending works until something else changes it.
        /// </summary>
        public void OpenData(FriendData fdData)
        {
            IsShow = true;
            ClearData();
            friendData.UserName = fdData.UserName;
            friendData.NickName = fdData.NickName;
            friendData.headPicture = fdData.headPicture;
            friendData.online = "online";
            SetData();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Bubbles are returned to their pools before both pools are destroyed.
            CheckInAllPool();
            otherPool.Destory();
            ownPool.Destory();
        }
        #endregion
        #endregion
    }
}
