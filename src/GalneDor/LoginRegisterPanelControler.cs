/*
 * Runs the login and registration screen and, during initialisation, registers the callbacks that
 * handle most main-server replies of a session: login, kick and duplicate-login notices,
 * reconnection, player and static data, and friend, matched, AI and spectated battles. A
 * successful login stores the reply, sends a batch of data requests and then starts the guide,
 * resumes a running battle or opens the main hall. Replies coordinate through fields: the prop
 * list and the item table each wait for the other, and the card-group reply is routed by
 * isAICombat, isFightReqGroup and chooseState. OpenData switches the sub-panels, and DOTween fades
 * and slides hand over to the hall.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Lorlania;
using Google.Protobuf;

using LitJson;
using System.IO;
using BrinoVex;
using TMPro;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// An AView. OnInit builds the sub-views and registers the server callbacks, and OnEnable sends
    /// the screen back to the login view each time the panel is shown again. The handlers
    /// registered below run when their message arrives, so the order in which they run depends on
    /// the server and not on the order of registration.
    /// </summary>
    public class LoginRegisterPanelControler : AView
    {
        /// <summary>
        /// Set in OnInit before any handler is registered, and again in OnEnable. Handlers and other
        /// controllers read it, so it always points at the most recently enabled panel.
        /// </summary>
        public static LoginRegisterPanelControler Instance;

        /// <summary>
        /// Cached by GetMainController from GameUIMgr's single instance. InterfaceAni does nothing
        /// while this is null, and the card-group reply routes to the hall only when this is set
        /// and showing.
        /// </summary>
        public MainHallPanelController mainController;

        /// <summary>
        /// Created on first use by OpenFriendBattlePanel and reused for later invitations.
        /// </summary>
        public FriendBattlePopuController battlePopuController;

        /// <summary>
        /// Created on first use by the card-group handler when the hall is not showing, and fed
        /// each later card-group reply together with chooseState.
        /// </summary>
        public ChooseDeckControllerNew deckContorller;

        public InformController InformController;

        public TextMeshProUGUI versionTxt;

        /// <summary>
        /// Parent object of the login, register, forgotten-password and quick-login views. It is
        /// hidden while the tab interface is shown and reactivated by OnInitData and OpenLoginView.
        /// </summary>
        public GameObject loginAndregisterGo;

        public Button changeBtn;
        public TextMeshProUGUI btnText;

        public Image Logo;

        public RectTransform mainBg;

        /// <summary>
        /// Full-screen overlay that StartShowView and StartHideView fade; it stays inactive between
        /// fades.
        /// </summary>
        public CanvasGroup aniCanBg;

        public static GameObject GetNewGoodsPanel;

        public static GameObject SignPanel;

        public static GameObject ActivityPanel;

        public static GameObject TaskPanel;

        public LoginPanelView loginView;
        public RegisterPanelView registerView;
        public ForgetPWPanelView forgetPsdView;
        public InterfacePanelView interfaceView;
        public QuickLoginPanelView quicView;

        private Canvas animeCan;
        private Image BlackBg;

        private GameObject rightBgGo;

        public Button linkBtn;
        public TextMeshProUGUI linkTxt;
        /// <summary>
        /// Decides what changeBtn opens next: true sends it to the login view, false to the
        /// register view. OpenData sets it to true for modes 1, 4 and 5 and to false for mode 2.
        /// </summary>
        public bool showReg = false;
        public UserCardGroup tempUserCardGroup;
        private RectTransform rectTrans;
        /// <summary>
        /// Last reconnect reply, stored next to ReConnectRes by the reconnect handler.
        /// </summary>
        private ReConnectResponse reconnect;

        /// <summary>
        /// Set by CombatMessageInit before the card-group request of an accepted friend battle. The
        /// card-group handler clears it after routing that one reply to the deck chooser.
        /// </summary>
        public bool isFightReqGroup = false;

        public ReplyFriendBattleResponse replyFriendBattleResponse;

        public ApplyFriendBattleResponse applyFriendBattleResponse;

        public ReConnectResponse ReConnectRes;

        public LoginResponse loginRes;

        /// <summary>
        /// Player prop list. OpenLoginView clears it, so the static-data handler cannot pair a
        /// newly loaded item table with a previous account's props.
        /// </summary>
        public GetUserPropResponse getUserPropResponse;

        /// <summary>
        /// Latest card-group reply. AIFriendBattle takes its first entry as the deck, so it must
        /// hold at least one group before an AI battle request is sent.
        /// </summary>
        public GetUserCardGroupRes userCardRes;

        public bool isUseSign = false;

        /// <summary>
        /// Horizontal slide distance for the travel and return tweens. This panel moves to
        /// -moveSpace and the hall to +moveSpace; for example, with 1920 the two sit one full width
        /// apart.
        /// </summary>
        public float moveSpace;

        public GetArtificialIntelligence _beanMain;

        /// <summary>
        /// When true, the next card-group reply asks for an AI opponent instead of opening a deck
        /// view, and AIFriendBattle uses match type 19 instead of 9.
        /// </summary>
        public bool isAICombat;

        /// <summary>
        /// Instance is assigned before ReceiveMessage, so handlers that reach through Instance find
        /// this panel. Init runs first so that the sub-views the handlers use already exist before
        /// any reply can arrive.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            LoginRegisterPanelControler.Instance = this;
            Init();
            ReceiveMessage();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Re-enabling also clears the combat flag and goes back to the plain login view,
            // whatever sub-panel was open before.
            LoginRegisterPanelControler.Instance = this;
            GameStaticData.IsCombat = false;
            OnInitData();
        }

        /// <summary>
        /// Looks up every child by path, so renaming a child in the prefab makes the lookup come
        /// back empty and fails the first use after it. btnText is only looked up on phone builds.
        /// </summary>
        public void Init()
        {
            // Reparents under the UI panel manager with worldPositionStays false, so the prefab
            // keeps its local layout instead of its world position.
            transform.SetParent(UIPanelMgr.Ins.transform, false);

            versionTxt = FindChild<TextMeshProUGUI>("version");
            versionTxt.text = Application.version;

            mainBg = FindChild<RectTransform>("Imagebg");
            Logo = FindChild<Image>("logandregPanel/Image");
            loginAndregisterGo = FindChild("logandregPanel");
            changeBtn = FindChild<Button>("logandregPanel/loginPanel/changeBtn");
            // One button toggles between the two forms. With showReg false (login showing) a click
            // calls OpenData(1) and shows register; with showReg true it calls OpenData(2) and
            // goes back to login.
            changeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (showReg)
                {
                    OpenData(2);
                }
                else
                {
                    OpenData(1);
                }
            });

            linkBtn = FindChild<Button>("Button");
            // Opens a fixed web page in the system browser. Refresh sets the button's label text.
            linkBtn.onClick.AddListener(() =>
            {
                Application.OpenURL("https://beta.portal.example/loadH5//");
            });
            linkTxt = FindChild<TextMeshProUGUI>("Button/Text (TMP)");

            // btnText stays unassigned on non-phone configs. Every later use of btnText is
            // guarded by the same flag.
            if (GameStaticData.configvo.isPhoneShow)
            {
                btnText = FindChild<TextMeshProUGUI>("logandregPanel/loginPanel/changeBtn/btnText");
            }
            aniCanBg = FindChild<CanvasGroup>("aniCan");

            rightBgGo = FindChild("Imagebg/Image");
            // Each sub-panel view is built around an existing child object rather than
            // instantiated, so its state lives on that child and follows the prefab.
            loginView = AView.CreatElementWithGameObject<LoginPanelView>(FindChild("logandregPanel/loginPanel"));
            registerView = AView.CreatElementWithGameObject<RegisterPanelView>(FindChild("logandregPanel/registerPanel"));
            forgetPsdView = AView.CreatElementWithGameObject<ForgetPWPanelView>(FindChild("logandregPanel/ForgetPWPanel"));
            interfaceView = AView.CreatElementWithGameObject<InterfacePanelView>(FindChild("interfacePanel"));
            quicView = AView.CreatElementWithGameObject<QuickLoginPanelView>(FindChild("logandregPanel/quickLogin"));

            // The tab interface calls back into this panel: a tab click runs ClickInterface with
            // the tab index, and its animation hook runs InterfaceAni.
            interfaceView.action = ClickInterface;
            interfaceView.aniAc = InterfaceAni;
            animeCan = FindChild<Canvas>("AnimeCan");
            BlackBg = FindChild<Image>("AnimeCan/BlackBg");
            // The animation canvas is put on the UI sorting layer and starts inactive.
            animeCan.sortingLayerName = "UI";
            animeCan.gameObject.SetActive(false);
            rectTrans = transform.GetComponent<RectTransform>();
        }

        public override void OnInitData(object data = null)
        {
            base.OnInitData(data);
            // Starts the pre-login heartbeat and leaves only the login view visible, with the tab
            // interface and the other forms hidden.
            MainNetController.Ins.LoginHeartBeat();
            interfaceView.IsShow = false;
            loginAndregisterGo.SetActive(true);
            loginView.IsShow = true;
            registerView.IsShow = false;
            forgetPsdView.IsShow = false;
            quicView.IsShow = false;
        }

        public void ClickInterface(int index)
        {
            GetMainController(index);
        }

        /// <summary>
        /// Used after login: opens the hall at the given tab (1 by default), then fades this panel
        /// out. The fade hands over to the hall's travel animation.
        /// </summary>
        public void OpenMainHallController(int index = 1)
        {
            GetMainController(index);
            InterfaceAni();
        }

        /// <summary>
        /// Fetches the hall's single controller, selects the tab, positions the hall and fills it
        /// from the stored login reply, so UserInfoModel.Instance.loginRes must already be set.
        /// </summary>
        public void GetMainController(int index)
        {
            mainController = GameUIMgr.GetSingleController<MainHallPanelController>();
            mainController.InitData(index);
            mainController.SetControllerPos();
            
            mainController.SetData(UserInfoModel.Instance.loginRes);

            // Indices 1 to 5 each put a fixed title on the top bar; any other index leaves the
            // previous title in place.
            if (index == 1)
                MainTopPanelView.Instance.titleName.text = "对战";
            else if (index == 2)
                MainTopPanelView.Instance.titleName.text = "收藏";
            else if (index == 3)
                MainTopPanelView.Instance.titleName.text = "社区";
            else if (index == 4)
                MainTopPanelView.Instance.titleName.text = "商城";
            else if (index == 5)
                MainTopPanelView.Instance.titleName.text = "个人界面";
        }

        public void InterfaceAni()
        {
            // Fades only when a hall controller exists. When the fade completes it runs the hall's
            // StartTravelAni and then hides this panel.
            if (mainController != null)
            {
                StartHideView(mainController.StartTravelAni);
            }
        }

        public void ReturnMainUI()
        {
            // Used when coming back from the hall. The panel is drawn last so it sits above its
            // siblings, the right-side background comes back, the login form is reset, and the
            // background slides to position 0 before the fade-in.
            transform.SetAsLastSibling();
            rightBgGo.SetActive(true);
            OpenLoginView();

            MainBackPanelController.Instance.MoveBackGroundAni(0);
            StartShowView();
        }

        public void OpenLoginView()
        {
            // Clears static game data and the user props first, so data from the previous account
            // cannot feed the next login. It then shows the login form and, if the hall exists,
            // stops any matching and its timer.
            GameStaticData.ClearStaticDate();
            MainNetController.Ins.LoginHeartBeat();
            getUserPropResponse = null;
            loginAndregisterGo.SetActive(true);
            OpenData(2);
            if(MainHallPanelController.Instance != null && MainHallPanelController.Instance.matchContorller != null)
            {
                MatchingPanelController.Instance.startMatchResultRes = null;
                MainHallPanelController.Instance.matchContorller.CloseMatchPanel();
            }
            if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.topPanelView != null)
            {
                MainHallPanelController.Instance.topPanelView.CloseMatchTiming();
                MainHallPanelController.Instance.topPanelView.triggeredTimestemp = 0;
            }
        }

        public void StartTravelAni()
        {
            // Slides this panel left by moveSpace over 1.1 seconds and hides it only when the
            // tween completes, so it stays visible for the whole slide.
            interfaceView.IsShow = false;
            this.transform.DOLocalMoveX(-moveSpace, 1.1f).SetEase(Ease.InOutQuart).OnComplete(() =>
            {
                IsShow = false;
            });
        }

        public void StartReturnAni()
        {
            MainBackPanelController.Instance.MoveBackGroundAni(0);
            // The hall slides out to +moveSpace while this panel comes back to x 0, both over 1.1
            // seconds with the same easing. On completion the hall is deactivated only if it still
            // exists.
            mainController.transform.DOLocalMoveX(moveSpace, 1.1f).SetEase(Ease.InOutQuart).OnComplete(() =>
            {
                if(mainController != null && mainController.gameObject != null)
                {
                    mainController.gameObject.SetActive(false);
                }
            });
            this.transform.DOLocalMoveX(0, 1.1f).SetEase(Ease.InOutQuart).OnComplete(() =>
            {

            });
        }

        /// <summary>
        /// Switches the login area between modes: 1 registerView, 2 loginView, 3 the tab interface,
        /// 4 forgetPsdView, 5 quicView. Any other value only logs. The login view's click flag is
        /// re-enabled for every value, unknown ones included.
        /// </summary>
        public void OpenData(int openNum)
        {

            loginView.isCanClick = true;
            if (openNum == 1)
            {
                showReg = true;
                // btnText is touched only on phone configs, matching the guard in Init. The login
                // and register modes both write the same word.
                if (GameStaticData.configvo.isPhoneShow)
                    btnText.text = GameStaticData.GetWordValue(45);
                loginView.IsShow = false;
                forgetPsdView.IsShow = false;
                registerView.IsShow = true;
                quicView.IsShow = false;
                registerView.InitData();
            }
            else if (openNum == 2)
            {
                showReg = false;
                if (GameStaticData.configvo.isPhoneShow)
                    btnText.text = GameStaticData.GetWordValue(45);
                loginView.IsShow = true;
                registerView.IsShow = false;
                forgetPsdView.IsShow = false;
                quicView.IsShow = false;
                // Going back to login stops coroutines running on the register and
                // forgotten-password views before the login view is re-initialised.
                registerView.CloseCoroutine();
                forgetPsdView.CloseCoroutine();
                loginView.InitData();
            }
            else if (openNum == 3)
            {
                // Mode 3 leaves showReg and the form flags as they were. It hides the whole login
                // area and shows the tab interface.
                InitInterfaceView();
            }
            else if (openNum == 4)
            {
                showReg = true;
                loginView.IsShow = false;
                loginView.IsShow = false;
                registerView.IsShow = false;
                forgetPsdView.IsShow = true;
                quicView.IsShow = false;
                forgetPsdView.InitData();
            }
            else if(openNum == 5)
            {
                showReg = true;
                loginView.IsShow = false;
                registerView.IsShow = false;
                forgetPsdView.IsShow = false;
                quicView.IsShow = true;
                quicView.InitData();
            }
            else
            {
                Debug.Log("+++++++error:  位置错误+++++++++++++");
            }
        }

        public void RegisterGo()
        {
            OpenData(2);
        }

        /// <summary>
        /// Registers one callback per service id. Each callback gets a message whose State string
        /// marks failure or success: many handlers treat only "0" as failure and anything else as
        /// success, while several data handlers accept only "1". Bodies are protobuf bytes read
        /// with the matching parser.
        /// </summary>
        public void ReceiveMessage()
        {
            // A kick notice with any State other than "0" forces the player back to login. A
            // battle in progress is left first: fight data is reset, the main scene loaded, and
            // the fight connection closed and retried.
            MainNetController.Ins.AddMessage(ServiceEnum.KickOfflineHandler, (_msg) =>
            {
                Debug.Log("++++++++++++++++++++++++++++++KickOfflineHandler+++++++++++++++++++++++++++++++++++++ " + _msg);

                if (_msg.State != "0")
                {
                    if (GameStaticData.IsCombat)
                    {
                        FightStaticData.DataInit();
                        FightStaticData.ToMainScene();
                        FightNetController.Ins.ExitLogin();
                        FightNetController.Ins.TryReconnect();

                    }

                    // Identity is cleared at once, before the popup is confirmed, so any Send
                    // helper run in the meantime passes an empty uid and user name.
                    UserInfoModel.Instance.userName = "";
                    UserInfoModel.Instance.uid = "";

                    string msg = GameStaticData.GetWordValue(312);
                    // The hall or this panel is chosen when the notice arrives. Confirming the
                    // popup opens login on that panel, then closes and reopens the main
                    // connection, in that order.
                    if (MainHallPanelController.Instance != null)
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, msg, () =>
                        {
                            MainHallPanelController.Instance.OpenLoginView();
                            MainNetController.Ins.ExitLogin();
                            MainNetController.Ins.Reconnect();
                        }, null, GameStaticData.GetWordValue(298), 4);
                    }
                    else
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, msg, () =>
                        {
                            Instance.OpenLoginView();
                            MainNetController.Ins.ExitLogin();
                            MainNetController.Ins.Reconnect();
                        }, null, GameStaticData.GetWordValue(298), 4);
                    }
                }
            });

            // Handles a sign-in from elsewhere the same way as the kick notice; only the popup
            // text differs.
            MainNetController.Ins.AddMessage(ServiceEnum.AnotherLoginHandler, (_msg) =>
            {
                Debug.Log("++++++++++++++++++++++++++++++AnotherLoginHandler+++++++++++++++++++++++++++++++++++++ " + _msg);

                if (_msg.State != "0")
                {
                    if (GameStaticData.IsCombat)
                    {
                        FightStaticData.DataInit();
                        FightStaticData.ToMainScene();
                        FightNetController.Ins.ExitLogin();
                        FightNetController.Ins.TryReconnect();

                    }

                    UserInfoModel.Instance.userName = "";
                    UserInfoModel.Instance.uid = "";

                    string msg = GameStaticData.GetWordValue(313);
                    if (MainHallPanelController.Instance != null)
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, msg, () =>
                        {
                            MainHallPanelController.Instance.OpenLoginView();
                            MainNetController.Ins.ExitLogin();
                            MainNetController.Ins.Reconnect();
                        }, null, GameStaticData.GetWordValue(298), 4);
                    }
                    else
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, msg, () =>
                        {
                            Instance.OpenLoginView();
                            MainNetController.Ins.ExitLogin();
                            MainNetController.Ins.Reconnect();
                        }, null, GameStaticData.GetWordValue(298), 4);
                    }
                }
            });

            MainNetController.Ins.AddMessage(ServiceEnum.RegisterHandler, (_msg) =>
            {
                // State "0" is a failed registration, with a code in Msg. Codes 59 and 60 share
                // one popup, 71 and 72 share another, 666 only logs, and any other code shows
                // nothing.
                if (_msg.State == "0")
                {
                    if (_msg.Msg == "59")
                    {
                        Debug.LogError("验证码错误");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(341), null, null, GameStaticData.GetWordValue(340));
                    }
                    else if (_msg.Msg == "60")
                    {
                        Debug.LogError("验证码不存在或已过期，请重新发送");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(341), null, null, GameStaticData.GetWordValue(340));
                    }
                    else if (_msg.Msg == "72")
                    {
                        Debug.LogError("账号已存在");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(314), null, null, GameStaticData.GetWordValue(298));
                    }
                    else if (_msg.Msg == "71")
                    {
                        Debug.LogError("手机号已存在");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(314), null, null, GameStaticData.GetWordValue(298));
                    }
                    else if (_msg.Msg == "666")
                    {
                        Debug.LogError("服务器内部错误");
                    }
                }
                else
                {
                    // A successful registration logs in at once with the user name and password
                    // echoed in the reply, using login type 1. It shows the loading view, which
                    // the login handler later closes or replaces.
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    RegisterRes tempRes = RegisterRes.Parser.ParseFrom(stream);

                    LoginRequest tempRequest = new LoginRequest();
                    tempRequest.UserName = tempRes.UserName;
                    tempRequest.PassWord = tempRes.PassWord;
                    tempRequest.Type = 1;
                    MainNetController.Ins.SendMessage(ServiceEnum.LoginHandler, tempRequest);

                    GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                }
            });

            MainNetController.Ins.AddMessage(ServiceEnum.LoginHandler, (_msg) =>
            {
                Debug.Log("登录：LoginHandler:  " + _msg.ToString());

                // On failure the loading view closes first, then Msg picks a popup. Codes 2 and 53
                // share text, as do 52, 59 and 60, and 73, 74 and 75; 667 and 1002 also share
                // text. Unlisted codes show no popup.
                if (_msg.State == "0")
                {
                    GameUIMgr.GetSingleController<LoadingController>().CloseView();
                    if (_msg.Msg == "2")
                    {
                        Debug.LogError("账号不存在");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(315), null, null, GameStaticData.GetWordValue(298));
                    }
                    else if (_msg.Msg == "53")
                    {
                        Debug.LogError("手机号格式错误");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(315), null, null, GameStaticData.GetWordValue(298));
                    }
                    else if (_msg.Msg == "52")
                    {
                        Debug.LogError("session过期，重新获取验证码登录");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(342), null, null, GameStaticData.GetWordValue(340));
                    }
                    else if (_msg.Msg == "55")
                    {
                        Debug.LogError("密码错误");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(316), null, null, GameStaticData.GetWordValue(298));
                    }
                    else if (_msg.Msg == "59")
                    {
                        Debug.LogError("验证码错误");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(342), null, null, GameStaticData.GetWordValue(340));
                    }
                    else if (_msg.Msg == "60")
                    {
                        Debug.LogError("验证码不存在或已过期，请重新发送");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(342), null, null, GameStaticData.GetWordValue(340));
                    }
                    else if (_msg.Msg == "73")
                    {
                        Debug.LogError("账号被禁止登录");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(753), null, null, GameStaticData.GetWordValue(754));
                    }
                    else if (_msg.Msg == "74")
                    {
                        Debug.LogError("今日游戏时间大于90分钟禁止登陆");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(753), null, null, GameStaticData.GetWordValue(754));
                    }
                    else if (_msg.Msg == "75")
                    {
                        Debug.LogError("22点-8点禁止登陆");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(753), null, null, GameStaticData.GetWordValue(754));
                    }
                    else if (_msg.Msg == "666")
                    {
                        Debug.LogError("服务器内部错误");
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(756), null, null, GameStaticData.GetWordValue(757));
                    }
                    else if (_msg.Msg == "100")
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(319), null, null);
                    }
                    else if (_msg.Msg == "667")
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(662), null, null);
                    }
                    else if (_msg.Msg == "1000")
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(660), null, null);
                    }
                    else if (_msg.Msg == "1001")
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(661), null, null);
                    }
                    else if (_msg.Msg == "1002")
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(662), null, null);
                    }
                    else if (_msg.Msg == "1003")
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(663), null, null);
                    }
                    else if (_msg.Msg == "2001")
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(664), null, null);
                    }
                    else if (_msg.Msg == "2002")
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(665), null, null);
                    }
                    // Whatever the code, a failed login blanks the phone and session held by the
                    // quick-login view.
                    quicView.SetPeopleQuickPhoneLogin("","");
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);

                    // The reply is parsed into loginRes and pushed into UserInfoModel before
                    // anything reads uid or userName, because every later step in this handler
                    // depends on them.
                    loginRes = LoginResponse.Parser.ParseFrom(stream);
                    Debug.Log("登录：loginRes:  " + loginRes.ToString());
                    UserInfoModel.Instance.SetData(loginRes);

                    loginView.TapSetPlayerLevel(UserInfoModel.Instance.level);

                    // Hands the reply's phone and session to the quick-login view, and keeps the
                    // nickname as the global player name.
                    quicView.SetPeopleQuickPhoneLogin(loginRes.Phone, loginRes.Session);
                    GameStaticData.PlayerName = loginRes.NickName;

                    // The rest runs through Loom.QueueOnMainThread: it sets the global identity,
                    // starts the regular heartbeat and decides where the player goes next.
                    Loom.QueueOnMainThread(() =>
                    {
                        Debug.Log("loginRes.Step：" + loginRes.Step);
                        GameStaticData.PlayerID = UserInfoModel.Instance.uid;
                        GameStaticData.UserName = UserInfoModel.Instance.userName;
                        MainNetController.Ins.StartHeartBeat();
                        // Flag "0" makes the client ask the server to add default card groups with
                        // ids "1" to "4" for this uid. AddDefaultCardGroupHandler handles the
                        // reply.
                        if(loginRes.Flag.Equals("0"))
                        {
                            AddDefaultCardGroup addDefaultCardGroup = new AddDefaultCardGroup();
                            addDefaultCardGroup.Uid = UserInfoModel.Instance.uid;
                            UserCardGroup cardGroup1 = new UserCardGroup();
                            cardGroup1.Id = 1.ToString();
                            addDefaultCardGroup.CardGroupIdList.Add(cardGroup1);

                            UserCardGroup cardGroup2 = new UserCardGroup();
                            cardGroup2.Id = 2.ToString();
                            addDefaultCardGroup.CardGroupIdList.Add(cardGroup2);

                            UserCardGroup cardGroup3 = new UserCardGroup();
                            cardGroup3.Id = 3.ToString();
                            addDefaultCardGroup.CardGroupIdList.Add(cardGroup3);

                            UserCardGroup cardGroup4 = new UserCardGroup();
                            cardGroup4.Id = 4.ToString();
                            addDefaultCardGroup.CardGroupIdList.Add(cardGroup4);
                            MainNetController.Ins.SendMessage(ServiceEnum.AddDefaultCardGroupHandler,addDefaultCardGroup,addDefaultCardGroup.ToByteArray(), null, "");
                        }
                        // Step becomes strpid. An empty Step or a value below 10001 gives 0, a
                        // value above 10001 gives 10086, and exactly 10001 stays. For example,
                        // "10003" gives 10086, "10001" stays 10001 and "500" gives 0. A
                        // non-numeric Step makes int.Parse throw.
                        if (string.IsNullOrEmpty(loginRes.Step))
                        {
                            GameStaticData.strpid = 0;
                        }
                        else
                        {
                            GameStaticData.strpid = int.Parse(loginRes.Step);
                            if (GameStaticData.strpid < 10001)
                            {
                                GameStaticData.strpid = 0;
                            }
                        }

                        Debug.Log("GameStaticData.strpid：" + GameStaticData.strpid);
                        // The cheat flag forces 10086 whatever the Step, which skips the guide
                        // branch below.
                        if (GameStaticData.configvo.isOpenCheat)
                            GameStaticData.strpid = 10086;
                        if(GameStaticData.strpid > 10001)
                        {
                            GameStaticData.strpid = 10086;
                        }
                        // These requests go out before the branch, so their replies can arrive
                        // while the hall, the guide or a reconnection is still starting. Their
                        // handlers write into shared models instead of needing a particular
                        // screen.
                        SetGetSystemTimeMessage();

                        SendUserInfoMessage();

                        SendSystemSettingMessage();

                        SendTaskStaticMessage();

                        SendUserPropMessage();

                        SendGetAdventureStatic();

                        SetGetFreeInfoMessage();
                        SendTaskRedPointMessage();
                        SendCurSeasonCardPackageMessage();
                        SendUserFavouriteCountMessage();
                        // At this point strpid is 0, 10001 or 10086. Below 10086 the guide runs: 0
                        // is raised to 10001, and stepID is strpid minus 10000, so both cases
                        // start at step 1. The loading view then closes and the hall opens.
                        if(GameStaticData.strpid < 10086)
                        {//新手引导没完成
                            if (GameStaticData.strpid == 0)
                            {
                                GameStaticData.strpid = 10001;
                            }
                            if (GameStaticData.strpid > 10000)
                            {
                                //进入新手引导
                                GameStaticData.stepID = (GameStaticData.strpid - 10000);
                            }
                            else
                            {
                                NoviceDataManage.noviceLevel = GameStaticData.strpid;
                            }
                            GameUIMgr.GetSingleController<LoadingController>().CloseView();
                            OpenMainHallController();
                            
                            
                        }
                        else if (!string.IsNullOrEmpty(loginRes.BattlePort) && !string.IsNullOrEmpty(loginRes.BattleIp))
                        {
                            // A finished guide plus a battle address in the reply means a battle
                            // is still running. The combat layer is initialised with
                            // ReconnectioCombatMessageInit as its callback, behind a loading view.
                            GameUIMgr.GetSingleController<LoadingController>().OpenView("断线重连");
                            GameStaticData.IsWatchCombat = false;
                            CombatMessageManage.Init(ReconnectioCombatMessageInit);
                        }
                        else
                        {
                            // Otherwise the hall opens. This path is the only one in the login
                            // handler that sends the guide-step and mail requests.
                            GameUIMgr.GetSingleController<LoadingController>().CloseView();
                            OpenMainHallController();
                            SendUserGrideMessage();
                            SendIsHaveEmailMessage();
                        }

                        // Cached so later code can reach the inform controller without looking it
                        // up again.
                        InformController = GameUIMgr.GetSingleController<InformController>();
                    });
                }
            });

            //获取玩家道具列表
            MainNetController.Ins.AddMessage(ServiceEnum.GetUserPropHandler, (_msg) =>
            {
                Debug.Log("+++++++++++++GetUserPropHandler:获取玩家道具列表++++++++++++++++++ :" + _msg);

                // The prop list is stored through Instance, so it lands on the most recently
                // enabled panel. The card back and table are chosen here only if the item table
                // has already arrived; otherwise the static-data handler chooses them when the
                // table comes.
                if (_msg.State == "1")
                {
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);

                    Instance.getUserPropResponse = GetUserPropResponse.Parser.ParseFrom(stream);
                    Debug.Log("获取玩家道具列表：GetUserPropHandler:  " + Instance.getUserPropResponse.ToString());
                    //添加背后牌和桌子背景到本地数据
                    if (GameStaticData.propItemConfigDic.Count > 0)
                        CheckCardBackOrBattleTable();
                }
                else
                {
                    Debug.Log("++++++++++++  GetUserPropHandler  is error +++++++++");
                }
            });

            //获取玩家信息
            MainNetController.Ins.AddMessage(ServiceEnum.GetUserInfoHandler, (_msg) =>
            {
                // User info is applied only when State is "1"; any other state only logs an error.
                if (_msg.State == "1")
                {
                    Debug.Log("获取玩家信息：GetUserInfoHandler:  " + _msg.ToString());
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    GetUserInfo tempVO = GetUserInfo.Parser.ParseFrom(stream);
                    Debug.Log("获取玩家信息：GetUserInfoHandler:  " + JsonMapper.ToJson(tempVO.ToString()));

                    UserInfoModel.Instance.UpDateUserDataInfo(tempVO);
                }
                else
                {
                    Debug.LogError("++++++++++++  UpdateUserInfoHandler  is error +++++++++");
                }
            });
            //观战验证通过，可以观战
            MainNetController.Ins.AddMessage(ServiceEnum.WatchCombatCheckHandler, (_msg) =>
            {
                Debug.Log("_msg   : " + _msg);
                // A rejected spectate check shows a popup picked by Msg 14, 15 or 16. Any other
                // code shows the same popup with empty text.
                if (_msg.State == "0")
                {
                    string str = "";
                    switch (_msg.Msg)
                    {
                        case "14":
                            str = GameStaticData.GetWordValue(343);
                            break;
                        case "15":
                            str = GameStaticData.GetWordValue(344);
                            break;
                        case "16":
                            str = GameStaticData.GetWordValue(345);
                            break;
                    }
                    PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, GameStaticData.GetWordValue(69));
                }
                else
                {
                    // Approval opens the loading view, marks the session as spectating with fight
                    // type 1, initialises the combat layer with no callback and switches to the
                    // fight scene.
                    GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                    //新的socket链接，初始化观战参数，然后进行观战链接
                    GameStaticData.IsWatchCombat = true;
                    FightStaticData.fightType = 1;
                    CombatMessageManage.Init(null);
                    CombatMessageManage.GetSingleton().ToFightScene();
                }
            });
            MainNetController.Ins.AddMessage(ServiceEnum.GetIsHaveEmailHandler, (_msg) =>
            {
                Debug.LogError("++++++++++++++++++++++++++++++GetIsHaveEmailHandler +++++++++++++ " + _msg);
                // Type routes the reply: 2, 3, 4 and 5 go to SignPanelControler,
                // ActivityPanelControler, TaskPanelControler and GetNewGoodsPanelControler
                // respectively, each created on first use and given the JSON payload. Types 1 and
                // 6 do nothing. Any other type offers the automatic card-pack popup, but only when
                // isHaveOcResult is 1.
                if (_msg.State != "0")
                {
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    GetIsHaveEmailResponse tempVO = GetIsHaveEmailResponse.Parser.ParseFrom(stream);
                    Debug.LogError("++++++++++++++++++++++++++++++GetIsHaveEmailResponse +++++++++++++ " + tempVO);
                    if (tempVO.Type != 1)
                    {
                        if (tempVO.Type == 2)
                        {//签到
                            if (SignPanelControler.Instance == null)
                            {
                                SignPanelControler.Instance = GameUIMgr.GetSingleController<SignPanelControler>();
                            }

                            SignPanelControler.Instance.SetData(tempVO.Type, tempVO.Jsonstr);
                        }
                        else if (tempVO.Type == 3)
                        {//活动

                            if (ActivityPanelControler.Instance == null)
                            {
                                ActivityPanelControler.Instance = GameUIMgr.GetSingleController<ActivityPanelControler>();
                            }

                            ActivityPanelControler.Instance.SetData(tempVO.Type, tempVO.Jsonstr);
                        }
                        else if (tempVO.Type == 4)
                        {//任务


                            if (TaskPanelControler.Instance == null)
                            {
                                TaskPanelControler.Instance = GameUIMgr.GetSingleController<TaskPanelControler>();
                            }

                            TaskPanelControler.Instance.SetData(tempVO.Type, tempVO.Jsonstr);
                        }
                        else if (tempVO.Type == 5)
                        {
                            //获取新卡

                            if (GetNewGoodsPanelControler.Instance == null)
                            {
                                GetNewGoodsPanelControler.Instance = GameUIMgr.GetSingleController<GetNewGoodsPanelControler>();
                            }
                            GetNewGoodsPanelControler.Instance.SetData(tempVO.Type, tempVO.Jsonstr);
                        }
                        else if (tempVO.Type != 6)
                        {
                            if (UserInfoModel.Instance.isHaveOcResult == 1)
                            {
                                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(347), SendAutoGiveCardpack, null, GameStaticData.GetWordValue(346), 1);
                            }
                        }
                    }
                }
            });
            //请求设置信息返回
            MainNetController.Ins.AddMessage(ServiceEnum.GetSystemSettingHandler, (_msg) =>
            {
                Debug.Log("请求设置信息返回：GetSystemSettingHandler:  " + _msg.ToString());
                if (_msg.State == "1")
                {
                    var responseData = _msg.MessageBody.ToByteArray();

                    // An empty body is the no-settings case: a null setting is stored, and none of
                    // the audio, screen or quality steps run.
                    if (responseData.Length == 0)
                    {
                        TGameSystemSetting sysSetting = null;
                        UserInfoModel.Instance.SetSystemSettingData(sysSetting);
                    }
                    else
                    {
                        //数据存储
                        MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                        GetSystemSettingRes tempVO = GetSystemSettingRes.Parser.ParseFrom(stream);
                        Debug.Log("请求设置信息返回：GetSystemSettingHandler:  " + JsonMapper.ToJson(tempVO.ToString()));

                        UserInfoModel.Instance.SetSystemSettingData(tempVO.Obj);

                        AudioDeviceData.SetVolumeSize();

                        AudioDeviceData.PlayBackBGM();

                        // Phone configs use the device's native resolution at full screen.
                        // Otherwise a WindowSize that is empty or below 1 means full screen and
                        // any other value windowed. Both take the powerList entry indexed by
                        // Resolving, split on '*'; an entry "1280*720" sets 1280 by 720.
                        if (GameStaticData.configvo.isPhoneShow)
                        {
                            Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
                        }
                        else if (string.IsNullOrEmpty(tempVO.Obj.WindowSize) || int.Parse(tempVO.Obj.WindowSize) < 1)
                        {
                            // An empty Resolving defaults to "0" and is written back to
                            // systemSetRes before use. A non-numeric value makes int.Parse throw,
                            // and the index must lie inside powerList.
                            if (string.IsNullOrEmpty(tempVO.Obj.Resolving))
                                tempVO.Obj.Resolving = "0";

                            UserInfoModel.Instance.systemSetRes.Resolving = tempVO.Obj.Resolving;

                            string[] strArray = PublicMethodUtils.powerList[int.Parse(tempVO.Obj.Resolving)].Split('*');
                            Screen.SetResolution(int.Parse(strArray[0]), int.Parse(strArray[1]), true);
                        }
                        else
                        {

                            if (string.IsNullOrEmpty(tempVO.Obj.Resolving))
                                tempVO.Obj.Resolving = "0";

                            UserInfoModel.Instance.systemSetRes.Resolving = tempVO.Obj.Resolving;
                            string[] strArray = PublicMethodUtils.powerList[int.Parse(tempVO.Obj.Resolving)].Split('*');
                            //不是全屏
                            Screen.SetResolution(int.Parse(strArray[0]), int.Parse(strArray[1]), false);
                        }
                        UserInfoModel.Instance.BugSubmitUrl = tempVO.BugSubmitUrl;
                        // The quality level comes from PictureQuality, parsed as an integer and
                        // applied with expensive changes enabled.
                        if (tempVO.Obj != null)
                            QualitySettings.SetQualityLevel(int.Parse(tempVO.Obj.PictureQuality), true);
                    }

                }
                else
                {
                    Debug.Log("++++++++++++  GetSystemSettingHandler  is error +++++++++");
                }
            });
            //请求是否有新的默认卡组返回
            MainNetController.Ins.AddMessage(ServiceEnum.GetDefaultGroupHandler, (_msg) =>
            {
                Debug.Log("GetDefaultGroupHandler:  " + JsonMapper.ToJson(_msg.ToString()));
            });
            //请求新的默认卡组添加返回
            MainNetController.Ins.AddMessage(ServiceEnum.AddDefaultCardGroupHandler, (_msg) =>
            {
                Debug.Log("AddDefaultCardGroupHandler:  " + JsonMapper.ToJson(_msg.ToString()));
                // On success, the default-group intro, if one exists, finishes and plays its hide
                // animation. After that its controller object is reactivated, BlackInShow runs and
                // the intro object is destroyed.
                if (_msg.State != "0")
                {
                    if                         
                        (DefaultGroupUI.Instance != null)
                    {
                        DefaultGroupUI.Instance.OnComplete(() =>
                        {
                            DefaultGroupUI.Instance.StartHideAnime(() =>
                            {
                                DefaultGroupUI.Instance.controller.SetActive(true);
                                BlackInShow();
                                GameObject.Destroy(DefaultGroupUI.Instance.gameObject);

                            });
                        });
                    }
                }
            });
            //返回玩家所有收藏的卡片数量
            MainNetController.Ins.AddMessage(ServiceEnum.GetUserFavouriteCountHandler, (_msg) =>
            {
                // Stores the count and the limit of favourited cards on UserInfoModel for other
                // screens to read.
                if (_msg.State != "0")
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    GetUserFavouriteCountResponse tempVO = GetUserFavouriteCountResponse.Parser.ParseFrom(stream);
                    Debug.Log("GetUserFavouriteCountHandler:  " + tempVO.ToString());
                    UserInfoModel.Instance.userFavouriteCnt = tempVO.Cnt;
                    UserInfoModel.Instance.userFavouriteMaxCnt = tempVO.MaxCnt;
                }
            });
            MainNetController.Ins.AddMessage(ServiceEnum.GetUserGuideStepHandler, (_msg) =>
            {
                // The guide dictionary is rebuilt each time. Clear comes first so a new reply
                // replaces the old one; a guide id repeated within one reply makes Dictionary.Add
                // throw.
                if (_msg.State != "0")
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    GetUserGuideStepResponse tempVO = GetUserGuideStepResponse.Parser.ParseFrom(stream);
                    Debug.Log("获取功能引导信息 GetUserGuideStepHandler:  " + tempVO.ToString() + "  The list Count is:  " + tempVO.List.Count);
                    GameStaticData.PlayGuideDic.Clear();
                    for (int i = 0; i < tempVO.List.Count; i++)
                    {
                        UserGuideStepVo item = tempVO.List[i];
                        GameStaticData.PlayGuideDic.Add(item.GuideId, item.State);
                    }
                }
            });

            //退出登录回调
            MainNetController.Ins.AddMessage(ServiceEnum.LoginOutHandler, (_msg) =>
            {
                Debug.Log("LoginOutHandler:  " + _msg.ToString());


                // On logout with a State other than "0", a loaded Combat scene is left first. If
                // GameStart is not loaded, build index 0 is loaded alone; otherwise Combat is
                // unloaded and GameStart's root objects are reactivated.
                if (_msg.State == "0")
                {
                    Debug.Log("系统异常");
                }
                else
                {
                    if (SceneManager.GetSceneByName("Combat").isLoaded)
                    {
                        if (SceneManager.GetSceneByName("GameStart").isLoaded == false)
                        {
                            SceneManager.LoadSceneAsync(0, LoadSceneMode.Single);
                        }
                        else
                        {
                            SceneManager.UnloadSceneAsync("Combat", UnloadSceneOptions.UnloadAllEmbeddedSceneObjects);
                            //获取scene对象，进行激活
                            Scene scene = SceneManager.GetSceneByName("GameStart");
                            GameObject[] array = scene.GetRootGameObjects();
                            for (int i = 0; i < array.Length; i++)
                            {
                                array[i].SetActive(true);
                            }
                        }

                        // Matching and its timer are then reset in the hall before the background
                        // music resumes.
                        if (MainHallPanelController.Instance.matchContorller != null)
                        {
                            MatchingPanelController.Instance.startMatchResultRes = null;
                            MainHallPanelController.Instance.matchContorller.CloseMatchPanel();
                        }

                        if (MainHallPanelController.Instance.topPanelView != null)
                        {
                            MainHallPanelController.Instance.topPanelView.CloseMatchTiming();
                            MainHallPanelController.Instance.topPanelView.triggeredTimestemp = 0;
                        }

                        AudioDeviceData.PlayBackBGM();
                    }

                    // ProjectMain.ins.Go runs on every successful logout, in combat or not. The
                    // popup text is set only for State "9" or "10"; any other state shows it
                    // empty.
                    ProjectMain.ins.Go();
                    string str = "";

                    if (_msg.State == "9")
                        str = GameStaticData.GetWordValue(317);
                    if (_msg.State == "10")
                        str = GameStaticData.GetWordValue(317);

                    PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, GameStaticData.GetWordValue(298));

                    Debug.Log("LoginOutHandler 退出游戏到登录");
                }
            });


            //添加心跳接口回执设置
            MainNetController.Ins.AddMessage(ServiceEnum.HeartBreakHandler, (_msg) =>
            {
                // Heartbeat replies are only logged; State "0" is logged as an error case and
                // nothing else changes.
                if (_msg.State == "0")
                {
                    Debug.Log("系统异常");
                }
                else
                {
                    Debug.Log("HeartBreakHandler 心跳服务返回---  time : " + DateTime.UtcNow);
                }
            });

            //回执邀请好友对战的状态
            MainNetController.Ins.AddMessage(ServiceEnum.ApplyFriendBattleHandler, (_msg) =>
            {
                Debug.Log("邀请好友对战返回：ApplyFriendBattleHandler:  " + _msg.ToString());
                string str = "";
                string btnYes = GameStaticData.GetWordValue(86);
                // Failure codes 4, 5, 8 and 9 each show their own popup; any other code is silent.
                if (_msg.State == "0")
                {
                    switch (_msg.Msg)
                    {
                        case "4":
                            str = GameStaticData.GetWordValue(274);
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);
                            break;
                        case "5":
                            str = GameStaticData.GetWordValue(275);
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);
                            break;
                        case "8":
                            str = GameStaticData.GetWordValue(276);
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);
                            break;
                        case "9":
                            str = GameStaticData.GetWordValue(277);
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);
                            break;
                    }
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    ApplyFriendBattleResponse tempVo = ApplyFriendBattleResponse.Parser.ParseFrom(stream);
                    Debug.Log("邀请好友对战返回：ApplyFriendBattleHandler:  " + JsonMapper.ToJson(tempVo.ToString()));

                    // The same notification reaches both players. When the named user is someone
                    // else, this is an incoming invitation: it is stored and shown in the
                    // friend-battle popup. When it is this user, only a confirmation popup in
                    // style 2 appears.
                    if (tempVo.UserName != UserInfoModel.Instance.userName)
                    {
                        Instance.applyFriendBattleResponse = tempVo;
                        OpenFriendBattlePanel();
                    }
                    else
                    {
                        str = GameStaticData.GetWordValue(278);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes, 2);
                    }
                }
            });


            //回执邀请好友对战的状态
            MainNetController.Ins.AddMessage(ServiceEnum.ReplyFriendBattleHandler, (_msg) =>
            {
                Debug.Log("处理好友对战请求返回：ReplyFriendBattleHandler:  " + _msg.ToString());
                if (_msg.State != "0")
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    ReplyFriendBattleResponse tempVo = ReplyFriendBattleResponse.Parser.ParseFrom(stream);
                    Debug.Log("处理好友对战请求返回：ReplyFriendBattleResponse:  " + tempVo.ToString());

                    // An accepted invitation's fight connection (CombatMessageInit) routes the next card group
                    // reply to the deck chooser; a declined one leaves the next reply to the hall.
                    String str = "";
                    String btnYes = GameStaticData.GetWordValue(86);
                    Instance.replyFriendBattleResponse = tempVo;
                    // Type "0" means declined, and the text depends on who declined. If the
                    // matching panel exists, the popup appears only while it is matching, and
                    // matching is then stopped. If that panel does not exist, the popup always
                    // appears.
                    if (tempVo.Type == "0")
                    {
                        if(MatchingPanelController.Instance != null)
                        {
                            if (MatchingPanelController.Instance.ismatching)
                            {
                                if (tempVo.UserName != UserInfoModel.Instance.userName)
                                {
                                    str = GameStaticData.GetWordValue(279);
                                    PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);
                                }
                                else
                                {
                                    str = GameStaticData.GetWordValue(280);
                                    PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);
                                }
                            }
                            MatchingPanelController.Instance.ismatching = false;
                        }
                        else
                        {
                            if (tempVo.UserName != UserInfoModel.Instance.userName)
                            {
                                str = GameStaticData.GetWordValue(279);
                                PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);
                            }
                            else
                            {
                                str = GameStaticData.GetWordValue(280);
                                PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);
                            }
                        }
                    }
                    else
                    {

                        // Any other Type means accepted: the popup's cancel coroutine stops, and
                        // LinkFightSocket runs through Loom.RunAsync to build the fight
                        // connection.
                        if (FriendBattlePopuController.Instance != null)
                        {
                            FriendBattlePopuController.Instance.StopCancleBattleCoroutine();
                        }
                        Loom.RunAsync(() =>
                        {
                            LinkFightSocket();
                        });

                    }

                    // In both cases an open friend-battle popup is closed.
                    if (FriendBattlePopuController.Instance != null && FriendBattlePopuController.Instance.IsShow)
                    {
                        FriendBattlePopuController.Instance.CloseBattlePopu();
                    }
                }
            });
            //处理退出好友邀请对战
            MainNetController.Ins.AddMessage(ServiceEnum.QuitFriendBattleHandler, (_msg) =>
            {
                Debug.Log("处理退出好友邀请对战：QuitFriendBattleHandler:  " + _msg.ToString());
                if (_msg.State != "0")
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    QuitFriendBattleResponse quitFriendBattleResponse = QuitFriendBattleResponse.Parser.ParseFrom(stream);
                    Debug.Log("处理退出好友邀请对战：quitFriendBattleResponse:  " + quitFriendBattleResponse.ToString());
                    String str = "";
                    String btnYes = GameStaticData.GetWordValue(86);
                    // The popup text depends on whether the player who quit is this user or the
                    // other one.
                    if (quitFriendBattleResponse.UserName != UserInfoModel.Instance.userName)
                    {
                        str = GameStaticData.GetWordValue(281);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);

                    }
                    else
                    {
                        str = GameStaticData.GetWordValue(282);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, btnYes);

                    }
                }
            });

            MainNetController.Ins.AddMessage(ServiceEnum.NotifyStartFriendBattleHandler, (_msg) =>
            {
                Debug.Log("NotifyStartFriendBattleHandler _msg --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);
                }
                else
                {
                    //数据存储
                    var responseData = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    NotifyStartFriendBattleResponse tempData = NotifyStartFriendBattleResponse.Parser.ParseFrom(stream);


                    // Card groups arrive as "id|type", so "12|0" gives id "12" and type 0. A value
                    // without '|' throws on the index, and a non-numeric type makes int.Parse
                    // throw. Friend battles use match type 8 and go out on the fight connection.
                    FriendBattleRequest feiBat = new FriendBattleRequest();
                    feiBat.Mycgid = tempData.MyCardGroup.Split('|')[0];
                    feiBat.MycgType = int.Parse(tempData.MyCardGroup.Split('|')[1]);
                    feiBat.FriendId = tempData.OtherName;
                    feiBat.Friendcgid = tempData.OtherCardGroup.Split('|')[0];
                    feiBat.FriendcgType = int.Parse(tempData.OtherCardGroup.Split('|')[1]);
                    feiBat.MatchType = 8;
                    Debug.Log("邀请对战的数据:" + feiBat.ToString());
                    Debug.Log("feiBat.MatchType:" + feiBat.MatchType);
                    FightNetController.Ins.SendMessage(ServiceEnum.FriendBattleHandler, feiBat);


                }

            });


            MainNetController.Ins.AddMessage(ServiceEnum.GetUserCardGroupHandler, (_msg) =>
            {
                if (_msg.State != "0")
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    userCardRes = GetUserCardGroupRes.Parser.ParseFrom(stream);
                    Debug.Log("获得玩家自己卡组：GetUserCardGroupHandler:  " + JsonMapper.ToJson(userCardRes.ToString()));
                    
                    // In AI mode the reply is not shown. An empty AI request goes out instead, and
                    // its answer carries the AI battle address.
                    if (Instance.isAICombat)
                    {
                        Debug.Log("LoginRegisterPanelControler.Instance.isAICombat:  " + Instance.isAICombat.ToString());
                        MainNetController.Ins.SendMessage(ServiceEnum.GetArtificialIntelligenceHandler, new Message());
                    }
                    else
                    {
                        // With the hall showing, a pending fight request opens the deck chooser
                        // with chooseState. Otherwise CardGroupState picks the target: 1
                        // OpenGroupsManageView, 3 or any unlisted state the builder plus
                        // collection, 100 GetCardGroupData, and SelectOtherGroup
                        // UpdateMakeCardGroupsData.
                        if (mainController != null && mainController.IsShow)
                        {
                            if (isFightReqGroup)
                            {
                                isFightReqGroup = false;
                                mainController.OpenChooseDeckView(userCardRes, chooseState);
                            }
                            else
                            {
                                if (mainController.CardGroupState == 1)
                                {
                                    mainController.OpenGroupsManageView(userCardRes);
                                }
                                else if (mainController.CardGroupState == 3)
                                {
                                    mainController.OpenMakeCardGroupView(userCardRes);
                                    mainController.OpenMakeCardGroupViewOfColl();
                                }
                                else if (mainController.CardGroupState == 100)
                                {
                                    mainController.GetCardGroupData(userCardRes);
                                }
                                else if (mainController.CardGroupState == (int)MainHallCardGroup.SelectOtherGroup)
                                {
                                    mainController.UpdateMakeCardGroupsData(userCardRes);
                                }
                                else
                                {
                                    mainController.OpenMakeCardGroupView(userCardRes);

                                    mainController.OpenMakeCardGroupViewOfColl();
                                }
                            }

                        }
                        else
                        {
                            // Without the hall, the reply goes to the deck chooser, created on
                            // first use. isFightReqGroup is cleared so a later reply is not taken
                            // for a fight request.
                            isFightReqGroup = false;
                            if (deckContorller == null)
                            {
                                deckContorller = GameUIMgr.GetSingleController<ChooseDeckControllerNew>();
                            }
                            deckContorller.SetCardGroupData(userCardRes, chooseState);
                        }
                    }
                }
            });

            #region//匹配对战 StartMatchBattleHandler/NotifyStartBattleHandler/UserCancelMatchBattleHandler/UserReadyBattleHandler/UserRefuseMatchBattleHandler/WatchCombatHandler
            MainNetController.Ins.AddMessage(ServiceEnum.StartMatchBattleHandler, (_msg) =>
            {
                Debug.Log("StartMatchBattleHandler _msg --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);
                }
                else
                {
                    // Success starts the match timer and marks a battle match in the hall, if the
                    // hall exists.
                    if (MainHallPanelController.Instance != null)
                    {
                        MainHallPanelController.Instance.topPanelView.OpenMatchTiming();
                        MainHallPanelController.Instance.isBattleMatch = true;
                    }
                }
            });

            MainNetController.Ins.AddMessage(ServiceEnum.NotifyStartBattleHandler, (_msg) =>
            {
                Debug.Log("NotifyStartBattleHandler _msg --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    NotifyStartBattleResponse tempData = NotifyStartBattleResponse.Parser.ParseFrom(stream);


                    // The request is filled only while the matching panel is showing; otherwise an
                    // empty FriendBattleRequest is still sent. The match type comes from the kept
                    // start-match reply, parsed as an integer, and keeps its default when that
                    // reply is gone.
                    FriendBattleRequest feiBat = new FriendBattleRequest();

                    if(MatchingPanelController.Instance != null && MatchingPanelController.Instance.IsShow)
                    {
                        Debug.Log("匹配对战 -- 开始发起邀请战斗");
                        feiBat.Mycgid = tempData.MyCardGroup.Split('|')[0];
                        feiBat.MycgType = int.Parse(tempData.MyCardGroup.Split('|')[1]);
                        feiBat.FriendId = tempData.OtherName;
                        feiBat.Friendcgid = tempData.OtherCardGroup.Split('|')[0];
                        feiBat.FriendcgType = int.Parse(tempData.OtherCardGroup.Split('|')[1]);
                        if (MainHallPanelController.Instance.matchContorller != null && MainHallPanelController.Instance.matchContorller.startMatchResultRes != null)
                        {
                            feiBat.MatchType = int.Parse(MainHallPanelController.Instance.matchContorller.startMatchResultRes.MatchType);
                        }
                    }
                    Debug.Log("邀请对战的数据:" + feiBat.ToString());
                    Debug.Log("feiBat.MatchType:" + feiBat.MatchType);
                    FightNetController.Ins.SendMessage(ServiceEnum.FriendBattleHandler, feiBat);


                }

            });

            MainNetController.Ins.AddMessage(ServiceEnum.UserCancelMatchBattleHandler, (_msg) =>
            {
                Debug.Log("UserCancelMatchBattleHandler _msg --" + _msg.ToString() + "  --------------  " + GameStaticData.IsAICombat);
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);

                }
                else
                {
                    // In AI combat, cancelling only sets the top bar to state 2 and clears the
                    // kept start reply and the timestamp. Otherwise the timer closes, and if the
                    // deck chooser exists the timestamp, the start reply and the chosen group are
                    // cleared too.
                    if(GameStaticData.IsAICombat)
                    {
                        MainHallPanelController.Instance.topPanelView.SetMatchSatae(2);
                        if (MainHallPanelController.Instance.matchContorller != null)
                        {
                            MatchingPanelController.Instance.startMatchResultRes = null;
                        }
                        
                        MainHallPanelController.Instance.topPanelView.triggeredTimestemp = 0;
                    }
                    else
                    {
                        MainHallPanelController.Instance.topPanelView.CloseMatchTiming();
                        if (ChooseDeckControllerNew.Instance != null)
                        {
                           
                            MainHallPanelController.Instance.topPanelView.triggeredTimestemp = 0;
                            if (MainHallPanelController.Instance.matchContorller != null)
                            {
                                MatchingPanelController.Instance.startMatchResultRes = null;
                            }
                            cardGroup_current = null;
                        }
                    }

                }
            });

            MainNetController.Ins.AddMessage(ServiceEnum.UserRefuseMatchBattleHandler, (_msg) =>
            {
                Debug.Log("UserRefuseMatchBattleHandler _msg --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    UserRefuseMatchBattleResponse tempData = UserRefuseMatchBattleResponse.Parser.ParseFrom(stream);

                    // Cheat configs also clear the top bar's message text.
                    if ((GameStaticData.configvo.isOpenCheat))
                    {
                        if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.topPanelView != null)
                        {
                            MainHallPanelController.Instance.topPanelView.CleanMessageTxt();
                        }
                    }
                    // If this user refused, matching simply closes. If the opponent refused, a
                    // popup offers to queue again with the same group through
                    // CloseMatchPanel_Other.
                    if (tempData.UserName == UserInfoModel.Instance.userName)
                    {
                        CloseMatchPanel_My();
                    }
                    else
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(348), CloseMatchPanel_Other, null, GameStaticData.GetWordValue(51));

                    }

                }
            });

            MainNetController.Ins.AddMessage(ServiceEnum.UserReadyBattleHandler, (_msg) =>
            {
                Debug.LogWarning("UserReadyBattleHandler _msg --" + _msg.ToString());
                string str = "";
                if (_msg.State == "0")
                {
                    Debug.LogWarning(_msg.Msg);
                    // Codes 2, 4 and 5 close the loading view and show the same text, code 3
                    // closes it and shows an empty popup, and any other code only logs.
                    switch (_msg.Msg)
                    {
                        case ("5"):
                            LoadingController.Instance.CloseView();
                            str = GameStaticData.GetWordValue(349);
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, "");
                            break;
                        case ("2"):
                            LoadingController.Instance.CloseView();
                            str = GameStaticData.GetWordValue(349);
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, "");
                            break;
                        case ("3"):
                            LoadingController.Instance.CloseView();
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, "");
                            break;
                        case ("4"):
                            LoadingController.Instance.CloseView();
                            str = GameStaticData.GetWordValue(349);
                            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, "");
                            break;
                    }
                }
            });

            MainNetController.Ins.AddMessage(ServiceEnum.WatchCombatHandler, (_msg) =>
            {
                Debug.LogWarning("WatchCombatHandler _msg --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.LogWarning(_msg.Msg);
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    WatchCombat watchCombatResponse = WatchCombat.Parser.ParseFrom(stream);

                    Debug.LogWarning("watchCombatResponse --" + watchCombatResponse.ToString());
                    // The spectate list appears only when both the hall and the spectate panel
                    // exist. The panel's view is opened first if hidden, then filled with the
                    // reply.
                    if (MainHallPanelController.Instance != null)
                    {
                        if (WatchCombatPanelController.Instance != null)
                        {
                            if (!WatchCombatPanelController.Instance.IsShow)
                                MainHallPanelController.Instance.middlePanelView.OpenWatchCombatView();
                            WatchCombatPanelController.Instance.InitData(watchCombatResponse);
                        }

                    }
                }
            });

            #endregion

            //断线重连返回
            MainNetController.Ins.AddMessage(ServiceEnum.ReConnectHandler, (_msg) =>
            {
                // State "0" sends the reconnect request again as long as a uid is known, so
                // repeated failures keep retrying; an empty uid ends the loop.
                if (_msg.State == "0")
                {
                    Debug.Log("系统异常");

                    //掉线重新发送重连请求
                    if (!string.IsNullOrEmpty(UserInfoModel.Instance.uid))
                    {
                        ReConnectRequest tempData = new ReConnectRequest();
                        tempData.Uid = UserInfoModel.Instance.uid;
                        MainNetController.Ins.SendMessage(ServiceEnum.ReConnectHandler, tempData, tempData.ToByteArray(), "", "");
                    }
                }
                else
                {
                    // Any other state ends the attempt: the loading view closes and the connection
                    // counter resets. States 80 and 81 show a popup whose button re-initialises
                    // the login form, and Msg "100" shows its own popup. None of these read a
                    // body.
                    GameUIMgr.GetSingleController<LoadingController>().CloseView();

                    MainNetController.Ins.connectNum = 0;


                    string btnStr = GameStaticData.GetWordValue(298);

                    Debug.Log("ReConnectHandler 断线重连返回 :" + _msg.ToString());
                    if (_msg.State == "81")
                    {
                        string hintStr = GameStaticData.GetWordValue(317);
                        PublicMethodUtils.Instance.SetPopupWindows(1, hintStr, InitLoginData, null, btnStr);
                        return;
                    }
                    if (_msg.State == "80")
                    {
                        string hintStr = GameStaticData.GetWordValue(317);
                        PublicMethodUtils.Instance.SetPopupWindows(1, hintStr, InitLoginData, null, btnStr);
                        return;
                    }
                    if (_msg.Msg == "100")
                    {
                        string hintStr = GameStaticData.GetWordValue(319);
                        PublicMethodUtils.Instance.SetPopupWindows(1, hintStr, null, null);
                        return;
                    }

                    // Unlike login, reconnection sends only the prop and user-info requests here,
                    // and the cheat override is never applied to the step.
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    ReConnectRes = ReConnectResponse.Parser.ParseFrom(stream);
                    Debug.Log("断线重连 ：ReConnectRes:  " + ReConnectRes.ToString());
                    UserInfoModel.Instance.SetData(ReConnectRes);
                    reconnect = ReConnectRes;

                    SendUserPropMessage();

                    SendUserInfoMessage();



                    // Same step normalisation as login: any value above 10001 is a finished guide
                    // (10086 below).
                    if (string.IsNullOrEmpty(ReConnectRes.Step))
                    {
                        GameStaticData.strpid = 0;
                    }
                    else
                    {
                        GameStaticData.strpid = int.Parse(ReConnectRes.Step);
                        if (GameStaticData.strpid < 10001)
                        {
                            GameStaticData.strpid = 0;
                        }
                    }
                    if(GameStaticData.strpid > 10001)
                    {
                        GameStaticData.strpid = 10086;
                    }

                    // The queued block always asks about gift cards and restores the global
                    // identity. The rest runs only for a finished guide: it either reconnects to
                    // the battle or closes any matching in the hall and asks for new mail.
                    Loom.QueueOnMainThread(() =>
                    {
                        //获取是否有正式兑换卡返回
                        GetIsHaveGiftCardRequest tempRequest = new GetIsHaveGiftCardRequest();
                        tempRequest.UserName = UserInfoModel.Instance.userName;
                        MainNetController.Ins.SendMessage(ServiceEnum.GetIsHaveGiftCardHandler, tempRequest, tempRequest.ToByteArray(), "", "");

                        GameStaticData.PlayerID = UserInfoModel.Instance.uid;
                        GameStaticData.UserName = UserInfoModel.Instance.userName;
                        if (GameStaticData.strpid >= 10086)
                        {
                            if (!string.IsNullOrEmpty(ReConnectRes.BattlePort) && !string.IsNullOrEmpty(ReConnectRes.BattleIp))
                            {
                                GameUIMgr.GetSingleController<LoadingController>().OpenView("断线重连");
                                GameStaticData.IsWatchCombat = false;
                                CombatMessageManage.Init(ReconnectioCombatMessageInit);
                            }
                            else
                            {
                                if (MainHallPanelController.Instance != null)
                                {
                                    if (MainHallPanelController.Instance.matchContorller != null)
                                    {
                                        MatchingPanelController.Instance.startMatchResultRes = null;
                                        MainHallPanelController.Instance.matchContorller.CloseMatchPanel();
                                    }
                                    if (MainHallPanelController.Instance.topPanelView != null)
                                    {
                                        MainHallPanelController.Instance.topPanelView.CloseMatchTiming();
                                        MainHallPanelController.Instance.topPanelView.triggeredTimestemp = 0;
                                    }
                                }
                                SendIsHaveEmailMessage();
                            }
                        }
                    });
                }
            });

            //获取卡牌、道具、卡包、桌子、卡背数据返回
            MainNetController.Ins.AddMessage(ServiceEnum.GetStaticDataHandler, (_msg) =>
            {
                // Fills the global config tables from one reply. None is cleared first, so each
                // id, level or key must be new; Dictionary.Add throws on a repeat, for example
                // when this reply arrives twice.
                Debug.Log("静态数据:GetStaticDataHandler --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    // All tables are filled before anything reads them. At the end, the card back
                    // and table are chosen only if the prop list arrived earlier, which completes
                    // the handshake with GetUserPropHandler.
                    GetStaticDataResponse tempData = GetStaticDataResponse.Parser.ParseFrom(stream);
                    Debug.Log("任务静态数据 ：GetStaticDataHandler:  " + JsonMapper.ToJson(tempData.ToString()));

                    for (int i = 0; i < tempData.TaskListConfigs.Count; i++)
                    {
                        TaskConfig tempConfig = new TaskConfig();
                        tempConfig.SetConfigData(tempData.TaskListConfigs[i]);
                        GameStaticData.taskConfigDic.Add(tempConfig.id, tempConfig);
                    }

                    // Tracks the entry with the highest level, keeping the first one on ties, and
                    // its sumExp becomes CareerLevelAllExp. With levels 1, 2 and 3 under ids 11,
                    // 12 and 13, id ends as 13. An empty list leaves id at 0 and looks up key 0.
                    int clevel = 0;
                    int id = 0;
                    for (int i = 0; i < tempData.LevelExpRewards.Count; i++)
                    {

                        LevelExpConfig temp = new LevelExpConfig();
                        temp.SetConfigData(tempData.LevelExpRewards[i]);
                        if (clevel < temp.level)
                        {
                            clevel = temp.level;
                            id = temp.id;
                        }


                        GameStaticData.levelExpConfigDic.Add(temp.id, temp);
                    }
                    GameStaticData.CareerLevelAllExp = GameStaticData.levelExpConfigDic[id].sumExp;

                    for (int i = 0; i < tempData.Items.Count; i++)
                    {
                        PropItemConfig tempConfig = new PropItemConfig();
                        tempConfig.SetConfigData(tempData.Items[i]);
                        GameStaticData.propItemConfigDic.Add(tempConfig.id, tempConfig);
                    }

                    for (int i = 0; i < tempData.GlobalVars.Count; i++)
                    {
                        GlobalVarConfig tempConfig = new GlobalVarConfig();
                        tempConfig.SetConfigData(tempData.GlobalVars[i]);
                        GameStaticData.globalVarConfigDic.Add(tempConfig.key, tempConfig.globalValue);
                    }

                    for (int i = 0; i < tempData.FightOrderLevelRewards.Count; i++)
                    {
                        FightOrderLevelConfig tempConfig = new FightOrderLevelConfig();
                        tempConfig.SetConfigData(tempData.FightOrderLevelRewards[i]);
                        GameStaticData.fightOrderConfigDic.Add(tempConfig.level, tempConfig);
                    }

                    for (int i = 0; i < tempData.FighterLevelConfigs.Count; i++)
                    {
                        GameStaticData.fighterLevelDic.Add(tempData.FighterLevelConfigs[i].Id, tempData.FighterLevelConfigs[i]);
                    }

                    // Sign-in rewards are keyed by their Id parsed as an integer, so a non-numeric
                    // Id throws.
                    for (int i = 0; i < tempData.Signrewards.Count; i++)
                    {
                        GameStaticData.signInRewardDic.Add(int.Parse(tempData.Signrewards[i].Id), tempData.Signrewards[i]);
                    }

                    //玩家道具接口数据
                    if (getUserPropResponse != null)
                        CheckCardBackOrBattleTable();
                }
            });

            //获取静态数据接口新增红点接口
            MainNetController.Ins.AddMessage(ServiceEnum.RedPointHandler, (_msg) =>
            {
                Debug.Log("请求是否有可领任务:RedPointHandler --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    RedPoint tempData = RedPoint.Parser.ParseFrom(stream);
                    Debug.Log("请求是否有可领任务 ：RedPointHandler:  " + JsonMapper.ToJson(tempData.ToString()));
                }
            });

            //获取静态数据接口新增当季卡包信息
            MainNetController.Ins.AddMessage(ServiceEnum.GetCurSeasonCardPackageHandler, (_msg) =>
            {
                Debug.Log("获取当季卡包信息:GetCurSeasonCardPackageHandler --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    GetCurSeasonCardPackage tempData = GetCurSeasonCardPackage.Parser.ParseFrom(stream);
                    Debug.Log("获取当季卡包信息 ：GetCurSeasonCardPackageHandler:  " + JsonMapper.ToJson(tempData.ToString()));
                    GameStaticData.nowCardPack = tempData.CardPack;
                }
            });

            MainNetController.Ins.AddMessage(ServiceEnum.GetWeekFreeInfoHandler, (_msg) =>
            {
                Debug.Log("获取周免信息:GetWeekFreeInfoHandler --" + _msg.ToString());
                if (_msg.State == "0")
                {
                    Debug.Log(_msg.Msg);
                }
                else
                {
                    var responseData = _msg.MessageBody.ToByteArray();
                    // An empty body leaves the previous week-free info in place.
                    if (responseData.Length != 0)
                    {
                        MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                        GetWeekFreeInfo tempData = GetWeekFreeInfo.Parser.ParseFrom(stream);
                        Debug.Log("获取周免信息 ：GetWeekFreeInfoHandler:  " + JsonMapper.ToJson(tempData.ToString()));

                        GameStaticData.weekFreeCardInfo = tempData;
                    }
                }
            });

            //获取版本信息接口
            MainNetController.Ins.AddMessage(ServiceEnum.GetVerionConfigHandler, (_msg) =>
            {
                if (_msg.State == "1")
                {
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    GetVersionConfigRes tempVO = GetVersionConfigRes.Parser.ParseFrom(stream);
                    Debug.Log("获取版本信息：GetVerionConfigHandler:  " + JsonMapper.ToJson(tempVO.ToString()));

                    // Appends to versionConfigList without clearing it, and cardVersion always
                    // comes from the list's first entry, so repeated replies keep the first
                    // version received.
                    for (int i = 0; i < tempVO.VersionConfigs.Count; i++)
                    {
                        GameStaticData.versionConfigList.Add(tempVO.VersionConfigs[i]);
                    }
                    GameStaticData.cardVersion = GameStaticData.versionConfigList[0].Version;
                }
                else
                {
                    Debug.Log("++++++++++++ 获取版本信息 GetVerionConfigHandler  is error +++++++++");
                }
            });

            //获取系统时间信息接口
            MainNetController.Ins.AddMessage(ServiceEnum.GetSystemTimeHandler, (_msg) =>
            {
                if (_msg.State == "1")
                {
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    GetSystemTime tempVO = GetSystemTime.Parser.ParseFrom(stream);
                    Debug.Log("获取系统时间：GetSystemTimeHandler:  " + JsonMapper.ToJson(tempVO.ToString()));

                    GameStaticData.SystemTime = tempVO.SystemTime;
                }
                else
                {
                    Debug.Log("++++++++++++ 获取系统时间 GetSystemTimeHandler  is error +++++++++");
                }
            });

            //获取关卡冒险开始战斗
            MainNetController.Ins.AddMessage(ServiceEnum.GetAdventureBattleHandler, (_msg) =>
            {
                if (_msg.State == "1")
                {
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    GetAdventureBattleResponse tempVO = GetAdventureBattleResponse.Parser.ParseFrom(stream);
                    Debug.Log("开始冒险关卡：GetAdventureBattleHandler:  " + JsonMapper.ToJson(tempVO.ToString()));
                    // Hands the battle address and level to the adventure battle controller, which
                    // is fetched through its own accessor.
                    AdventureBattleController.GetAdventureBattleControllerIns().InitAdventureBattleData(tempVO.CombatIp, tempVO.CombatPort,tempVO.Level);
                }
                else
                {
                    Debug.Log("++++++++++++ 开始冒险关卡 GetAdventureBattleHandler  is error +++++++++");
                }
            });

            //获取静态关卡数据
            MainNetController.Ins.AddMessage(ServiceEnum.GetAdventureStaticDataHandler, (_msg) =>
            {
                if (_msg.State == "1")
                {
                    var responseData = _msg.MessageBody.ToByteArray();

                    //数据存储
                    MemoryStream stream = new MemoryStream(responseData, 0, responseData.Length);
                    // Both adventure lists are cleared before the new ones are added, so each
                    // reply fully replaces the chapter and level configs.
                    GetAdventureStaticDataResponse tempVO = GetAdventureStaticDataResponse.Parser.ParseFrom(stream);
                    //先清除数据
                    AdventureData.GetSinglton().AdventureChapterConfigs.Clear();
                    AdventureData.GetSinglton().AdventureChapterConfigs.AddRange(tempVO.AdventureChapterConfigs);
                    AdventureData.GetSinglton().AdventureLevelConfigs.Clear();
                    AdventureData.GetSinglton().AdventureLevelConfigs.AddRange(tempVO.AdventureLevelConfigs);
                }
            });
        }

        /// <summary>
        /// 直接进入AI对战
        /// </summary>
        /// <param name="obj"></param>
        public void Call_GetAIHandler(MessageResponse obj)
        {
            // State "1" parses the AI battle address into _beanMain and initialises the combat
            // layer with LinkAIFightSocket; in AI mode the loading view opens first. State "2"
            // shows a popup in AI mode; otherwise it falls back to matching with top bar state 1,
            // a reset and hidden matching panel, the AI flag cleared and ChoiseCardGroup called.
            Debug.Log("直接进入AI对战 ： GetArtificialIntelligenceHandler obj :" + obj.ToString());
            if (obj.State == "1")
            {
                if (isAICombat)
                {
                    var stream = HASocket.ParseMemory(obj.MessageBody);
                    _beanMain = GetArtificialIntelligence.Parser.ParseFrom(stream);
                    Debug.Log(_beanMain);
                    GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                    GameStaticData.IsWatchCombat = false;
                    CombatMessageManage.Init(LinkAIFightSocket);
                }
                else
                {
                    var stream = HASocket.ParseMemory(obj.MessageBody);
                    _beanMain = GetArtificialIntelligence.Parser.ParseFrom(stream);
                    Debug.Log(_beanMain);
                    GameStaticData.IsWatchCombat = false;
                    CombatMessageManage.Init(LinkAIFightSocket);
                }
            }
            else if (obj.State == "2")
            {
                if (isAICombat)
                {
                    string str = GameStaticData.GetWordValue(350);
                    PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, "", 1);
                }
                else
                {
                    //匹配对战操作
                    if (MatchingPanelController.Instance == null)
                    {
                        MatchingPanelController.Instance = GameUIMgr.GetSingleController<MatchingPanelController>();
                    }
                    if (MainHallPanelController.Instance.matchContorller == null)
                    {
                        MainHallPanelController.Instance.matchContorller = GameUIMgr.GetSingleController<MatchingPanelController>();
                    }
                    MainHallPanelController.Instance.topPanelView.SetMatchSatae(1);
                    MatchingPanelController.Instance.startMatchResultRes = null;
                    MatchingPanelController.Instance.gameObject.SetActive(false);
                    MatchingPanelController.Instance.StopCancleBattleCoroutine();
                    GameStaticData.IsAICombat = false;
                    ChooseDeckControllerNew.Instance.ChoiseCardGroup();
                }
            }
        }

        public void LinkAIFightSocket()
        {

            // AICombatMessageInit runs through Loom.RunAsync and initialises the combat layer
            // again, this time with CombatMessageInitAI.
            Loom.RunAsync(() =>
            {
                AICombatMessageInit();
            });


        }


        /// <summary>
        /// Ai对战开始回调
        /// </summary>
        public void AICombatMessageInit()
        {
            CombatMessageManage.Init(CombatMessageInitAI);
        }

        public void CombatMessageInitAI()
        {
            // Connects the fight socket to _beanMain's address. Once connected, the AI battle
            // request goes out through the current Instance.
            if (LoginRegisterPanelControler.Instance != null)
            {
                FightNetController.Ins.OnInit(_beanMain.CombatIp, _beanMain.CombatPort, () =>
                {
                    LoginRegisterPanelControler.Instance.AIFriendBattle();
                });
            }
        }

        private void AIFriendBattle()
        {
            GameStaticData.IsAICombat = true;
            AiBattleRequest aiBattleRequest = new AiBattleRequest();
            // Uses the first card group of userCardRes with fixed group type 0, feature 4 and
            // level 1. The global AI flag is set before the request is sent.
            aiBattleRequest.Mycgid = userCardRes.List[0].Id;
            aiBattleRequest.Cgtype = 0;
            aiBattleRequest.Feature = 4;
            aiBattleRequest.Level = 1;
            if(isAICombat)
            {
                aiBattleRequest.MatchType = 19;
            }
            else
            {
                aiBattleRequest.MatchType = 9;
            }
            Debug.Log(" aiBattleRequest.MatchType:" + aiBattleRequest.MatchType);
            FightNetController.Ins.SendMessage(ServiceEnum.AiBattleHandler, aiBattleRequest);
        }


        public void CheckCardBackOrBattleTable()
        {
            // Picks the owned card back and table. Each prop's config is looked up by ItemId, so
            // every owned item must exist in propItemConfigDic or the lookup throws. Flag 2 with
            // base type 501000 sets the card back, and with 503000 the table; if several qualify,
            // the last in list order wins. Without one, 1043 and 1044 are used.
            bool iscardback = false;
            bool isbattletable = false;
            for (int i = 0; i < Instance.getUserPropResponse.List.Count; i++)
            { //该道具是否有
                PropVo vo = Instance.getUserPropResponse.List[i];
                PropItemConfig config = GameStaticData.propItemConfigDic[(int)vo.ItemId];
                if (config.baseType == 501000 && vo.Flag == 2)
                {//卡背
                    if (config.baseType == 501000)
                    {
                        iscardback = true;
                        UserInfoModel.Instance.cardBack = config.id;
                    }
                }
                else if (config.baseType == 503000 && vo.Flag == 2)
                {//桌面
                    if (config.baseType == 503000)
                    {
                        isbattletable = true;
                        UserInfoModel.Instance.battleTable = config.id;
                    }
                }
            }

            if (iscardback == false)
            {//没有卡背
                UserInfoModel.Instance.cardBack = 1043;//标准卡背
            }

            if (isbattletable == false)
            {//没有桌面
                UserInfoModel.Instance.battleTable = 1044;//标准桌面
            }
        }

        /// <summary>
        /// Closes matching after this user refused: the timer stops, the kept start reply is
        /// cleared, the matching panel closes and the timestamp resets.
        /// </summary>
        public void CloseMatchPanel_My()
        {
            MainHallPanelController.Instance.topPanelView.CloseMatchTiming();
            if (MainHallPanelController.Instance.matchContorller != null)
            {
                MatchingPanelController.Instance.startMatchResultRes = null;
                MainHallPanelController.Instance.matchContorller.CloseMatchPanel();
            }
            MainHallPanelController.Instance.topPanelView.triggeredTimestemp = 0;
        }

        public void CloseMatchPanel_Other()
        {
            if (MainHallPanelController.Instance.matchContorller != null)
            {
                MatchingPanelController.Instance.startMatchResultRes = null;
                MainHallPanelController.Instance.matchContorller.CloseMatchPanel();
            }
            // Queues again with the last chosen group, building the same request as
            // SendChooseCard. Nothing is sent if no group was chosen.
            if (cardGroup_current != null)
            {
                StartMatchBattleRequest temp = new StartMatchBattleRequest();
                temp.UserName = UserInfoModel.Instance.userName;
                temp.CardGroup = cardGroup_current.Id;
                temp.UserHeadPicture = UserInfoModel.Instance.headPicture;
                temp.Tech = cardGroup_current.Tech;
                temp.CardGroupName = cardGroup_current.Name;
                if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.matchState == 5)
                {
                    temp.MatchType = "0";
                }
                else if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.matchState == 6)
                {
                    temp.MatchType = "1";
                }
                MainNetController.Ins.SendMessage(ServiceEnum.StartMatchBattleHandler, temp, temp.ToByteArray(), "", "");
            }
        }


        public void SendIsHaveEmailMessage(int type = 0)
        {
            // Mail is requested only after the guide is finished (strpid at least 10086). A type
            // of 0 leaves Type at its default.
            if (GameStaticData.strpid >= 10086)
            {
                Debug.Log("请求获取最新邮件");

                Lorlania.GetIsHaveEmailRequest g = new GetIsHaveEmailRequest();
                if (type != 0)
                {
                    g.Type = type;
                }
                g.UserName = UserInfoModel.Instance.userName;
                MainNetController.Ins.SendMessage(ServiceEnum.GetIsHaveEmailHandler, g, g.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
        }

        public void SendUserFavouriteCountMessage()
        {
            //获取收藏卡片数量
            Message message = new Message();
            // Like most Send helpers here, this sends an empty Message to one service and passes
            // the uid and the user name as the last two arguments. The reply arrives in the
            // handler registered for that service in ReceiveMessage.
            MainNetController.Ins.SendMessage(ServiceEnum.GetUserFavouriteCountHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendGetAdventureStatic()
        {
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetAdventureStaticDataHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendUserGrideMessage()
        {
            //获取引导信息
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetUserGuideStepHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendCompleteGuide(int key)
        {
            UserCompleteGuideRequest tempRequest = new UserCompleteGuideRequest();
            tempRequest.GuideId = key;
            // Reports one finished guide by its id.
            MainNetController.Ins.SendMessage(ServiceEnum.UserCompleteGuideHandler, tempRequest, tempRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendSystemSettingMessage()
        {
            // The settings request carries the uid in its body and passes empty strings as the
            // last two arguments.
            Lorlania.GetSystemSetting tempRequest = new GetSystemSetting();
            tempRequest.Uid = UserInfoModel.Instance.uid;
            MainNetController.Ins.SendMessage(ServiceEnum.GetSystemSettingHandler, tempRequest, tempRequest.ToByteArray(), "", "");
        }

        public void SendUserInfoMessage()
        {
            //获取玩家信息
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetUserInfoHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendUserPropMessage()
        {
            //获取玩家道具列表
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetUserPropHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendTaskStaticMessage()
        {
            //获取静态数据接口
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetStaticDataHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendTaskRedPointMessage()
        {
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.RedPointHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendCurSeasonCardPackageMessage()
        {
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetCurSeasonCardPackageHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SetGetFreeInfoMessage()
        {
            //获取周免信息
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetWeekFreeInfoHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SetGetSystemTimeMessage()
        {
            //获取系统时间
            Message message = new Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetSystemTimeHandler, message, message.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendUserInfoRequest()
        {//更改玩家基本信息  
            UpdateUserInfo tempRequest = new UpdateUserInfo();
            tempRequest.NickName = UserInfoModel.Instance.nickname;
            tempRequest.HeadPicture = UserInfoModel.Instance.headPicture;
            // Sends the current nickname and head picture from UserInfoModel, passing the uid but
            // an empty user name.
            MainNetController.Ins.SendMessage(ServiceEnum.UpdateUserInfoHandler, tempRequest, tempRequest.ToByteArray(), UserInfoModel.Instance.uid, "");
        }

        public void SetGetDefaultGroupMessage()
        {
            //获取系统默认卡组
            GetDefaultGroupRequest getDefaultGroupRequest = new GetDefaultGroupRequest();
            // Unlike the other helpers, this passes null and an empty string as the last two
            // arguments.
            MainNetController.Ins.SendMessage(ServiceEnum.GetDefaultGroupHandler, getDefaultGroupRequest, getDefaultGroupRequest.ToByteArray(), null, "");
        }

        private void ReconnectioCombatMessageInit()
        {

            Loom.RunAsync(() =>
            {
                // Reads the battle address from UserInfoModel.Instance.loginRes, whether login or
                // reconnection started it; BattlePort is parsed with int.Parse. Once connected,
                // the combat layer's reconnection handler runs.
                FightNetController.Ins.OnInit(UserInfoModel.Instance.loginRes.BattleIp, int.Parse(UserInfoModel.Instance.loginRes.BattlePort), SendReconnectionHandler);
            });

        }

        private void SendReconnectionHandler()
        {
            CombatMessageManage.SendReconnectionHandler();
        }

        public void LinkFightSocket()
        {
            GameStaticData.IsWatchCombat = false;
            // Clears the spectating flag, then initialises the combat layer with
            // CombatMessageInit.
            CombatMessageManage.Init(CombatMessageInit);
        }

        private void CombatMessageInit()
        {
            // Sets chooseState and isFightReqGroup on Instance before connecting, so the
            // card-group reply that follows the connection opens the deck chooser in state 1.
            Instance.chooseState = 1;
            Instance.isFightReqGroup = true;
            FightNetController.Ins.OnInit(replyFriendBattleResponse.Ip, int.Parse(replyFriendBattleResponse.Port), SendGetUserCardGroup);
        }

        public void OpenFriendBattlePanel()
        {
            if(battlePopuController == null)
            {
                battlePopuController = GameUIMgr.GetSingleController<FriendBattlePopuController>();
            }
            // Fills the popup from the stored invitation, so applyFriendBattleResponse must be set
            // first.
            battlePopuController.SetAskForBattlesData(applyFriendBattleResponse);
        }

        public void SendGetUserCardGroup()
        {
            GetUserCardGroup getuserCardGroup = new GetUserCardGroup();
            getuserCardGroup.UserName = UserInfoModel.Instance.userName;
            MainNetController.Ins.SendMessage(ServiceEnum.GetUserCardGroupHandler, getuserCardGroup, getuserCardGroup.ToByteArray(), "", "");
        }

        public UserCardGroup cardGroup_current;
        /// <summary>
        /// Remembers the group for queuing again, then starts matching. matchState 5 gives match
        /// type "0" and 6 gives "1"; any other state, or no hall, leaves MatchType at its default.
        /// </summary>
        public void SendChooseCard(UserCardGroup cardGroup)
        {
            cardGroup_current = cardGroup;
            StartMatchBattleRequest temp = new StartMatchBattleRequest();
            temp.UserName = UserInfoModel.Instance.userName;
            temp.CardGroup = cardGroup.Id;
            temp.UserHeadPicture = UserInfoModel.Instance.headPicture;
            temp.Tech = cardGroup.Tech;
            temp.CardGroupName = cardGroup.Name;
            if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.matchState == 5)
            {
                temp.MatchType = "0";
            }
            else if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.matchState == 6)
            {
                temp.MatchType = "1";
            }
            MainNetController.Ins.SendMessage(ServiceEnum.StartMatchBattleHandler, temp, temp.ToByteArray(), "", "");
        }

        public void SendAutoGiveCardpack()
        {
            // Selects top button 4 and runs its action with 4, then asks the server for the
            // automatic card-pack result.
            MainTopPanelView.Instance.SetButtonData(4);
            MainTopPanelView.Instance.action(4);
            Lorlania.Message tempRequest = new Lorlania.Message();
            MainNetController.Ins.SendMessage(ServiceEnum.GetAutoOpenCardPackResultHandler, tempRequest, tempRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void SendChooseCard_Again()
        {
            // Queues again only if a group was chosen earlier.
            if (cardGroup_current != null)
                SendChooseCard(cardGroup_current);
        }

        /// <summary>
        /// Stays -1 until CombatMessageInit sets it to 1, and is passed to the deck chooser with
        /// each card-group reply.
        /// </summary>
        public int chooseState = -1;

        #region 面板切换
        /// <summary>
        /// 点击Bt出现界面
        /// </summary>
        public void InitInterfaceView()
        {
            // Hides the whole login area and shows the tab interface, re-initialising it each
            // time.
            loginAndregisterGo.SetActive(false);
            interfaceView.SetActive(true);
            interfaceView.InitData();
        }
        #endregion

        #region 上传冒险关卡状态,开始冒险战斗
        public void SendAdventureCompleteHandle(int LevelId)
        {
            AdventureComplete tempRequest = new AdventureComplete();
            tempRequest.LevelId = LevelId;
            // Reports the finished adventure level by id.
            MainNetController.Ins.SendMessage(ServiceEnum.AdventureCompleteHandler, tempRequest, tempRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        #endregion
        #region 小动画相关操作

        public void BlackInShow()
        {
        }

        public void InitLoginData()
        {
            // Used as the confirm action of reconnect popups, so closing one resets the login
            // form.
            loginView.InitData();
        }

        public void InitRegisterData()
        {
        }
        #endregion

        /// <summary>
        /// Kept so each new fade can kill the previous one before starting.
        /// </summary>
        DG.Tweening.Sequence quenceShowAni;
        DG.Tweening.Sequence quenceHideAni;
        public void StartShowView()
        {
            // Both sequences are killed first, so a show and a hide never fade the overlay at the
            // same time. The panel is marked shown at once, then the overlay fades from alpha 1 to
            // 0 in 0.5 seconds and is deactivated.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceShowAni = DOTween.Sequence();
            aniCanBg.gameObject.SetActive(true);
            aniCanBg.alpha = 1;
            IsShow = true;
            quenceShowAni.Join(aniCanBg.DOFade(0, .5f));
            quenceShowAni.AppendCallback(() =>
            {
                aniCanBg.gameObject.SetActive(false);
            });
            quenceShowAni.Play();
        }

        public void StartHideView(Action ac = null)
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            // Fades the overlay in from 0 to 1 over 0.5 seconds. Only when it is fully opaque does
            // the callback run and the panel hide, so the callback's work happens behind the
            // overlay.
            quenceHideAni = DOTween.Sequence();
            aniCanBg.gameObject.SetActive(true);
            aniCanBg.alpha = 0;
            quenceHideAni.Join(aniCanBg.DOFade(1, .5f));
            quenceHideAni.AppendCallback(() =>
            {
                ac?.Invoke();
                IsShow = false;
                aniCanBg.gameObject.SetActive(false);
            });
            quenceHideAni.Play();
        }


        public void Refresh()
        {
            // Loads the logo sprite from the login asset bundle, using picture value 2 plus ".png"
            // as the asset name, and sets the link label from word 772.
            Logo.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/loginregisterart/loginregisterphone.ab", GameStaticData.GetPicValue(2) + ".png");
            linkTxt.text = GameStaticData.GetWordValue(772);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
