/*
 * Drives deck choice before a battle and, for friend battles, the exchange of both players' deck
 * ids. Each side sends a ChooseCardDeckRequest carrying only its own deck. The reply handler
 * parses ChooseCardDeckResponse into senDeck and receDeck, which accumulate across replies until
 * both are non-zero, and only then enters battle from the local player's side. A matchEvent
 * delegate loads the combat scene additively and hides the GameStart scene. OnEnable and OnDisable
 * clear the deck pair, so ids from an earlier session do not carry over.
 */
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using UnityEngine.SceneManagement;
using System.IO;

namespace GalneDor
{
    public class ChooseDeckPanel : AView
    {
        public Transform FinshBut;
        private Transform LeftMoveBut;
        private Transform ReightMoveBut;
        private Transform ShowAllBut;
        private Transform AmendBut;
        private Transform HandImg;
        private Transform RangImg;
        private Transform TitTxt;
        private Transform errTitTxt;
        private Transform deckshow;//选择所有卡组面板
        private Transform ChooseDeckScrollView;
        private Transform MoveScrollbarH;
        public BattleMode battleMode;//决定为好友对战发起者还是接受者

        private Image _chooseDeckPanel;
        public Button _finshBut;
        private Button _leftMoveBut;
        private Button _reightMoveBut;
        private Button _showAllBut;
        private Button _amendBut;
        private Image _handImg;
        private Image _rangImg;
        private Text _titTxt;
        public Text _errTitTxt;
        private Scrollbar _moveScrollbarH;
        private RectTransform _deckshow;


        /// <summary>
        /// Assigned in OnInit. The combat-scene delegate hides the panel through this field rather
        /// than through the closure, so it acts on whichever panel was initialized last.
        /// </summary>
        public static ChooseDeckPanel Instance;

        private bool isLeftMove = false;
        private bool isReightMove = false;
        public bool isFinsh = false;

        //好友对战相关
        public bool isSenderFriBatttle = false;
        public long senderId = 0;//发起者ID
        public long receiverId = 0;//接受者ID
        /// <summary>
        /// senDeck and receDeck hold the inviter's and the invitee's deck ids between replies. A
        /// value of 0 means not yet known, so a reply carrying 0 for one side leaves the earlier
        /// value in place.
        /// </summary>
        private long senDeck = 0;//发起者选择的卡组
        private long receDeck = 0;//接受者选择的卡组

        public enum BattleMode
        {
            MatchingGame,//匹配对战
            FriendBattle,//好友对战
        }

        
        
        public void PopupOnce() {
        }
        
        public void PopupAll()
        {
        }
        
        public void BindEvent()
        {
        }
        
        public void Hide()
        {
        }
        
        public void Close()
        {
        }

        
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            // Every Transform slot must point at an object with the matching component before
            // OnInit runs, or the GetComponent chain fails or leaves the field null.
            _finshBut = FinshBut.GetComponent<Button>();
            _finshBut.onClick.AddListener(_finshBut_OnClickEvent);
            _leftMoveBut = LeftMoveBut.GetComponent<Button>();
            _leftMoveBut.onClick.AddListener(_leftMoveBut_OnClickEvent);
            _reightMoveBut = ReightMoveBut.GetComponent<Button>();
            _reightMoveBut.onClick.AddListener(_reightMoveBut_OnClickEvent);
            _showAllBut = ShowAllBut.GetComponent<Button>();
            _showAllBut.onClick.AddListener(_showAllBut_OnClickEvent);
            _amendBut = AmendBut.GetComponent<Button>();
            _amendBut.onClick.AddListener(_amendBut_OnClickEvent);
            _handImg = HandImg.GetComponent<Image>();
            _rangImg = RangImg.GetComponent<Image>();
            _titTxt = TitTxt.GetComponent<Text>();
            _errTitTxt = errTitTxt.GetComponent<Text>();
            _deckshow = deckshow.GetComponent<RectTransform>();
            NumInit();

            Debug.Log("进入选择卡组界面");
        }

        public void _finshBut_OnClickEvent()
        {
            
        }
        
        public void _leftMoveBut_OnClickEvent()
        {
        }

        public void _reightMoveBut_OnClickEvent()
        {
        }

        public void _showAllBut_OnClickEvent()
        {
        }

        public void _amendBut_OnClickEvent()
        {

        }

        public void _moveScrollbarH_OnClickEvent(float _vlue)
        {
        }


        private void NumInit() {
            
        }

        private void GetFivePos()
        {

        }

        private void SetIconNum() {
            
        }
        private void SetDeckThickenss()
        {
            
        }
        private void LoadIcon(int i)
        {
            
        }
        private void delDeckSetIcon()
        {
            
        }

        private void DeckIconLeftMove()
        {
            
        }

        private void DeckIconReighttMove()
        {

        }

        private void GetDeckLength(string _cgId)
        {
        }

        private void CallBackGetDeckMessage(Lorlania.MessageResponse _msg) {
        }

        
        /// <summary>
        /// 发起者发送卡组
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="receive"></param>
        /// <param name="_senderDeck"></param>
        public void SendBattleChooseDeck(long _sender, long receive, long _senderDeck)
        {
            Debug.Log("好友对战选择的卡组_senderDeck:" + _senderDeck + " send" + _sender + " rece" + receive);
            Lorlania.ChooseCardDeckRequest friBattleChooseCardDeck = new Lorlania.ChooseCardDeckRequest();
            friBattleChooseCardDeck.Sender = _sender;
            friBattleChooseCardDeck.Receiver = receive;
            // Only SenderCardDeck is set, and ReceiverCardDeck keeps its protobuf default of 0,
            // which the reply handler reads as not yet chosen.
            friBattleChooseCardDeck.SenderCardDeck = _senderDeck;
            // Both roles send under ChooseCardDeckHandler, tagged with LoginPanel.uid, and pass
            // the message object together with its serialized bytes.
            ASingleton<MainNetController>.Ins.SendMessage("ChooseCardDeckHandler", friBattleChooseCardDeck, friBattleChooseCardDeck.ToByteArray(), LoginPanel.uid, "");
            Debug.Log("发起者发送卡组完毕");
        }
        /// <summary>
        /// 接受者发送卡组
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="receive"></param>
        /// <param name="_receiverDeck"></param>
        public void ReceBattleChooseDeck(long _sender, long receive, long _receiverDeck)
        {
            Debug.Log("好友对战选择的卡组_receiverDeck:" + _receiverDeck + " send" + _sender + " rece" + receive);

            Lorlania.ChooseCardDeckRequest friBattleChooseCardDeck = new Lorlania.ChooseCardDeckRequest();
            friBattleChooseCardDeck.Sender = _sender;
            friBattleChooseCardDeck.Receiver = receive;
            // Mirror of the sender path: only ReceiverCardDeck is filled, so SenderCardDeck stays
            // 0.
            friBattleChooseCardDeck.ReceiverCardDeck = _receiverDeck;
            ASingleton<MainNetController>.Ins.SendMessage("ChooseCardDeckHandler", friBattleChooseCardDeck, friBattleChooseCardDeck.ToByteArray(), LoginPanel.uid, "");
            Debug.Log("接受者发送卡组完毕");
        }
        /// <summary>
        /// 好友对战接受匹配得到卡组信息
        /// </summary>
        /// <param name="_msg"></param>
        private void CallBackFriBattleChooseDeckMessage(Lorlania.MessageResponse _msg)
        {
            // State "0" is the failure flag. The error text comes from
            // GameStaticData.GetErrorCode, and no deck state changes.
            if (_msg.State.Equals("0"))
            {
                Debug.Log("好友对战卡组选择失败" + GameStaticData.GetErrorCode(_msg.Msg));
                return;
            }

            Debug.Log("好友对战卡组选择成功");
            BeforeLogin();
            // The delegate is added only when no handler is attached yet, so repeated successful
            // replies do not stack duplicate scene loads.
            if (CombatMessageManage.matchEvent == null)
            {
                CombatMessageManage.matchEvent += () =>
                {
                    Debug.Log("为战斗场景加入跳转委托");
                    // The combat scene is checked by name but loaded by build index 1, so both
                    // must refer to the same scene in the build settings.
                    if (!SceneManager.GetSceneByName("combat").isLoaded)
                    {

                        // The load is additive and not awaited, so the panel and the GameStart
                        // root objects are hidden at once, while combat is still loading. Those
                        // objects stay in memory, inactive.
                        SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
                        Instance.gameObject.SetActive(false);
                        GameObject[] gos = SceneManager.GetSceneByName("GameStart").GetRootGameObjects();
                        foreach (var go in gos)
                        {
                            go.SetActive(false);
                        }
                    }
                    else
                    {
                        Debug.Log("战斗场景已经存在未销毁");
                    }
                };
            }

            byte[] byteBuffer = _msg.MessageBody.ToByteArray();
            System.IO.MemoryStream _stra = new System.IO.MemoryStream(byteBuffer, 0, byteBuffer.Length);
            Lorlania.ChooseCardDeckResponse resp = Lorlania.ChooseCardDeckResponse.Parser.ParseFrom(_stra);
            Debug.Log("发起者:"+ resp.Sender+"   接受者:"+ resp.Receiver+"  SenderCardDeck:"+ resp.SenderCardDeck+"  ReceiverCardDeck:"+ resp.ReceiverCardDeck);


            long _sederid = resp.Sender;
            long _receid= resp.Receiver;
            // A reply may carry one side's deck or both: non-zero values overwrite, and zeros are
            // ignored. Example: a reply with SenderCardDeck 12 and ReceiverCardDeck 0 sets senDeck
            // to 12 and leaves receDeck 0. A later reply with ReceiverCardDeck 34 completes the
            // pair.
            if (resp.SenderCardDeck!=0){
                senDeck = resp.SenderCardDeck;
            }
            if (resp.ReceiverCardDeck != 0){
                receDeck = resp.ReceiverCardDeck;
            }
            Debug.Log("数据转接 receDeck:" + receDeck+ "senDeck:"+ senDeck);


            Debug.Log("isSenderFriBatttle:" + isSenderFriBatttle);
            // Both branches need both ids, and the argument order puts the local player's deck
            // first. With senDeck 12 and receDeck 34, the inviter calls SendIntoBattleScene(12,
            // Receiver, 34) and the invitee calls SendIntoBattleScene(34, Sender, 12).
            if (isSenderFriBatttle && senDeck != 0 && receDeck != 0)
            {
                SendIntoBattleScene(senDeck, _receid, receDeck);
            }
            else if (!isSenderFriBatttle && senDeck != 0 && receDeck != 0)
            {
                SendIntoBattleScene(receDeck, _sederid, senDeck);
            }


        }

        private void SendIntoBattleScene(long _myDeckId, long _friId, long friDeckId)
        {
        }
        /// <summary>
        /// 发起者和接受者进入回调
        /// </summary>
        /// <param name="_msg"></param>
        private void CallBackFriBattleMessage(Lorlania.MessageResponse _msg)
        {
            // Uses the same "0" failure convention as the deck reply; success only logs.
            if (_msg.State.Equals("0"))
            {
                Debug.Log("好友对战进入" + GameStaticData.GetErrorCode(_msg.Msg));
                return;
            }
            Debug.Log("好友对战进入");
        }

        private void BeforeLogin()
        {
            Lorlania.Message regRequest = new Lorlania.Message();
            Debug.Log("发送预登陆");
        }
        protected override void OnEnable() {
            base.OnEnable();
            // Cleared on show, so a reopened panel waits for fresh deck ids from both sides.
            senDeck = 0;
            receDeck = 0;
        }
        
        protected override void OnDisable()
        {
            base.OnDisable();
            // Closing resets the whole friend-battle context, including the role flag. Values set
            // while the panel is disabled survive, because OnEnable clears only the deck ids.
            isSenderFriBatttle = false;
            senDeck = 0;
            receDeck = 0;
            receiverId = 0;
            senderId = 0;
        }

        protected override void OnDestroy() {
            base.OnDestroy();
        }
    }
}
