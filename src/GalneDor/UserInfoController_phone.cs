/*
 * Runs the phone layout of the player profile screen. It loads its prefab under the main hall,
 * binds child widgets by path, captures rest positions, and wires three top tabs (personal,
 * history, valiant) plus four left buttons that open the head, card back and battle table pickers.
 * Picks update local fields and images first, then go to the server as protobuf requests through
 * MainNetController; replies come back to the handlers registered in ReceiveMessage, which open
 * the sub-panels or show popups. Tab and button state lives in clickUserType and clickzhan, and
 * badge slots live in badegeIndex, lastbadegeIndex and badge1 to badge4.
 */
using Google.Protobuf;
using LitJson;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using DG.Tweening;
using Lorlania;

namespace GalneDor
{
    /// <summary>
    /// The static Instance is set in OnEnable to the most recently enabled copy, so other views
    /// reach this panel without holding a reference.
    /// </summary>
    public class UserInfoController_phone : AView
    {
        public static UserInfoController_phone Instance;
        public Toggle personalTog;
        public Toggle etchistoryTog;
        public Toggle valiantTog;

        /// <summary>
        /// AniBgCanvas is a full-screen overlay. StartShowView fades it out and StartHideView fades
        /// it in, and each deactivates it again in its end callback.
        /// </summary>
        public CanvasGroup AniBgCanvas;
        public RectTransform topBg;
        /// <summary>
        /// topBgVec is the top bar's rest position, captured once in ElementInit. SetBottomInitPos,
        /// StartShowView and StartDownAni return the bar to it, while SetBottomPos, StartShowView's
        /// start and StartUpAni use y = 86.
        /// </summary>
        public Vector2 topBgVec;

        public GameObject gameobjectBg;
        public Image headImg;
        //第一个界面

        public Text userNameTxt;
        public InputField userNameInput;
        /// <summary>
        /// olduserName is the last accepted nickname. It fills the input when editing starts,
        /// restores the label when an entry is rejected, and is the NickName sent by
        /// SendUserInfoRequest.
        /// </summary>
        public string olduserName = "";
        public Button changeNameBtn;
        public Text levelTxt;
        public Slider lvSlider;
        //第一个界面内部

        public Image sheadImg;
        public Image rankBg;
        public Toggle star1;
        public Toggle star2;
        public Toggle star3;
        public TextMeshProUGUI rankTxt;
        public TextMeshProUGUI seasonTxt;
        //中排面板

        public Button addoneBtn;
        public Button addtweBtn;
        public Button addthreeBtn;
        public Image onebadgeImg;
        public Image twebadgeImg;
        public Image threebadgeImg;
        /// <summary>
        /// headPic is the committed head picture id. It is used as the asset name (id + ".png") in
        /// both head bundles and is sent as HeadPicture, so a preview that never commits can be
        /// undone by reloading from it.
        /// </summary>
        public string headPic = "";
        /// <summary>
        /// badge1 to badge3 hold the prop item ids shown in the three badge slots, with -1 meaning
        /// empty. A value other than -1 is used as a key into GameStaticData.propItemConfigDic.
        /// badge4 has no slot image here, but it is still sent and mirrored in
        /// SendUserBadgeRequest.
        /// </summary>
        public int badge1 = -1;
        public int badge2 = -1;
        public int badge3 = -1;
        public int badge4 = -1;
        //下排徽章

        public Button headTog;
        public GameObject headselBg;
        public Button cardBgTog;
        public GameObject cardBgselBg;
        public Button cardBookTog;
        public GameObject cardBkselBg;
        public Button battleTog;
        public GameObject batselBg;
        //左侧按钮

        public Button openBtn;
        public Button closeBtn;

        public GameObject rightGo;
        public CanvasGroup bookImgCanvas;
        public RectTransform leftClickRect;
        public RectTransform leftMiddleRect;
        public RectTransform perrightRect;
        public CanvasGroup leftGoCanvas;
        /// <summary>
        /// These rest positions, taken before any animation runs, are the targets that the show and
        /// hide sequences tween back to. The sequences offset from them by -235, -200, +1000 or
        /// +1080.
        /// </summary>
        public Vector2 leftClickRectVec;
        public Vector2 leftMiddleRectVec;
        public Vector2 perrightRectVec;

        public UserHeadPanel_phone HeadPanel;
        public UserBadgePanel_phone BadgePanel;
        /// <summary>
        /// There are two card back panels so that OpenBackView can animate one out while the other
        /// animates in with new data.
        /// </summary>
        public UserCardBack_phone cardBackPanel;
        public UserCardBack_phone cardBackPanelTwe;

        public GameObject personalPanel;
        public recordPanelController recordPanel;
        /// <summary>
        /// lastbadegeIndex is the slot whose badge panel was open when another add button was
        /// pressed, or 0 when there is none. SetUserBadgePic uses it once in place of badegeIndex
        /// and then clears it. badegeIndex is the slot (1 to 3) the badge panel currently targets.
        /// </summary>
        public int lastbadegeIndex = 0;
        public int badegeIndex = 0;
        //对局对战

        //战令弹框面板
        public ValiantWritLockController valiantWritLockController;
        //战令界面
        public ValiantWritPanelController valiantController;

        /// <summary>
        /// NowuserbadgeRes is the badge reply last handed to SetUserInforData, or a holder created
        /// by SendUserBadgeRequest. It is kept in step with the badge fields and passed to
        /// BadgePanel when the panel opens.
        /// </summary>
        Lorlania.GetUserBadgeRes NowuserbadgeRes;

        public Text topTxt1;
        public Text topTxt2;
        public Text topTxt3;
        public TextMeshProUGUI leftTxt1;
        public TextMeshProUGUI leftTxt2;//选中状态
        public TextMeshProUGUI leftTxt3;
        public TextMeshProUGUI leftTxt4;//选中状态
        public TextMeshProUGUI leftTxt5;
        public TextMeshProUGUI leftTxt6;//选中状态
        public TextMeshProUGUI leftTxt7;
        public TextMeshProUGUI leftTxt8;//选中状态

        /// <summary>
        /// These word strings are read when the instance is constructed, before OnEnable. They are
        /// passed to SetPopupWindows for the nickname rejection, update success and item-use
        /// popups.
        /// </summary>
        private string baiStr = GameStaticData.GetWordValue(368);
        private string chengStr = GameStaticData.GetWordValue(370);
        private string daoStr = GameStaticData.GetWordValue(17);
        /// <summary>
        /// The order matters. LoadResources creates the prefab, FindElement resolves its children,
        /// ElementInit reads their positions and adds listeners, and ReceiveMessage registers the
        /// network handlers that dereference those same fields.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            LoadResources();
            FindElement();
            ElementInit();
            ReceiveMessage();
        }
        public override void LoadResources()
        {
            base.LoadResources();
            Debug.Log("+++++++++++++++++++++FriendsListPanelController:LoadResources+++++++++++++++++++++");
            // The prefab is loaded from the userinfo bundle and instantiated. Reparenting under
            // the main hall happens only when MainHallPanelController.Instance exists.
            GameObject rsGameObject = ResMgr.Ins.Load<GameObject>("ui_prefab/userinfoprefab.ab", "UserInfoPanel_phone.prefab");
            Instantiate(rsGameObject);
            if (MainHallPanelController.Instance != null)
            {
                SetParent(this, MainHallPanelController.Instance.gameObject); 
            }
            
            
        }
        /// <summary>
        /// Each path must match the prefab's hierarchy exactly, because ElementInit and the
        /// handlers use every field set here without null checks. The sub-panels are wrapped
        /// through CreatElementWithGameObject so that their IsShow flags and callbacks can be set
        /// in ElementInit.
        /// </summary>
        public void FindElement()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            topBg = FindChild<RectTransform>("top_phone");
            personalTog = FindChild<Toggle>("top_phone/topbg/personal");
            etchistoryTog = FindChild<Toggle>("top_phone/topbg/etchistory");
            valiantTog = FindChild<Toggle>("top_phone/topbg/valiant");
            gameobjectBg = FindChild("personalPanel/leftmiddle/gameobjectBg");

            headImg = FindChild<Image>("personalPanel/leftmiddle/headImg");
            userNameTxt = FindChild<Text>("personalPanel/leftmiddle/gameobjectBg/userName");
            userNameInput = FindChild<InputField>("personalPanel/leftmiddle/gameobjectBg/userNameInput");
            levelTxt = FindChild<Text>("personalPanel/leftmiddle/gameobjectBg/smallbg/Image/levelTxt");
            lvSlider = FindChild<Slider>("personalPanel/leftmiddle/gameobjectBg/LvSlider");
            changeNameBtn = FindChild<Button>("personalPanel/leftmiddle/gameobjectBg/changeNameBtn");
            sheadImg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/smallbg/smallhead/Image");
            rankBg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/left/Image (2)");
            star1 = FindChild<Toggle>("personalPanel/leftmiddle/gameobjectBg/left/star1");
            star2 = FindChild<Toggle>("personalPanel/leftmiddle/gameobjectBg/left/star2");
            star3 = FindChild<Toggle>("personalPanel/leftmiddle/gameobjectBg/left/star3");
            rankTxt = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/gameobjectBg/left/rankTxt");
            seasonTxt = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/gameobjectBg/left/seasonTxt");
            addoneBtn = FindChild<Button>("personalPanel/leftmiddle/gameobjectBg/right/addoneBtn");
            addtweBtn = FindChild<Button>("personalPanel/leftmiddle/gameobjectBg/right/addtweBtn");
            addthreeBtn = FindChild<Button>("personalPanel/leftmiddle/gameobjectBg/right/addthreeBtn");
            onebadgeImg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/right/onebadgeImg");
            twebadgeImg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/right/twebadgeImg");
            threebadgeImg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/right/threebadgeImg");

            headTog = FindChild<Button>("personalPanel/leftmiddle/clickbg/headTog");
            cardBgTog = FindChild<Button>("personalPanel/leftmiddle/clickbg/cardBgTog");
            cardBookTog = FindChild<Button>("personalPanel/leftmiddle/clickbg/cardBookTog");
            battleTog = FindChild<Button>("personalPanel/leftmiddle/clickbg/battleTog");
            headselBg = FindChild("personalPanel/leftmiddle/clickbg/headTog/Checkmark");
            cardBgselBg = FindChild("personalPanel/leftmiddle/clickbg/cardBgTog/Checkmark");
            cardBkselBg = FindChild("personalPanel/leftmiddle/clickbg/cardBookTog/Checkmark");
            batselBg = FindChild("personalPanel/leftmiddle/clickbg/battleTog/Checkmark");

            rightGo = FindChild("personalPanel/right");
            bookImgCanvas = FindChild<CanvasGroup>("personalPanel/right/bookImg");

            openBtn = FindChild<Button>("personalPanel/leftmiddle/gameobjectBg/openBtn");
            closeBtn = FindChild<Button>("personalPanel/leftmiddle/gameobjectBg/closeBtn");

            leftClickRect = FindChild<RectTransform>("personalPanel/leftmiddle/clickbg");
            leftMiddleRect = FindChild<RectTransform>("personalPanel/leftmiddle");
            perrightRect = FindChild<RectTransform>("personalPanel/right");
            leftGoCanvas = FindChild<CanvasGroup>("personalPanel/leftmiddle/gameobjectBg");

            // These wrapped sub-panels are driven only through the callbacks assigned at the end
            // of ElementInit and the Start/Close calls made in this class.
            HeadPanel = CreatElementWithGameObject<UserHeadPanel_phone>(FindChild("UserHeadPanel_phone"));
            BadgePanel = CreatElementWithGameObject<UserBadgePanel_phone>(FindChild("UserBadgePanel_phone"));

            cardBackPanel = CreatElementWithGameObject<UserCardBack_phone>(FindChild("cardBackPanel_phone"));
            cardBackPanelTwe = CreatElementWithGameObject<UserCardBack_phone>(FindChild("cardBackPanel_phoneTwe"));

            personalPanel = FindChild("personalPanel");

            topTxt1 = FindChild<Text>("top_phone/topbg/personal/Text");
            topTxt2 = FindChild<Text>("top_phone/topbg/etchistory/Text");
            topTxt3 = FindChild<Text>("top_phone/topbg/valiant/Text");
            leftTxt1 = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/clickbg/headTog/Text (TMP)");
            leftTxt2 = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/clickbg/headTog/Checkmark/Text (TMP)");
            leftTxt3 = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/clickbg/cardBgTog/Text (TMP)");
            leftTxt4 = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/clickbg/cardBgTog/Checkmark/Text (TMP)");
            leftTxt5 = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/clickbg/cardBookTog/Text (TMP)");
            leftTxt6 = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/clickbg/cardBookTog/Checkmark/Text (TMP) (1)");
            leftTxt7 = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/clickbg/battleTog/Text (TMP)");
            leftTxt8 = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/clickbg/battleTog/Checkmark/Text (TMP) (2)");

            recordPanel = CreatElementWithGameObject<recordPanelController>(FindChild("recordPanel_phone"));
        }
        public void ElementInit()
        {
            // Each left button has a normal label and a label under its Checkmark. Both get the
            // same word, so the text does not change when the checkmark shows.
            topTxt1.text = GameStaticData.GetWordValue(82);
            topTxt2.text = GameStaticData.GetWordValue(83);
            topTxt3.text = GameStaticData.GetWordValue(84);

            leftTxt1.text = GameStaticData.GetWordValue(87);
            leftTxt2.text = GameStaticData.GetWordValue(87);
            leftTxt3.text = GameStaticData.GetWordValue(88);
            leftTxt4.text = GameStaticData.GetWordValue(88);
            leftTxt5.text = GameStaticData.GetWordValue(89);
            leftTxt6.text = GameStaticData.GetWordValue(89);
            leftTxt7.text = GameStaticData.GetWordValue(90);
            leftTxt8.text = GameStaticData.GetWordValue(90);

            // Positions are captured here, while the layout is still untouched. If ElementInit ran
            // after StartShowView, these vectors would record offset positions and every later
            // animation would end in the wrong place.
            topBgVec = new Vector2(topBg.anchoredPosition.x, topBg.anchoredPosition.y);

            leftClickRectVec = new Vector2(leftClickRect.anchoredPosition.x, leftClickRect.anchoredPosition.y);
            leftMiddleRectVec = new Vector2(leftMiddleRect.anchoredPosition.x, leftMiddleRect.anchoredPosition.y);
            perrightRectVec = new Vector2(perrightRect.anchoredPosition.x, perrightRect.anchoredPosition.y);

            // Start state: the personal panel is showing, the history panel is flagged hidden, and
            // the name label rather than the input is visible.
            personalPanel.gameObject.SetActive(true);
            recordPanel.IsShow = false;
            userNameInput.gameObject.SetActive(false);
            personalTog.isOn = true;
            // clickUserType records the active top tab: 1 is personal, 2 is history, 3 is valiant. Each tab
            // handler returns early if its tab is already active, so selecting it again does
            // nothing.
            clickUserType = 1;
            // Personal tab. Coming from history (2), it waits for the record panel's hide
            // animation and then slides the personal panel in through StartShowHeadView. Coming
            // from valiant (3), or from any other value, it swaps instantly. The lock view is
            // closed either way. Turning the toggle off does nothing here.
            personalTog.onValueChanged.AddListener((b) =>
            {
                if (b)
                {
                    if (clickUserType == 1)
                    {
                        return;
                    }
                    AudioDeviceData.PalyAudioEffect("3", "3");
                    CloseVWLockView(true);
                    // If the valiant popup is open, it is closed through MainTopPanelView so the
                    // top bar handles it.
                    if (MainHallPanelController.Instance.openVWPopuController!=null)
                    {
                        if (MainHallPanelController.Instance.openVWPopuController.IsShow)
                        {
                            MainTopPanelView.Instance.CloseSecondView(MainHallPanelController.Instance.CloseVWPopuView, true);
                        }
                    }
                    // clickUserType is still the old tab here. That value chooses between the
                    // animated switch and the instant switch.
                    if (clickUserType == 2)
                    {
                        clickUserType = 1;
                        recordPanel.StartHideViewAni(StartShowHeadView);
                    }
                    else
                    {
                        clickUserType = 1;
                        recordPanel.IsShow = false;
                        personalPanel.gameObject.SetActive(true);
                        InitShowState();
                    }
                }
            });
            // History tab. SetVCToggle first clears the left button selection and closes every
            // sub-panel. From personal (1), the personal panel slides out and OpenRecordPanel runs
            // in its end callback. From any other tab, the swap is instant and the record panel is
            // cleared, shown and reset directly.
            etchistoryTog.onValueChanged.AddListener((b) =>
            {
                if (b)
                {
                    if (clickUserType == 2)
                    {
                        return;
                    }
                    AudioDeviceData.PalyAudioEffect("3", "3");
                    SetVCToggle();
                    if (BadgePanel.IsShow)
                    {
                        lastbadegeIndex = 0;
                        BadgePanel.CloseBadgePanel();
                    }
                    // clickUserType is set before the hide animation starts, so a repeated history
                    // tap during the 0.3 s slide already returns early.
                    if (clickUserType == 1)
                    {
                        clickUserType = 2;
                        StartHideHeadView(OpenRecordPanel);
                    }
                    else
                    {
                        clickUserType = 2;
                        personalPanel.gameObject.SetActive(false);
                        recordPanel.IsShow = true;
                        recordPanel.ClearGridGame();
                        recordPanel.StartShowView();
                        recordPanel.InitShowState();
                    }
                }
            });
            // Valiant tab. When fightOrderEndtime is earlier than SystemTime, it shows the lock
            // view. Otherwise it requests the task list, and GetFightOrderTaskListHandler opens
            // the panel. clickUserType becomes 3 before either path, so reselecting the tab sends
            // no second request.
            valiantTog.onValueChanged.AddListener((b) =>
            {
                if (b)
                {
                    if (clickUserType == 3)
                    {
                        return;
                    }
                    clickUserType = 3;
                    if (UserInfoModel.Instance.fightOrderEndtime < GameStaticData.SystemTime)
                    {
                        OpenVWLockView();
                    }
                    else
                    {
                        SendGetFightOrderData();
                    }
                }
                else
                {
                    // Only this tab reacts to being switched off: it slides the valiant panel down
                    // and hides the lock view so neither stays over another tab.
                    if (valiantController != null && valiantController.IsShow)
                    {
                        valiantController.StartValiantDownAni(true);
                    }
                    CloseVWLockView(true);
                }
            });
            // Head button. Unlike the other three, it calls CloseAllView, which hides every
            // sub-panel including both card back panels. The head panel itself appears only after
            // GetUserHeadPackHandler receives the head list.
            headTog.onClick.AddListener(() =>
            {
                if (clickzhan == 1)
                {
                    return;
                }
                CloseAllClick();
                CloseAllView();
                headselBg.SetActive(true);
                AudioDeviceData.PalyAudioEffect("1", "3");
                clickzhan = 1;
                SendAllUserHeadPic();
            });
            // Card back button: OpenBackView uses mode 0 with the stored cardBack id.
            // InitClickView runs before clickzhan changes, so it still sees the previous button
            // and closes the head panel if that was open.
            cardBgTog.onClick.AddListener(() =>
            {
                if (clickzhan == 2)
                {
                    return;
                }
                CloseAllClick();
                InitClickView();
                cardBgselBg.SetActive(true);
                clickzhan = 2;
                AudioDeviceData.PalyAudioEffect("1", "3");
                OpenBackView(0, UserInfoModel.Instance.cardBack);
            });
            // Same flow with mode 2. It also passes cardBack, so SetUserCardBackPic ignores any
            // pick made while clickzhan is 3.
            cardBookTog.onClick.AddListener(() =>
            {
                if (clickzhan == 3)
                {
                    return;
                }
                CloseAllClick();
                InitClickView();
                cardBkselBg.SetActive(true);
                clickzhan = 3;
                AudioDeviceData.PalyAudioEffect("1", "3");
                OpenBackView(2, UserInfoModel.Instance.cardBack);
            });
            // Battle table button: mode 1 with the stored battleTable id. clickzhan 4 sends picks
            // to the battleTable branch of SetUserCardBackPic.
            battleTog.onClick.AddListener(() =>
            {
                if (clickzhan == 4)
                {
                    return;
                }
                CloseAllClick();
                InitClickView();
                batselBg.SetActive(true);
                clickzhan = 4;
                AudioDeviceData.PalyAudioEffect("1", "3");
                OpenBackView(1, UserInfoModel.Instance.battleTable);
            });
            // When editing ends, an empty or sensitive name shows a popup and keeps olduserName.
            // Any other name is stored and sent. Both branches then hide the input and show the
            // label, so the label always shows olduserName afterwards.
            userNameInput.onEndEdit.AddListener((name) =>
            {
                if (string.IsNullOrEmpty(name) || GameStaticData.IsSensitiveWord(name))
                {
                    string contentStr = GameStaticData.GetWordValue(369);
                    PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, baiStr, 4);
                    userNameTxt.text = olduserName;
                }
                else
                {
                    // Only names longer than 18 bytes, in the platform default encoding, are
                    // shortened. The cut point comes from ReturnStrNumber, which weighs chars
                    // above 127 as two units. A cut point past the end (7 characters above 127
                    // give 12) keeps the whole name.
                    if (System.Text.Encoding.Default.GetBytes(name).Length > 18)
                    {
                        int length = ReturnStrNumber(name, 18);
                        name = name.Substring(0, Math.Min(length, name.Length));
                        Debug.Log("++++++++++++++++ The str is:   " + name);
                    }
                    // The label and olduserName change right away. The UpdateUserInfoHandler reply
                    // only shows a popup and does not touch these fields.
                    olduserName = name;
                    SendUserInfoRequest();
                }
                userNameInput.gameObject.SetActive(false);
                userNameTxt.gameObject.SetActive(true);
                userNameInput.text = olduserName;
                userNameTxt.text = olduserName;
            });
            // Hides the label, shows the input filled with the current name and focuses it.
            // onEndEdit above swaps them back.
            changeNameBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                userNameTxt.gameObject.SetActive(false);
                userNameInput.gameObject.SetActive(true);
                userNameInput.text = olduserName;
                userNameInput.ActivateInputField();
            });
            // If the badge panel is already open, its slot is kept in lastbadegeIndex, so a badge
            // callback from that panel still fills that slot rather than the new one. The panel
            // opens again only after GetUserAllBadgeHandler gets the badge list. The next two
            // buttons repeat this for slots 2 and 3.
            addoneBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (BadgePanel.IsShow)
                {
                    lastbadegeIndex = badegeIndex;
                }
                else
                {
                    lastbadegeIndex = 0;
                }
                badegeIndex = 1;
                SendUserAllBadge();
            });
            addtweBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (BadgePanel.IsShow)
                {
                    lastbadegeIndex = badegeIndex;
                }
                else
                {
                    lastbadegeIndex = 0;
                }
                badegeIndex = 2;
                SendUserAllBadge();
            });
            addthreeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (BadgePanel.IsShow)
                {
                    lastbadegeIndex = badegeIndex;
                }
                else
                {
                    lastbadegeIndex = 0;
                }
                badegeIndex = 3;
                SendUserAllBadge();
            });
            // headAc commits a head pick, because SetUserHeadPic stores and sends it. SynheadAc
            // only swaps the sprites. closeAc clears the left button selection when a panel
            // closes. The badge panel gets no closeAc, so closing it leaves clickzhan as it is.
            HeadPanel.IsShow = false;
            HeadPanel.headAc = SetUserHeadPic;
            HeadPanel.SynheadAc = SynUserHeadPic;
            HeadPanel.closeAc = InitClickState;
            BadgePanel.IsShow = false;
            BadgePanel.badgeAc = SetUserBadgePic;
            BadgePanel.SynbadgeAc = SynUserBadgePic;

            cardBackPanel.IsShow = false;
            cardBackPanel.badgeAc = SetUserCardBackPic;
            cardBackPanel.SynbadgeAc = SynUserCardBackPic;
            cardBackPanel.closeAc = InitClickState;
            cardBackPanelTwe.IsShow = false;
            cardBackPanelTwe.badgeAc = SetUserCardBackPic;
            cardBackPanelTwe.SynbadgeAc = SynUserCardBackPic;
            cardBackPanelTwe.closeAc = InitClickState;
            // Clears all checkmarks. With clickzhan still 0, InitClickView closes only the badge
            // panel, and only if it is showing.
            gameobjectBg.SetActive(true);
            CloseAllClick();
            InitClickView();
        }
        /// <summary>
        /// The same as CloseAllClick, except that clickzhan is reset to 0. That lets the next press
        /// of any left button pass its guard, including the button that was last active.
        /// </summary>
        public void InitClickState()
        {
            headselBg.SetActive(false);
            cardBgselBg.SetActive(false);
            cardBkselBg.SetActive(false);
            batselBg.SetActive(false);
            clickzhan = 0;
        }

        /// <summary>
        /// Keeps clickzhan, so InitClickView, called right after by the card buttons, can still see
        /// which panel was open.
        /// </summary>
        public void CloseAllClick()
        {
            headselBg.SetActive(false);
            cardBgselBg.SetActive(false);
            cardBkselBg.SetActive(false);
            batselBg.SetActive(false);
        }
        /// <summary>
        /// Only the head panel is closed by button number. Card back panels are not closed here,
        /// because OpenBackView swaps them itself.
        /// </summary>
        public void InitClickView()
        {
            if (BadgePanel.IsShow)
            {
                lastbadegeIndex = 0;
                BadgePanel.CloseBadgePanel();
            }
            switch (clickzhan)
            {
                case 1:
                    HeadPanel.CloseHeadPanel();
                    break;

                default:

                    break;
            }
        }
        /// <summary>
        /// Closes every sub-panel that is showing. Resetting lastbadegeIndex stops a callback from
        /// the closing badge panel from landing in an old slot.
        /// </summary>
        public void CloseAllView()
        {
            if (BadgePanel.IsShow)
            {
                lastbadegeIndex = 0;
                BadgePanel.CloseBadgePanel();
            }
            if (HeadPanel.IsShow)
            {
                HeadPanel.CloseHeadPanel();
            }
            if (cardBackPanel.IsShow)
            {
                cardBackPanel.StartHideBadgeAni();
            }
            if (cardBackPanelTwe.IsShow)
            {
                cardBackPanelTwe.StartHideBadgeAni();
            }
        }
        /// <summary>
        /// The two card back panels alternate so a switch can cross-fade. For example, a first card
        /// back tap shows cardBackPanel with mode 0. A battle tap then hides it and shows
        /// cardBackPanelTwe with mode 1. A card book tap hides Twe and reuses cardBackPanel with
        /// mode 2.
        /// </summary>
        public void OpenBackView(int index, int id)
        {
            if (cardBackPanel.IsShow)
            {
                cardBackPanel.StartHideBadgeAni();
                cardBackPanelTwe.SetUserCardData(index, id);
                cardBackPanelTwe.StartShowBadgeAni();
            }
            else if (cardBackPanelTwe.IsShow)
            {
                cardBackPanelTwe.StartHideBadgeAni();
                cardBackPanel.SetUserCardData(index, id);
                cardBackPanel.StartShowBadgeAni();
            }
            else
            {
                cardBackPanel.SetUserCardData(index, id);
                cardBackPanel.StartShowBadgeAni();
            }
        }
        /// <summary>
        /// Returns a character count for cutting a name. n starts at num and drops by one for each
        /// char above 127 read before the weighted length reaches num, then rounds up to even. For
        /// example, ten chars above 127 reach weight 18 after nine chars, so n is 9 and is rounded
        /// to 10. Twenty ASCII chars give 18.
        /// </summary>
        public int ReturnStrNumber(string str, int num)
        {
            int n = num;
            int strLength = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (strLength >= num)
                {
                    break;
                }
                if (str[i] > 127)
                {
                    strLength += 2;
                    n--;
                }
                else
                {
                    strLength++;
                }
            }
            // Only an odd count is raised by one. With num = 18 the loop can subtract at most
            // nine, so n stays between 9 and 18 before this step.
            if (n % 2 == 1)
            {
                n++;
            }
            return n;
        }

        /// <summary>
        /// clickUserType is the top tab: 0 before init, then 1 personal, 2 history, 3 valiant.
        /// clickzhan is the left button: 0 none, 1 head, 2 card back, 3 card book, 4 battle table.
        /// Handlers compare against these to skip repeat taps and to route picks.
        /// </summary>
        public int clickUserType = 0;
        public int clickzhan = 0;

        DG.Tweening.Sequence headShowAni;
        DG.Tweening.Sequence headHideAni;
        /// <summary>
        /// The lock view is created on first use with no GameObject and then reused. Its data is
        /// reinitialized on every open, and the call returns early if the view is already showing.
        /// </summary>
        public void OpenVWLockView()
        {
            if (valiantWritLockController != null)
            {
                if (valiantWritLockController.IsShow)
                {
                    return;
                }
            }
            if (valiantWritLockController == null)
            {
                valiantWritLockController = CreatElementWithGameObject<ValiantWritLockController>(null);
            }
            valiantWritLockController.InitVWLockData();
            valiantWritLockController.StartShowViewAni();
        }
        /// <summary>
        /// Hides the lock view only if it exists and is showing. haveAc is passed straight to
        /// StartHideViewAni.
        /// </summary>
        public void CloseVWLockView(bool haveAc)
        {
            if (valiantWritLockController != null)
            {
                if (valiantWritLockController.IsShow)
                {
                    valiantWritLockController.StartHideViewAni(haveAc);
                }
            }
        }
        /// <summary>
        /// An empty id cancels the pick: the sprites and the bottom bar go back to the committed
        /// headPic. Any other id becomes headPic and is sent. SendUserInfoRequest always includes
        /// olduserName as well, so the nickname is resent with it.
        /// </summary>
        public void SetUserHeadPic(string userhead)
        {
            if (string.IsNullOrEmpty(userhead))
            {
                headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", headPic + ".png");
                sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", headPic + ".png");
                MainBottomPanelView.Instance.SetHandImage(headPic);
            }
            else
            {
                headPic = userhead;
                MainBottomPanelView.Instance.SetHandImage(userhead);
                headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", userhead + ".png");
                sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", userhead + ".png");
                SendUserInfoRequest();
            }
        }
        /// <summary>
        /// Preview only: headPic is not changed and nothing is sent, so a later SetUserHeadPic with
        /// an empty id restores the committed picture.
        /// </summary>
        public void SynUserHeadPic(string userhead)
        {
            headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", userhead + ".png");
            sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", userhead + ".png");
            MainBottomPanelView.Instance.SetHandImage(userhead);
        }
        /// <summary>
        /// clickzhan decides which model field a pick belongs to: 2 goes to cardBack and 4 goes to
        /// battleTable. A use request is sent only for a new id other than -1. For example, if
        /// cardBack is 5 and the pick is 7, a request is sent for 7 and cardBack becomes 7; picking
        /// 5 again sends nothing. Under 3 nothing happens.
        /// </summary>
        public void SetUserCardBackPic(int userbadgeId)
        {
            int headIndex = userbadgeId;
            if (clickzhan == 2)
            {
                if (UserInfoModel.Instance.cardBack != headIndex && userbadgeId != -1)
                {
                    SendChangeBackOrField(headIndex);
                }
                if (userbadgeId != -1)
                {
                    UserInfoModel.Instance.cardBack = userbadgeId;
                }
            }
            else if (clickzhan == 4)
            {
                if (UserInfoModel.Instance.battleTable != headIndex && userbadgeId != -1)
                {
                    SendChangeBackOrField(headIndex);
                }
                if (userbadgeId != -1)
                {
                    UserInfoModel.Instance.battleTable = userbadgeId;
                }
            }

        }
        public void SynUserCardBackPic(int userbadgeId)
        {
            if (clickzhan == 2)
            {
                if (userbadgeId == -1)
                {
                    userbadgeId = UserInfoModel.Instance.cardBack;
                }
            }
            else if (clickzhan == 4)
            {
                if (userbadgeId == -1)
                {
                    userbadgeId = UserInfoModel.Instance.battleTable;
                }
            }
        }
        /// <summary>
        /// Commits a badge pick. The slot is lastbadegeIndex when it is set, otherwise badegeIndex.
        /// -10 redraws all slots from the fields without sending anything. Any other id swaps out a
        /// duplicate, fills the slot, and sends the whole badge set.
        /// </summary>
        public void SetUserBadgePic(int userbadgeId) 
        {
            int badegeIndextemp = badegeIndex;
            if (lastbadegeIndex != 0)
            {
                badegeIndextemp = lastbadegeIndex;
                lastbadegeIndex = 0;
            }
            if (userbadgeId == -10)
            {
                ResetPic();
            }
            else
            {
                // Runs before the slot is assigned. If the chosen badge already sits in another
                // slot, the two slots swap, which keeps a badge from showing twice. Because
                // isSetUserBadge is true here, the badge fields are updated as well. "No badge"
                // (-1) sits in no other slot, though an empty one holds -1 too.
                if (userbadgeId != -1)
                {
                    // ResetBadgePicOfHave reads badegeIndex, so the field is pointed at the slot
                    // being filled for the call and then restored. This keeps the badge panel's
                    // own slot unchanged. For example, with badge1 = 11, badge2 = 12, slot 1 and
                    // pick 12: slot 2 is redrawn with 11, badge2 becomes 11, and then badge1
                    // becomes 12.
                    int currentBadegeIndex = badegeIndex;
                    badegeIndex = badegeIndextemp;
                    ResetBadgePicOfHave(userbadgeId, true);
                    badegeIndex = currentBadegeIndex;
                }
                // Slots 4 and 0 change nothing, but the request below is still sent with the
                // current fields.
                switch (badegeIndextemp)
                {
                    case 1:
                        if (userbadgeId == -1)
                        {
                            badge1 = userbadgeId;
                            onebadgeImg.gameObject.SetActive(false); 
                        }
                        else
                        {
                            badge1 = userbadgeId;
                            onebadgeImg.gameObject.SetActive(true);
                            // The slot image is the prop item's icon name plus ".png" from the
                            // prop icon bundle. The id must be a key in propItemConfigDic.
                            onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                        }
                        break;
                    case 2:
                        if (userbadgeId == -1)
                        {
                            badge2 = userbadgeId;
                            twebadgeImg.gameObject.SetActive(false); 
                        }
                        else
                        {
                            badge2 = userbadgeId;
                            twebadgeImg.gameObject.SetActive(true);
                            twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                        }
                        break;
                    case 3:
                        if (userbadgeId == -1)
                        {
                            badge3 = userbadgeId;
                            threebadgeImg.gameObject.SetActive(false); 
                        }
                        else
                        {
                            badge3 = userbadgeId;
                            threebadgeImg.gameObject.SetActive(true);
                            threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                        }
                        break;
                    case 4:
                        break;
                    default:
                        break;
                }
                SendUserBadgeRequest();
            }
        }
        /// <summary>
        /// Preview of a badge in the current slot. The badge fields are never changed: the -1
        /// branch redraws the other slots from the fields, which undoes any earlier preview swap,
        /// and ResetBadgePicOfHave is called without its flag.
        /// </summary>
        public void SynUserBadgePic(int userbadgeId)
        {
            switch (badegeIndex)
            {
                case 1:
                    if (userbadgeId == -1)
                    {
                        ResetBadgePicOfNo();
                        onebadgeImg.gameObject.SetActive(false);
                    }
                    else
                    {
                        ResetBadgePicOfHave(userbadgeId);
                        onebadgeImg.gameObject.SetActive(true);
                        onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    }
                    break;
                case 2:
                    if (userbadgeId == -1)
                    {
                        ResetBadgePicOfNo();
                        twebadgeImg.gameObject.SetActive(false);
                    }
                    else
                    {
                        ResetBadgePicOfHave(userbadgeId);
                        twebadgeImg.gameObject.SetActive(true);
                        twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    }
                    break;
                case 3:
                    if (userbadgeId == -1)
                    {
                        ResetBadgePicOfNo();
                        threebadgeImg.gameObject.SetActive(false);
                    }
                    else
                    {
                        ResetBadgePicOfHave(userbadgeId);
                        threebadgeImg.gameObject.SetActive(true);
                        threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[userbadgeId].icon + ".png");
                    }
                    break;
                case 4:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Redraws all three slot images from badge1 to badge3. It undoes any previews shown
        /// through SynUserBadgePic.
        /// </summary>
        public void ResetPic()
        {
            if (badge1 == -1)
            {
                onebadgeImg.gameObject.SetActive(false);
            }
            else
            {
                onebadgeImg.gameObject.SetActive(true);
                onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
            }
            if (badge2 == -1)
            {
                twebadgeImg.gameObject.SetActive(false);
            }
            else
            {
                twebadgeImg.gameObject.SetActive(true);
                twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
            }
            if (badge3 == -1)
            {
                threebadgeImg.gameObject.SetActive(false);
            }
            else
            {
                threebadgeImg.gameObject.SetActive(true);
                threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
            }
        }
        /// <summary>
        /// Redraws the two slots other than badegeIndex from their fields. It only activates slots
        /// that hold a badge; slots holding -1 are left visible or hidden as they already are.
        /// </summary>
        public void ResetBadgePicOfNo()
        {
            switch (badegeIndex)
            {
                case 1:
                    if (badge2 != -1)
                    {
                        twebadgeImg.gameObject.SetActive(true);
                        twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                    }
                    if (badge3 != -1)
                    {
                        threebadgeImg.gameObject.SetActive(true);
                        threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                    }
                    break;
                case 2:
                    if (badge1 != -1)
                    {
                        onebadgeImg.gameObject.SetActive(true);
                        onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                    }
                    if (badge3 != -1)
                    {
                        threebadgeImg.gameObject.SetActive(true);
                        threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                    }
                    break;
                case 3:
                    if (badge1 != -1)
                    {
                        onebadgeImg.gameObject.SetActive(true);
                        onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                    }
                    if (badge2 != -1)
                    {
                        twebadgeImg.gameObject.SetActive(true);
                        twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                    }
                    break;
                case 4:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// For the badegeIndex slot: if another slot already holds userbadgeId, that slot shows the
        /// target slot's current badge (or hides when it is -1), and the third slot is redrawn from
        /// its field. Otherwise both other slots are redrawn. The target slot is left for the
        /// caller to draw. When isSetUserBadge is true, the other slot's field also takes the
        /// target's old id.
        /// </summary>
        public void ResetBadgePicOfHave(int userbadgeId, bool isSetUserBadge = false)
        {
            switch (badegeIndex)
            {
                case 1:
                    // The slot 2 and slot 3 cases below mirror this one, each pairing the target
                    // slot with its two other slots.
                    if (badge2 == userbadgeId)
                    {
                        if (badge1 != -1)
                        {
                            twebadgeImg.gameObject.SetActive(true);
                            twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                        }
                        else
                        {
                            twebadgeImg.gameObject.SetActive(false);
                        }
                        if (badge3 == -1)
                        {
                            threebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            threebadgeImg.gameObject.SetActive(true);
                            threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                        }
                        if (isSetUserBadge)
                        {
                            badge2 = badge1;
                        }
                    }
                    else if (badge3 == userbadgeId)
                    {
                        if (badge1 != -1)
                        {
                            threebadgeImg.gameObject.SetActive(true);
                            threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                        }
                        else
                        {
                            threebadgeImg.gameObject.SetActive(false);
                        }
                        if (badge2 == -1)
                        {
                            twebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            twebadgeImg.gameObject.SetActive(true);
                            twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                        }
                        if (isSetUserBadge)
                        {
                            badge3 = badge1;
                        }
                    }
                    else
                    {
                        if (badge2 == -1)
                        {
                            twebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            twebadgeImg.gameObject.SetActive(true);
                            twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                        }
                        if (badge3 == -1)
                        {
                            threebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            threebadgeImg.gameObject.SetActive(true);
                            threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                        }
                    }
                    break;
                case 2:
                    if (badge1 == userbadgeId)
                    {
                        if (badge2 != -1)
                        {
                            onebadgeImg.gameObject.SetActive(true);
                            onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                        }
                        else
                        {
                            onebadgeImg.gameObject.SetActive(false);
                        }
                        if (badge3 == -1)
                        {
                            threebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            threebadgeImg.gameObject.SetActive(true);
                            threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                        }
                        if (isSetUserBadge)
                        {
                            badge1 = badge2;
                        }
                    }
                    else if (badge3 == userbadgeId)
                    {
                        if (badge2 != -1)
                        {
                            threebadgeImg.gameObject.SetActive(true);
                            threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                        }
                        else
                        {
                            threebadgeImg.gameObject.SetActive(false);
                        }
                        if (badge1 == -1)
                        {
                            onebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            onebadgeImg.gameObject.SetActive(true);
                            onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                        }
                        if (isSetUserBadge)
                        {

                            badge3 = badge2;
                        }
                    }
                    else
                    {
                        if (badge1 == -1)
                        {
                            onebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            onebadgeImg.gameObject.SetActive(true);
                            onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                        }
                        if (badge3 == -1)
                        {
                            threebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            threebadgeImg.gameObject.SetActive(true);
                            threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                        }
                    }
                    break;
                case 3:
                    if (badge1 == userbadgeId)
                    {
                        if (badge3 != -1)
                        {
                            onebadgeImg.gameObject.SetActive(true);
                            onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                        }
                        else
                        {
                            onebadgeImg.gameObject.SetActive(false);
                        }
                        if (badge2 == -1)
                        {
                            twebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            twebadgeImg.gameObject.SetActive(true);
                            twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                        }
                        if (isSetUserBadge)
                        {
                            badge1 = badge3;
                        }
                    }
                    else if (badge2 == userbadgeId)
                    {
                        if (badge3 != -1)
                        {
                            twebadgeImg.gameObject.SetActive(true);
                            twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                        }
                        else
                        {
                            twebadgeImg.gameObject.SetActive(false);
                        }
                        if (badge1 == -1)
                        {
                            onebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            onebadgeImg.gameObject.SetActive(true);
                            onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                        }
                        if (isSetUserBadge)
                        {
                            badge2 = badge3;
                        }
                    }
                    else
                    {
                        if (badge1 == -1)
                        {
                            onebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            onebadgeImg.gameObject.SetActive(true);
                            onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                        }
                        if (badge2 == -1)
                        {
                            twebadgeImg.gameObject.SetActive(false);
                        }
                        else
                        {
                            twebadgeImg.gameObject.SetActive(true);
                            twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                        }
                    }
                    break;
                case 4:
                    break;
                default:
                    break;
            }
        }
        //发送使用卡背或牌桌
        public void SendChangeBackOrField(int itemId)
        {
            // Finds the player's owned copy of itemId in the cached prop list from
            // LoginRegisterPanelControler; the first match supplies UniqueId. If none matches,
            // UniqueId is left unset. The reply is handled in UserUseItemHandler.
            Lorlania.UserUseItemRequest BadgeSelectRequest = new Lorlania.UserUseItemRequest();
            for (int i = 0; i < LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count; i++)
            {
                Lorlania.PropVo prop = LoginRegisterPanelControler.Instance.getUserPropResponse.List[i];
                if (prop.ItemId == itemId)
                {
                    BadgeSelectRequest.UniqueId = prop.Id;
                    break;
                }
            }
            // DeviceType is 2 when configvo.isPhoneShow is true and 1 otherwise. Type is always 1
            // here, for card backs and battle tables alike.
            BadgeSelectRequest.Type = 1;
            if (GameStaticData.configvo.isPhoneShow)
            {
                BadgeSelectRequest.DeviceType = 2;
            }
            else
            {
                BadgeSelectRequest.DeviceType = 1;
            }
            MainNetController.Ins.SendMessage("UserUseItemHandler", BadgeSelectRequest, BadgeSelectRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //发送获取战令数据
        public void SendGetFightOrderData()
        {
            // The request body is an empty Message. GetFightOrderTaskListHandler drops the reply
            // if this view is no longer showing.
            Lorlania.Message BadgeSelectRequest = new Lorlania.Message();
            MainNetController.Ins.SendMessage("GetFightOrderTaskListHandler", BadgeSelectRequest, BadgeSelectRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //发送请求好友数据
        public void SendGetFriendData()
        {
            // Sent only from the task list handler, after valiantController exists, because the
            // friends reply writes into it.
            Lorlania.Message BadgeSelectRequest = new Lorlania.Message();
            MainNetController.Ins.SendMessage("GetFightOrderFriendsHandler", BadgeSelectRequest, BadgeSelectRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //发送请求昵称头像为服务器
        public void SendUserInfoRequest()
        {
            // Nickname and head picture always travel together, so changing either one resends the
            // current value of the other.
            Lorlania.UpdateUserInfo UserInfoRequest = new Lorlania.UpdateUserInfo();
            UserInfoRequest.NickName = olduserName;
            UserInfoRequest.HeadPicture = headPic;
            MainNetController.Ins.SendMessage("UpdateUserInfoHandler", UserInfoRequest, UserInfoRequest.ToByteArray(), UserInfoModel.Instance.uid, "");
        }
        //发送请求徽章信息为服务器
        public void SendUserBadgeRequest()
        {
            // The request is built from the badge fields, with -1 sent as an empty string,
            // matching how SetUserInforData reads empty or "0" as no badge. The same strings go
            // into NowuserbadgeRes so the badge panel sees the current selection without another
            // fetch.
            Lorlania.SelectUserBadege BadgeSelectRequest = new Lorlania.SelectUserBadege();
            BadgeSelectRequest.Uid = UserInfoModel.Instance.uid;
            if (NowuserbadgeRes == null)
            {
                // When SetUserInforData received no badge reply, this creates a holder so later
                // panel opens still have one.
                NowuserbadgeRes = new GetUserBadgeRes();
                NowuserbadgeRes.Obj = new UserBadgeSelect();
            }
            if (badge1 != -1)
            {
                BadgeSelectRequest.Badge1 = badge1.ToString();
                NowuserbadgeRes.Obj.Badge1 = badge1.ToString();
            }
            else
            {
                BadgeSelectRequest.Badge1 = "";
                NowuserbadgeRes.Obj.Badge1 = "";
            }
            if (badge2 != -1)
            {
                BadgeSelectRequest.Badge2 = badge2.ToString();
                NowuserbadgeRes.Obj.Badge2 = badge2.ToString();
            }
            else
            {
                BadgeSelectRequest.Badge2 = "";
                NowuserbadgeRes.Obj.Badge2 = "";
            }
            if (badge3 != -1)
            {
                BadgeSelectRequest.Badge3 = badge3.ToString();
                NowuserbadgeRes.Obj.Badge3 = badge3.ToString();
            }
            else
            {
                BadgeSelectRequest.Badge3 = "";
                NowuserbadgeRes.Obj.Badge3 = "";
            }
            if (badge4 != -1)
            {
                BadgeSelectRequest.Badge4 = badge4.ToString();
                NowuserbadgeRes.Obj.Badge4 = badge4.ToString();
            }
            else
            {
                BadgeSelectRequest.Badge4 = "";
                NowuserbadgeRes.Obj.Badge4 = "";
            }
            MainNetController.Ins.SendMessage("SelectUserBadegeHandler", BadgeSelectRequest, BadgeSelectRequest.ToByteArray(), "", "");
        }
        //发送请求头像信息为服务器
        public void SendAllUserHeadPic()
        {
            Lorlania.GetUserHeadPack GetUserHeadPackRequest = new Lorlania.GetUserHeadPack();
            GetUserHeadPackRequest.Uid = UserInfoModel.Instance.uid;
            MainNetController.Ins.SendMessage("GetUserHeadPackHandler", GetUserHeadPackRequest, GetUserHeadPackRequest.ToByteArray(), "", "");
        }
        //发送请求徽章信息为服务器
        public void SendUserAllBadge()
        {
            // Closes the head and card back panels before asking for the badge list. The badge
            // panel is reopened in the GetUserAllBadgeHandler reply.
            if (HeadPanel.IsShow)
            {
                HeadPanel.CloseHeadPanel();
            }
            if (cardBackPanel.IsShow)
            {
                cardBackPanel.StartHideBadgeAni();
            }
            if (cardBackPanelTwe.IsShow)
            {
                cardBackPanelTwe.StartHideBadgeAni();
            }
            Lorlania.GetUserAllBadge GetUserAllBadgeRequest = new Lorlania.GetUserAllBadge();
            GetUserAllBadgeRequest.Uid = UserInfoModel.Instance.uid;
            MainNetController.Ins.SendMessage("GetUserAllBadgeHandler", GetUserAllBadgeRequest, GetUserAllBadgeRequest.ToByteArray(), "", "");
        }
        /// <summary>
        /// The pattern allows only digits and also matches the empty string. SetUserInforData
        /// therefore adds its own length check for head ids.
        /// </summary>
        public bool IsIntgerger(string str)
        {
            string pattern = @"^\d*$";
            return Regex.IsMatch(str, pattern);
        }
        /// <summary>
        /// Clears all three stars and then turns on at most one. Any value other than 1 to 3,
        /// including 0, leaves every star off.
        /// </summary>
        public void SetRankStar(int starNum)
        {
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
                default:
                    break;

            }
        }
        /// <summary>
        /// Clears the left button selection and closes every sub-panel, then shows the right-hand
        /// panel.
        /// </summary>
        public void SetVCToggle()
        {
            InitClickState();
            CloseAllView();
            rightGo.SetActive(true);
        }
        /// <summary>
        /// NewallBadgeRes is assigned only by GetUserAllBadgeHandler, and only when the badge panel
        /// was already showing at that moment. OpenBadgeForBadgeShow reuses it.
        /// </summary>
        private GetUserAllBadgeRes NewallBadgeRes;
        /// <summary>
        /// Resets the view to the personal tab and fills it from UserInfoModel and the given badge
        /// reply. IsShow is set false here and StartShowView sets it true. Setting the toggles
        /// fires their listeners, but clickUserType is already 1, so the personal listener returns
        /// early.
        /// </summary>
        public void SetUserInforData(GetUserBadgeRes userbadgeRes) 
        {
            IsShow = false;
            HeadPanel.IsShow = false;
            BadgePanel.IsShow = false;
            cardBackPanel.IsShow = false;
            cardBackPanelTwe.IsShow = false;
            lastbadegeIndex = 0;
            badegeIndex = 0;
            clickUserType = 1;
            clickzhan =3;
            userNameInput.gameObject.SetActive(false);
            userNameTxt.gameObject.SetActive(true);
            etchistoryTog.isOn = false;
            valiantTog.isOn = false;
            personalTog.isOn = true;
            personalPanel.gameObject.SetActive(true);
            InitShowState();
            if (recordPanel.IsShow)
            {
                recordPanel.IsShow = false;
            }
            SetVCToggle();
            gameobjectBg.SetActive(true);
            string stareNum = "0";
            // The level is read with int.Parse, and the star count comes back as a string through
            // the out parameter before it is parsed as well.
            FighterLevelConfig fighterLevelConfig = UserInfoModel.Instance.GetFighterLevelConfigByLevel(int.Parse(UserInfoModel.Instance.level), out stareNum);
            rankTxt.text = fighterLevelConfig.Name;
            SetRankStar(int.Parse(stareNum));
            LevelExpConfig levelExpConfig = UserInfoModel.Instance.GetLevelByExp();
            if (levelExpConfig != null)
            {
                levelTxt.text = levelExpConfig.level.ToString();
                // Progress within the current level is exp modulo CareerLevelAllExp divided by
                // sumExp. For example, exp 2350 with CareerLevelAllExp 1000 and sumExp 1000 gives
                // 350 / 1000, so the slider shows 0.35.
                int levelExp = UserInfoModel.Instance.exp % GameStaticData.CareerLevelAllExp;
                lvSlider.value = ((float)levelExp) / ((float)(levelExpConfig.sumExp));
            }
            olduserName = UserInfoModel.Instance.nickname;
            userNameTxt.text = UserInfoModel.Instance.nickname;
            Debug.Log("+++++++++++++++++ The UserName is:  " + userNameTxt.text);
            // A head id that is not all digits, or is shorter than six characters, is replaced by
            // a fixed default. The default is written to the model and sent to the server.
            if (!IsIntgerger(UserInfoModel.Instance.headPicture) || UserInfoModel.Instance.headPicture.Length < 6)
            {
                UserInfoModel.Instance.headPicture = "100080";
                headPic = "100080";
                headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", UserInfoModel.Instance.headPicture + ".png");
                sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", UserInfoModel.Instance.headPicture + ".png");
                SendUserInfoRequest();
            }
            else
            {
                headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", UserInfoModel.Instance.headPicture + ".png");
                sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", UserInfoModel.Instance.headPicture + ".png");
            }
            headPic = UserInfoModel.Instance.headPicture;
            // CloseAllBadge shows all three add buttons and hides all images. The badge checks
            // below then show images for filled slots; the add buttons stay active either way.
            CloseAllBadge();
            NowuserbadgeRes = userbadgeRes;
            // badge4 is reset on every call, and the reply's Badge4 is not read, so only slots 1
            // to 3 come from the server here.
            badge4 = -1;

            if (userbadgeRes == null)
            {
                badge1 = -1;
                badge2 = -1;
                badge3 = -1;
                badge4 = -1;
                addoneBtn.gameObject.SetActive(true);
                addtweBtn.gameObject.SetActive(true);
                addthreeBtn.gameObject.SetActive(true);
            }
            else
            {
                // An empty or "0" badge string means the slot is empty (-1). Any other value must
                // parse as an int and exist in propItemConfigDic.
                if (string.IsNullOrEmpty(userbadgeRes.Obj.Badge1) || int.Parse(userbadgeRes.Obj.Badge1) == 0)
                {
                    badge1 = -1;
                    addoneBtn.gameObject.SetActive(true);
                }
                else
                {
                    badge1 = int.Parse(userbadgeRes.Obj.Badge1);
                    onebadgeImg.gameObject.SetActive(true);
                    onebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
                }
                if (string.IsNullOrEmpty(userbadgeRes.Obj.Badge2) || int.Parse(userbadgeRes.Obj.Badge2) == 0)
                {
                    badge2 = -1;
                    addtweBtn.gameObject.SetActive(true);
                }
                else
                {
                    badge2 = int.Parse(userbadgeRes.Obj.Badge2);
                    twebadgeImg.gameObject.SetActive(true);
                    twebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
                }
                if (string.IsNullOrEmpty(userbadgeRes.Obj.Badge3) || int.Parse(userbadgeRes.Obj.Badge3) == 0)
                {
                    badge3 = -1;
                    addthreeBtn.gameObject.SetActive(true);
                }
                else
                {
                    badge3 = int.Parse(userbadgeRes.Obj.Badge3);
                    threebadgeImg.gameObject.SetActive(true);
                    threebadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
                }
            }
        }
        /// <summary>
        /// Puts the top bar back at its captured rest position without animating.
        /// </summary>
        public void SetBottomInitPos()
        {
            topBg.anchoredPosition = topBgVec;
        }
        /// <summary>
        /// Moves the top bar to y = 86, the same start position StartShowView uses and the target
        /// StartUpAni tweens to.
        /// </summary>
        public void SetBottomPos()
        {
            topBg.anchoredPosition = new Vector2(topBgVec.x, 86);
        }
        /// <summary>
        /// Used as the end callback of StartHideHeadView when switching to history, so the record
        /// panel starts only after the personal panel is hidden.
        /// </summary>
        public void OpenRecordPanel()
        {
            recordPanel.ClearGridGame();
            recordPanel.StartShowView();
            recordPanel.StartShowViewAni();
        }
        /// <summary>
        /// Start pose for sliding the personal area in: the left buttons are 235 units left of rest
        /// and the info block is transparent.
        /// </summary>
        public void InitAniState()
        {
            leftClickRect.anchoredPosition = new Vector2(leftClickRectVec.x - 235, leftClickRectVec.y);
            leftGoCanvas.alpha = 0;
            bookImgCanvas.alpha = 1;
        }
        public void InitShowState()
        {
            leftClickRect.anchoredPosition = new Vector2(leftClickRectVec.x, leftClickRectVec.y);
            leftGoCanvas.alpha = 1;
            bookImgCanvas.alpha = 1;
        }
        /// <summary>
        /// This sequence shares quenceShowAni and quenceHideAni with StartShowView and
        /// StartHideView. Killing both without completing them stops any whole-view animation still
        /// running. The three tweens are joined and all end after 0.3 s.
        /// </summary>
        public void StartShowHeadView()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            InitAniState();
            personalPanel.SetActive(true);
            quenceShowAni.Join(leftClickRect.DOAnchorPosX(leftClickRectVec.x, 0.3f));
            quenceShowAni.Join(leftGoCanvas.DOFade(1, 0.3f));
            quenceShowAni.Join(bookImgCanvas.DOFade(1, 0.3f));
            quenceShowAni.Play();
        }
        /// <summary>
        /// After 0.3 s the personal panel is deactivated and then ac runs, so a following view can
        /// assume the personal panel is already off.
        /// </summary>
        public void StartHideHeadView(Action ac = null)
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();
            quenceHideAni.Join(leftClickRect.DOAnchorPosX(leftClickRectVec.x - 235, 0.3f));
            quenceHideAni.Join(leftGoCanvas.DOFade(0, 0.3f));
            quenceHideAni.Join(bookImgCanvas.DOFade(0, 0.3f));
            // The callback runs after all joined tweens finish, so the panel is deactivated only
            // once it is fully faded.
            quenceHideAni.AppendCallback(delegate ()
            {
                personalPanel.SetActive(false);
                ac?.Invoke();
            });
            quenceHideAni.Play();
        }
        /// <summary>
        /// These two sequence fields are shared by the head and whole-view animations. Starting any
        /// of the four methods kills both.
        /// </summary>
        DG.Tweening.Sequence quenceShowAni;
        DG.Tweening.Sequence quenceHideAni;
        /// <summary>
        /// Timeline from 0 s: the overlay fades out over 0.5 s and the top bar drops from y = 86
        /// over 0.35 s. At 0.35 s the middle block falls from +1080 over 0.4 s and the right panel
        /// slides from +1000 over 0.3 s. At 0.6 s the buttons slide from -200 over 0.3 s, so the
        /// end callback runs at about 0.9 s.
        /// </summary>
        public void StartShowView()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            topBg.anchoredPosition = new Vector2(topBgVec.x, 86);
            leftMiddleRect.anchoredPosition = new Vector2(leftMiddleRectVec.x, leftMiddleRectVec.y + 1080);
            leftClickRect.anchoredPosition = new Vector2(leftClickRectVec.x - 200, leftClickRectVec.y);
            perrightRect.anchoredPosition = new Vector2(perrightRectVec.x + 1000, perrightRectVec.y);
            // When opened from a task link, the valiant toggle is switched on and its listener
            // sends the task list request. The flag is cleared in the end callback.
            if (MainHallPanelController.Instance.isClickVwOfTask)
            {
                personalTog.isOn = false;
                valiantTog.isOn = true;
            }
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.Join(topBg.DOAnchorPosY(topBgVec.y, 0.35f).SetEase(Ease.Linear));
            MainTopPanelView.Instance.InitTopupData();
            MainTopPanelView.Instance.StartDownAni();
            quenceShowAni.Insert(0.35f, leftMiddleRect.DOAnchorPosY(leftMiddleRectVec.y, 0.4f));
            quenceShowAni.Insert(0.35f, perrightRect.DOAnchorPosX(perrightRectVec.x, 0.3f));
            quenceShowAni.Insert(0.6f, leftClickRect.DOAnchorPosX(leftClickRectVec.x, 0.3f));
            // Once everything is in place, the bottom hand button is disabled and the overlay is
            // turned off.
            quenceShowAni.AppendCallback(delegate ()
            {
                MainBottomPanelView.Instance.SetHandBtnIsCanClick(false);
                AniBgCanvas.gameObject.SetActive(false);
                // Guide 7 is shown only if it has not been recorded, strpid is at least 10086, and
                // the view was not opened from a task link. It is then recorded locally and
                // reported to the server so it is not shown again.
                if (!GameStaticData.PlayGuideDic.ContainsKey(7))
                {
                    if (GameStaticData.strpid >= 10086)
                    {
                        if (!MainHallPanelController.Instance.isClickVwOfTask)
                        {
                            MainHallPanelController.Instance.OpenFunctionGuideView(7);
                            GameStaticData.PlayGuideDic.Add(7, 1);
                            LoginRegisterPanelControler.Instance.SendCompleteGuide(7);
                        }
                    }
                }
                if (MainHallPanelController.Instance.isClickVwOfTask)
                {
                    MainHallPanelController.Instance.isClickVwOfTask = false;
                }
            });
            quenceShowAni.Play();
        }
        /// <summary>
        /// The valiant panel and lock view are dismissed at once. The overlay then fades in from
        /// 0.1 s over 0.5 s, and at about 0.6 s the callback restores the bottom button, sets
        /// IsShow false and runs ac.
        /// </summary>
        public void StartHideView(Action ac = null)
        {
            float time_ = 0.5f;
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();
            if (valiantController != null)
            {
                if (valiantController.IsShow)
                {
                    valiantController.StartValiantDownAni(false);
                }
            }
            CloseVWLockView(false);
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;
            // IsShow stays true until this fade ends, so replies that check IsShow are still
            // handled during the closing animation.
            quenceHideAni.Insert(0.1f, AniBgCanvas.DOFade(1, time_));
            quenceHideAni.AppendCallback(delegate ()
            {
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
        /// Tweens the top bar back to its rest y without touching the shared sequences.
        /// </summary>
        public void StartDownAni()
        {
            topBg.DOAnchorPosY(topBgVec.y, 0.35f).SetEase(Ease.Linear);
        }
        /// <summary>
        /// Raises the top bar to y = 86 and sends the valiant panel down without the flag that the
        /// tab listener passes.
        /// </summary>
        public void StartUpAni()
        {
            topBg.DOAnchorPosY(86, 0.5f).SetEase(Ease.OutQuart);
            if (valiantController != null)
            {
                if (valiantController.IsShow)
                {
                    valiantController.StartValiantDownAni(false);
                }
            }
        }
        /// <summary>
        /// Empties every slot's image and shows every add button. SetUserInforData calls it before
        /// drawing the reply's badges.
        /// </summary>
        public void CloseAllBadge()
        {
            addoneBtn.gameObject.SetActive(true);
            addtweBtn.gameObject.SetActive(true);
            addthreeBtn.gameObject.SetActive(true);
            onebadgeImg.gameObject.SetActive(false);
            twebadgeImg.gameObject.SetActive(false);
            threebadgeImg.gameObject.SetActive(false);
        }
        /// <summary>
        /// Opens the badge panel with the same slot value choice as GetUserAllBadgeHandler, but
        /// with the cached NewallBadgeRes instead of a fresh reply.
        /// </summary>
        public void OpenBadgeForBadgeShow()
        {
            int badgetemid;
            if (badegeIndex == 1)
            {
                badgetemid = badge1;
            }
            else if (badegeIndex == 2)
            {
                badgetemid = badge2;
            }
            else if (badegeIndex == 3)
            {
                badgetemid = badge3;
            }
            else
            {
                badgetemid = badge4;
            }
            BadgePanel.SetUserBadgeData(badegeIndex, NowuserbadgeRes, badgetemid, NewallBadgeRes);
            BadgePanel.StartShowBadgeAni();
        }

        /// <summary>
        /// Each handler is keyed by the message name used in the matching send call. State "1"
        /// means success, and on success the body is copied to bytes and parsed with the generated
        /// protobuf parser.
        /// </summary>
        public void ReceiveMessage()
        {
            // Badge list reply: it closes the head panel and any open badge panel, then reopens
            // the badge panel for badegeIndex with the current selection, the held badge reply and
            // this list.
            MainNetController.Ins.AddMessage("GetUserAllBadgeHandler", (Lorlania.MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("请求所有的徽章：GetUserAllBadgeHandler:  " + _msg.ToString());
                    byte[] content = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(content, 0, content.Length);
                    Lorlania.GetUserAllBadgeRes getUserBadgeRes = Lorlania.GetUserAllBadgeRes.Parser.ParseFrom(ms);
                    Debug.Log("请求所有的徽章：GetUserAllBadgeHandler:  " + JsonMapper.ToJson(getUserBadgeRes.ToString()));
                    if (HeadPanel.IsShow)
                    {
                        HeadPanel.CloseHeadPanel();
                    }
                    if (BadgePanel.IsShow)
                    {
                        NewallBadgeRes = getUserBadgeRes;
                        BadgePanel.CloseBadgePanel();
                    }
                    // Slots 1 to 3 pass their own id. Any other slot value, such as 0, passes
                    // badge4.
                    int badgetemid;
                    if (badegeIndex == 1)
                    {
                        badgetemid = badge1;
                    }
                    else if (badegeIndex == 2)
                    {
                        badgetemid = badge2;
                    }
                    else if (badegeIndex == 3)
                    {
                        badgetemid = badge3;
                    }
                    else
                    {
                        badgetemid = badge4;
                    }
                    BadgePanel.SetUserBadgeData(badegeIndex, NowuserbadgeRes, badgetemid, getUserBadgeRes);
                    BadgePanel.StartShowBadgeAni();
                }
                else
                {
                    Debug.Log("++++++++++++  GetUserAllBadgeHandler  is error +++++++++");
                }
            });

            // Head list reply: it closes the badge panel and opens the head panel with the
            // received list. The head button's checkmark was already set before the request.
            MainNetController.Ins.AddMessage("GetUserHeadPackHandler", (Lorlania.MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("请求所有的头像：GetUserHeadPackHandler:  " + _msg.ToString());
                    byte[] content = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(content, 0, content.Length);
                    Lorlania.GetUserHeadPackRes getUserHeadPackRes = Lorlania.GetUserHeadPackRes.Parser.ParseFrom(ms);
                    Debug.Log("请求所有的头像：GetUserHeadPackHandler:  " + JsonMapper.ToJson(getUserHeadPackRes.ToString()));
                    if (BadgePanel.IsShow)
                    {
                        BadgePanel.CloseBadgePanel();
                    }
                    HeadPanel.SetUserHeadData(getUserHeadPackRes);
                    HeadPanel.StartShowHeadAni();
                }
                else
                {
                    Debug.Log("++++++++++++  GetUserHeadPackHandler  is error +++++++++");
                }
            });

            // Only a success popup is shown. The name and picture were already applied locally
            // before the request.
            MainNetController.Ins.AddMessage("UpdateUserInfoHandler", (Lorlania.MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("请求更新玩家数据：UpdateUserInfoHandler:  " + _msg.ToString());
                    byte[] content = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(content, 0, content.Length);
                    Lorlania.UpdateUserInfoRes updateUserInfoRes = Lorlania.UpdateUserInfoRes.Parser.ParseFrom(ms);
                    Debug.Log("请求更新玩家数据：UpdateUserInfoHandler:  " + JsonMapper.ToJson(updateUserInfoRes.ToString()));
                    string contentStr = GameStaticData.GetWordValue(371);
                    PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, chengStr, 3);
                }
                else
                {
                    Debug.Log("++++++++++++  UpdateUserInfoHandler  is error +++++++++");
                }
            });
            // Badge selection reply: only logged. The slot images were already updated in
            // SetUserBadgePic.
            MainNetController.Ins.AddMessage("SelectUserBadegeHandler", (Lorlania.MessageResponse _msg) =>
            {
                Debug.Log("请求更换徽章：SelectUserBadegeHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    Debug.Log("请求更换徽章：SelectUserBadegeHandler:  " + _msg.ToString());
                }
                else
                {
                    Debug.Log("++++++++++++  SelectUserBadegeHandler  is error +++++++++");
                }
            });
            // On a successful subscription, the valiant popup is closed. If the lock view is open,
            // the task list is requested and the lock view is hidden, so the valiant panel follows
            // once that reply arrives.
            MainNetController.Ins.AddMessage("SubscribeHandler", (Lorlania.MessageResponse _msg) =>
            {
                Debug.Log("订阅战令：SubscribeHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    MainTopPanelView.Instance.CloseSecondView(MainHallPanelController.Instance.CloseVWPopuView, false);
                    if (valiantWritLockController != null)
                    {
                        if (valiantWritLockController.IsShow)
                        {
                            SendGetFightOrderData();
                            CloseVWLockView(false);
                        }
                    }
                }
                else
                {
                    Debug.Log("++++++++++++订阅战令  SubscribeHandler  is error +++++++++");
                }
            });
            // Task list reply: ignored while the view is hidden. The valiant controller is fetched
            // once from GameUIMgr and kept, and the friends request goes out before the panel is
            // filled and raised.
            MainNetController.Ins.AddMessage("GetFightOrderTaskListHandler", (Lorlania.MessageResponse _msg) =>
            {
                Debug.Log("个人界面获取战令任务：GetFightOrderTaskListHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    if (!IsShow)
                    {
                        return;
                    }
                    byte[] content = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(content, 0, content.Length);
                    Lorlania.GetFightOrderTaskList GetFightOrderTaskResponse = Lorlania.GetFightOrderTaskList.Parser.ParseFrom(ms);
                    Debug.Log("个人界面获取战令任务：GetFightOrderTaskListHandler:  " + JsonMapper.ToJson(GetFightOrderTaskResponse.ToString()));
                    if (valiantController == null)
                    {
                        valiantController = GameUIMgr.GetSingleController<ValiantWritPanelController>(); 
                    }
                    // valiantController is already set at this point, and
                    // GetFightOrderFriendsHandler depends on it being set.
                    SendGetFriendData();
                    valiantController.InitValiantData(GetFightOrderTaskResponse);
                    valiantController.StartValiantUpAni();
                }
                else
                {
                    Debug.Log("++++++++++++  GetFightOrderTaskListHandler  is error +++++++++");
                }
            });
            // Friends reply: ignored while hidden. It assumes valiantController was set by the
            // task list handler that sent this request.
            MainNetController.Ins.AddMessage("GetFightOrderFriendsHandler", (Lorlania.MessageResponse _msg) =>
            {
                Debug.Log("请求获取玩家信息：GetFightOrderFriendsHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    if (!IsShow)
                    {
                        return;
                    }
                    byte[] content = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(content, 0, content.Length);
                    Lorlania.GetFightOrderFriends GetFightorderFriendsResponse = Lorlania.GetFightOrderFriends.Parser.ParseFrom(ms);
                    Debug.Log("请求获取玩家信息：GetFightOrderFriendsHandler:  " + JsonMapper.ToJson(GetFightorderFriendsResponse.ToString()));
                    valiantController.InitFriendData(GetFightorderFriendsResponse);
                    
                }
                else
                {
                    Debug.Log("++++++++++++  GetFightOrderFriendsHandler  is error +++++++++");
                }
            });
            // Item-use reply: dropped entirely when the view is hidden. On success it looks up the
            // used prop's title to show in a popup, then refreshes the cached prop list.
            MainNetController.Ins.AddMessage("UserUseItemHandler", (Lorlania.MessageResponse _msg) =>
            {
                if (!IsShow)
                {
                    return;
                }
                if (_msg.State == "1")
                {
                    byte[] content = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(content, 0, content.Length);
                    Lorlania.UserUseItemResponse UserUseItemResponse = Lorlania.UserUseItemResponse.Parser.ParseFrom(ms);
                    string propName = "";
                    for (int i = 0; i < LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count; i++)
                    {
                        Lorlania.PropVo prop = LoginRegisterPanelControler.Instance.getUserPropResponse.List[i];
                        // UniqueId is parsed with int.Parse and compared with each prop's Id. The
                        // loop does not stop at a match, so the last matching prop names the
                        // popup.
                        if (prop.Id == int.Parse(UserUseItemResponse.UniqueId))
                        {
                            propName = GameStaticData.propItemConfigDic[(int)prop.ItemId].title;
                        }
                    }
                    string contentStr = GameStaticData.GetWordValue(372);
                    PublicMethodUtils.Instance.SetPopupWindows(1, contentStr + propName, null, null, daoStr, 3);
                    LoginRegisterPanelControler.Instance.SendUserPropMessage();
                }
                else
                {
                    // On State "0", Msg is a code from "28" to "37" that picks a word entry for
                    // the popup. Codes "28" and "32" share an entry, and any other code shows
                    // nothing.
                    if (_msg.State == "0")
                    {
                        string contentStr = "";
                        string msg = _msg.Msg;
                        switch (msg)
                        {
                            case "28":
                                contentStr = GameStaticData.GetWordValue(373);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "29":
                                contentStr = GameStaticData.GetWordValue(374);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "30":
                                contentStr = GameStaticData.GetWordValue(375);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "31":
                                contentStr = GameStaticData.GetWordValue(376);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "32":
                                contentStr = GameStaticData.GetWordValue(373);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "33":
                                contentStr = GameStaticData.GetWordValue(377);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "34":
                                contentStr = GameStaticData.GetWordValue(378);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "35":
                                contentStr = GameStaticData.GetWordValue(379);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "36":
                                contentStr = GameStaticData.GetWordValue(380);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            case "37":
                                contentStr = GameStaticData.GetWordValue(381);
                                PublicMethodUtils.Instance.SetPopupWindows(1, contentStr, null, null, daoStr, 4);
                                break;
                            default:
                                break;

                        }
                    }
                }
            });
        }
        /// <summary>
        /// The lazily created lock view and valiant controller are destroyed along with this view.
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
