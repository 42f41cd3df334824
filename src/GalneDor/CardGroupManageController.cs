/*
 * Drives the card-group management panel. On enable it loads and parents its prefab, binds child
 * widgets by path, caches the panels' resting positions and wires the button handlers. Group data
 * arrives through SetGroupsData, CopyGroupRes and DeleteCardGroupRes, which keep allCardGroup and
 * groupCellList index-aligned, so a cell's index is also its group's position in the list.
 * ClickGroupIndex holds the selection (-1 for none) and decides which button row is visible. The
 * isClick flag holds off edit and delete while a request is pending. StartShowView slides the
 * panels in from offsets of the cached positions, and HideAni fades a cover in before running a
 * caller's callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Zero;
using UnityEngine.UI;
using BrinoVex;
using TMPro;
using UnityEngine.EventSystems;
using Lorlania;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace GalneDor
{
    public class CardGroupManageController : AView
    {
        /// <summary>
        /// Set to the most recently enabled instance in OnEnable, so other code can reach the panel
        /// statically.
        /// </summary>
        public static CardGroupManageController Instance;

        public CanvasGroup AniBgCanvas;

        public Button cancelClickBtn;

        public RectTransform leftPanelRect;
        public RectTransform rightBgRect;
        public RectTransform rightScrollRect;

        public GameObject rightPanel;
        public GameObject groupdetailsGo;
        public Button creatGroupBtn;

        public ScrollRect GroupScroll; 
        public GameObject groupContentGo;

        public Button editBtn;
        public Button exportBtn;
        public Button deleteBtn;

        public Button addNewBtn;
        public Button inputBtn;

        public GameObject ClickBtnGo;
        public GameObject noClickBtnGo;
        public ImportAndExportPopuView popuView;

        public TextMeshProUGUI titleTxt;
        public TextMeshProUGUI xuantTxt;
        public TextMeshProUGUI editTxt;
        public TextMeshProUGUI exportTxt;
        public TextMeshProUGUI delTxt;
        public TextMeshProUGUI addTxt;
        public TextMeshProUGUI inputTxt;
        public TextMeshProUGUI creatGroupTxt;

        /// <summary>
        /// Set when an edit or delete request is sent; while true, the edit and delete buttons
        /// ignore clicks. It is cleared by SetGroupsData, CopyGroupRes, DeleteCardGroupRes and the
        /// HideAni callback.
        /// </summary>
        public bool isClick = false;

        /// <summary>
        /// Resting anchored positions captured in ElementInit; the show animation starts from
        /// offsets of these and tweens back to them, and HideAni snaps back to them.
        /// </summary>
        public Vector3 leftPanelRectVec;
        public Vector3 rightBgRectVec;
        public Vector3 rightScrollRectVec;
        /// <summary>
        /// Cell views parallel to allCardGroup: entry i displays allCardGroup[i], so every removal
        /// or reorder must be applied to both lists at the same index.
        /// </summary>
        public List<GroupCellNew> groupCellList = new List<GroupCellNew>();
        public RepeatedField<UserCardGroup> allCardGroup = new RepeatedField<UserCardGroup>();

        /// <summary>
        /// Index of the selected group in allCardGroup and groupCellList, or -1 when nothing is
        /// selected.
        /// </summary>
        public int ClickGroupIndex = -1;

        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        /// <summary>
        /// Remembers the group a delete request was sent for, so DeleteCardGroupRes can find it by
        /// Id when the reply is handled.
        /// </summary>
        public UserCardGroup DeleGroup = new UserCardGroup();

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            // ElementInit reads the fields that FindElement assigns, so these three calls must
            // stay in this order.
            LoadResources();
            FindElement();
            ElementInit();
        }

        public override void LoadResources()
        {
            base.LoadResources();
            Debug.Log("+++++++++++++++++++++FriendsListPanelController:LoadResources+++++++++++++++++++++");
            GameObject pf = ResMgr.Ins.Load<GameObject>("ui_prefab/makecardgroup.ab", "CardGroupManagePanel.prefab");
            var go = GameObject.Instantiate(pf);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            cancelClickBtn = FindChild<Button>("cancelClickBg");
            rightPanel = FindChild("rightPanel");
            groupdetailsGo = FindChild("rightPanel/groupdetails");
            creatGroupBtn = FindChild<Button>("rightPanel/creatGroupBtn");
            groupContentGo = FindChild("chooseScroll/Viewport/Content");
            GroupScroll = FindChild<ScrollRect>("chooseScroll");
            editBtn = FindChild<Button>("rightPanel/clickBg/editBtn");
            exportBtn = FindChild<Button>("rightPanel/clickBg/exportBtn");
            deleteBtn = FindChild<Button>("rightPanel/clickBg/delBtn");
            addNewBtn = FindChild<Button>("rightPanel/noclickBg/addNewBtn");
            inputBtn = FindChild<Button>("rightPanel/noclickBg/inputBtn");
            ClickBtnGo = FindChild("rightPanel/clickBg");
            noClickBtnGo = FindChild("rightPanel/noclickBg");
            leftPanelRect = FindChild<RectTransform>("leftPanel");
            rightBgRect = FindChild<RectTransform>("rightPanel");
            // rightBgRect is fetched from the same "rightPanel" path as rightPanel, here as a
            // RectTransform for the slide animation.
            rightScrollRect = FindChild<RectTransform>("chooseScroll");



            popuView = CreatElementWithGameObject<ImportAndExportPopuView>(FindChild("popuview"));
            titleTxt = FindChild<TextMeshProUGUI>("leftPanel/kazuBg/Image (2)/title");
            xuantTxt = FindChild<TextMeshProUGUI>("rightPanel/Text");
            editTxt = FindChild<TextMeshProUGUI>("rightPanel/clickBg/editBtn/Text");
            exportTxt = FindChild<TextMeshProUGUI>("rightPanel/clickBg/exportBtn/Text");
            delTxt = FindChild<TextMeshProUGUI>("rightPanel/clickBg/delBtn/Text");
            addTxt = FindChild<TextMeshProUGUI>("rightPanel/noclickBg/addNewBtn/Text");
            inputTxt = FindChild<TextMeshProUGUI>("rightPanel/noclickBg/inputBtn/Text");
            creatGroupTxt = FindChild<TextMeshProUGUI>("rightPanel/creatGroupBtn/groupName");
        }

        public void ElementInit()
        {
            // Captured before any animation moves the panels; StartShowView offsets from these
            // values and HideAni restores them.
            leftPanelRectVec = new Vector3(leftPanelRect.anchoredPosition3D.x, leftPanelRect.anchoredPosition3D.y, leftPanelRect.anchoredPosition3D.z);
            rightBgRectVec = new Vector3(rightBgRect.anchoredPosition3D.x, rightBgRect.anchoredPosition3D.y, rightBgRect.anchoredPosition3D.z);
            rightScrollRectVec = new Vector3(rightScrollRect.anchoredPosition3D.x, rightScrollRect.anchoredPosition3D.y, rightScrollRect.anchoredPosition3D.z);
            // Clicking empty scroll space clears the selection. Starting a drag clears it too,
            // then passes the event to the ScrollRect's own OnBeginDrag so scrolling still begins.
            GroupScroll.gameObject.AddComponent<PointerClickEventListener>().onEvent += GroupScrollClickCallBack;
            GroupScroll.gameObject.AddComponent<PointerBeginDragEventListener>().onEvent += GroupScrollBeginDragCallBack;
            // The cancel background also clears the selection, using the same -1 path as the
            // scroll listeners.
            cancelClickBtn.onClick.AddListener(() =>
            {
                ClickGroupButton(-1);
            });
            // Creating a group and the add button both request the collection from the main hall
            // with mode 4 and open the loading view.
            creatGroupBtn.onClick.AddListener(() =>
            {
                MainHallPanelController.Instance.SendMessageOfGetCollection(4);
                GameUIMgr.GetSingleController<LoadingController>().OpenView(""); //loading动画
            });

            editBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Ignored when nothing is selected or a request is pending. Otherwise it marks a
                // request as pending, hands the selected group to the main hall with mode 5, and
                // clears the selection.
                if (ClickGroupIndex != -1 && !isClick)
                {
                    isClick = true;
                    MainHallPanelController.Instance.SendCollectionOfDoubleClick(allCardGroup[ClickGroupIndex], 5);
                    ClickGroupIndex = -1;
                    ClickGroupButton(ClickGroupIndex);
                }
            });
            exportBtn.onClick.AddListener(() =>
            {
                // The export button sits in ClickBtnGo, which ClickGroupButton shows only while a
                // group is selected, so SendShareCardGroup can index allCardGroup directly.
                SendShareCardGroup();
            });
            deleteBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (ClickGroupIndex != -1&&!isClick)
                {
                    // SendDeleteGroup is passed to the popup helper as a callback, so the delete
                    // request goes out only when the popup invokes it.
                    PublicMethodUtils.Instance.SetPopupWindows(2,GameStaticData.GetWordValue(417), null, SendDeleteGroup, GameStaticData.GetWordValue(416),2, true);
                }
            });
            addNewBtn.onClick.AddListener(() =>
            {
                MainHallPanelController.Instance.SendMessageOfGetCollection(4);
                GameUIMgr.GetSingleController<LoadingController>().OpenView(""); //loading动画
            });

            inputBtn.onClick.AddListener(() =>
            {
                popuView.SetPopuImport();
            });

            SetTextLanguage();
        }

        public void SetTextLanguage()
        {
            // Each label takes its text from the word table by a fixed id, so calling this again
            // refreshes every label.
            titleTxt.text = GameStaticData.GetWordValue(5);
            xuantTxt.text = GameStaticData.GetWordValue(6);
            editTxt.text = GameStaticData.GetWordValue(9);
            exportTxt.text = GameStaticData.GetWordValue(462);
            delTxt.text = GameStaticData.GetWordValue(10);
            addTxt.text = GameStaticData.GetWordValue(7);
            inputTxt.text = GameStaticData.GetWordValue(461);
            creatGroupTxt.text = GameStaticData.GetWordValue(8);
        }

        /// <summary>
        /// 发送删除组的请求
        /// </summary>
        public void SendDeleteGroup()
        {
            // Marks a request as pending, sends the selected group's Id and records the group in
            // DeleGroup. The selection is cleared only afterwards, so this must run while
            // ClickGroupIndex still points at the group.
            isClick = true;
            DeleteCardGroup temp = new DeleteCardGroup();
            temp.CardGroupId = allCardGroup[ClickGroupIndex].Id;
            DeleGroup = allCardGroup[ClickGroupIndex];
            MainNetController.Ins.SendMessage<DeleteCardGroup>("DeleteCardGroupHandler", temp, temp.ToByteArray());

            ClickGroupIndex = -1;
            ClickGroupButton(ClickGroupIndex);
        }
        
        public void SendShareCardGroup()
        {
            // Sends the selected group's Id together with the user's uid and name. SetOpenPopuView
            // is the entry that shows an export string in the popup.
            GetShareCardGroupReq temp = new GetShareCardGroupReq();
            temp.CardGroupId = allCardGroup[ClickGroupIndex].Id;
            MainNetController.Ins.SendMessage<GetShareCardGroupReq>("GetShareCardGroupHandler", temp, temp.ToByteArray(),UserInfoModel.Instance.uid,UserInfoModel.Instance.userName);
        }

        public void SetOpenPopuView(string str)
        {
            popuView.SetPopuExport(str);
        }

        public void GroupScrollClickCallBack(PointerEventData data)
        {
            ClickGroupButton(-1);

        }

        public void GroupScrollBeginDragCallBack(PointerEventData data)
        {
            ClickGroupButton(-1);
            GroupScroll.OnBeginDrag(data);
        }

        public void ClickGroupButton(int index)
        {
            // Highlights only the cell at index and shows the matching button row. With -1, every
            // highlight goes off and the add/import row appears; otherwise the edit/export/delete
            // row appears. For example, index 2 with four cells lights cell 2 and clears cells 0,
            // 1 and 3.
            ClickGroupIndex = index;
            for (int i = 0; i < groupCellList.Count; i++)
            {
                if (i == index)
                {
                    groupCellList[i].SetImgListhShow(true);
                }
                else
                {
                    groupCellList[i].SetImgListhShow(false);
                }
            }

            if (ClickGroupIndex == -1)
            {
                noClickBtnGo.SetActive(true);
                ClickBtnGo.SetActive(false);
            }
            else
            {
                noClickBtnGo.SetActive(false);
                ClickBtnGo.SetActive(true);
            }
        }
        /// <summary>
        /// 删除卡组
        /// </summary>
        public void DeleteCardGroupRes()
        {
            // Removes the group whose Id matches DeleGroup from both lists at the same position
            // and destroys its cell view.
            ClickGroupIndex = -1;
            isClick = false;
            for (int i = 0; i < allCardGroup.Count; i++)
            {
                if(allCardGroup[i].Id == DeleGroup.Id)
                {
                    allCardGroup.RemoveAt(i);
                    GroupCellNew temp = groupCellList[i];
                    groupCellList.RemoveAt(i);
                    temp.OnDestroyGO();
                }
            }
            // Renumbers the remaining cells so each cell's index matches its group's new position.
            // Deleting the second of four groups leaves cells numbered 0, 1, 2.
            for (int i = 0; i < allCardGroup.Count; i++)
            {
                groupCellList[i].SetGroupIndex(i);
            }
        }

        /// <summary>
        /// 请求设置卡组
        /// </summary>
        /// <param name="userCardGroup"></param>
        public void SetGroupsData(GetUserCardGroupRes userCardGroup)
        {
            IsShow = false;
            isClick = false;
            popuView.IsShow = false;
            // Full rebuild from a server list. ClearGroupData destroys the old cells, and then one
            // cell is cloned per group at the same index.
            allCardGroup = userCardGroup.List;
            ClearGroupData();
            for (int i = 0; i < allCardGroup.Count; i++)
            {
                SetGroupData(allCardGroup[i], i);
            }
            // Reparenting appends the create button as the content's last child, so it always
            // follows the group cells.
            creatGroupBtn.transform.SetParent(groupContentGo.transform);
            creatGroupBtn.gameObject.SetActive(true);
            // The layout is rebuilt at once so the content size is final before the scroll is
            // moved to its right end.
            LayoutRebuilder.ForceRebuildLayoutImmediate(groupContentGo.GetComponent<RectTransform>());
            GroupScroll.horizontalNormalizedPosition = 1;
            ClickGroupButton(-1);
        }

        /// <summary>
        /// Panel出现动画
        /// </summary>
        public void StartShowView()
        {
            // Any running show or hide sequence is killed first, so two sequences never move the
            // same rects at the same time.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            quenceShowAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;

            // The right panel starts 1100 units and the scroll 1200 units right of their resting
            // x, and the left panel 1080 units above its resting y. All three tween back over 0.4
            // s from 0.2 s, while the cover fades from opaque to clear over 0.5 s.
            rightBgRect.anchoredPosition = new Vector2(rightBgRectVec.x + 1100, rightBgRectVec.y);
            rightScrollRect.anchoredPosition = new Vector2(rightScrollRectVec.x + 1200, rightScrollRectVec.y);
            leftPanelRect.anchoredPosition = new Vector3(leftPanelRectVec.x, (leftPanelRectVec.y + 1080), leftPanelRectVec.z);

            IsShow = true;

            // While isFirstGame is 15, the group whose cell shows this fixed name is moved to the
            // front before the panel appears.
            if (GameStaticData.isFirstGame == 15)
            {
                ChangeGroupOrder("人类");
            }
            quenceShowAni
                .Join(AniBgCanvas.DOFade(0, 0.5f))
                .Insert(0.2f, leftPanelRect.DOAnchorPos3DY(leftPanelRectVec.y, 0.4f))
                .Insert(0.2f, rightBgRect.DOAnchorPosX(rightBgRectVec.x, 0.4f))
                .Insert(0.2f, rightScrollRect.DOAnchorPosX(rightScrollRectVec.x, 0.4f))
                .AppendCallback(() =>
                {
                    // After the slide, the scroll is reset to its left end and the cover is
                    // deactivated. In the isFirstGame 15 case a tutorial step runs and the flag
                    // becomes 16, so the reorder and the step happen once.
                    GroupScroll.horizontalNormalizedPosition = 0;
                    AniBgCanvas.gameObject.SetActive(false);
                    if (GameStaticData.isFirstGame == 15)
                    {
                        MainHallPanelController.Instance.NewPlayerTeach(9, 3);
                        GameStaticData.isFirstGame = 16;
                    }
                });
            quenceShowAni.Play();
        }

        /// <summary>
        /// Panel消失动画
        /// </summary>
        public void StartHideView(System.Action ac = null)
        {
            // A full hide passes isHide, so the callback marks the panel hidden instead of
            // restoring positions.
            float Anitime = 0.5f;
            HideAni(ac, Anitime, true);
        }
        public void OpenOtherView(System.Action ac = null)
        {
            // Fades the cover in over 0.5 s but keeps the panel shown, snapping the panels to
            // their resting positions before the callback runs.
            HideAni(ac,0.5f);
        }



        /// <summary>
        /// Fades the cover from clear to opaque over Anitime, then clears isClick and either marks
        /// the panel hidden or restores the cached positions. The callback runs while the cover is
        /// still active, and the cover is deactivated only after it. With the default Anitime of 0
        /// the fade takes no time.
        /// </summary>
        public void HideAni(System.Action ac = null, float Anitime = 0f,bool isHide = false)
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            quenceHideAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;
            quenceHideAni.Join(AniBgCanvas.DOFade(1, Anitime));

            quenceHideAni.AppendCallback(() =>
            {
                isClick = false;
                if (isHide)
                {
                    IsShow = false;
                }
                else
                {
                    rightBgRect.anchoredPosition = rightBgRectVec;
                    rightScrollRect.anchoredPosition = rightScrollRectVec;
                    leftPanelRect.anchoredPosition = leftPanelRectVec;
                }


                if (ac != null)
                {
                    ac();
                }

                AniBgCanvas.gameObject.SetActive(false);
            });
            quenceHideAni.Play();
        }


        public void SetGroupData(UserCardGroup cardGroup, int index)
        {

            // Each cell is a clone of the groupdetailsGo template under the scroll content.
            // ClickGroupButton is its click handler, and the index it receives must equal its
            // group's position in allCardGroup.
            GroupCellNew groupCell = CreatElementWithGameObject<GroupCellNew>(GameObject.Instantiate(groupdetailsGo, groupContentGo.transform));
            groupCell.SetGroupData(cardGroup, index, ClickGroupButton, false);
            groupCellList.Add(groupCell);
        }

        public void CopyGroupRes(RepeatedField<UserCardGroup> CardGroups)
        {
            // Clears the selection and pending flag, replaces allCardGroup with the new list, and
            // builds a cell only for the list's last entry.
            ClickGroupIndex = -1;
            isClick = false;
            ClickGroupButton(ClickGroupIndex);
            allCardGroup = CardGroups;
            // The create button is lifted out of the content while the new cell is added, then
            // reparented so it lands after that cell.
            creatGroupBtn.transform.SetParent(rightPanel.transform);
            SetGroupData(allCardGroup[allCardGroup.Count - 1],allCardGroup.Count - 1 );
            LayoutRebuilder.ForceRebuildLayoutImmediate(rightPanel.GetComponent<RectTransform>());
            creatGroupBtn.transform.SetParent(groupContentGo.transform);
        }

        public void ClearGroupData()
        {
            ClickGroupIndex = -1;
            // The create button is moved out of the content first, because every child of the
            // content is destroyed below and the button would go with them.
            creatGroupBtn.transform.SetParent(rightPanel.transform);
            for (int i = groupContentGo.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(groupContentGo.transform.GetChild(i).gameObject);
            }
            groupCellList.Clear();
        }

        public void ChangeGroupOrder(string groupName)
        {
            // Finds the first cell whose shown name equals groupName and moves it and its group to
            // index 0 in both lists and to the front of the content. It then renumbers every cell.
            // With no match nothing changes; a match at index 3 of five gives the order 3, 0, 1,
            // 2, 4.
            for (int i = 0; i < groupCellList.Count; i++)
            {
                GroupCellNew tempGroupCell = groupCellList[i];
                UserCardGroup tempUserGroup = allCardGroup[i];
                if (groupName.Equals(tempGroupCell.ReturnGroupName()))
                {
                    groupCellList.RemoveAt(i);
                    groupCellList.Insert(0, tempGroupCell);
                    tempGroupCell.transform.SetAsFirstSibling();
                    allCardGroup.RemoveAt(i);
                    allCardGroup.Insert(0, tempUserGroup);
                    for (int j = 0; j < groupCellList.Count; j++)
                    {
                        groupCellList[j].SetGroupIndex(j);
                    }
                    return;
                }
            }
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }
}
