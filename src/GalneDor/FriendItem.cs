using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using Zero;
using System.Linq;
using UnityEngine.EventSystems;

namespace GalneDor
{
    public class FriendItem: AView
    {
       public Lorlania.FriendVo friendMess;

        public Image icon;

        public Text name;

        public Text level;

        public Image stateIcon;

        public Text stateTxt;

        public Text numTxt;

        public GameObject backgroundLight;

        public UIEventListener eventListener;

        private bool isPointerDown = false; // 指针是否按下

        private bool longPressTriggered = false; // 是否已触发长按

        private float timePressStarted; // 指针按下的时间

        public float durationThreshold = 1.0f; // 长按触发阈值

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            icon = this.FindChild<CircleImage>("FriendLineItem/hand");

            name = this.FindChild<Text>("FriendLineItem/ItemNameLabel");

            level = this.FindChild<Text>("FriendLineItem/hand/Level");

            stateIcon = this.FindChild<Image>("FriendLineItem/StateImg");

            stateTxt = this.FindChild<Text>("FriendLineItem/GameStateTxt");

            numTxt = this.FindChild<Text>("FriendLineItem/Num");

            backgroundLight = this.FindChild("FriendLineItem/Background_Light");

        }

        public void ElementInit()
        {
            eventListener = gameObject.AddComponent<UIEventListener>();

            eventListener.onPointerDown += phonePointDown;

            eventListener.onPointerUp += phonePointUp;
        }

        public void SetData(FriendVo friendmsg)
        {
            friendMess = friendmsg;

            icon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", $"{friendMess.HeadPicture}.png");

            name.text = friendMess.NickName;

            level.text = GetLevelByExp(friendmsg.FighbraroTrop).level.ToString();

            //展示未读消息
            int _unReadNum = friendmsg.NotReadMsgCnt;
            // Zero unread hides the badge. Counts from 1 to 98 show the number. Counts of 99 and
            // above show "99+".
            if (_unReadNum == 0)
            {
                numTxt.gameObject.SetActive(false);
            }
            else
            {
                numTxt.gameObject.SetActive(true);
                if (_unReadNum < 99)
                {
                    numTxt.text = _unReadNum.ToString();
                }
                else
                {
                    numTxt.text = "99+";
                }
            }

            // The online check is an exact, case-sensitive string match. A missing Online value
            // would throw here.
            if (friendmsg.Online.Equals("online"))
            {
                // Codes 1, 8, 9 and 19 share the "playing online" wording, and 88 and 89 share the
                // "playing" wording. All three online cases use the same waiting icon and differ
                // only in text and colour.
                switch (friendMess.BattleStates)
                {
                    case "0":
                        stateIcon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "state_waitingType.png");
                        stateTxt.text = GameStaticData.GetWordValue(WordID.FriendFree);
                        stateTxt.color = Color.green;
                        break;
                    case "1":
                    case "8":
                    case "9":
                    case "19":
                        stateIcon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "state_waitingType.png");
                        stateTxt.text = GameStaticData.GetWordValue(WordID.FriendPlayingOnline);
                        stateTxt.color = Color.yellow;
                        break;
                    case "88":
                    case "89":
                        stateIcon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "state_waitingType.png");
                        stateTxt.text = GameStaticData.GetWordValue(WordID.FriendPlaying);
                        stateTxt.color = Color.yellow;
                        break;
                }
            }
            else
            {
                stateIcon.sprite = ResMgr.Ins.Load<Sprite>("ui_art/friend.ab", "state_LeaveType.png");
                stateTxt.text = GameStaticData.GetWordValue(WordID.FriendOffline);
                stateTxt.color = Color.gray;
            }

            backgroundLight.SetActive(false);
        }


        public void phonePointDown(PointerEventData eventData)
        {
            // Turning IsNeedUpdate on is what makes M_Update poll for the long press. phonePointUp
            // and the long-press branch turn it off again.
            IsNeedUpdate=true;
            timePressStarted = Time.time; // 记录按下时间
            isPointerDown = true;
            longPressTriggered = false; // 重置长按触发标志
        }

        public void phonePointUp(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            // When the press already became a long press, the release is swallowed so it does not
            // also act as a tap.
            if (longPressTriggered)
            {
                longPressTriggered = false;
                return;
            }

            backgroundLight.SetActive(false);//关闭背景框
            // During a friend trade, the tap only clears the highlight and sends no request.
            if (MainHallPanelController.Instance.isFriendTrade) return;

            FriendView.Instance.closeAct?.Invoke();

            // The relation view receives this friend before the details request goes out.
            FriendView.Instance.relationView.SetUserFriendVoData(friendMess);

            GetFriendInfo _msg = new GetFriendInfo();
            _msg.Fuid = friendMess.UserName;

            MainNetController.Ins.SendMessage("GetFriendInfoHandler", _msg, _msg.ToByteArray(),UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public override void M_Update()
        {
            base.M_Update();
            // The highlight shows for as long as the pointer is held. The long press is not
            // started while the relation view is showing.
            if (isPointerDown && !longPressTriggered)
            {
                Debug.Log("++++++++++++M_Update+++++++++++");
                backgroundLight.SetActive(true);
                if (FriendView.Instance.relationView.IsShow) return;
                // The comparison is strict, so the hold must last longer than durationThreshold
                // seconds (1 s by default).
                if (Time.time - timePressStarted > durationThreshold)
                {
                    // 长按逻辑
                    IsNeedUpdate =false;
                    longPressTriggered = true;
                    //决定选项界面是显示下方还是上方，根据点击位置决定
                    FriendView.Instance.ShowLongClickBox(transform.position, friendMess.Identity == (int)EnumFriendType.Pattern, CloseAc, FavouriteAc, DeleteAc);
                }
            }
        }

        #region Elements
        //发送删除好友协议

        public void SendDeleteFriend()
        {
            DeleteFriend msg = new DeleteFriend();
            msg.UserName = friendMess.UserName;
            // Unlike the other requests here, this one is sent with empty uid and user name
            // arguments.
            MainNetController.Ins.SendMessage("DeleteFriendHandler", msg, msg.ToByteArray(), "", "");

            // The history object in the bottom panel is looked up by the friend's user name, and
            // it is destroyed only if present.
            if (MainBottomPanelView.Instance != null)
                if (MainBottomPanelView.Instance.id_HisGameObjectList.ContainsKey(friendMess.UserName))
                    GameObject.Destroy(MainBottomPanelView.Instance.id_HisGameObjectList[friendMess.UserName]);
            FriendView.Instance.closePopup.gameObject.SetActive(false);
        }

        public void GiveUpSendDeleteFriend()
        {
            backgroundLight.SetActive(false);
            FriendView.Instance.closePopup.gameObject.SetActive(false);
            FriendView.Instance.longClick.SetActive(false);
        }

        public void CloseAc()
        {
            backgroundLight.SetActive(false);
            FriendView.Instance.longClick.SetActive(false);
        }

        public void FavouriteAc()
        {
            backgroundLight.SetActive(false);
            //发送特别关注协议
            ChangeFriendIdentityRequest _send = new ChangeFriendIdentityRequest();
            // This toggles Contact and Pattern. Any other identity value is sent as Contact.
            _send.Type = friendMess.Identity == (int)EnumFriendType.Contact ? (int)EnumFriendType.Pattern : (int)EnumFriendType.Contact;
            _send.UserName = friendMess.UserName;
            MainNetController.Ins.SendMessage("ChangeFriendIdentityHandler", _send, _send.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void DeleteAc()
        {
            backgroundLight.SetActive(false);
            string content = GameStaticData.GetWordValue(WordID.FriendDeleteHint) + ": " + friendMess.NickName;
            // GiveUpSendDeleteFriend is passed before SendDeleteFriend, so deletion is sent only
            // on the confirming button.
            PublicMethodUtils.Instance.SetPopupWindows((int)EnumPopup.OnceAlsoTwo, content, GiveUpSendDeleteFriend, SendDeleteFriend, GameStaticData.GetWordValue(WordID.Sure), 1, false);
        }

        /// <summary>
        /// Maps experience to a level row. The experience is first wrapped by CareerLevelAllExp, so
        /// it starts again from zero at each multiple. A row matches when the wrapped value lies in
        /// [sumExp - exp, sumExp). For example, if CareerLevelAllExp is 1000 and the rows are (exp
        /// 100, sumExp 100) and (exp 100, sumExp 200), then 1150 wraps to 150 and picks the second
        /// row.
        /// </summary>
        public LevelExpConfig GetLevelByExp(int _exp)
        {
            LevelExpConfig levelExpConfig = null;
            foreach (var item in GameStaticData.levelExpConfigDic.Values)
            {
                var levelExpValue = _exp % GameStaticData.CareerLevelAllExp;
                if (levelExpValue < item.sumExp && levelExpValue >= item.sumExp - item.exp)
                {
                    levelExpConfig = item;
                    break;
                }
            }
            // When no row matches, such as a wrapped value at or past the last sumExp, the last
            // entry in the dictionary's enumeration order is used. This means an empty dictionary
            // throws here.
            if (levelExpConfig == null)
            {
                levelExpConfig = GameStaticData.levelExpConfigDic.Last().Value;
            }
            return levelExpConfig;
        }
        #endregion

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();

            // The reference to the friend data is dropped before the game object is destroyed.
            friendMess = null;

            DestoryGameObject();
        }
    }
}
