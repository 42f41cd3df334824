/*
 * Runs a one-to-one friend chat window. One of the OpenData overloads copies a friend's name,
 * nickname, head picture and online state into the shared friendData, resets the window through
 * ClearData, and draws the header through SetData. The buttons read that friendData to build
 * protobuf requests (chat text, battle invite, delete, blacklist), which they send through
 * MainNetController, or they pass the friend on to FriendView and FriendBottomView. Message
 * bubbles come from two HAPool pools, are parented under ChatViewContent and are named "OwnChat"
 * or "otherChat"; CheckInAllPool uses those names to return them. FindElement must run before
 * ElementInit, because the listeners, the pools and ClearData all use the objects it finds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Text.RegularExpressions;
using BrinoVex;
using Zero;
using Lorlania;
using Google.Protobuf;

namespace GalneDor
{
	public class FriendChatView : AView
	{
		/// <summary>
		/// Set to the most recently enabled window, so other views can reach it without holding a
		/// reference.
		/// </summary>
		public static FriendChatView Instance;
		public ScrollRect chatMainScrol;
		public GameObject ChatViewContent;
		public InputField ChatInputown;
		public Button sendBtn;
		public Button OffToBottomBtn;
		public CircleImage HandRolImg;
		public Text NameTxt;
		public Button InviteFightBtn;
		public Button dealBtn;
		public Button priceBtn;
		public Button moreBtn;
		public GameObject moreBg;
		public Button deleBtn;
		public Button reportBtn;
		public Button shieldBtn;
		public Button unshieldBtn;


		public GameObject poolParentGo;
		public GameObject otherChatGo;
		public GameObject ownChatGo;
		/// <summary>
		/// A single object reused for every chat; each OpenData overload overwrites its fields one
		/// by one instead of replacing it, and ClearData leaves it untouched.
		/// </summary>
		public FriendData friendData = new FriendData();
		/// <summary>
		/// Both pools are fetched by name in ElementInit and destroyed in OnDestroy.
		/// </summary>
		HAPool otherPool;
		HAPool ownPool;
		/// <summary>
		/// Tracks whether the moreBg menu is open; the more button toggles it, and ClearData resets
		/// it to closed.
		/// </summary>
		public bool isClickMore=false;
		/// <summary>
		/// Set once a trade request goes out, so further taps on the deal button send nothing until
		/// ClearData resets it when the next chat opens.
		/// </summary>
		public bool isClickAsk=false;
		protected override void OnEnable()
		{
			base.OnEnable();
			Instance = this;
		}

		// Once: the chat box is hidden and shown again for every chat.
		protected override void OnInit(object data)
		{
			base.OnInit(data);
			FindElement();
			ElementInit();
		}

		public void FindElement()
		{
			chatMainScrol = this.FindChild<ScrollRect>("Image/ChatMainScrollView");
			ChatViewContent = FindChild("Image/ChatMainScrollView/Viewport/ChatViewContent");
			ChatInputown = this.FindChild<InputField>("Image/ChatInputown");
			sendBtn = this.FindChild<Button>("Image/SendMessageBtn");
			OffToBottomBtn = this.FindChild<Button>("Image/OffToBottomBtn");
			HandRolImg = this.FindChild<CircleImage>("Image/HandRolImg");
			NameTxt = this.FindChild<Text>("Image/ChatNameTxt");
			InviteFightBtn = this.FindChild<Button>("Image/InviteFightBut");
			dealBtn = this.FindChild<Button>("Image/dealBtn");
			priceBtn = this.FindChild<Button>("Image/priceBtn");
			moreBtn= this.FindChild<Button>("Image/moreBtn");
			moreBg= FindChild("Image/moreBg");

			 deleBtn= this.FindChild<Button>("Image/moreBg/deleBtn");
			 reportBtn= this.FindChild<Button>("Image/moreBg/reportBtn");
			 shieldBtn= this.FindChild<Button>("Image/moreBg/shieldBtn");
			 unshieldBtn= this.FindChild<Button>("Image/moreBg/unshieldBtn");

			poolParentGo = FindChild("Image/poolPraent");
			otherChatGo = FindChild("Image/otherChat");
			ownChatGo = FindChild("Image/OwnChat");
		}

		public void ElementInit()
		{
			sendBtn.onClick.AddListener(() =>
			{
				RectTransform maintransfrom = ChatViewContent.GetComponent<RectTransform>();
				// Input that is empty after trimming, or that IsSensitiveWord flags, is ignored
				// and left in the field; anything else is sent or refused according to the
				// friend's online state.
				if (ChatInputown.text.Trim().Length > 0 && !GameStaticData.IsSensitiveWord(ChatInputown.text))
				{
					Debug.Log("friendData.online :" + friendData.online);
					// Only the exact values "hide" and "online" are handled; any other value sends
					// nothing, but the input is still cleared below.
					if (friendData.online == "hide")
					{
						Debug.Log("好友已离线，不能发起聊天");
						PublicMethodUtils.Instance.SetPopupWindows(1, "好友已离线，不能发起聊天",null,null,"好友聊天",4,false);
					}
					else if(friendData.online == "online")
					{
						string chatData = ChatInputown.text;
						Debug.Log("发送自己聊天的信息:" + chatData);
						// What is sent is the text returned by GetSensitiveWord, not the raw
						// input.
						chatData = GameStaticData.GetSensitiveWord(chatData);
						Debug.Log("发送自己聊天的信息_屏蔽后:" + chatData);
						Chat friendMessSend = new Chat();
						friendMessSend.UserName = UserInfoModel.Instance.userName;
						friendMessSend.FriendName = friendData.UserName;
						friendMessSend.FriendNick = friendData.NickName;
						friendMessSend.FriendHead = friendData.headPicture;
						friendMessSend.UserHeadPicture = UserInfoModel.Instance.headPicture;
						friendMessSend.UserNickName = UserInfoModel.Instance.nickname;
						friendMessSend.Type = "friend";
						friendMessSend.Message = chatData;
						friendMessSend.Start = "0";
						friendMessSend.Length = "1";
						// No bubble is added here; this handler only sends the request.
						MainNetController.Ins.SendMessage<Chat>("ChatHandler", friendMessSend, friendMessSend.ToByteArray(), "", "");
					}
					// Runs after both the refused and the sent case, so the field empties even
					// when the friend was offline.
					ChatInputown.text = "";
				}
			});

			OffToBottomBtn.onClick.AddListener(()=> 
			{
				// Hands the current friend to FriendBottomView's history list before this window
				// hides.
				FriendBottomView.Instance.AddHisMessList(friendData);
				IsShow = false;
			});

			InviteFightBtn.onClick.AddListener(() =>
			{
				// While a battle match is flagged, the tap is ignored with no popup, unlike the
				// trade case below.
				if (MainHallPanelController.Instance.isBattleMatch)
				{
					return;
				}
				if (MainHallPanelController.Instance.isFriendTrade)
				{
					PublicMethodUtils.Instance.SetPopupWindows(1, "正在等待好友交易", null, null, "好友交易",2,false);
					return;
				}
				if (friendData.online == "hide")
				{
					Debug.Log("好友已离线，不能发起邀请对局");
					PublicMethodUtils.Instance.SetPopupWindows(1, "好友已离线，不能发起邀请对局",null,null,"好友对局",4,false);
					return;
				}
				if (friendData.online == "online")
				{
					ApplyFriendBattleRequest askRequest = new ApplyFriendBattleRequest();
					askRequest.UserName = UserInfoModel.Instance.userName;
					askRequest.FriendName = friendData.UserName;
					MainNetController.Ins.SendMessage<ApplyFriendBattleRequest>("ApplyFriendBattleHandler",askRequest, askRequest.ToByteArray(), "", "");
				}
			});

			dealBtn.onClick.AddListener(()=>
			{
				
				if (MainHallPanelController.Instance.isBattleMatch)
				{
					PublicMethodUtils.Instance.SetPopupWindows(1, "正在寻找对局中或者等待邀请中",null,null,"好友交易", 2, false);
					return;
				}
				if (friendData.online == "hide")
				{
					Debug.Log("好友已离线，不能发起交易");
					PublicMethodUtils.Instance.SetPopupWindows(1, "好友已离线，不能发起交易",null,null,"好友交易",4,false);
					return;
				}
				if (isClickAsk == false)
				{
					isClickAsk = true;
					FriendView.Instance.SendAskTrade(friendData);
				}
			});

			priceBtn.onClick.AddListener(()=>
			{

			});

			moreBtn.onClick.AddListener(()=> 
			{
				if (isClickMore)
				{
					isClickMore = false;
					moreBg.SetActive(false);
				}	
				else
				{
					moreBg.SetActive(true);
					isClickMore = true;
				}	
			});

			// Sends only the friend's user name; this window is neither closed nor cleared here.
			deleBtn.onClick.AddListener(()=> 
			{
				DeleteFriend friendMessSend = new DeleteFriend();
				friendMessSend.UserName = friendData.UserName;
				MainNetController.Ins.SendMessage<DeleteFriend>("DeleteFriendHandler", friendMessSend, friendMessSend.ToByteArray(), "", "");
			});

			reportBtn.onClick.AddListener(()=> 
			{

			});

			shieldBtn.onClick.AddListener(()=> 
			{
				AddBlackGroup addBlackGroup = new AddBlackGroup();
				addBlackGroup.UserName = UserInfoModel.Instance.userName;
				addBlackGroup.FriendName = friendData.UserName;
				MainNetController.Ins.SendMessage<AddBlackGroup>("AddBlackGroupHandler", addBlackGroup, addBlackGroup.ToByteArray(), "", "");
			});

			unshieldBtn.onClick.AddListener(()=> 
			{

			});

			// ClearData has to run after the pools are assigned, because CheckInAllPool returns
			// bubbles into them.
			otherPool = HAPoolManager.Instance.GetHAPool("otherPoolChat");
			ownPool = HAPoolManager.Instance.GetHAPool("ownPoolChat");
			ClearData();
		}
		/// <summary>
		/// The layout is rebuilt first, so sizeDelta includes bubbles added this frame. For
		/// example, a content height of 600 sets anchored y to 600 − 412.9 = 187.1, moving the
		/// content up by the overflow; a height of 412.9 or less leaves the position unchanged.
		/// </summary>
		public void SetCahtContentPostion()
		{
			RectTransform maintransfrom = ChatViewContent.GetComponent<RectTransform>();
			LayoutRebuilder.ForceRebuildLayoutImmediate(maintransfrom);
			if (maintransfrom.sizeDelta.y> 412.9f)
			{
				maintransfrom.anchoredPosition =  new Vector2(maintransfrom.anchoredPosition.x,maintransfrom.sizeDelta.y-412.9f);
			}
		}
		/// <summary>
		/// Takes a bubble from ownPool and names it "OwnChat" so CheckInAllPool can recognise it.
		/// It is parented without keeping its world position, then filled and shown.
		/// </summary>
		public void SetOwnChatData(string chat,string time="")
		{
			GameObject god = ownPool.CheckOut(ownChatGo);
			god.name = "OwnChat";
			OwnChat itemview = AView.CreatElementWithGameObject<OwnChat>(god);
			god.transform.SetParent(ChatViewContent.transform,false);
			itemview.SetData(chat,time);
			itemview.IsShow = true;
		}
		/// <summary>
		/// Same steps as SetOwnChatData, using otherPool and the name "otherChat".
		/// </summary>
		public void SetOtherChatData(string chat,string time="")
		{
			GameObject god = otherPool.CheckOut(otherChatGo);
			god.name = "otherChat";
			OtherChat itemview = AView.CreatElementWithGameObject<OtherChat>(god);
			god.transform.SetParent(ChatViewContent.transform, false);
			itemview.SetData(chat,time);
			itemview.IsShow = true;
		}

		/// <summary>
		/// True only when otherUser is exactly equal to friendData.UserName.
		/// </summary>
		public bool IsChatFriend(string otherUser)
		{
			if(friendData.UserName==otherUser)
				return true;
			return false;
		}
		//请除之前此窗口使用过的数据
		public void ClearData()
		{
			isClickAsk = false;
			isClickMore = false;
		moreBg.SetActive(false);
			ChatInputown.text = "";
			CheckInAllPool();
		}
		public  void CheckInAllPool()
		{
			// Walks the children backwards because SetParent removes each bubble from
			// ChatViewContent, which would shift the indices of a forward loop. Children with any
			// other name stay where they are.
			for (int i = ChatViewContent.transform.childCount-1; i >= 0; i--)
			{
				GameObject god = ChatViewContent.transform.GetChild(i).gameObject;
				if (god.name.Equals("otherChat"))
				{
					god.transform.SetParent(poolParentGo.transform, false);
					god.SetActive(false);
					otherPool.CheckIn(god);
				}
				else if (god.name.Equals("OwnChat"))
				{
					god.transform.SetParent(poolParentGo.transform, false);
					god.SetActive(false);
					ownPool.CheckIn(god);
				}
			}
		}
		/// <summary>
		/// Matches strings made only of digits; because of the "*", the empty string also matches.
		/// </summary>
		public bool IsIntgerger(string str)
		{
			string match = "^\\d*$";
			return Regex.IsMatch(str, match);
		}

		public void SetData()
		{
			NameTxt.text = friendData.NickName;
			// A non-numeric picture id, or one shorter than six characters, is replaced with
			// "100080" and written back into friendData; for example "123" becomes "100080", while
			// "100123" is kept.
			if (!IsIntgerger(friendData.headPicture) || friendData.headPicture.Length < 6)
			{
				friendData.headPicture = "100080";
			}
			HandRolImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", friendData.headPicture + ".png");
		}

		/// <summary>
		/// Each overload shows the window, clears the previous chat, copies the friend's fields,
		/// then refreshes the header.
		/// </summary>
		public void OpenData(FriendVo friendMess)
		{
			IsShow = true;
			ClearData();
			friendData.UserName = friendMess.UserName;
			friendData.NickName = friendMess.NickName;
			friendData.headPicture = friendMess.HeadPicture;
			friendData.online = friendMess.Online;
			SetData();
		}

		/// <summary>
		/// A history message carries no online state, so the friend is taken to be online.
		/// </summary>
		public void OpenData(ImHismsg friendMess)
		{
			IsShow = true;
			ClearData();
			friendData.UserName = friendMess.Username;
			friendData.NickName = friendMess.Name;
			friendData.headPicture = friendMess.Photo;
			friendData.online = "online";
			SetData();
		}

		/// <summary>
		/// Copies fields rather than keeping fdData, so later changes to the caller's object do not
		/// reach this window.
		/// </summary>
		public void OpenData(FriendData fdData)
		{
			IsShow = true;
			ClearData();
			friendData.UserName = fdData.UserName;
			friendData.NickName = fdData.NickName;
			friendData.headPicture = fdData.headPicture;
			friendData.online = fdData.online;
			SetData();
		}
		/// <summary>
		/// Bubbles are returned before both pools are destroyed, so none are left parented under
		/// the content.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			CheckInAllPool();
			otherPool.Destory();
			ownPool.Destory();
		}
	}

	public class FriendData
	{
		public string userId { get; set; }
		public string UserName { get; set; }
		public string NickName { get; set; }
		public string headPicture { get; set; }

		public string online { get; set; }
	}
}
