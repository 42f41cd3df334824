/*
 * Shows one row of a friends list and handles its input. OnEnable resets the row through
 * FindElement and ElementInit, which attach button, edit and pointer listeners only on the first
 * enable; SetData then fills the row from a FriendVo with name, avatar, online state and battle
 * state. The buttons open the friend's info, confirm and send a delete, or schedule a watch-combat
 * check. In manage mode, dragging the row (on phones, only after a long press) lifts it into the
 * list content. Dropping it on an object tagged "Tag" sends a group change, and any other drop
 * puts it back under its saved parent. Drag events are also forwarded to the list's scroll rect,
 * so ordinary scrolling keeps working.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using BrinoVex;
using Lorlania;
using Google.Protobuf;
using UnityEngine.EventSystems;
using System.Text.RegularExpressions;

namespace GalneDor
{
    /// <summary>
    /// Row view built on AView; OnEnable, M_Update and OnDestroyGO are its hooks into that base
    /// class.
    /// </summary>
    public class FriendTemplateCell : AView
    {
        /// <summary>
        /// Set on every OnEnable, so when several rows exist it refers to the one enabled last.
        /// </summary>
        public static FriendTemplateCell Instance;

        public Button launchChatBtn;
        public InputField  nameInput;
        
        public Text nameTxt;
        public CircleImage handImg;
        public Image stateImg;
       
        public Text stateTxt;
       
        public Button deleBtn;
        public Button RemorkBtn;
        public Button WatchBtn;


        /// <summary>
        /// Created only on the non-phone path; on phones it stays unset and eventListener is used
        /// instead.
        /// </summary>
        public EventTrigger eventTrigger;
        public Zero.UIEventListener eventListener;
        /// <summary>
        /// Nickname from the last SetData; the name edit handler puts the label back to this value.
        /// </summary>
        public string oldName = "";
        /// <summary>
        /// Parent the row returns to when a drag ends anywhere but a group; captured on enable and
        /// again in SetData.
        /// </summary>
        public Transform oldTrans;
        /// <summary>
        /// Gray material loaded on each enable and applied to the avatar only for offline friends.
        /// </summary>
        public Material material;
        /// <summary>
        /// Invoked with an empty string when a manage-mode drag starts, if a handler has been
        /// assigned.
        /// </summary>
        public Action<string> closeOtherGroupAc;
        public FriendVo friendMess;
        /// <summary>
        /// Long-press state for phones. Only phonePointDown sets isPointerDown, so on other
        /// platforms longPressTriggered never becomes true.
        /// </summary>
        private bool isPointerDown;
        private bool longPressTriggered;
        private float timePressStarted;
        /// <summary>
        /// Becomes true after the first ElementInit, so a re-enabled row does not add components or
        /// listeners a second time.
        /// </summary>
        private bool listenersAdded;
        /// <summary>
        /// Seconds a phone press must last before M_Update can count it as a long press.
        /// </summary>
        public float durationThreshold = 1.0f;
        /// <summary>
        /// FindElement has to run before ElementInit, because the listeners and resets there use
        /// the components it looks up.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            FindElement();
            ElementInit();
        }
        /// <summary>
        /// Handle of the pending watch check, or null when none is running.
        /// </summary>
        public Coroutine SendWatchCombatCheckCoroutine;

        /// <summary>
        /// nameInput and nameTxt come from the same child, so the editable field and the shown
        /// label sit on one object. The watch button starts hidden.
        /// </summary>
        public void FindElement() {
            launchChatBtn = transform.GetComponent<Button>();
            nameInput = this.FindChild<InputField>("FriendLineItem/ItemNameLabel");
            nameTxt = this.FindChild<Text>("FriendLineItem/ItemNameLabel");
            
            handImg = this.FindChild<CircleImage>("FriendLineItem/hand");
            stateImg = this.FindChild<Image>("FriendLineItem/StateImg");
            
            stateTxt = this.FindChild<Text>("FriendLineItem/GameStateTxt");
            
            deleBtn = this.FindChild<Button>("FriendLineItem/DelFriendBut");
            RemorkBtn = this.FindChild<Button>("FriendLineItem/RemorkBut");
            WatchBtn = this.FindChild<Button>("FriendLineItem/WatchBtn");
            WatchBtn.gameObject.SetActive(false);

        }

        /// <summary>
        /// The listener block runs once, but the resets below run on every enable and set
        /// friendMess to null. SetData must therefore run before the delete button is used, because
        /// its handler reads friendMess.UserName.
        /// </summary>
        public void ElementInit() {
            if (!listenersAdded) {
            WatchBtn.onClick.AddListener(delegate
            {
                // The friend list refresh is requested before the watch check is scheduled.
                FriendsListPanelController.Instance.UpDataFriendList();

                if (friendMess!=null)
                {
                    StartSendWatchCombatCheckCoroutine( friendMess);
                }
            });
            
            launchChatBtn.onClick.AddListener(delegate {
                // Clicks do nothing while the main hall is in friend-trade mode.
                if (MainHallPanelController.Instance.isFriendTrade) {
                    return;
                }
                FriendsListPanelController.Instance.FriendListOpenInfo(friendMess);
            });
            deleBtn.onClick.AddListener(delegate {
                Debug.Log("+++++++++++++DeleteFriendHandlder:请求删除好友++++++++++++++++++");

                string promptStr = "是否删除您的好友" + friendMess.UserName;
                // Chinese uses literal prompt and title text; other languages read both from
                // GameStaticData.GetWordValue.
                if (GameStaticData.language== LanguageENUM.CH)
                {
                    // SendDeleFriend is passed to the popup as a callback, so the delete request
                    // goes out only when the popup invokes it.
                    PublicMethodUtils.Instance.SetPopupWindows(2, promptStr, null, SendDeleFriend, "删除好友", 1);



                }
                else
                {
                    promptStr = GameStaticData.GetWordValue(260)+ ": " + friendMess.UserName;
                    PublicMethodUtils.Instance.SetPopupWindows(2, promptStr, null, SendDeleFriend, GameStaticData.GetWordValue(75), 1);
                }
            });

            // An empty name, or one containing a space, sets the label back to oldName. The input
            // is disabled again after every edit.
            nameInput.onEndEdit.AddListener(delegate (string name) {
                if (name.Length > 0 && name.IndexOf(' ') == -1) {
                    if (name.Equals(oldName)) {
                        nameTxt.text = oldName;
                    }
                } else {
                    nameTxt.text = oldName;
                }
                nameInput.enabled = false;
            });
            }
            // The parent at enable time is the drop-back target until SetData captures it again.
            oldTrans = this.transform.parent;
            // A new Material is built from the loaded asset on every enable.
            material = new Material(Zero.ResMgr.Ins.Load<Material>("ui_art/material.ab", "UIGrayETC.mat"));
            nameInput.enabled = false;
            stateTxt.text = "";
            nameTxt.text = "";
            deleBtn.gameObject.SetActive(false);
            RemorkBtn.gameObject.SetActive(false);
            this.friendMess = null;

            // On phones, press and release are tracked for the long-press check. Elsewhere, hover
            // shows the delete button and drag runs through an EventTrigger. Both paths add
            // components only on the first OnEnable.
            if (GameStaticData.configvo.isPhoneShow)
            {
                isPointerDown = false;
                longPressTriggered = false;
                IsNeedUpdate = false;
                if (!listenersAdded) AddeventListener();
            }
            else {
                if (!listenersAdded) AddEventTrigger();
            }
            listenersAdded = true;

        }

        /// <summary>
        /// Non-phone wiring: hovering shows the delete button only in manage mode, and drag events
        /// go to the shared callbacks. No EndDrag entry is added; the drop is handled on PointerUp.
        /// </summary>
        public void AddEventTrigger() {
            eventTrigger = gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry pointEnter = new EventTrigger.Entry();
            pointEnter.eventID = EventTriggerType.PointerEnter;
            pointEnter.callback.AddListener((data) => {
                if (FriendListView.Instance.isClickManage) {
                    Debug.Log("pointEnter.callback.AddListener((data)");
                    deleBtn.gameObject.SetActive(true);
                    stateTxt.gameObject.SetActive(false);
                }
            });
            eventTrigger.triggers.Add(pointEnter);

            EventTrigger.Entry pointExit = new EventTrigger.Entry();
            pointExit.eventID = EventTriggerType.PointerExit;
            pointExit.callback.AddListener((data) => {
                if (FriendListView.Instance.isClickManage) {
                    Debug.Log("pointExit.callback.AddListener((data) => ");
                    RemorkBtn.gameObject.SetActive(false);
                    deleBtn.gameObject.SetActive(false);
                    stateTxt.gameObject.SetActive(true);
                }
            });
            eventTrigger.triggers.Add(pointExit);

            EventTrigger.Entry pointUp = new EventTrigger.Entry();
            pointUp.eventID = EventTriggerType.PointerUp;
            // PointerUp also fires on a plain click, so touchUpCallback runs on every release, not
            // only at the end of a drag.
            pointUp.callback.AddListener((data) => {
                touchUpCallback((PointerEventData)data);
            });
            eventTrigger.triggers.Add(pointUp);


            EventTrigger.Entry pointDrag = new EventTrigger.Entry();
            pointDrag.eventID = EventTriggerType.Drag;
            pointDrag.callback.AddListener((data) => {
          
              
                    touchDragCallback((PointerEventData)data);
                
             
               
            });
            eventTrigger.triggers.Add(pointDrag);
            EventTrigger.Entry beginDraginfo = new EventTrigger.Entry();
            beginDraginfo.eventID = EventTriggerType.BeginDrag;
            beginDraginfo.callback.AddListener((data) => {
               
                    BeginDragCallback((PointerEventData)data);
                
               
               
       
            });
            eventTrigger.triggers.Add(beginDraginfo);
        }

        /// <summary>
        /// Phone wiring: press and release feed the long-press timer, and SetGoIsCanDrag attaches
        /// the drag listeners.
        /// </summary>
        public void AddeventListener()
        {
            eventListener= gameObject.AddComponent<Zero.UIEventListener>();
            eventListener.onPointerDown += phonePointDown;

            eventListener.onPointerUp += phonePointUp;
            SetGoIsCanDrag();
        }
        /// <summary>
        /// Subscribes with +=, so each call adds another handler to every listener; ElementInit
        /// reaches it only once, through AddeventListener.
        /// </summary>
        public void SetGoIsCanDrag(bool isDrag=false)
        {
            var pointerBegin = this.AudoGetComponent<Zero.PointerBeginDragEventListener>();
            var pointerDrag = this.AudoGetComponent<Zero.PointerDragEventListener>();
            var pointerEnd = this.AudoGetComponent<Zero.PointerEndDragEventListener>();
            pointerDrag.onEvent+=touchDragCallbackOfPhone;
            pointerBegin.onEvent+=BeginDragCallback;
            pointerEnd.onEvent+=DragUpCallback;
        }
        /// <summary>
        /// Phone counterpart of touchUpCallback. It does the same drop handling and also
        /// forwards the end of the drag to the scroll view.
        /// </summary>
        public void DragUpCallback(PointerEventData data)
        {
            // The drop handling runs only in manage mode; outside it, only the scroll view's end
            // drag runs.
            if (FriendListView.Instance.isClickManage)
            {
                Debug.Log("run  OnEndDragCallback(PointerEventData data)");
                Debug.Log("++++ pointerCurrentRaycast.name: " + (data.pointerCurrentRaycast.gameObject != null ? data.pointerCurrentRaycast.gameObject.name : "null"));
                Debug.Log("++++ pointerCurrentRaycast.tag: " + (data.pointerCurrentRaycast.gameObject != null ? data.pointerCurrentRaycast.gameObject.tag : "null"));
                FriendListView.Instance.isDragFriend = false;
                // Restores the raycast targets that BeginDragCallback turned off.
                SetTargetShow();


                // A drop on an object tagged "Tag" counts as a group drop. The group index comes
                // from FriendListView.dragGroupId, not from the object that was hit.
                if (data.pointerCurrentRaycast.gameObject != null && data.pointerCurrentRaycast.gameObject.tag == "Tag")
                {
                    int groupIndex = FriendListView.Instance.dragGroupId;
                    Debug.Log("The groupindex is： " + groupIndex);
                    FriendListView.Instance.friendList[groupIndex].SetSpriteNor();
                    ChangeFriendGroup group = new ChangeFriendGroup();
                    group.FriendName = friendMess.UserName;
                    group.UserName = UserInfoModel.Instance.userName;
                    ASingleton<MainNetController>
                           .Ins.SendMessage("ChangeFriendGroupHandler", group, group.ToByteArray(), "", "");
                }
                else {
                    // Any other drop puts the row back under its saved parent.
                    transform.SetParent(oldTrans);
                }


                FriendListView.Instance.SetContentGroupState(true);
            }
            // Forwarded in every mode, so the scroll rect always finishes its own drag.
            FriendsListPanelController.Instance.listView.rect.OnEndDrag(data);
        }

        /// <summary>
        /// Starts timing a press and turns on updates, so M_Update can check for a long press.
        /// </summary>
        public void phonePointDown(PointerEventData eventData)
        {
            IsNeedUpdate = true;
            timePressStarted = Time.time; // 记录按下屏幕的时间
            isPointerDown = true;
            longPressTriggered = false;
        }
        /// <summary>
        /// Releasing cancels any long press, so each press is timed on its own.
        /// </summary>
        public void phonePointUp(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            longPressTriggered = false;
        }
        /// <summary>
        /// Example: a press at Time.time 10.0 with threshold 1.0 gives 1.05 &gt; 1.0 at 11.05, so
        /// updates are turned off. longPressTriggered is set only in manage mode, so outside it
        /// drags keep scrolling the list.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            if (isPointerDown && !longPressTriggered)
            {
                Debug.Log("++++++++++++M_Update+++++++++++");
                if (Time.time - timePressStarted > durationThreshold)
                {
                    IsNeedUpdate = false;
                    if(FriendListView.Instance.isClickManage)
                        longPressTriggered = true;  // 如果按住超过阈值时间，则视为长按
                }
            }
        }
        /// <summary>
        /// Sends the delete keyed by UserName without waiting for a reply. It then destroys the
        /// matching object in MainBottomPanelView.id_HisGameObjectList, if that view exists and
        /// holds the name.
        /// </summary>
        public void SendDeleFriend() {
            DeleteFriend deleteFriend = new DeleteFriend();
            deleteFriend.UserName = friendMess.UserName;
            ASingleton<MainNetController>
                   .Ins.SendMessage("DeleteFriendHandler", deleteFriend, deleteFriend.ToByteArray(), "", "");
            Debug.Log("MainBottomPanelView.Instance.id_HisGameObjectList.ContainsKey(friendMess.UserName) :" + (MainBottomPanelView.Instance != null && MainBottomPanelView.Instance.id_HisGameObjectList.ContainsKey(friendMess.UserName)));
            if (MainBottomPanelView.Instance != null && MainBottomPanelView.Instance.id_HisGameObjectList.ContainsKey(friendMess.UserName)) {
                GameObject.Destroy(MainBottomPanelView.Instance.id_HisGameObjectList[friendMess.UserName]);
            }
        }
        /// <summary>
        /// Same toggles as the hover entries: showing delete hides the status text, and hiding
        /// delete also hides the remark button.
        /// </summary>
        public void ShowOrHideDelBtn(bool isShow=false) {
            if (isShow)
            {
                deleBtn.gameObject.SetActive(true);
                stateTxt.gameObject.SetActive(false);
            }
            else {
             
                RemorkBtn.gameObject.SetActive(false);
                deleBtn.gameObject.SetActive(false);
                stateTxt.gameObject.SetActive(true);
            }
        }
        
        
        /// <summary>
        /// Stopping first means at most one check started through this row is pending at a time.
        /// </summary>
        public void StartSendWatchCombatCheckCoroutine(FriendVo friendMess)
        {
            StopSendWatchCombatCheckCoroutine();
            // The coroutine runs on Zero.ILBridge.Ins, so stopping it must go through that same
            // object.
            this.SendWatchCombatCheckCoroutine = Zero.ILBridge.Ins.StartCoroutine(SendWatchCombatCheck(friendMess ));
        }
        
        public void StopSendWatchCombatCheckCoroutine()
        {
            if (this.SendWatchCombatCheckCoroutine != null)
            {
                Zero.ILBridge.Ins.StopCoroutine(this.SendWatchCombatCheckCoroutine );
                this.SendWatchCombatCheckCoroutine = null;
            }
        }
        
        /// <summary>
        /// Waits 1.2 s, builds the request and sets WatchRoomID, then waits 0.8 s more, so the send
        /// happens 2.0 s after the call. It uses the FriendVo passed in, not the field, so a later
        /// SetData does not change the target.
        /// </summary>
        System.Collections.IEnumerator SendWatchCombatCheck(FriendVo friendMess)
        {
            yield return new UnityEngine.WaitForSeconds(1.2f);
            if (friendMess != null)
            {
                WatchCombatCheckRequest watchCombatCheckRequest = new WatchCombatCheckRequest();
                watchCombatCheckRequest.RoomID = friendMess.RoomID;
                watchCombatCheckRequest.WatchUserName = friendMess.UserName;
                
                GameStaticData.WatchRoomID = friendMess.RoomID;
                
                yield return new UnityEngine.WaitForSeconds(0.8f);
                ASingleton<MainNetController>.Ins.SendMessage(
                	"WatchCombatCheckHandler", watchCombatCheckRequest, watchCombatCheckRequest.ToByteArray(),
                	UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
        }
        

        /// <summary>
        /// Same drop logic as DragUpCallback, reached through the PointerUp entry on non-phone
        /// platforms.
        /// </summary>
        public void touchUpCallback(PointerEventData data) {
            if (FriendListView.Instance.isClickManage)
            {
                Debug.Log("run  OnEndDragCallback(PointerEventData data)");
                Debug.Log("++++ pointerEnter.name: " + (data.pointerEnter != null ? data.pointerEnter.name : "null") + "   pointerPress.name :  " + (data.pointerPress != null ? data.pointerPress.name : "null"));
                Debug.Log("++++ pointerCurrentRaycast.name: " + (data.pointerCurrentRaycast.gameObject != null ? data.pointerCurrentRaycast.gameObject.name : "null"));
                Debug.Log("++++ pointerCurrentRaycast.tag: " + (data.pointerCurrentRaycast.gameObject != null ? data.pointerCurrentRaycast.gameObject.tag : "null"));
                FriendListView.Instance.isDragFriend = false;
                SetTargetShow();


                if (data.pointerCurrentRaycast.gameObject != null && data.pointerCurrentRaycast.gameObject.tag == "Tag") {
                    int groupIndex = FriendListView.Instance.dragGroupId;
                    Debug.Log("The groupindex is： " + groupIndex);
                    FriendListView.Instance.friendList[groupIndex].SetSpriteNor();
                    ChangeFriendGroup group = new ChangeFriendGroup();
                    group.FriendName = friendMess.UserName;
                    group.UserName = UserInfoModel.Instance.userName;
                    ASingleton<MainNetController>
                           .Ins.SendMessage("ChangeFriendGroupHandler", group, group.ToByteArray(), "", "");
                }
                else
                {
                    transform.SetParent(oldTrans);
                }


                FriendListView.Instance.SetContentGroupState(true);
            }
            FriendsListPanelController.Instance.listView.rect.OnEndDrag(data);

        }

        public void touchDragCallback(PointerEventData data) {
            if (FriendListView.Instance.isClickManage) {
                // The point is projected at depth 100 and only its y is used while x is kept, so
                // the row follows the pointer vertically only.
                Vector3 position = FriendListView.Instance.currentCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
                transform.position = new Vector3(transform.position.x, position.y, 100);
            }
            // On non-phone platforms longPressTriggered stays false, so every drag also scrolls
            // the list, even while the row moves in manage mode.
            if (!longPressTriggered) {
                FriendsListPanelController.Instance.listView.rect.OnDrag(data);
                return;
            }

           
            
        }

        /// <summary>
        /// On phones the row moves only after a long press in manage mode. Before that the drag
        /// scrolls the list; once the long press is set, the scroll view gets no more drag events
        /// from this row.
        /// </summary>
        public void touchDragCallbackOfPhone(PointerEventData data)
        {
            if (FriendListView.Instance.isClickManage&& longPressTriggered)
            {
                Vector3 position = FriendListView.Instance.currentCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
                transform.position = new Vector3(transform.position.x, position.y, 100);
            }
            if (!longPressTriggered)
            {
                FriendsListPanelController.Instance.listView.rect.OnDrag(data);
                return;
            }
        }
        /// <summary>
        /// In manage mode this closes other groups, flags the drag and reparents the row under
        /// friendListContent, so it can move across groups. The begin-drag is always forwarded to
        /// the scroll rect.
        /// </summary>
        public void BeginDragCallback(PointerEventData data) {
            if (FriendListView.Instance.isClickManage)
            {
                Debug.Log("++++++++++position.x:  " + transform.position.x);
                if (closeOtherGroupAc != null) {
                    closeOtherGroupAc("");
                }
                FriendListView.Instance.isDragFriend = true;
                // With this row's graphics no longer raycast targets, the pointer raycast at the
                // drop sees what lies beneath the row, which is how a tagged group is found.
                SetTargetHide();
                FriendListView.Instance.SetContentGroupState(false);
                transform.SetParent(FriendListView.Instance.friendListContent.transform);
            }
            FriendsListPanelController.Instance.listView.rect.OnBeginDrag(data);
        }

        /// <summary>
        /// Matches strings made only of digits. The empty string also matches, because \d* allows
        /// zero digits.
        /// </summary>
        public bool IsIntgerger(string str)
        {
            string pattern = "^\\d*$";
            return Regex.IsMatch(str, pattern);
        }

        public void SetData(FriendVo friendmsg) {
            //设置数据
            friendMess = friendmsg;
            oldTrans = transform.parent;
            oldName = friendMess.NickName;
            nameTxt.text = friendMess.NickName;
            isPointerDown = false;
            longPressTriggered = false;
            IsNeedUpdate = false;
            // Examples: "123456" is kept; "12345" is too short and "12a456" has a letter, so both
            // are replaced; "" passes the regex but fails the length check. The fallback is
            // written back into the FriendVo passed in.
            if (IsIntgerger(friendMess.HeadPicture) == false || friendMess.HeadPicture.Length < 6)
            {
                friendMess.HeadPicture = "100080";
            }
            handImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", friendMess.HeadPicture + ".png");
            WatchBtn.gameObject.SetActive(false);
            // Only the exact string "online" takes this branch; any other value is shown as
            // offline. A BattleStates code not listed below leaves the status image and text from
            // before unchanged.
            if (friendMess.Online.Equals("online")) {
                handImg.material = null;
                if (friendMess.BattleStates.Equals("1")) {
                    stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "state_waitingType.png");
                    stateImg.material = null;
                    stateTxt.text = "排位匹配中";
                    stateTxt.color = Color.yellow;
                    WatchBtn.gameObject.SetActive(true);
                }
                else if (friendMess.BattleStates.Equals ("0")) {
                      stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab","state_waitingType.png");
                      stateImg.material = null;
                      stateTxt.text = "在线";
                      stateTxt.color = Color.green;
                      WatchBtn.gameObject.SetActive(false);
                }
                else if (friendMess.BattleStates.Equals("8")) {
                    stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab","state_waitingType.png");
                    stateImg.material = null;
                    stateTxt.text = "好友对战中";
                    stateTxt.color = Color.yellow;
                    WatchBtn.gameObject.SetActive(true);
                }
                else if(friendMess.BattleStates.Equals("9")){
                    stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab","state_waitingType.png");
                    stateImg.material = null;
                    stateTxt.text = "普通匹配中";
                    stateTxt.color = Color.yellow;
                    WatchBtn.gameObject.SetActive(true);

                }
                else if(friendMess.BattleStates.Equals("19")){
                    stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab","state_waitingType.png");
                    stateImg.material = null;
                    stateTxt.text = "人机对战中";
                    stateTxt.color = Color.yellow;
                    WatchBtn.gameObject.SetActive(true);

                }
                else if(friendMess.BattleStates.Equals("20")){
                    stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab","state_waitingType.png");
                    stateImg.material = null;
                    stateTxt.text = "关卡对战中";
                    stateTxt.color = Color.yellow;
                    WatchBtn.gameObject.SetActive(false);

                }
                else if (friendMess.BattleStates.Equals("88"))
                {
                    stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "state_waitingType.png");
                    stateImg.material = null;
                    stateTxt.text = "观战中";
                    stateTxt.color = Color.yellow;
                    WatchBtn.gameObject.SetActive(false);

                }
                else if (friendMess.BattleStates.Equals("89"))
                {
                    stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "state_waitingType.png");
                    stateImg.material = null;
                    stateTxt.text = "观看录像中";
                    stateTxt.color = Color.yellow;
                    WatchBtn.gameObject.SetActive(false);
                }
            }
            else {
                stateImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "state_LeaveType.png");
                // The gray material is applied to the avatar only when offline; the online
                // branch above resets handImg.material.
                handImg.material = material;
                stateTxt.text = "离线";
                stateTxt.color = Color.gray;
                WatchBtn.gameObject.SetActive(false);

            }
            WatchBtn.gameObject.SetActive(false);
           

        }

        /// <summary>
        /// Turns off raycast hits on the row background, the label and the delete button;
        /// SetTargetShow turns them back on.
        /// </summary>
        public void SetTargetHide() {
            gameObject.GetComponent<Image>().raycastTarget = false;
            nameTxt.raycastTarget = false;
             deleBtn.GetComponent<Image>().raycastTarget = false;
        }

        public void SetTargetShow() {
            gameObject.GetComponent<Image>().raycastTarget = true;
            nameTxt.raycastTarget = true;
            deleBtn.GetComponent<Image>().raycastTarget = true;
        }

        /// <summary>
        /// Drops the friend reference, then destroys the object through DestoryGameObject.
        /// </summary>
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            friendMess = null;
            DestoryGameObject();
            
        }



    }
}
