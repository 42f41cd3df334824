/*
 * Drives the player profile screen. On enable it loads and parents the panel prefab, looks up its
 * child widgets by path, wires the tab toggles, edit mode and pointer triggers, and registers
 * reply handlers with MainNetController. SetUserInforData fills the view from UserInfoModel and a
 * badge response. Turning the edit toggle off sends the nickname, head picture and chosen badges
 * back to the server. The three badge slots share badegeIndex: a click sets it to 1, 2 or 3 before
 * the badge list is requested, and both the reply handler and the badge panel callbacks read it to
 * know which slot to fill. Show and hide are DOTween sequences, and each of them kills any running
 * show or hide sequence first.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using TMPro;
using Lorlania;
using Google.Protobuf;
using BrinoVex;
using Zero;
using LitJson;

namespace GalneDor{
    /// <summary>
    /// Profile screen controller. Builds its view from an asset bundle once, wires the
    /// tabs and the edit mode, and keeps the three badge ids and the head picture in step with the
    /// server.
    /// </summary>
    public class UserInfoController : AView
    {
        /// <summary>
        /// Overwritten on every OnEnable, so it always refers to the most recently enabled
        /// controller.
        /// </summary>
        public static UserInfoController Instance;

        public Toggle personalTog;
        public Toggle countyTog;
        public Toggle etchistoryTog;
        public Toggle valiantTog;

        public Text personalTogTxt;
        public Text countyTogTxt;
        public Text etchistoryTogTxt;
        public Text valiantTogTxt;

        public CanvasGroup AniBgCanvas;
        public RectTransform topBg;
        /// <summary>
        /// The top bar's resting anchored position, captured once in ElementInit. Show, StartUpAni
        /// and SetBottomInitPos move the bar back to it, while the hidden position uses a Y of 70.
        /// </summary>
        public Vector2 topBgVec;

        public GameObject changeHeadGo;
        public GameObject changeHeadBtn;
        public Toggle amendBtn;
        public Image headImg;
        public TextMeshProUGUI userNameTxt;
        public TMP_InputField userNameInput;
        public TextMeshProUGUI levelTxt;
        public Slider lvSlider;
        public Toggle star1;
        public Toggle star2;
        public Toggle star3;
        public TextMeshProUGUI rankTxt;
        public TextMeshProUGUI seasonTxt;

        public GameObject nobigbadgeGo;
        public GameObject noleftbadgeGo;
        public GameObject norightbadgeGo;

        public GameObject addbigBtn;
        public GameObject addleftBtn;
        public GameObject addrightBtn;

        public GameObject changebigBtn;
        public GameObject changeleftBtn;
        public GameObject changerightBtn;

        public Image bigBadgeImg;
        public Image leftBadgeImg;
        public Image rightBadgeImg;

        public Button openBtn;
        public Button closeBtn;

        /// <summary>
        /// The last accepted nickname. The name editor falls back to it for empty or rejected
        /// input, and SendUserInfoRequest sends it as NickName.
        /// </summary>
        public string olduserName = "";
        /// <summary>
        /// The head picture id sent by SendUserInfoRequest. SetUserHeadPic and SetUserInforData set
        /// it; the Syn preview callback does not.
        /// </summary>
        public string headPic = "";

        public RectTransform BottomRect;
        public CircleImage handImage;
        public Text goldCoinTxt;
        public Text silverCoinTxt;
        public Text recastTxt;

        public UserHeadPanel HeadPanel;
        public UserBadgePanel BadgePanel;

        public GameObject personalPanel;
        public recordPanelController recordPanel;

        public  EventTrigger eventTrigger;
        public EventTrigger eventTrigger1;
        public EventTrigger eventTrigger2;
        public EventTrigger eventTrigger3;
        public EventTrigger eventTrigger4;
        public EventTrigger eventTrigger5;
        public EventTrigger eventTrigger6;
        /// <summary>
        /// True only while edit mode is on. Every pointer trigger checks it, and the edit toggle's
        /// off branch uses it so that the save requests go out only when edit mode really ends.
        /// </summary>
        public bool isAmendData;
        /// <summary>
        /// Slot selector: 1 is the big badge, 2 the left and 3 the right. In the
        /// GetUserAllBadgeHandler reply, any value other than 1 or 2 reads badge3.
        /// </summary>
        public int badegeIndex;
        /// <summary>
        /// Badge ids per slot, where -1 means empty. An empty string or a 0 from the server is also
        /// stored as -1, and SendUserBadgeRequest leaves -1 slots out of the message.
        /// </summary>
        public int badge1=-1;
        public int badge2=-1;
        public int badge3=-1;

        public ValiantWritLockController valiantWritLockController;
        public ValiantWritPanelController valiantController;

        /// <summary>
        /// The badge response being edited. SetUserBadgePic and SendUserBadgeRequest write into its
        /// Obj, so SetUserInforData must run before any badge can be picked.
        /// </summary>
        private GetUserBadgeRes NowuserbadgeRes;

        /// <summary>
        /// Tab label colours captured at init and restored when a tab turns off; a tab that turns
        /// on gets a white label instead.
        /// </summary>
        public Color personalTxtColor;
        public Color countyTxtColor;
        public Color etchistoryTxtColor;
        public Color valiantTxtColor;

        /// <summary>
        /// Kept so that each StartShowView or StartHideView can kill the previous sequence before
        /// building its own.
        /// </summary>
        Sequence quenceShowAni;
        Sequence quenceHideAni;

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;

            LoadResources();

            // FindElement must run before ElementInit, which reads the found widgets' colours and
            // position and attaches listeners to them. ReceiveMessage then registers the reply
            // handlers that the listeners' requests depend on.
            FindElement();
            ElementInit();

            ReceiveMessage();
            
        }

        public override void LoadResources()
        {
            base.LoadResources();
            Debug.Log("+++++++++++++++++++++FriendsListPanelController:LoadResources+++++++++++++++++++++");

            // The panel prefab is instantiated once per view and attached to the main hall when
            // that hall exists.
            GameObject viewPrefab = ResMgr.Ins.Load<GameObject>("ui_prefab/userinfoprefab.ab", "UserInfoPanel.prefab");
            Instantiate(viewPrefab);
            
            if (MainHallPanelController.Instance != null) {
                SetParent(this, MainHallPanelController.Instance.gameObject);
            }
        }

        /// <summary>
        /// Every path is a fixed string tied to the panel's child hierarchy, so renaming or moving
        /// a child in the prefab means changing its path here as well.
        /// </summary>
        public void FindElement()
        {
            AniBgCanvas = this.FindChild<CanvasGroup>("AniBg");
            topBg = this.FindChild<RectTransform>("top");
            personalTog = this.FindChild<Toggle>("top/personal");
            countyTog = this.FindChild<Toggle>("top/county");
            etchistoryTog = this.FindChild<Toggle>("top/etchistory");
            valiantTog = this.FindChild<Toggle>("top/valiant");

            personalTogTxt = this.FindChild<Text>("top/personal/Background/Text");
            countyTogTxt = this.FindChild<Text>("top/county/Background/Text");
            etchistoryTogTxt = this.FindChild<Text>("top/etchistory/Background/Text");
            valiantTogTxt = this.FindChild<Text>("top/valiant/Background/Text");

            changeHeadGo = this.FindChild("personalPanel/leftmiddle/changeHeadGo");
            changeHeadBtn = this.FindChild("personalPanel/leftmiddle/changeHeadBtn");
            amendBtn = this.FindChild<Toggle>("personalPanel/leftmiddle/amendBtn");
            headImg = this.FindChild<Image>("personalPanel/leftmiddle/headImg");
            userNameTxt = this.FindChild< TextMeshProUGUI>("personalPanel/leftmiddle/userName");
            userNameInput = this.FindChild< TMP_InputField>("personalPanel/leftmiddle/userNameInput");
            levelTxt = this.FindChild< TextMeshProUGUI>("personalPanel/leftmiddle/levelTxt");
            lvSlider = this.FindChild<Slider>("personalPanel/leftmiddle/LvSlider");
            star1 = this.FindChild<Toggle>("personalPanel/leftmiddle/left/star1");
            star2 = this.FindChild<Toggle>("personalPanel/leftmiddle/left/star2");
            star3 = this.FindChild<Toggle>("personalPanel/leftmiddle/left/star3");
            rankTxt = this.FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/left/rankTxt");
            seasonTxt = this.FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/left/seasonTxt");
            this.nobigbadgeGo = this.FindChild("personalPanel/leftmiddle/right/nobigbadgeGo");
            this.noleftbadgeGo = this.FindChild("personalPanel/leftmiddle/right/noleftbadgeGo");
            this.norightbadgeGo = this.FindChild("personalPanel/leftmiddle/right/norightbadgeGo");
            this.addbigBtn = this.FindChild("personalPanel/leftmiddle/right/addbigBtn");
            this.addleftBtn = this.FindChild("personalPanel/leftmiddle/right/addleftBtn");
            this.addrightBtn = this.FindChild("personalPanel/leftmiddle/right/addrightBtn");
            this.changebigBtn = this.FindChild("personalPanel/leftmiddle/right/changebigBtn");
            this.changeleftBtn = this.FindChild("personalPanel/leftmiddle/right/changeleftBtn");
            this.changerightBtn = this.FindChild("personalPanel/leftmiddle/right/changerightBtn");
            this.bigBadgeImg = this.FindChild<Image>("personalPanel/leftmiddle/right/bigbadgeImg");
            this.leftBadgeImg = this.FindChild<Image>("personalPanel/leftmiddle/right/leftbadgeImg");
            this.rightBadgeImg = this.FindChild<Image>("personalPanel/leftmiddle/right/rightbadgeImg");
            this.openBtn = this.FindChild<Button>("personalPanel/leftmiddle/openBtn");
            this.closeBtn = this.FindChild<Button>("personalPanel/leftmiddle/closeBtn");
            this.BottomRect = this.FindChild<RectTransform>("bottom");
            this.handImage = this.FindChild<CircleImage>("bottom/HandImg");
            this.goldCoinTxt = this.FindChild<Text>("bottom/GoldNumTxt");
            this.silverCoinTxt = this.FindChild<Text>("bottom/SilverNumTxt");
            this.recastTxt = this.FindChild<Text>("bottom/chipNumTxt");
            // The head, badge and record children are wrapped as AView elements, so they carry
            // their own IsShow state and animations.
            this.HeadPanel = AView.CreatElementWithGameObject<UserHeadPanel>(FindChild("UserHeadPanel"));
            this.BadgePanel = AView.CreatElementWithGameObject<UserBadgePanel>(FindChild("UserBadgePanel"));
            this.personalPanel = FindChild("personalPanel");
            // The configuration flag picks one of two record panel children; the child that is not
            // chosen is never wrapped or touched by this controller.
            if (GameStaticData.configvo.isPhoneShow)
            {
                this.recordPanel = AView.CreatElementWithGameObject<recordPanelController>(FindChild("recordPanel_phone"));
            }
            else
            {
                this.recordPanel = AView.CreatElementWithGameObject<recordPanelController>(FindChild("recordPanel"));
            }
        }
        public void ElementInit() {

            // Snapshots of each tab label's starting colour, used later as that label's off
            // colour.
            personalTxtColor = new Color(personalTogTxt.color.r, personalTogTxt.color.g, personalTogTxt.color.b, personalTogTxt.color.a);
            countyTxtColor = new Color(countyTogTxt.color.r, countyTogTxt.color.g, countyTogTxt.color.b, countyTogTxt.color.a);
            etchistoryTxtColor = new Color(etchistoryTogTxt.color.r, etchistoryTogTxt.color.g, etchistoryTogTxt.color.b, etchistoryTogTxt.color.a);
            valiantTxtColor = new Color(valiantTogTxt.color.r, valiantTogTxt.color.g, valiantTogTxt.color.b, valiantTogTxt.color.a);

            topBgVec = new Vector2(topBg.anchoredPosition.x, topBg.anchoredPosition.y);


            // Starting state: the personal page is shown, while the record page, the name input
            // and the head change area stay hidden until their tab or edit mode asks for them.
            personalPanel.gameObject.SetActive(true);
            recordPanel.gameObject.SetActive(false);
            userNameInput.gameObject.SetActive(false);
            changeHeadGo.SetActive(false);
            changeHeadBtn.gameObject.SetActive(false);

            // Set before any listener is attached, so this initial value does not run the personal
            // tab's on branch.
            personalTog.isOn = true;
            // Turning the personal tab on closes the valiant lock view and, if the valiant popup
            // is showing, closes it through the top panel.
            personalTog.onValueChanged.AddListener(b=>{
                if (b)
                {
                    CloseVWLockView(true);
                    if (MainHallPanelController.Instance.openVWPopuController != null && MainHallPanelController.Instance.openVWPopuController.IsShow)
                    {
                        MainTopPanelView.Instance.CloseSecondView(MainHallPanelController.Instance.CloseVWPopuView, false);
                    }
                    personalTogTxt.color = Color.white;
                    personalPanel.gameObject.SetActive(true);
                }
                else {
                    // Every tab's off branch hides both the record and the personal pages, which
                    // leaves showing a page to the on branch of the newly selected tab.
                    personalTogTxt.color = personalTxtColor;

                    recordPanel.gameObject.SetActive(false);
                    personalPanel.gameObject.SetActive(false);
                }
            });
            // The county tab only recolours its label when it turns on; it shows no page of its
            // own.
            countyTog.onValueChanged.AddListener(b => {
                if (b)
                {
                    countyTogTxt.color = Color.white;
                }
                else
                {
                    countyTogTxt.color = countyTxtColor;

                    recordPanel.gameObject.SetActive(false);
                    personalPanel.gameObject.SetActive(false);
                }
            });
            // Turning the history tab on shows the record page and restarts its view each time.
            etchistoryTog.onValueChanged.AddListener(b=>{
                if (b)
                {
                    etchistoryTogTxt.color = Color.white;
                    recordPanel.gameObject.SetActive(true);
                    recordPanel.StartShowView(true);
                }
                else {
                    etchistoryTogTxt.color = etchistoryTxtColor;

                    recordPanel.gameObject.SetActive(false);
                    personalPanel.gameObject.SetActive(false);
                }
            });
            valiantTog.onValueChanged.AddListener(b=>{
                if (b)
                {
                    // A white label means this tab is already active, so the early return keeps a
                    // repeated on event from opening the lock view or sending the request a second
                    // time.
                    if (valiantTogTxt.color == Color.white)
                    {
                        return;
                    }
                    valiantTogTxt.color = Color.white;
                    
                    // An end time earlier than the system time opens the lock view. Otherwise the
                    // task list is requested, and the GetFightOrderTaskListHandler reply opens the
                    // valiant panel.
                    if (UserInfoModel.Instance.fightOrderEndtime < GameStaticData.SystemTime)
                    {
                        OpenVWLockView();
                    }
                    else {
                        SendGetFightOrderData();
                    }
                }
                else {
                    valiantTogTxt.color = valiantTxtColor;

                    // Leaving the valiant tab slides the valiant panel down and closes the lock
                    // view if either of them is showing.
                    if (valiantController != null && valiantController.IsShow) {
                        valiantController.StartValiantDownAni(true);
                    }
                    CloseVWLockView(true);

                    recordPanel.gameObject.SetActive(false);
                    personalPanel.gameObject.SetActive(false);
                }
            });

            userNameInput.onEndEdit.AddListener(name => {
                // An empty name, or one that GameStaticData flags as sensitive, is dropped, and
                // the label goes back to the stored nickname.
                if (string.IsNullOrEmpty(name)||GameStaticData.IsSensitiveWord(name))
                {
                    userNameTxt.text = olduserName;
                }
                else
                {
                    // The length check counts bytes in Encoding.Default, but the cut below is a
                    // character count taken from ReturnStrNumber.
                    if (Encoding.Default.GetBytes(name).Length > 18)
                    {
                        // For 10 characters all above 127 and a limit of 18: the loop stops after
                        // 9 characters (18 bytes), target drops from 18 to 9, is bumped to 10, and
                        // Substring keeps 10 characters. A cut point past the end (7 characters
                        // above 127 give 12) keeps the whole name.
                        int num = ReturnStrNumber(name, 18);
                        name = name.Substring(0, Math.Min(num, name.Length));
                        UnityEngine.Debug.Log("++++++++++++++++ The str is:   "+ name);
                    }
                    // The accepted name is kept only locally here; it reaches the server through
                    // SendUserInfoRequest when edit mode ends.
                    olduserName = name;
                    
                }
                // Both branches end here, so the input and the label always show the stored
                // nickname, even after a rejected edit.
                userNameInput.text = olduserName;
                userNameTxt.text = olduserName;
            });

            amendBtn.onValueChanged.AddListener(b=>{
                // Turning edit mode on swaps the name label for the input and opens the head
                // change area. The add and change buttons stay hidden until a pointer enters their
                // targets.
                if (b)
                {
                    userNameTxt.gameObject.SetActive(false);
                    changeHeadGo.SetActive(true);
                    userNameInput.gameObject.SetActive(true);
                    userNameInput.text = olduserName;
                    isAmendData = true;
                }
                else {
                    // SetUserInforData clears isAmendData before it turns this toggle off, so that
                    // reset returns here without sending any requests.
                    if (!isAmendData)
                    {
                        return;
                    }
                    isAmendData = false;
                    userNameTxt.gameObject.SetActive(true);
                    changeHeadGo.SetActive(false);
                    changeHeadBtn.gameObject.SetActive(false);
                    userNameInput.gameObject.SetActive(false);

                    // Hides all add and change buttons and shows placeholders again for empty
                    // slots before the changes are sent.
                    SetBadgeBgShow();
                    // The nickname and head picture are always sent on leaving edit mode;
                    // SendUserBadgeRequest sends nothing if all three slots are empty.
                    SendUserInfoRequest();
                    SendUserBadgeRequest();
                }
            });

            AddEventTrigger();

            // The Set callbacks store the choice and show the edit toggle again. The Syn callbacks
            // only swap sprites and leave the stored ids unchanged.
            HeadPanel.IsShow = false;
            HeadPanel.headAc = SetUserHeadPic;
            HeadPanel.SynheadAc = SynUserHeadPic;

            BadgePanel.IsShow = false;
            BadgePanel.badgeAc = SetUserBadgePic;
            BadgePanel.SynbadgeAc = SynUserBadgePic;
        }

        /// <summary>
        /// Adds seven EventTrigger components: one on the head area, three on the empty-slot
        /// placeholders and three on the badge images. Each gets enter, exit and click entries.
        /// Every call adds new components and entries, so the triggers should be attached only once
        /// per view.
        /// </summary>
        public void AddEventTrigger() {
            this.eventTrigger = changeHeadGo.AddComponent<EventTrigger>();
            EventTrigger.Entry changeHeadEn = new EventTrigger.Entry();
            changeHeadEn.eventID = EventTriggerType.PointerEnter;
            // 监听
            changeHeadEn.callback.AddListener((data) =>
            {
                // Hovering shows the matching button only in edit mode, and leaving hides it
                // again.
                if (isAmendData)
                {
                    changeHeadBtn.SetActive(true);
                }

            }
            );
            this.eventTrigger.triggers.Add(changeHeadEn);

            EventTrigger.Entry changeHeadEx = new EventTrigger.Entry();
            changeHeadEx.eventID = EventTriggerType.PointerExit;
            // 监听
            changeHeadEx.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    changeHeadBtn.SetActive(false);
                }

            }
          );
            this.eventTrigger.triggers.Add(changeHeadEx);

            EventTrigger.Entry changeHeadCl = new EventTrigger.Entry();
            changeHeadCl.eventID = EventTriggerType.PointerClick;
            // 监听
            changeHeadCl.callback.AddListener((data) =>
            {
                // The head picker opens only while the badge picker is not showing, and the badge
                // clicks check HeadPanel the same way, so only one picker is requested at a time.
                if (isAmendData && !BadgePanel.IsShow)
                {
                    SendAllUserHeadPic();
                    // Hiding the edit toggle keeps edit mode from being left while a picker is
                    // pending; SetUserHeadPic and SetUserBadgePic show it again.
                    amendBtn.gameObject.SetActive(false);
                }

            }
          );
            this.eventTrigger.triggers.Add(changeHeadCl);

            ///bigbadge
            this.eventTrigger1 = nobigbadgeGo.AddComponent<EventTrigger>();
            EventTrigger.Entry ebigBadgeEn = new EventTrigger.Entry();
            ebigBadgeEn.eventID = EventTriggerType.PointerEnter;
            // 监听
            ebigBadgeEn.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    addbigBtn.SetActive(true);
                }

            }
            );
            this.eventTrigger1.triggers.Add(ebigBadgeEn);

            EventTrigger.Entry ebigBadgeEx = new EventTrigger.Entry();
            ebigBadgeEx.eventID = EventTriggerType.PointerExit;
            // 监听
            ebigBadgeEx.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    addbigBtn.SetActive(false);
                }

            }
          );
            this.eventTrigger1.triggers.Add(ebigBadgeEx);

            EventTrigger.Entry ebigBadgeCl = new EventTrigger.Entry();
            ebigBadgeCl.eventID = EventTriggerType.PointerClick;
            // 监听
            ebigBadgeCl.callback.AddListener((data) =>
            {
                if (isAmendData && !HeadPanel.IsShow)
                {
                    // The slot index must be set before the request, because the reply handler and
                    // the badge callbacks read it when the reply arrives.
                    badegeIndex = 1;
                    SendUserAllBadge();
                    amendBtn.gameObject.SetActive(false);
                }

            }
          );
            this.eventTrigger1.triggers.Add(ebigBadgeCl);

            ///leftbadge
            this.eventTrigger2 = noleftbadgeGo.AddComponent<EventTrigger>();
            EventTrigger.Entry eleftBadgeEn = new EventTrigger.Entry();
            eleftBadgeEn.eventID = EventTriggerType.PointerEnter;
            // 监听
            eleftBadgeEn.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    addleftBtn.SetActive(true);
                }

            }
            );
            this.eventTrigger2.triggers.Add(eleftBadgeEn);

            EventTrigger.Entry eleftBadgeEx = new EventTrigger.Entry();
            eleftBadgeEx.eventID = EventTriggerType.PointerExit;
            // 监听
            eleftBadgeEx.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    addleftBtn.SetActive(false);
                }

            }
          );
            this.eventTrigger2.triggers.Add(eleftBadgeEx);

            EventTrigger.Entry eleftBadgeCl = new EventTrigger.Entry();
            eleftBadgeCl.eventID = EventTriggerType.PointerClick;
            // 监听
            eleftBadgeCl.callback.AddListener((data) =>
            {
                if (isAmendData && !HeadPanel.IsShow)
                {
                    badegeIndex = 2;
                    SendUserAllBadge();
                    amendBtn.gameObject.SetActive(false);
                }

            }
          );
            this.eventTrigger2.triggers.Add(eleftBadgeCl);

            ///rightbadge
            this.eventTrigger3 = norightbadgeGo.AddComponent<EventTrigger>();
            EventTrigger.Entry erightBadgeEn = new EventTrigger.Entry();
            erightBadgeEn.eventID = EventTriggerType.PointerEnter;
            // 监听
            erightBadgeEn.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    addrightBtn.SetActive(true);
                }

            }
            );
            this.eventTrigger3.triggers.Add(erightBadgeEn);

            EventTrigger.Entry erightBadgeEx = new EventTrigger.Entry();
            erightBadgeEx.eventID = EventTriggerType.PointerExit;
            // 监听
            erightBadgeEx.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    addrightBtn.SetActive(false);
                }

            }
          );
            this.eventTrigger3.triggers.Add(erightBadgeEx);

            EventTrigger.Entry erightBadgeCl = new EventTrigger.Entry();
            erightBadgeCl.eventID = EventTriggerType.PointerClick;
            // 监听
            erightBadgeCl.callback.AddListener((data) =>
            {
                if (isAmendData && !HeadPanel.IsShow)
                {
                    badegeIndex = 3;
                    SendUserAllBadge();
                    amendBtn.gameObject.SetActive(false);
                }

            }
          );
            this.eventTrigger3.triggers.Add(erightBadgeCl);


            ////bigbadge
            this.eventTrigger4 = bigBadgeImg.gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry cbigBadgeEn = new EventTrigger.Entry();
            cbigBadgeEn.eventID = EventTriggerType.PointerEnter;
            // 监听
            cbigBadgeEn.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    changebigBtn.SetActive(true);
                }

            }
            );
            this.eventTrigger4.triggers.Add(cbigBadgeEn);

            EventTrigger.Entry cbigBadgeEx = new EventTrigger.Entry();
            cbigBadgeEx.eventID = EventTriggerType.PointerExit;
            // 监听
            cbigBadgeEx.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    changebigBtn.SetActive(false);
                }

            }
          );
            this.eventTrigger4.triggers.Add(cbigBadgeEx);

            EventTrigger.Entry cbigBadgeCl = new EventTrigger.Entry();
            cbigBadgeCl.eventID = EventTriggerType.PointerClick;
            // 监听
            cbigBadgeCl.callback.AddListener((data) =>
            {
                if (isAmendData && !HeadPanel.IsShow)
                {
                    // A click on a filled badge image uses the same slot index as its placeholder,
                    // so adding a badge and changing one take the same path.
                    badegeIndex = 1;
                    SendUserAllBadge();
                    amendBtn.gameObject.SetActive(false);
                }

            }
          );
            this.eventTrigger4.triggers.Add(cbigBadgeCl);

            ///leftbadge
            this.eventTrigger5 = leftBadgeImg.gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry cleftBadgeEn = new EventTrigger.Entry();
            cleftBadgeEn.eventID = EventTriggerType.PointerEnter;
            // 监听
            cleftBadgeEn.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    changeleftBtn.SetActive(true);
                }

            }
            );
            this.eventTrigger5.triggers.Add(cleftBadgeEn);

            EventTrigger.Entry cleftBadgeEx = new EventTrigger.Entry();
            cleftBadgeEx.eventID = EventTriggerType.PointerExit;
            // 监听
            cleftBadgeEx.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    changeleftBtn.SetActive(false);
                }

            }
          );
            this.eventTrigger5.triggers.Add(cleftBadgeEx);

            EventTrigger.Entry cleftBadgeCl = new EventTrigger.Entry();
            cleftBadgeCl.eventID = EventTriggerType.PointerClick;
            // 监听
            cleftBadgeCl.callback.AddListener((data) =>
            {
                if (isAmendData && !HeadPanel.IsShow )
                {
                    badegeIndex = 2;
                    SendUserAllBadge();
                    amendBtn.gameObject.SetActive(false);
                }

            }
          );
            this.eventTrigger5.triggers.Add(cleftBadgeCl);

            ///rightbadge
            this.eventTrigger6 = rightBadgeImg.gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry crightBadgeEn = new EventTrigger.Entry();
            crightBadgeEn.eventID = EventTriggerType.PointerEnter;
            // 监听
            crightBadgeEn.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    changerightBtn.SetActive(true);
                }

            }
            );
            this.eventTrigger6.triggers.Add(crightBadgeEn);

            EventTrigger.Entry crightBadgeEx = new EventTrigger.Entry();
            crightBadgeEx.eventID = EventTriggerType.PointerExit;
            // 监听
            crightBadgeEx.callback.AddListener((data) =>
            {
                if (isAmendData)
                {
                    changerightBtn.SetActive(false);
                }

            }
          );
            this.eventTrigger6.triggers.Add(crightBadgeEx);

            EventTrigger.Entry crightBadgeCl = new EventTrigger.Entry();
            crightBadgeCl.eventID = EventTriggerType.PointerClick;
            // 监听
            crightBadgeCl.callback.AddListener((data) =>
            {
                if (isAmendData && !HeadPanel.IsShow)
                {
                    badegeIndex = 3;
                    SendUserAllBadge();
                    amendBtn.gameObject.SetActive(false);
                }

            }
          );
            this.eventTrigger6.triggers.Add(crightBadgeCl);
            
        }

        public void OpenVWLockView() {
            // Returns early if the lock view is already showing. Otherwise it creates the
            // controller on first use with no game object, then refreshes its data and animates it
            // in on every open.
            if (valiantWritLockController != null && valiantWritLockController.IsShow)
            {
                return;
            }
            if (valiantWritLockController == null)
            {
                valiantWritLockController = AView.CreatElementWithGameObject<ValiantWritLockController>(null);
            }
            valiantWritLockController.InitVWLockData();

            valiantWritLockController.StartShowViewAni();

        }
        public void CloseVWLockView(bool haveAc) {
            // Does nothing unless the lock view exists and is showing; haveAc is passed straight
            // to its hide animation.
            if (valiantWritLockController != null && valiantWritLockController.IsShow)
            {
                valiantWritLockController.StartHideViewAni(haveAc);
            }
        }

        /// <summary>
        /// 获取字符串里面的字节数
        /// </summary>
        public int ReturnStrNumber(string str, int num)
        {
            // Returns a character count, not a byte count. target starts at num, loses one for
            // each character above 127 read before byteCounter reaches num, and is then made even.
            // Example with "abc" followed by 10 characters above 127 and num 18: the bytes go 3,
            // 5, 7, …, 19, target drops to 10 and stays there because it is even, and the 10 kept
            // characters come to 17 bytes.
            int target = num;    //所要截取的字符串长度
            int stringCounter = 0;  //字符串遍历次数
            int byteCounter = 0;    //字节数

            //遍历整个字符串
            for (int x = 0; x < str.Length; x++)
            {
                //超过字节数停止遍历
                if (byteCounter >= num)
                {
                    break;
                }
                //遍历该字符串中的每一个字符,进行unicode 判断 : 小于等于127是一个字节,其他是两个字节
                if (str[x] > 127)
                {
                    // A two-byte character read at 17 bytes takes the count to 19, so the stopping
                    // point can overshoot num by one byte.
                    byteCounter += 2;
                    target--;
                }
                else
                {
                    byteCounter += 1;
                }
            }

            //保证截取不会出现半个汉字
            if (target % 2 == 1)
                target++;

            return target;
        }

        /// <summary>
        /// Commits a picked head picture. It stores the id for the next SendUserInfoRequest, loads
        /// the small and big sprites from their two bundles by id plus ".png", updates the bottom
        /// panel's hand image and shows the edit toggle again.
        /// </summary>
        public void SetUserHeadPic(string userhead) {

            headPic = userhead;

            handImage.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", userhead + ".png");
            MainBottomPanelView.Instance.SetHandImage(userhead);

            headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", userhead + ".png");
            amendBtn.gameObject.SetActive(true);
        }

        /// <summary>
        /// Preview only: it changes the same three images but leaves headPic and the edit toggle
        /// alone, so leaving edit mode still sends the last committed id.
        /// </summary>
        public void SynUserHeadPic(string userhead)
        {
            headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", userhead + ".png");
            handImage.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", userhead + ".png");
            MainBottomPanelView.Instance.SetHandImage(userhead);
        }

        /// <summary>
        /// Commits a picked badge into the slot that badegeIndex names. It updates both the slot
        /// field and the edited response, hides that slot's placeholder and add button, and loads
        /// the icon named in the item config for the id. For an index outside 1 to 3 only the edit
        /// toggle is restored.
        /// </summary>
        public void SetUserBadgePic(int userbadgeId) {

            switch (badegeIndex) {
                case 1:
                    this.badge1= userbadgeId;
                    NowuserbadgeRes.Obj.Badge1 = userbadgeId.ToString();
                    nobigbadgeGo.SetActive(false);
                    addbigBtn.gameObject.SetActive(false);
                    this.bigBadgeImg.gameObject.SetActive(true);
                    this.bigBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    break;
                case 2:
                    this.badge2 = userbadgeId;
                    NowuserbadgeRes.Obj.Badge2 = userbadgeId.ToString();
                    noleftbadgeGo.SetActive(false);
                    addleftBtn.gameObject.SetActive(false);
                    leftBadgeImg.gameObject.SetActive(true);
                    leftBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    break;
                case 3:
                    this.badge3 = userbadgeId;
                    NowuserbadgeRes.Obj.Badge3 = userbadgeId.ToString();
                    norightbadgeGo.SetActive(false);
                    addrightBtn.gameObject.SetActive(false);
                    rightBadgeImg.gameObject.SetActive(true);
                    rightBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    break;

            }

            amendBtn.gameObject.SetActive(true);
        }

        /// <summary>
        /// Preview only: it shows the icon in the current slot but leaves the badge ids, the edited
        /// response and the add buttons unchanged.
        /// </summary>
        public void SynUserBadgePic(int userbadgeId) {
            switch (badegeIndex)
            {
                case 1:
                   
                    nobigbadgeGo.SetActive(false);
                    this.bigBadgeImg.gameObject.SetActive(true);
                    this.bigBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    break;
                case 2:
                    noleftbadgeGo.SetActive(false);
                    leftBadgeImg.gameObject.SetActive(true);
                    leftBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    break;
                case 3:
                    norightbadgeGo.SetActive(false);
                    rightBadgeImg.gameObject.SetActive(true);
                    rightBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    break;
            }
        }

        public void SetBadgeBgShow() {
            // CloseBadge hides the placeholders and buttons but keeps the badge images, so filled
            // slots stay visible and only slots still at -1 get their placeholder back.
            CloseBadge();
            
            if (badge1==-1)
            {
                nobigbadgeGo.SetActive(true);
            }
            if (badge2==-1)
            {
                noleftbadgeGo.SetActive(true);
            }
            if (badge3 == -1)
            {
                norightbadgeGo.SetActive(true);
            }
        }


        public void SendGetFightOrderData() {
            // Sends an empty message identified by the user's uid and name; the reply arrives in
            // the GetFightOrderTaskListHandler registered in ReceiveMessage.
            Message messageData = new Message();
            ASingleton<MainNetController>.Ins.SendMessage("GetFightOrderTaskListHandler", messageData, messageData.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);

        }

        public void SendGetFriendData() {

            // Sent from the task list reply, just before the valiant panel is initialised; its
            // reply fills the same panel's friend data.
            Message messageData = new Message();
            ASingleton<MainNetController>.Ins.SendMessage("GetFightOrderFriendsHandler", messageData, messageData.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        public void SendUserInfoRequest() {
          
            // Carries the stored nickname and head picture id together, so the same message saves
            // both a name edit and a head change.
            UpdateUserInfo messageData = new UpdateUserInfo();
            messageData.NickName = olduserName;
            messageData.HeadPicture = headPic;
            ASingleton<MainNetController>.Ins.SendMessage("UpdateUserInfoHandler", messageData, messageData.ToByteArray(), UserInfoModel.Instance.uid, "");
        }
        public void SendUserBadgeRequest() {
            // With all three slots empty no message is sent at all.
            if (badge1 == -1 && badge2 == -1 && badge3 == -1)
            {
                return;
            }
            SelectUserBadege messageData = new SelectUserBadege();
            messageData.Uid = UserInfoModel.Instance.uid;

            // Slots at -1 are left unset in the message and in the edited response, while Badge4
            // is always cleared in both.
            if (badge1!=-1)
            {
                messageData.Badge1 = badge1.ToString();
                NowuserbadgeRes.Obj.Badge1 = badge1.ToString();
            }
            if (badge2!=-1)
            {
                messageData.Badge2 = badge2.ToString();
                NowuserbadgeRes.Obj.Badge2 = badge2.ToString();
            }
            if (badge3!=-1)
            {
                messageData.Badge3 = badge3.ToString();
                NowuserbadgeRes.Obj.Badge3 = badge3.ToString();
            }
            messageData.Badge4 = "";
            NowuserbadgeRes.Obj.Badge4 = "";

            ASingleton<MainNetController>.Ins.SendMessage("SelectUserBadegeHandler", messageData, messageData.ToByteArray(), "", "");
        }

        public void SendAllUserHeadPic() {
            // The reply to this request, handled in GetUserHeadPackHandler, fills and opens the
            // head picker.
            GetUserHeadPack messageData = new GetUserHeadPack();
            messageData.Uid = UserInfoModel.Instance.uid;
            ASingleton<MainNetController>.Ins.SendMessage("GetUserHeadPackHandler", messageData, messageData.ToByteArray(), "", "");
        }

        public void SendUserAllBadge() {
   
            // The reply to this request, handled in GetUserAllBadgeHandler, opens the badge picker
            // for the slot in badegeIndex.
            GetUserAllBadge messageData = new GetUserAllBadge();
            messageData.Uid = UserInfoModel.Instance.uid;
            ASingleton<MainNetController>.Ins.SendMessage("GetUserAllBadgeHandler", messageData, messageData.ToByteArray(), "", "");

        }

        public bool IsIntgerger(string str) {
            // The pattern allows zero or more digits, so an empty string returns true, and in .NET
            // \d also matches non-ASCII decimal digits. Regex.IsMatch throws ArgumentNullException
            // for a null input.
            string pattern = "^\\d*$";
            if (Regex.IsMatch(str, pattern))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void SetRankStar(int starNum) {

            // Clears all three stars first, so each value from 1 to 3 leaves exactly one star on,
            // and any other value, such as 0, leaves them all off.
            star1.isOn = false;
            star2.isOn = false;
            star3.isOn = false;
            switch (starNum)
            {
                case 1:
                    star1.isOn = true;
                    break;
                case 2:
                    star2.isOn = true;
                    break;
                case 3:
                    star3.isOn = true;
                    break;
            }

        }

        public void SetUserInforData(GetUserBadgeRes userbadgeRes) {

            // Resets the view to its non-edit state on the personal tab before filling it. IsShow
            // stays false until StartShowView, so the task list and friend replies are ignored in
            // between.
            IsShow = false;
            // Cleared before the edit toggle is turned off below, so that toggle's listener
            // returns early and sends nothing.
            isAmendData = false;
            HeadPanel.IsShow = false;
            BadgePanel.IsShow = false;

            changeHeadGo.SetActive(false);
            changeHeadBtn.SetActive(false);
            userNameInput.gameObject.SetActive(false);
            userNameTxt.gameObject.SetActive(true);
            amendBtn.gameObject.SetActive(true);
            amendBtn.isOn = false;
            countyTog.isOn = false;
            etchistoryTog.isOn = false;
            valiantTog.isOn = false;
            personalTog.isOn = true;

            // Shown explicitly because the off branches above hide this page, and the personal
            // tab's listener does not fire if the tab was already on.
            personalPanel.gameObject.SetActive(true);

            //段位 Rank
            string nowStarLevel = "0";
            // The level string and the star level from the out parameter both go through
            // int.Parse, which throws FormatException for text that is not a number.
            FighterLevelConfig rankVo = UserInfoModel.Instance.GetFighterLevelConfigByLevel(int.Parse(UserInfoModel.Instance.level), out nowStarLevel);
            rankTxt.text = rankVo.Name;
            SetRankStar(int.Parse(nowStarLevel));

            //Level
            LevelExpConfig vo = UserInfoModel.Instance.GetLevelByExp();
            if (vo!= null)
            {
                levelTxt.text = vo.level.ToString();
                // The remainder after dividing by the per-level experience is the progress within
                // the current level. For example, with exp 2350, a per-level value of 1000 and a
                // sumExp of 1000, the remainder is 350 and the slider shows 0.35.
                int yuValue = UserInfoModel.Instance.exp % GameStaticData.CareerLevelAllExp;
                lvSlider.value = (float)yuValue / (float)vo.sumExp;

            }

            //UserName
            olduserName = UserInfoModel.Instance.nickname;
            userNameTxt.text = UserInfoModel.Instance.nickname;
            goldCoinTxt.text = UserInfoModel.Instance.goldenMoney;
            silverCoinTxt.text = UserInfoModel.Instance.silverMoney;
            // The recast count is always shown as "0".
            recastTxt.text = "0";
            Debug.Log("+++++++++++++++++ The UserName is:  "+userNameTxt.text);
            //role Coin
            if (!IsIntgerger(UserInfoModel.Instance.headPicture)|| UserInfoModel.Instance.headPicture.Length<6)
            {
                UserInfoModel.Instance.headPicture = "100080";
                headPic = "100080";
                handImage.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", UserInfoModel.Instance.headPicture + ".png");

                headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", UserInfoModel.Instance.headPicture + ".png");

                SendUserInfoRequest();
            }
            else {
                headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", UserInfoModel.Instance.headPicture + ".png");
                handImage.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", UserInfoModel.Instance.headPicture + ".png");
            }
            // Both branches leave headPic equal to the model's picture id, which
            // SendUserInfoRequest sends later.
            headPic = UserInfoModel.Instance.headPicture;

            //Badges
            ///Get Badges List
            CloseAllBadge();
            NowuserbadgeRes = userbadgeRes;
            if (userbadgeRes == null)
            {
                // An empty response stands in for the missing one, so that a badge picked in edit
                // mode has a record to go into.
                NowuserbadgeRes = new GetUserBadgeRes();
                NowuserbadgeRes.Obj = new UserBadgeSelect();
                badge1 = -1;
                badge2 = -1;
                badge3 = -1;
                noleftbadgeGo.SetActive(true);
                nobigbadgeGo.SetActive(true);
                norightbadgeGo.SetActive(true);

                return;
            }
            // An empty value or a 0 marks the slot as empty (-1) and shows its placeholder; any
            // other value must parse as an int and exist in the item config.
            if (string.IsNullOrEmpty( userbadgeRes.Obj.Badge1)|| int.Parse(userbadgeRes.Obj.Badge1)==0)
            {
                badge1 = -1;
                nobigbadgeGo.SetActive(true);
            }
            else {
                badge1 = int.Parse(userbadgeRes.Obj.Badge1);
                this.bigBadgeImg.gameObject.SetActive(true);
                this.bigBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png"); 
            }

            if (string.IsNullOrEmpty(userbadgeRes.Obj.Badge2) || int.Parse(userbadgeRes.Obj.Badge2) == 0)
            {
                badge2 = -1;
                noleftbadgeGo.SetActive(true);
            }
            else {
                badge2 = int.Parse(userbadgeRes.Obj.Badge2);
                leftBadgeImg.gameObject.SetActive(true);
                leftBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
            }

            if (string.IsNullOrEmpty(userbadgeRes.Obj.Badge3) || int.Parse(userbadgeRes.Obj.Badge3) == 0)
            {
                badge3 = -1;
                norightbadgeGo.SetActive(true);
            }
            else {
                badge3 = int.Parse(userbadgeRes.Obj.Badge3);
                rightBadgeImg.gameObject.SetActive(true);
                rightBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
            }
        }

        /// <summary>
        /// Puts the top bar back at its captured position and the bottom bar at the origin;
        /// SetBottomPos is the counterpart, with the top bar at Y 70 and the bottom bar at Y -230.
        /// </summary>
        public void SetBottomInitPos() {
            topBg.anchoredPosition = topBgVec;
            BottomRect.anchoredPosition =new Vector2(0,0);
        }

        public void SetBottomPos() {
            topBg.anchoredPosition = new Vector2(topBgVec.x, 70);
            BottomRect.anchoredPosition = new Vector2(0,-230);
        }

        public void StartShowView()
        {
            // Kills both sequences so a show that interrupts a hide does not finish with the
            // hide's callback.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();

            // Set before the animation starts, so replies that arrive during the animation are
            // already accepted.
            IsShow = true;

            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            // The top bar jumps to Y 70, then slides back to its resting Y. The fade runs from 0
            // to 0.5 seconds and the slide from 0.4 to 0.7 seconds, so the callback runs at about
            // 0.7 seconds.
            topBg.anchoredPosition = new Vector2(topBgVec.x, 70);

            // Arriving from a task switches to the valiant tab, which runs that tab's listener and
            // its request; the flag is cleared in the callback below.
            if (MainHallPanelController.Instance.isClickVwOfTask)
            {
                personalTog.isOn = false;
                valiantTog.isOn = true;

            }

            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.Insert(0.4f, topBg.DOAnchorPosY(topBgVec.y, 0.3f).SetEase(Ease.InSine));

            MainBottomPanelView.Instance.StartUpAni();

            quenceShowAni.AppendCallback(() => {
                MainBottomPanelView.Instance.SetHandBtnIsCanClick(false);
                AniBgCanvas.gameObject.SetActive(false);
                // Guide 7 is shown once: it is recorded in PlayGuideDic and reported to the
                // server, and it is skipped when the view was opened from a task.
                if (!GameStaticData.PlayGuideDic.ContainsKey(7) && GameStaticData.strpid >= 10086&& !MainHallPanelController.Instance.isClickVwOfTask){
                    MainHallPanelController.Instance.OpenFunctionGuideView(7, null);
                    GameStaticData.PlayGuideDic.Add(7, 1);
                    LoginRegisterPanelControler.Instance.SendCompleteGuide(7);
                }
                if (MainHallPanelController.Instance.isClickVwOfTask)
                {
                    MainHallPanelController.Instance.isClickVwOfTask = false;
                }
            });
            quenceShowAni.Play();
        }
        /// <summary>
        /// Kills both sequences, closes the valiant panel and the lock view, then fades the overlay
        /// in from 0.1 to 0.6 seconds. The callback then clears the hand image, re-enables the hand
        /// button, sets IsShow to false and finally calls ac.
        /// </summary>
        public void StartHideView(Action ac = null) {
            float dealyTime = 0.5f;
            if (quenceShowAni !=null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();

            if (valiantController != null && valiantController.IsShow)
            {
                valiantController.StartValiantDownAni(false);
            }

            CloseVWLockView(true);

            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;


            quenceHideAni.Insert(0.1f, AniBgCanvas.DOFade(1, dealyTime));
            quenceShowAni.Join(topBg.DOAnchorPosY(70, 0.3f).SetEase(Ease.InSine));
            MainBottomPanelView.Instance.StartDownAni();

            quenceHideAni.AppendCallback(()=> {
                MainBottomPanelView.Instance.SetHandImage(null);

                MainBottomPanelView.Instance.SetHandBtnIsCanClick(true);

                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
                if (ac != null)
                {
                    ac();
                }
            });
            quenceHideAni.Play();
        }

        /// <summary>
        /// These 0.2-second tweens are not part of either sequence, so StartShowView and
        /// StartHideView do not kill them.
        /// </summary>
        public void StartUpAni() {
            topBg.DOAnchorPosY(topBgVec.y, 0.2f).SetEase(Ease.InSine);
        }
        public void StartDownAni()
        {
            topBg.DOAnchorPosY(70, 0.2f).SetEase(Ease.InSine);

            if (valiantController !=null && valiantController.IsShow)
            {
                valiantController.StartValiantDownAni(false);
            }
        }

        /// <summary>
        /// Hides the placeholders and the add and change buttons but keeps the badge images;
        /// CloseAllBadge below also hides the images.
        /// </summary>
        public void CloseBadge() {
            nobigbadgeGo.SetActive(false);
            noleftbadgeGo.SetActive(false);
            norightbadgeGo.SetActive(false);

            addbigBtn.gameObject.SetActive(false);
            addleftBtn.gameObject.SetActive(false);
            addrightBtn.gameObject.SetActive(false);

            changebigBtn.gameObject.SetActive(false);
            changeleftBtn.gameObject.SetActive(false);
            changerightBtn.gameObject.SetActive(false);
        }
        public void CloseAllBadge() {
            nobigbadgeGo.SetActive(false);
            noleftbadgeGo.SetActive(false);
            norightbadgeGo.SetActive(false);

            addbigBtn.gameObject.SetActive(false);
            addleftBtn.gameObject.SetActive(false);
            addrightBtn.gameObject.SetActive(false);

            changebigBtn.gameObject.SetActive(false);
            changeleftBtn.gameObject.SetActive(false);
            changerightBtn.gameObject.SetActive(false);

            bigBadgeImg.gameObject.SetActive(false);
            leftBadgeImg.gameObject.SetActive(false);
            rightBadgeImg.gameObject.SetActive(false);
        }
        public void ReceiveMessage() {

            // Each handler is registered by message name; a State of "1" means success, and any
            // other state is only logged. Success bodies are parsed with the protobuf parser of
            // the matching response type.
            ASingleton<MainNetController>.Ins.AddMessage("GetUserAllBadgeHandler", (_msg) => {
                if (_msg.State == "1")
                {
                    UnityEngine.Debug.Log("请求所有的徽章：GetUserAllBadgeHandler:  " + _msg.ToString());
                    byte[] allUserData = _msg.MessageBody.ToByteArray();
                    MemoryStream msReceive = new MemoryStream(allUserData, 0, allUserData.Length);
                    GetUserAllBadgeRes allbadgeRes = GetUserAllBadgeRes.Parser.ParseFrom(msReceive);

                    UnityEngine.Debug.Log("请求所有的徽章：GetUserAllBadgeHandler:  " + JsonMapper.ToJson(allbadgeRes.ToString()));
                    // Clears the head panel's flag before the badge picker opens, matching the
                    // head reply below, which clears the badge flag.
                    HeadPanel.IsShow = false;

                    // Gives the picker the current id of the chosen slot, which is -1 for an empty
                    // slot, together with the slot number and the edited response.
                    int nowIndex;
                    if (badegeIndex==1)
                    {
                        nowIndex = badge1;
                    }
                    else if (badegeIndex == 2)
                    {
                        nowIndex = badge2;
                    }
                    else {
                        nowIndex = badge3;
                    }

                    BadgePanel.SetUserBadgeData(badegeIndex, NowuserbadgeRes, nowIndex, allbadgeRes);
                    BadgePanel.StartShowBadgeAni();
                }
                else
                {
                    UnityEngine.Debug.Log("++++++++++++  GetUserAllBadgeHandler  is error +++++++++");
                }
            });

            ASingleton<MainNetController>.Ins.AddMessage("GetUserHeadPackHandler", (_msg) => {
                if (_msg.State == "1")
                {
                    UnityEngine.Debug.Log("请求所有的头像：GetUserHeadPackHandler:  " + _msg.ToString());
                    byte[] allUserData = _msg.MessageBody.ToByteArray();
                    MemoryStream msReceive = new MemoryStream(allUserData, 0, allUserData.Length);
                    GetUserHeadPackRes headpackRes = GetUserHeadPackRes.Parser.ParseFrom(msReceive);

                    UnityEngine.Debug.Log("请求所有的头像：GetUserHeadPackHandler:  " + JsonMapper.ToJson(headpackRes.ToString()));
                    BadgePanel.IsShow = false;

                    HeadPanel.SetUserHeadData(headpackRes);
                    HeadPanel.StartShowHeadAni();
                }
                else
                {
                    UnityEngine.Debug.Log("++++++++++++  GetUserHeadPackHandler  is error +++++++++");
                }
            });

            ASingleton<MainNetController>.Ins.AddMessage("SubscribeHandler", (_msg) => {
                UnityEngine.Debug.Log("订阅战令：SubscribeHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    // On a successful subscription the valiant popup is closed. If the lock view
                    // is showing, the task list is requested and the lock view is closed through
                    // the top panel.
                    MainTopPanelView.Instance.CloseSecondView(MainHallPanelController.Instance.CloseVWPopuView, false);
                    if (valiantWritLockController != null && valiantWritLockController.IsShow)
                    {
                        SendGetFightOrderData();
                        MainTopPanelView.Instance.CloseSecondView(CloseVWLockView, false);
                    }
                }
                else
                {
                    UnityEngine.Debug.Log("++++++++++++订阅战令  SubscribeHandler  is error +++++++++");
                }
            });
        
            // This reply and the badge selection reply below are only logged; the view already
            // shows the values that were sent.
            ASingleton<MainNetController>.Ins.AddMessage("UpdateUserInfoHandler", (_msg) => {
                if (_msg.State == "1")
                {
                    UnityEngine.Debug.Log("请求更新玩家数据：UpdateUserInfoHandler:  " + _msg.ToString());
                    byte[] allUserData = _msg.MessageBody.ToByteArray();
                    MemoryStream msReceive = new MemoryStream(allUserData, 0, allUserData.Length);
                    UpdateUserInfoRes updaterRes = UpdateUserInfoRes.Parser.ParseFrom(msReceive);

                    UnityEngine.Debug.Log("请求更新玩家数据：UpdateUserInfoHandler:  " + JsonMapper.ToJson(updaterRes.ToString()));

                }
                else
                {
                    UnityEngine.Debug.Log("++++++++++++  UpdateUserInfoHandler  is error +++++++++");
                }
            });

            ASingleton<MainNetController>.Ins.AddMessage("SelectUserBadegeHandler", (_msg) => {
                UnityEngine.Debug.Log("请求更换徽章：SelectUserBadegeHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    UnityEngine.Debug.Log("请求更换徽章：SelectUserBadegeHandler:  " + _msg.ToString());
                }
                else
                {
                    UnityEngine.Debug.Log("++++++++++++  SelectUserBadegeHandler  is error +++++++++");
                }
            });

            ASingleton<MainNetController>.Ins.AddMessage("GetFightOrderTaskListHandler", (_msg) => {
                UnityEngine.Debug.Log("获取战令任务：GetFightOrderTaskListHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    // A reply that arrives after the view is hidden, or before it is shown, is
                    // dropped.
                    if (!IsShow)
                    {
                        return;
                    }

                    byte[] allUserData = _msg.MessageBody.ToByteArray();
                    MemoryStream msReceive = new MemoryStream(allUserData, 0, allUserData.Length);
                    GetFightOrderTaskList orderTaskList = GetFightOrderTaskList.Parser.ParseFrom(msReceive);

                    UnityEngine.Debug.Log("获取战令任务：GetFightOrderTaskListHandler:  " + JsonMapper.ToJson(orderTaskList.ToString()));

                    MainHallPanelController.Instance.CloseTaskIfIsshow();

                    // The valiant controller is fetched on first use and then kept. It is set here
                    // before SendGetFriendData, which the friend reply handler relies on.
                    if (valiantController == null)
                    {
                        valiantController = GameUIMgr.GetSingleController<ValiantWritPanelController>();
                    }

                    SendGetFriendData();
                    valiantController.InitValiantData(orderTaskList);

                    valiantController.StartValiantUpAni();
                }
                else
                {
                    UnityEngine.Debug.Log("++++++++++++  GetFightOrderTaskListHandler  is error +++++++++");
                }
            });
            ASingleton<MainNetController>.Ins.AddMessage("GetFightOrderFriendsHandler", (_msg) => {
                UnityEngine.Debug.Log("请求获取玩家信息：GetFightOrderFriendsHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    // Like the task list reply, friend data is dropped while the view is not
                    // showing.
                    if (!IsShow)
                    {
                        return;
                    }

                    byte[] allUserData = _msg.MessageBody.ToByteArray();
                    MemoryStream msReceive = new MemoryStream(allUserData, 0, allUserData.Length);
                    GetFightOrderFriends orderTaskList = GetFightOrderFriends.Parser.ParseFrom(msReceive);

                    UnityEngine.Debug.Log("请求获取玩家信息：GetFightOrderFriendsHandler:  " + JsonMapper.ToJson(orderTaskList.ToString()));
                    valiantController.InitFriendData(orderTaskList);
                }
                else
                {
                    UnityEngine.Debug.Log("++++++++++++  GetFightOrderFriendsHandler  is error +++++++++");
                }
            });
        }

        /// <summary>
        /// Destroys the lock and valiant controllers this view created on demand, together with the
        /// view itself.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (valiantWritLockController != null)
            {
                valiantWritLockController.OnDestroyGO();
            }
            if (valiantController != null)
            {
                valiantController.OnDestroyGO();
            }
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();

        }
    }
}
