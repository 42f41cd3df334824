/*
 * Builds the friends panel: one FriendListCell per group in a scrolling content area, plus the
 * search, browse and manage toolbars. It also holds the state the group cells read through the
 * static Instance: manage and drag flags, the drop-target index, the header sprites and the friend
 * row template. SetListCellData matches the number of group cells to a GetFriendRes, creating
 * cells it lacks and hiding extra ones. It never calls FriendListCell.SetData itself. The buttons
 * switch listGo and setGo between browse and manage mode, send an add-group request through
 * MainNetController, or open popups via FriendsListPanelController. OnEnable has to run before any
 * cell enables, because cells read the template and sprites from Instance.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using Zero;
using BrinoVex;
using TMPro;

namespace GalneDor
{
    public class FriendListView : AView
    {
        /// <summary>
        /// Group cells read the template, sprites and mode flags through this.
        /// </summary>
        public static FriendListView Instance;

        public Camera currentCamera;
        public InputField findFrd;
        public GameObject friendListContent;  //CreateUsNameItem挂载父物体
        /// <summary>
        /// Group cells in creation order. The search handler assumes that position i here matches
        /// entry i of friendlistRes.List.
        /// </summary>
        public List<FriendListCell> friendList = new List<FriendListCell>();

        [Header("治疗管理/刷新")] public GameObject listGo;
        public GameObject setGo;

        public Button seekPlayBtn;
        public Button listAdminBtn;
        public Button refreshBtn;
        public Button succBtn;
        public Button cancelBtn;
        public Button addlistBtn;

        public Button infoico;
        public Button maillIco;

        public CircleImage HeadIcon;
        public TextMeshProUGUI nickname;
        public TextMeshProUGUI Level;

        /// <summary>
        /// Friend row template, cloned by each FriendListCell for its friends.
        /// </summary>
        [Header("friendlistcell模板")] public GameObject fdTemplateGo;
        /// <summary>
        /// Group cell template, cloned once per group by CreateFriendListItem.
        /// </summary>
        public GameObject fdlistCellGo;


        /// <summary>
        /// normalSp is the plain group header. highLtSp marks the header under a dragged friend.
        /// </summary>
        public Sprite normalSp;
        public Sprite highLtSp;

        /// <summary>
        /// The response from the last SetListCellData call. UpDataGroupData also appends to its
        /// List.
        /// </summary>
        public GetFriendRes friendlistRes;

        /// <summary>
        /// 好友列表视图根据触控状态刷新，而XScroll控制层添加脚本刷新
        /// </summary>
        public ScrollRect rect;

        /// <summary>
        /// Written by FriendListCell.PointEnter while a friend is dragged over a group header.
        /// </summary>
        public int dragGroupId; //管理状态移入组对应组序号
        /// <summary>
        /// Cells show the rename and delete buttons and drag highlights only while this is true.
        /// </summary>
        public bool isClickManage; //是否处于管理状态
        public bool isDragFriend; //可拖拽状态
        
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            currentCamera = Camera.main;
            findFrd = FindChild<InputField>("SeekFriend");
            rect = FindChild<ScrollRect>("FirendScrollView");
            friendListContent = FindChild("FirendScrollView/FirendScrollViewport/FirendScrollViewContent");
            listGo = FindChild("listGo");
            setGo = FindChild("setGo");
            seekPlayBtn = FindChild<Button>("listGo/SeekPlayerbtn");
            infoico = FindChild<Button>("MobileExtra/infoIco");
            listAdminBtn = FindChild<Button>("listGo/FriendAdminbtn");
            refreshBtn = FindChild<Button>("listGo/Refreshbtn");
            succBtn = FindChild<Button>("setGo/successBtn");
            addlistBtn = FindChild<Button>("setGo/AddFriendListBtn");
            fdTemplateGo = FindChild("FriendTemplate");
            fdlistCellGo = FindChild("FriendListCell");

            // Both sprites are loaded from asset bundles once per enable.
            normalSp = ResMgr.Ins.Load<Sprite>("ui_art/friend/friendmobile.ab", "btn_friend_listtree.png");
            highLtSp = ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "chunkline_hover.png");

            HeadIcon = FindChild<CircleImage>("MobileExtra/head");
            nickname =FindChild<TextMeshProUGUI>("MobileExtra/UserName");
            Level =FindChild<TextMeshProUGUI>("MobileExtra/Level/Text (TMP)");

        }
        

        public void ElementInit()
        {

            // The view opens in browse mode: list toolbar shown, manage toolbar hidden.
            listGo.SetActive(true);
            setGo.SetActive(false);

            // All listeners are cleared before re-adding, because OnEnable runs on every
            // re-enable.
            findFrd.onEndEdit.RemoveAllListeners();
            listAdminBtn.onClick.RemoveAllListeners();
            succBtn.onClick.RemoveAllListeners();
            seekPlayBtn.onClick.RemoveAllListeners();
            infoico.onClick.RemoveAllListeners();
            refreshBtn.onClick.RemoveAllListeners();
            addlistBtn.onClick.RemoveAllListeners();

            //寻找玩家
            findFrd.onEndEdit.AddListener(name =>
            {
                //名字和输入
                if (name.Trim().Length > 0 && !GameStaticData.IsSensitiveWord(name))
                {
                    var isHave = false; //假定为没有
                    var index = 0; //目标索引
                    // Scans friendlistRes.List for the first NickName equal to the typed text,
                    // compared with case. The untrimmed text is compared, so " abc" does not match
                    // "abc". friendlistRes must already be set by SetListCellData.
                    for (var i = 0; i < friendlistRes.List.Count; i++)
                    {

                        if (isHave)
                        {
                            break;
                        }

                        if (friendlistRes.List[i].NickName.Equals(name))
                        {
                            isHave = true;
                            index = i;
                            break;
                        }
                    }

                    if (isHave)
                    {
                        // The match index is used directly as a group cell index.
                        friendList[index].OpenGroup();
                    }
                }


            });


            listAdminBtn.onClick.AddListener(() =>
            {
                // Manage mode swaps the toolbars and shows the edit and delete buttons in every
                // group.
                listGo.SetActive(false);
                setGo.SetActive(true);
                isClickManage = true;
                ShowOrHideDelBtn(true);
            });

            succBtn.onClick.AddListener(() =>
            {
                listGo.SetActive(true);
                setGo.SetActive(false);
                isClickManage = false;
                ShowOrHideDelBtn(false);
            });

            seekPlayBtn.onClick.AddListener(() =>
            {
                Debug.Log("seekPlayBtn.onClick.AddListener");
                // While a friend trade is in progress these toolbar buttons do nothing.
                if(MainHallPanelController.Instance.isFriendTrade)
                    return;
                
                FriendsListPanelController.Instance.OpenPopuView(FriendPopType.ADDFRIEND);
            });


            // The info icon opens the same add-friend popup as the search-player button.
            infoico.onClick.AddListener(() =>
            {
                Debug.Log("seekPlayBtn.onClick.AddListener");
                if(MainHallPanelController.Instance.isFriendTrade)
                    return;
                
                FriendsListPanelController.Instance.OpenPopuView(FriendPopType.ADDFRIEND);
            });

            refreshBtn.onClick.AddListener(() =>
            {
                if(MainHallPanelController.Instance.isFriendTrade)
                    return;
                
                // Asks the panel controller for a fresh friend list, which is expected to come
                // back through SetListCellData.
                FriendsListPanelController.Instance.UpDataFriendList();
                
            });

            //添加分组 
            addlistBtn.onClick.AddListener(() =>
            {
               var addFdGroupMess = new AddFriendGroup();
                // The default name is a fixed prefix followed by the current group count, for
                // example the prefix plus "3" when three groups exist.
                addFdGroupMess.GroupName = "新建分组" + friendList.Count;
                addFdGroupMess.UserName = UserInfoModel.Instance.userName;
                ASingleton<MainNetController>.Ins.SendMessage("AddFriendGroupHandler", addFdGroupMess, addFdGroupMess.ToByteArray());

            });
        
            //好友管理状态 隐藏删除显示的ui
            isClickManage = false;
            // Clears manage mode and hides the edit buttons of all existing groups.
            ShowOrHideDelBtn(false);
        }

        /// <summary>
        /// 更新数据更新组的状态
        /// </summary>
        public void UpDateFriendList()
        {
            // For each open group the flag is cleared first, because OpenGroup would otherwise
            // return early. This recomputes the group's height from its current friend count.
            for (int i = 0; i < friendList.Count; i++)
            {
                
                if (friendList[i].isClickGroupBtn)
                {
                    //模拟打开页面，强制点击
                    friendList[i].isClickGroupBtn = false;
                    friendList[i].OpenGroup();
                }
            }
        }

        public void UpDataGroupData(GetGroupRes groupRes)
        {
            // Creates a new cell for every group in the response, without checking for existing
            // ones, so repeated calls keep appending. Each cell gets an empty FriendVo added to
            // friendlistRes.List, which keeps the two lists the same length; friendlistRes must be
            // non-null.
            for (int i = 0; i < groupRes.List.Count; i++)
            {

                FriendVo friendVo = new FriendVo();
                CreateFriendListItem(friendVo, i);
                // friendList.Count - 1 is the cell just created, so its GroupIndex equals its list
                // position.
                friendList[friendList.Count - 1].SetGroupName(groupRes.List[i], friendList.Count - 1);
                //组物体列表中添加组
                friendlistRes.List.Add(friendVo);
            }
        }

        //好友管理状态下，那个删除显示按钮点击后状态触发，暂时在点击分组物体调用
        public void ShowOrHideDelBtn(bool isShow = false)
        {
            // Passes the flag to every group, which passes it on to each friend row.
            for (int i = 0; i < friendList.Count; i++)
            {
                friendList[i].ShowOrHideDelBtn(isShow);
            }
        }

        public void InitClear()
        {
            // Returns to browse mode and clears both the manage and drag flags.
            listGo.SetActive(true);
            setGo.SetActive(false);
            isClickManage = false;
            isDragFriend = false;
            ShowOrHideDelBtn(false);
        }

        //刷新分组好友列表，这个方法中还要记录点击对象，保留不闪
        public void SetListCellData(GetFriendRes friendlistRes)
        {
            // With 3 existing cells and 2 groups in the response, cell 2 is hidden but kept. With
            // 4 groups, cell 3 is created. Cells are never destroyed here, so indices stay stable
            // between refreshes.
            isDragFriend = false;
            this.friendlistRes = friendlistRes;
            var groupCount = this.friendlistRes.List.Count;
            Debug.Log("this.friendlistRes.List.Count:  "+ groupCount+"  friendList.Count: "+ friendList.Count);
            //前加载[0,1,2] 后加载的[0,1]  那么多出了一个[2]   为了防止点击出现问题使用的算法
            //获取到数据时候如果数量大于物品存在数量，自动创建物体，如果数量小于存在的物体，要遍历剩余物体，将隐藏等处理       
            if (groupCount > friendList.Count)
            {
                for (int i = 0; i < groupCount; i++)
                {
                    if (i >= friendList.Count)
                    {
                        CreateFriendListItem(this.friendlistRes.List[i], i);
                    }

                    friendList[i].IsShow = true;
                }
            }
            else
            {
                for (int i = 0; i < friendList.Count; i++)
                {
                    Debug.Log("The Count is:  "+ i);
                    if (i < groupCount)
                    {
                        friendList[i].IsShow = true;
                    }
                    else
                    {
                        Debug.Log("The friendList[i].IsShow is:  ");
                        friendList[i].IsShow = false;
                    }
                }
            }

            // The user header is refreshed on every list update.
            UpdateInfo();
        }

        public void UpdateInfo()
        {
            // The head sprite is named after the user's headPicture. If the load returns null, the
            // previous sprite stays.
            var Handleticker = Zero.ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab",
                BrinoVex.UserInfoModel.Instance.headPicture + ".png");

            if (Handleticker != null)
            {
                HeadIcon.sprite = Handleticker;
            }
            nickname.SetText(BrinoVex.UserInfoModel.Instance.nickname);
            
            LevelExpConfig levelExpConfig = UserInfoModel.Instance.GetLevelByExp();
            // A null level lookup falls back to a default LevelExpConfig, so the label still shows
            // its level field.
            if (levelExpConfig == null)
                levelExpConfig = new LevelExpConfig();
            Level.SetText(levelExpConfig.level.ToString());
        }
        
        /// <summary>
        /// 生成好友分组，并添加到容器的父物体上，每次创建都拿到了大厅中index
        /// 组听列表中添加组
        /// </summary>
        /// <param name="listVo"></param>
        /// <param name="index"></param>
        public void CreateFriendListItem(FriendVo listVo, int index)
        {
            // Clones the group template, parents it under the scroll content and shows it. The
            // name and data are set by the caller.
            var fl = CreatElementWithGameObject<FriendListCell>(UnityEngine.Object.Instantiate(fdlistCellGo));
            fl.SetParent(friendListContent);
          
            friendList.Add(fl);
            fl.IsShow = true;
        }

        //当点击某个组时关闭其他组  --
        public void CloseGroupOfOther(int index)
        {
            // index is compared with list position, which matches GroupIndex for cells named
            // through UpDataGroupData.
            for (var i = 0; i < friendList.Count; i++)
            {
                if (i != index)
                {
                    friendList[i].CloseGroup();
                }
            }
        }
        
        //关闭所有的组
        public void CloseAllGroup()
        {
            for (var i = 0; i < friendList.Count; i++)
            {
                // CloseGroup does nothing on groups already closed.
                friendList[i].CloseGroup();
            }
        }

        //点击或者长按时隐藏Content下拉列表 点击直接关闭 长按关闭后续需要打开
        public void SetContentGroupState(bool isOpen)
        {
            //点击时
            if (isOpen)
            {
                // Turning the ContentSizeFitter off keeps the content's current size, and turning
                // it on lets the size follow the open groups again.
                friendListContent.GetComponent<ContentSizeFitter>().enabled = true;
            }
            else
            {
                friendListContent.GetComponent<ContentSizeFitter>().enabled = false;
            }
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            // Each group destroys its own rows and GameObject. The list is then cleared and both
            // flags are reset.
            foreach (var i in friendList)
            {
                i.OnDestroyGO();
            }

            friendList.Clear();
            isClickManage = false;
            isDragFriend = false;
        }
    }
}
