/*
 * Draws one collapsible friend group: a header showing the group name, an online/total count, an
 * arrow and rename and delete buttons, above a container of FriendTemplateCell rows cloned from
 * FriendListView's template. FriendListView fills it through SetData and SetGroupName. Clicking
 * the header asks FriendsListPanelController to refresh, then calls OpenGroup or CloseGroup. Those
 * methods resize this cell's RectTransform and lay out the parent VerticalLayoutGroup again.
 * Pointer enter and exit read FriendListView.Instance's manage and drag flags, then either
 * highlight the header as a drop target or show the edit buttons. OnEnable must run before any
 * other call, because it looks up the child objects and wires every listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Lorlania;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class FriendListCell : AView
    {
        /// <summary>
        /// Every cell writes itself here in OnEnable, so this holds the group cell enabled most
        /// recently, not one particular group.
        /// </summary>
        public static FriendListCell Instance;
        //分组物体
        public GameObject GroupGo;
        public Button fdgroupBtn;
        public Text groupNameTxt;
        public InputField groupNameInput;
        public Image groupArrow;
        public Text friendNumTxt;
        public Button admendBtn;
        public Button deleBtn;
        
        //好友容器物体
        public GameObject friendlineContent;
        /// <summary>
        /// Friend rows of this group, in the same order as the entries of the FriendListVo passed
        /// to SetData.
        /// </summary>
        public List<FriendTemplateCell> friendcellList = new List<FriendTemplateCell>();

        public GameObject friendTemGo;
        public EventTrigger eventTrigger;
        public UIEventListener eventListener;


        /// <summary>
        /// True while the group is expanded. OpenGroup returns early when it is set, and CloseGroup
        /// does nothing when it is clear, so calling either one twice has no further effect.
        /// </summary>
        public bool isClickGroupBtn;
        public FriendListVo friendListMes;
        /// <summary>
        /// Both counters feed the header text as "online/total" and are recomputed on each SetData.
        /// </summary>
        public int AllFriendNum;
        public int onlineNum;
        /// <summary>
        /// This group's position in FriendListView.friendList. It is stored as dragGroupId while a
        /// friend is dragged over the header, and CloseOtherGroup uses it to skip this group.
        /// </summary>
        public int GroupIndex;
        /// <summary>
        /// Name written back into the label when an edit is rejected or leaves the name unchanged.
        /// </summary>
        public string oldGroupName;
        
       
        protected override void OnEnable()
        {
            base.OnEnable();
            // Instance is set before FindElement and ElementInit, and FindElement runs first
            // because ElementInit uses every field it assigns.
            Instance = this;
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            // Paths are relative to this cell. The label Text and the rename InputField sit on the
            // same child object.
            GroupGo = FindChild("FriendGroupDrop");
            fdgroupBtn = FindChild<Button>("FriendGroupDrop");
            groupNameTxt = FindChild<Text>("FriendGroupDrop/FriendGroupLabel");
            groupNameInput = FindChild<InputField>("FriendGroupDrop/FriendGroupLabel");
            groupArrow = FindChild<Image>("FriendGroupDrop/FriendGroupArrow");
            friendNumTxt = FindChild<Text>("FriendGroupDrop/FriendTxt");
            admendBtn = FindChild<Button>("FriendGroupDrop/AmendBut");
            deleBtn = FindChild<Button>("FriendGroupDrop/DelGroupBut");
            friendlineContent = FindChild("FriendLine");
        }

        public void ElementInit()
        {
            // Old listeners are removed first, because OnEnable runs again each time the object is
            // re-enabled and handlers would otherwise stack up.
            fdgroupBtn.onClick.RemoveAllListeners();
            groupNameInput.onEndEdit.RemoveAllListeners();
            admendBtn.onClick.RemoveAllListeners();
            deleBtn.onClick.RemoveAllListeners();
            fdgroupBtn.onClick.AddListener(() =>
            {
                Debug.Log("++++++++++++++fdgroupBtn.onClick.AddListener++++++++++++");
                // The refresh request goes out before the toggle. The toggle branch is then chosen
                // from the current isClickGroupBtn.
                FriendsListPanelController.Instance.UpDataFriendList();
                if (isClickGroupBtn)
                {
                    CloseGroup();
                }
                else
                {
                    OpenGroup();
                }

            });

            groupNameInput.onEndEdit.AddListener(name =>
            {
                // A name is accepted only if it is non-empty, has no space and is not a sensitive
                // word. For example "my group" is rejected and the label reverts to oldGroupName.
                if (name.Length > 0 && name.IndexOf(' ') == -1 && !GameStaticData.IsSensitiveWord(name))
                {
                    if (name.Equals(oldGroupName))
                    {
                        groupNameTxt.text = oldGroupName;
                    }
                    else
                    {
                        // The request carries the label text and the current user name.
                        var updateFriendGroupMessage = new UpdateFriendGroup
                        {
                            GroupName = groupNameTxt.text,
                            UserName = UserInfoModel.Instance.userName
                        };
                        ASingleton<MainNetController>.Ins.SendMessage("UpdateFriendGroupHandler", updateFriendGroupMessage,
                            updateFriendGroupMessage.ToByteArray());
                    }
                }
                else
                {
                    groupNameTxt.text = oldGroupName;
                }

                // The input is turned off after every edit, accepted or not, so the label stays
                // display-only until the rename button is pressed again.
                groupNameInput.enabled = false;

            });

            //更改组名
            admendBtn.onClick.AddListener(() =>
            {
                // The rename button hides itself, enables the input, makes the label a raycast
                // target and focuses the field. The onEndEdit handler above then finishes the
                // edit.
                admendBtn.gameObject.SetActive(false);
                groupNameInput.enabled = true;
                groupNameTxt.raycastTarget = true;
                groupNameInput.ActivateInputField();
                Debug.Log("+++++++++++++++更改组名++++++++++++++++");

            });

            deleBtn.onClick.AddListener(() =>
            {
                Debug.Log("++++++++++++++++++++删除组++++++++++++++++++");
                // The delete request carries only the user name.
                var deleteFriendGroupMessage = new DeleteFriendGroup();
                deleteFriendGroupMessage.UserName = UserInfoModel.Instance.userName;
                ASingleton<MainNetController>.Ins.SendMessage("DeleteFriendGroupHandler",
                    deleteFriendGroupMessage, deleteFriendGroupMessage.ToByteArray());
            });

            //根据设备添加不同事件
            if (GameStaticData.configvo.isPhoneShow)
            {
                // Phones get a UIEventListener and other devices an EventTrigger. Both route to
                // PointEnter and PointExit.
                AddEventListener();
            }
            else
            {
                AddEvenTrigger();
            }

            //一些物体的默认状态和内部变量初始化
            friendTemGo = FriendListView.Instance.fdTemplateGo;
            // friendTemGo comes from FriendListView.Instance, so the view must be enabled before
            // any cell. The lines from here down reset the group to collapsed with the edit
            // buttons hidden.
            admendBtn.gameObject.SetActive(false);
            deleBtn.gameObject.SetActive(false);
            friendlineContent.SetActive(false);
            GroupIndex = 0;
            groupNameInput.enabled = false;


            //数据List初始化
            friendcellList.Clear();

        }

        //组物体EventTrigger
        public void AddEvenTrigger()
        {
            //获取组物体Image   事件绑定
            if (eventTrigger != null)
            {
                // Returns early so the EventTrigger is added only once per cell, even though
                // ElementInit runs on every enable.
                return;
            }
            eventTrigger = GroupGo.AddComponent<EventTrigger>();

            //进入PointerEnter组Group 或组内Frined
            var enter = new EventTrigger.Entry();
            // EventTrigger passes a BaseEventData, which is cast to PointerEventData so the same
            // handlers serve both input paths.
            enter.eventID = EventTriggerType.PointerEnter;
            enter.callback.AddListener(data => { PointEnter((PointerEventData)data); });
            //加入
            eventTrigger.triggers.Add(enter);


            //退出PointerExit组Group 或组内Frined 
            var exit = new EventTrigger.Entry();
            exit.eventID = EventTriggerType.PointerExit;
            exit.callback.AddListener(data => { PointExit((PointerEventData)data); });
            eventTrigger.triggers.Add(exit);

        }
       
        public void AddEventListener()
        {
            //获取组物体Image   事件绑定
            if (eventListener != null)
            {
                // Same guard as AddEvenTrigger: the listener component is attached once per cell.
                return;
            }
            eventListener = GroupGo.AddComponent<UIEventListener>();

            //进入
            eventListener.onPointerEnter += PointEnter;

            //退出
            eventListener.onPointerExit += PointExit;
        }

        /// <summary>
        /// Reacts only in manage mode. While a friend is being dragged, it highlights the header
        /// and records GroupIndex as the drop target. Otherwise, on non-phone devices, hovering
        /// shows the rename and delete buttons.
        /// </summary>
        public void PointEnter(PointerEventData eventData)
        {

            ///记录指向的组删除和修改按钮要显示

            //在管理状态下
            if (FriendListView.Instance.isClickManage)
            {
                if (FriendListView.Instance.isDragFriend)
                {
                    GroupGo.GetComponent<Image>().sprite = FriendListView.Instance.highLtSp;
                    FriendListView.Instance.dragGroupId = GroupIndex;
                }
                else
                {
                    if (!GameStaticData.configvo.isPhoneShow)
                    {
                        admendBtn.gameObject.SetActive(true);
                        deleBtn.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors PointEnter but leaves dragGroupId alone, so the group entered last stays
        /// recorded after the pointer leaves.
        /// </summary>
        public void PointExit(PointerEventData eventData)
        {

            //在管理状态下
            if (FriendListView.Instance.isClickManage)
            {
                if (FriendListView.Instance.isDragFriend)
                {
                    GroupGo.GetComponent<Image>().sprite = FriendListView.Instance.normalSp;
                }
                else
                {
                    if (!GameStaticData.configvo.isPhoneShow)
                    {
                        admendBtn.gameObject.SetActive(false);
                        deleBtn.gameObject.SetActive(false);
                    }
                }
            }
        }

        //显示或者隐藏改组的好友删除按钮
        public void ShowOrHideDelBtn(bool isShow = false)
        {
            // Passes the flag to every friend row, then applies it to this group's own rename and
            // delete buttons.
            for (var i = 0; i < friendcellList.Count; i++)
            {
                friendcellList[i].ShowOrHideDelBtn(isShow);
            }

            admendBtn.gameObject.SetActive(isShow);
            deleBtn.gameObject.SetActive(isShow);
        }
        

        //设置常规背景图
        public void SetSpriteNor()
        {
            // Puts the header back to the normal sprite, for example after a drag highlight.
            Debug.Log("++++ GroupGo.GetComponent<Image>().sprite:  ");
            GroupGo.GetComponent<Image>().sprite = FriendListView.Instance.normalSp;
        }

        /// <summary>
        /// 响应分组数据
        /// </summary>
        /// <param name="listMess"></param>
        /// <param name="index"></param>
        public void SetData(FriendListVo listMess, int index)
        {
            // ClearList destroys every existing row and resets the height to 40, so the reuse
            // branches below always start from an empty list and every row is created by
            // CreateFriendItem.
            ClearList();

            admendBtn.gameObject.SetActive(false);
            deleBtn.gameObject.SetActive(false);
            //设置该分组索引
            GroupIndex = index;

            GroupGo.tag = "Tag";
            if (friendcellList == null)
            {
                Debug.Log("++++++++++++++++++friendcellList is null ++++++++++++++");
            }

            //当数据为空时
            if (listMess.Vo == null || listMess.Vo.Count == 0)
            {
                // With no entries both counts become 0 and the header reads "0/0". CloseGroup
                // collapses the group if it was open.
                AllFriendNum = 0;
                onlineNum = 0;
                //刷新历史物体的隐藏状态
                if (friendcellList.Count > 0)
                {
                    for (int j = 0; j < friendcellList.Count; j++)
                    {
                        friendcellList[j].IsShow = false;
                    }
                }

                //设置成关闭状态  直接SetActive(false)
                CloseGroup();
            }
            else
            {
                //获取好友数量，赋值给分组物体的文字数量
                AllFriendNum = listMess.Vo.Count;
                onlineNum = 0;
                if (AllFriendNum > friendcellList.Count)
                {
                    for (int i = 0; i < AllFriendNum; i++)
                    {
                        if (i >= friendcellList.Count)
                        {
                            // When i reaches the list length, CreateFriendItem appends a row, so
                            // friendcellList[i] is valid on the next line.
                            CreateFriendItem(listMess.Vo[i]);
                        }
                        else
                        {
                            friendcellList[i].SetData(listMess.Vo[i]);
                        }

                        friendcellList[i].IsShow = true;

                        // Only an Online value exactly equal to "online" counts. For example 5
                        // entries with 2 of them "online" show "2/5".
                        if (listMess.Vo[i].Online == "online")
                        {
                            onlineNum += 1;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < friendcellList.Count; i++)
                    {
                        if (i < AllFriendNum)
                        {
                            friendcellList[i].SetData(listMess.Vo[i]);
                            friendcellList[i].IsShow = true;

                            if (listMess.Vo[i].Online == "online")
                            {
                                onlineNum += 1;
                            }
                        }
                        else
                        {
                            friendcellList[i].IsShow = false;
                        }
                    }
                }
            }

            // This condition holds for any value, so every SetData leaves the group collapsed.
            // Unlike CloseGroup, this block leaves the arrow as it is; the height is already 40
            // from ClearList.
            if (friendListMes == null || friendListMes != null)
            {
                isClickGroupBtn = false;
                friendlineContent.SetActive(false);
            }

            // The counter is written before friendListMes is replaced, but it depends only on the
            // counts computed above.
            friendNumTxt.text = onlineNum + "/" + AllFriendNum;

            //记录数据
            friendListMes = listMess;
        }

        /// <summary>
        /// 朋友物体条目的创建
        /// </summary>
        /// <param name="friendvo"></param>
        public void CreateFriendItem(FriendVo friendvo)
        {
            // Clones the shared template under friendlineContent and wires closeOtherGroupAc so a
            // row can collapse the other groups. The row is added to the list before SetData,
            // which keeps list order equal to data order.
            var fd = CreatElementWithGameObject<FriendTemplateCell>(UnityEngine.Object.Instantiate(friendTemGo));
            fd.SetParent(friendlineContent);
            fd.closeOtherGroupAc = CloseOtherGroup;
            friendcellList.Add(fd);
            fd.SetData(friendvo);
            fd.IsShow = true;
        }

        /// <summary>
        /// Sets only the label and the index. oldGroupName is not touched here.
        /// </summary>
        public void SetGroupName(ImFgroup group, int index)
        {
            groupNameTxt.text = group.Name;
            GroupIndex = index;
        } 

        /// <summary>
        /// 关闭其他的好友组
        /// </summary>
        /// <param name="playerUser"></param>
        public void CloseOtherGroup(string playerUser = null)
        {
            // The playerUser argument is not read. Every group except the one at GroupIndex is
            // collapsed.
            FriendListView.Instance.CloseGroupOfOther(GroupIndex);
        }
        
       

        /// <summary>
        /// 打开好友分组列表
        /// </summary>
        public void OpenGroup()
        {
            // Opening sets the height to 40 plus the first row's height times AllFriendNum. For
            // example, rows 60 high with 3 friends give 40 + 180 = 220. When AllFriendNum is above
            // 0, a child must already exist under friendlineContent.
            if (isClickGroupBtn)
            {
                return;
            }
            else
            {
                isClickGroupBtn = true;
                groupArrow.transform.localEulerAngles = new Vector3(0, 0, 0);
                //根据好友条目数量，高度*数量+自己本身高度40，设置给本层
                if (AllFriendNum > 0)
                {
                    //根据克隆出来的好友条目长度 计算 本物项容器列表
                    float lastHeight =40+ friendlineContent.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta.y *
                                   AllFriendNum;
                    //改变父层Content
                    transform.GetComponent<RectTransform>().sizeDelta = new Vector2(transform.GetComponent<RectTransform>().sizeDelta.x, lastHeight);
                }

                //拖拽到Vertical Layout Group中Content管理的子物体自动排序组件中
                FriendListView.Instance.friendListContent.GetComponent<VerticalLayoutGroup>().SetLayoutHorizontal();
                // Running the layout group's passes at once moves the sibling groups to the new
                // height straight away instead of waiting for the next layout rebuild.
                FriendListView.Instance.friendListContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();

                friendlineContent.SetActive(true);
            }

        }
        /// <summary>
        /// 关闭好友分组列表
        /// </summary>
        public void CloseGroup()
        {
            // Collapsing turns the arrow to 90 degrees, sets the height back to the 40-unit header
            // alone, lays out the siblings again and hides the rows.
            if (isClickGroupBtn)
            {
                isClickGroupBtn = false;
                groupArrow.transform.localRotation = Quaternion.Euler(0, 0, 90);

                //改变父层Content,并关闭GroupOpen物体
                transform.GetComponent<RectTransform>().sizeDelta = new Vector2(transform.GetComponent<RectTransform>().sizeDelta.x, 40);

                //拖拽到Vertical Layout Group中Content管理的子物体自动排序组件中
                FriendListView.Instance.friendListContent.GetComponent<VerticalLayoutGroup>().SetLayoutHorizontal();
                FriendListView.Instance.friendListContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();

                friendlineContent.SetActive(false);
            }

        }
        
        /// <summary>
        /// Rows are destroyed back to front through their own OnDestroyGO before the list is
        /// cleared. The height reset to 40 runs even when the list was already empty.
        /// </summary>
        public void ClearList()
        {
            if (friendcellList != null && friendcellList.Count != 0)
            {
                for (int i = friendcellList.Count - 1; i >= 0; i--)
                {
                    friendcellList[i].OnDestroyGO();
                }

                friendcellList.Clear();
            }

            transform.GetComponent<RectTransform>().sizeDelta = new Vector2(transform.GetComponent<RectTransform>().sizeDelta.x, 40);
        }
        
        /// <summary>
        /// Tears down the base view first, then this group's rows, then the group's own GameObject.
        /// </summary>
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            ClearList();
            DestoryGameObject();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
