/*
 * Drives the main hall's bottom bar: the user's head, currency texts, the saved card pack button,
 * friend badges and a row of up to four recent chat heads. OnInit sets Instance and calls Init,
 * which finds the child objects by path and wires the button listeners; OnEnable then refreshes
 * user info from UserInfoModel. The pack button tells a tap from a hold: pointer down starts a
 * timer that M_Update advances each frame, and the click handler does the tap action only if the
 * hold never passed the threshold. HismsgList and the children of contentGo are kept in the same
 * order, so removing one means removing the other.
 */
using Lorlania;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using EventListener = Zero.PointerUpEventListener;
using DownEventListener= Zero.PointerDownEventListener;
using BrinoVex;
using System.Collections.Generic;
using Google.Protobuf;

namespace GalneDor
{
    public class MainBottomPanelView : AView
    {
        /// <summary>
        /// Static handle assigned in both OnEnable and OnInit, so it points at whichever view ran
        /// one of them last.
        /// </summary>
        public static MainBottomPanelView Instance;
        /// <summary>
        /// Every animation and alpha check goes through this and its CanvasGroup, so Init must have
        /// run before any of them.
        /// </summary>
        private RectTransform thisRect;
        /// <summary>
        /// Resting anchored position captured in Init; StartUpAni and SetObjectShow return to it,
        /// while Y -230 is the lowered position used by the down animation and InitData.
        /// </summary>
        public Vector2 localTran;
        public Button friendBtn;
        public Text friendBtnTxt;

        public Button taskBtn;
        public Image HandImg;
        public Button handBtn;
        public Text GoldNumTxt;
        public Text SilverNumTxt; 
        public Text chipNumTxt;
        public Text saveCardNumTxt;
        public Button saveCardBtm;
        public GameObject contentGo;
        public GameObject handShowGo;
        /// <summary>
        /// Recent chat partners shown as heads under contentGo, in the same order as its children,
        /// so list index 0 matches child 0 when the oldest is dropped.
        /// </summary>
        public List<ImHismsg> HismsgList= new List<ImHismsg>();

        /// <summary>
        /// Username to the head object last created for it; entries are overwritten here but never
        /// removed.
        /// </summary>
        public Dictionary<string,GameObject> id_HisGameObjectList = new Dictionary<string, GameObject>();

        public GameObject friendExamine;
        public Button friendExamineBtn;
        public Text friendExamineTxt;

        /// <summary>
        /// When true, the next friend button press closes the friend panel and resets this flag
        /// instead of opening the panel.
        /// </summary>
        public bool isClickFriend=false;

        public float pointdownTime;
        /// <summary>
        /// Set once a hold passes longPoingdownTime and cleared only by the next pointer down, so
        /// it is still true when the click arrives after release.
        /// </summary>
        public bool isLongpointdown;
        public bool isStartPointDown;
        /// <summary>
        /// Hold threshold in seconds; with 2, the long press turns on in the first frame where the
        /// accumulated time exceeds 2.
        /// </summary>
        public float longPoingdownTime = 2f;
        public GameObject autoOpenpack;
        public Text autoOpenpackTime;

        protected override void OnEnable()
        {
            base.OnEnable(); 
            Instance = this;
            // Set up once (OnInit); each enable shows the current user info again (the saved packs left after the pack scene).
            UpDateUserInfo();
        }
        
        /// <summary>
        /// Must run before the other methods, since they all use the references found here; the
        /// currency texts are looked up only when isPhoneShow is false, and every later write to
        /// them checks the same flag.
        /// </summary>
        public void Init() 
        {
            thisRect = transform.GetComponent<RectTransform>();
            localTran = new Vector3(thisRect.anchoredPosition.x, thisRect.anchoredPosition.y);
            friendBtn = FindChild<Button>("friendBtn");
            friendBtnTxt = FindChild<Text>("friendBtn/Text");
            saveCardBtm = FindChild<Button>("savepackbtm");
            saveCardNumTxt = FindChild<Text>("savepackbtm/savepackNum");

            friendExamine = FindChild("FriendExamine");
            friendExamineBtn = FindChild<Button>("FriendExamine/Button");
            friendExamineTxt = FindChild<Text>("FriendExamine/Num");
            autoOpenpack = FindChild("savepackbtm/autoopen");
            autoOpenpackTime = FindChild<Text>("savepackbtm/autoopen/autoopenTime");
            HandImg = FindChild<Image>("HandRollImg/HandImg");
            handBtn = FindChild<Button>("HandRollImg/HandImg");
            if (!GameStaticData.configvo.isPhoneShow)
            {
                GoldNumTxt = FindChild<Text>("GoldNumTxt");
                SilverNumTxt = FindChild<Text>("SilverNumTxt");
                chipNumTxt = FindChild<Text>("chipNumTxt");
            }
            contentGo = FindChild("fhContent");
            handShowGo = FindChild("BottomHandShow");
            taskBtn = FindChild<Button>("otherBtn");
            ElementInit();
            GetOpenTime();
        }


        public void SetTextByWallet( UserWallet userWallet) 
        {
        }


        /// <summary>
        /// Wires the friend toggle, the pack tap, the friend-examine request and the head button;
        /// the task button gets a listener only in phone mode.
        /// </summary>
        public void ElementInit() 
        {
            isClickFriend = false;
            friendBtn.onClick.AddListener(delegate
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // While a friend trade is in progress, the press only plays the sound.
                if (MainHallPanelController.Instance.isFriendTrade)
                {
                    return;
                }
                Debug.Log("点击好友列表按钮");
                if (isClickFriend)
                {
                    isClickFriend = false;
                    MainHallPanelController.Instance.CloseFriendPanel();
                    return;
                }
                MainHallPanelController.Instance.OpenFriendPanel();
            });
            
            saveCardBtm.onClick.AddListener(delegate 
            {
                // The pointer-up handler leaves isLongpointdown set, so after a hold this check
                // still sees true at click time and skips the tap action.
                if (!isLongpointdown)
                {
                    MainHallPanelController.Instance.topPanelView.SetButtonData(4);
                    MainHallPanelController.Instance.topPanelView.action(4);
                    DrawMainController.Self.SetGivePack();
                }
            });
            // Press and release listeners drive the hold timer alongside the ordinary click.
            EventListener.Get(saveCardBtm.gameObject).onEvent += OnSaveCardPointUp;
            DownEventListener.Get(saveCardBtm.gameObject).onEvent += OnSaveCardPointDown;

            friendExamineBtn.onClick.AddListener(delegate
            {
                // The message body is empty; the request is carried by the handler name plus the
                // uid and user name passed with it.
                Message message2 = new Message();
                MainNetController.Ins.SendMessage<Message>("AddFriendListHandler", message2, message2.ToByteArray(),
                    UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            });

            handBtn.onClick.AddListener(delegate
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // The personal view data is requested only when RetrunAniState returns false.
                if (!MainHallPanelController.Instance.RetrunAniState())
                {
                    Debug.Log("点击打开个人界面");
                    MainHallPanelController.Instance.SendUserBadgeData();
                }
            });
            if (GameStaticData.configvo.isPhoneShow)
            {
                taskBtn.onClick.AddListener(delegate
                {
                    AudioDeviceData.PalyAudioEffect("1", "3");
                    if (MainHallPanelController.Instance.isFriendTrade)
                    {
                        return;
                    }

                    MainHallPanelController.Instance.OpenTaskInventoryViewForValiantView();
                });
            }
        }



        /// <summary>
        /// Changes only the Button component's enabled flag; the head image stays visible.
        /// </summary>
        public void SetHandBtnIsCanClick(bool isCan) 
        {
            if (isCan)
            {
                handBtn.enabled = true;
            }
            else 
            {
                handBtn.enabled = false;
            }
        }

        public void SetHandImage(string userhead = null) 
        {
            // Null or empty falls back to the model's headPicture; unlike UpDateUserInfo, the
            // given name is used without the digit and length check.
            if (userhead == null || string.IsNullOrEmpty(userhead))
            {
                HandImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("playerhand.ab", UserInfoModel.Instance.headPicture + ".png");
            }
            else 
            {
                HandImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("playerhand.ab", userhead + ".png");
            }
        }



        /// <summary>
        /// 开始出场动画
        /// </summary>
        public void StartDownAni() 
        {
            // Alpha is forced to 1 first so the fade always starts fully visible; the bar drops to
            // Y -230 over 0.35 s with overshoot while fading to 0 over 0.4 s.
            thisRect.GetComponent<CanvasGroup>().alpha = 1;
            thisRect.DOAnchorPosY(-230, 0.35f).SetEase(Ease.OutBack);
            thisRect.GetComponent<CanvasGroup>().DOFade(0, 0.4f);
        }

        /// <summary>
        /// 开始入场动画
        /// </summary>
        public void StartUpAni() 
        {
            // Snapping to alpha 0 at Y -230 before tweening makes the entrance start from the same
            // place wherever a previous tween stopped.
            thisRect.GetComponent<CanvasGroup>().alpha = 0;
            thisRect.anchoredPosition = new Vector2(localTran.x, -230);
            thisRect.DOAnchorPosY(localTran.y, 0.35f).SetEase(Ease.OutBack);
            thisRect.GetComponent<CanvasGroup>().DOFade(1, 0.4f);
        }

        public void SetObjectShow() 
        {
            thisRect.GetComponent<CanvasGroup>().alpha = 1;
            thisRect.anchoredPosition = new Vector2(localTran.x, localTran.y);
        }

        public void JudgeNeedUpAni() 
        {
            // Alpha below 0.5 counts as hidden: 0 after StartDownAni triggers the entrance, while
            // 1 does nothing.
            if (thisRect.GetComponent<CanvasGroup>().alpha < 0.5f)
            {
                StartUpAni();
            }
        }


        public void InitData() 
        {
            thisRect.GetComponent<CanvasGroup>().alpha = 1;
            // Leaves the bar visible but parked at the lowered Y and resets the friend toggle.
            thisRect.anchoredPosition = new Vector2(localTran.x, -230);
            isClickFriend = false;
        }


        public void UpDateUserInfo()
        {
            // Names must be all digits and at least six long: "12345" fails on length and "10a080"
            // on the pattern, and both are replaced by "100080", which is written back into the
            // model.
            if (!IsIntgerger(UserInfoModel.Instance.headPicture) || UserInfoModel.Instance.headPicture.Length < 6)
            {
                UserInfoModel.Instance.headPicture = "100080";
            }
            HandImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("playerhand.ab", UserInfoModel.Instance.headPicture + ".png");
            if (!GameStaticData.configvo.isPhoneShow)
            {
                GoldNumTxt.text = UserInfoModel.Instance.goldenMoney;
                SilverNumTxt.text = UserInfoModel.Instance.silverMoney;
                chipNumTxt.text = UserInfoModel.Instance.chipMoney;
            }

            // The pack button shows only for a positive count; zero or below hides it.
            if (UserInfoModel.Instance.cardPackCnt > 0)
            {
                saveCardBtm.gameObject.SetActive(true);
                saveCardNumTxt.text = UserInfoModel.Instance.cardPackCnt.ToString();
            }
            else 
            {
                saveCardBtm.gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// The pattern allows zero digits, so an empty string returns true; callers pair it with a
        /// length check for that reason.
        /// </summary>
        public bool IsIntgerger(string str)
        {
            string pattern = @"^\d*$";//判断是否为整数
            return System.Text.RegularExpressions.Regex.IsMatch(str, pattern);
        }

        /// <summary>
        /// Same refresh as UpDateUserInfo except the chip text is forced to "0", and it ends by
        /// emptying the recent chat row.
        /// </summary>
        public void SetData(LoginResponse loginRes)
        {
            if (!GameStaticData.configvo.isPhoneShow)
            {
                GoldNumTxt.text = UserInfoModel.Instance.goldenMoney;
                SilverNumTxt.text = UserInfoModel.Instance.silverMoney;
                chipNumTxt.text = "0";
            }
            if (!IsIntgerger(UserInfoModel.Instance.headPicture)|| UserInfoModel.Instance.headPicture.Length < 6)
            {
                UserInfoModel.Instance.headPicture = "100080";
            }
            HandImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("playerhand.ab", UserInfoModel.Instance.headPicture + ".png");
            if (UserInfoModel.Instance.cardPackCnt > 0)
            {
                saveCardBtm.gameObject.SetActive(true);
                saveCardNumTxt.text = UserInfoModel.Instance.cardPackCnt.ToString();
            }
            else 
            {
                saveCardBtm.gameObject.SetActive(false);
            }
            ClearData();
        }


        public void UpdateFriendExamine(int num ) 
        {
            // Zero hides the badge, any other value below 99 (negatives included) is shown as is,
            // and 99 or more shows "99+".
            if (num == 0)
            {
                friendExamine.SetActive(false);
            }
            else 
            {
                friendExamine.SetActive(true);
                if (num < 99)
                {
                    friendExamineTxt.text = num.ToString();
                }
                else 
                {
                    friendExamineTxt.text = "99+";
                }
            }
        }
        public void UpdateNotReadMsgCnt(int num ) 
        {
            // Same thresholds as UpdateFriendExamine, but at zero the text is emptied rather than
            // an object hidden.
            if (num == 0)
            {
                friendBtnTxt.text = "";
            }
            else 
            {
                if (num < 99)
                {
                    friendBtnTxt.text = num.ToString();
                }
                else 
                {
                    friendBtnTxt.text = "99+";
                }
            }
        }



        public void ClearData() 
        {
            thisRect.GetComponent<CanvasGroup>().alpha = 1;
            // Walks children from last to first so the remaining indexes stay valid while each one
            // is removed.
            for (int i = contentGo.transform.childCount-1; i >= 0; i--)
            {
                Transform trans = contentGo.transform.GetChild(i);
                // Detaching removes the child from contentGo at once, while Destroy takes effect
                // only at the end of the frame; without it GetChild(0) elsewhere could still find
                // a destroyed head.
                trans.parent = null;
                Destroy(trans.gameObject);
            }
            HismsgList.Clear();

        }

        public void AddHisMessList(ImHismsg hismsg ) 
        {
            // A username already in the list is skipped, so a newer message from the same person
            // neither adds nor refreshes a head.
            bool isUpdate = false;
            for (int i = 0; i < HismsgList.Count; i++)
            {
                ImHismsg snapHismsg = HismsgList[i];
                if (hismsg.Username == snapHismsg.Username)
                {
                    isUpdate = true;
                    break;
                }
            }

            if (!isUpdate)
            {
                // Capacity is four: with A, B, C, D shown, adding E drops A from the list and the
                // first child, leaving B, C, D, E.
                if (HismsgList.Count == 4)
                {
                    HismsgList.RemoveAt(0);
                    Transform trans = contentGo.transform.GetChild(0);
                    trans.parent = null;
                    Destroy(trans.gameObject);
                }
                HismsgList.Add(hismsg);
                // Cloned from the hidden handShowGo template, activated, and placed under
                // contentGo without keeping its world position.
                GameObject go = (GameObject)GameObject.Instantiate(handShowGo);
                go.SetActive(true);
                go.transform.SetParent(contentGo.transform, false);
                Debug.Log("hismsg.Username:"+hismsg.Username);

                if (id_HisGameObjectList.ContainsKey(hismsg.Username))
                {
                    id_HisGameObjectList[hismsg.Username] = go;
                }
                else 
                {
                    id_HisGameObjectList.Add(hismsg.Username,go);
                }
                
                // Same photo fallback as the user head, but written into the message itself and
                // loaded from a different bundle.
                if (!IsIntgerger(hismsg.Photo) ||  hismsg.Photo.Length <6)
                {
                    hismsg.Photo = "100080";
                }

                go.GetComponent<CircleImage>().sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", hismsg.Photo + ".png");

                // The closure captures this hismsg, so the click handler acts on the same object
                // that was stored in HismsgList.
                go.GetComponent<Button>().onClick.AddListener(delegate
                {
                    ClickShowHand(hismsg);
                });

                //通过gameobject获得他下边的按钮
                go.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(delegate
                {
                    // Removing the entry before destroying its head keeps the list and the
                    // children in step.
                    ClickDelShowHand(hismsg);
                    Destroy(go);
                });

            }
        }


        /// <summary>
        /// 点击出现聊天界面列表
        /// </summary>
        /// <param name="hismsg"></param>
        public void ClickShowHand(ImHismsg hismsg)
        {
            // The clicked entry is taken out, the rest and the clicked message go to the chat
            // panel, and then the whole row is emptied, so opening any head clears all of them.
            HismsgList.Remove(hismsg);
            MainHallPanelController.Instance.OpenFriendPanelChat(HismsgList, hismsg);
            for (int i = contentGo.transform.childCount-1; i >= 0; i--)
            {
                Transform trans = contentGo.transform.GetChild(i);
                trans.parent = null;
                Destroy(trans.gameObject);
            }
            HismsgList.Clear();

        }
        public void ClickDelShowHand(ImHismsg hismsg)
        {
            // Removes only the list entry; the head object is destroyed by the caller's listener.
            HismsgList.Remove(hismsg);
        }
        public void OnSaveCardPointDown(PointerEventData eventData)
        {
            // A new press resets the timer and the long-press flag and hides the auto-open
            // indicator; IsNeedUpdate is true only between press and release.
            autoOpenpack.SetActive(false);
            isLongpointdown = false;
            IsNeedUpdate = true;
            pointdownTime = 0;
            isStartPointDown = true;
        }
        public void OnSaveCardPointUp(PointerEventData eventData)
        {
            // Release stops the timing and hides the indicator but leaves isLongpointdown for the
            // click handler to read.
            pointdownTime = 0;
            isStartPointDown = false;
            IsNeedUpdate = false;
            autoOpenpack.SetActive(false);
        }

        public override void M_Update()
        {
            base.M_Update();
            // While held, deltaTime accumulates; at a steady 60 fps the 2-second threshold is
            // passed on about the 121st frame, and from then on the flag and indicator are set
            // again every frame until release.
            if (isStartPointDown)
            {
                pointdownTime += Time.deltaTime;
                if (pointdownTime > longPoingdownTime)
                {
                    isLongpointdown = true;
                    autoOpenpack.SetActive(true);
                }
            }
        }

        public void GetOpenTime()
        {
            var time = DateTime.Now;
            // Chooses which log line to write by whether the local hour is 0.
            if (time.Hour < 1)
            {
                Debug.Log("当天一点");
            }
            else
            {
                var dt = DateTime.MinValue;
                var tz = TimeZone.CurrentTimeZone;
                var time1 = tz.ToLocalTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0)).AddSeconds(86400);
                Debug.Log("time天一点");
            }
        }





        #region 初始化

        /// <summary>
        /// Framework init hook; base runs first, then this view registers itself and sets up its
        /// children.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Instance is set before Init so code reached during Init can already find this view.
            Instance = this;
            Init();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {

            base.OnDestroy();
        }

        #endregion

    }
}
