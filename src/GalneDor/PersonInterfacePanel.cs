/*
 * Shows the player's own profile panel and its card book in place of the main and overselection
 * panels. OnInit caches the UI components and registers two network reply handlers.
 * CallBackBookCardMessage rebuilds bookCards from the backpack reply and then shows Cardbook.
 * CallBackUserMessage hands user replies on to SeekFriendPoPu when whoUse is false. MainToPerson
 * and PersonToMain switch between this panel and the main screen, and OnEnable and OnDisable
 * toggle a PhysicsRaycaster on the scene root's second child while the panel is active.
 */
using DG.Tweening;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.IO;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// UI管理类
    /// </summary>
    public class PersonInterfacePanel : AView
    {

        private Transform LittleSisterImg;
        private Transform IDTxt;
        private Transform NameTxt;
        private Transform NowRankClassTxt;
        private Transform heighestRankClasstxt;
        private Transform FightTimeTxt;
        private Transform MadelContent;
        private Transform LevelTxt;
        private Transform SetDataBut;
        private Transform GoldTxt;
        private Transform SilverTxt;
        private Transform BookSide;
        private Transform BookReightSide;
        private Transform BookLeftSide;
        private Transform Cardbook;
        private Transform BGCollider;

        private Image _personInterfacePanel;
        private Image _littleSisterImg;
        private Text _iDTxt;
        private Text _nameTxt;
        private Text _nowRankClassTxt;
        private Text _heighestRankClasstxt;
        private Text _fightTimeTxt;
        private RectTransform _madelContent;
        private Text _levelTxt;
        private Button _setDataBut;
        private Text _goldTxt;
        private Text _silverTxt;
        private RectTransform _book;

        public Action personToMain;
        public bool whoUse = true; //true由个人界面调用，false，由他人调用

        /// <summary>
        /// Only CallBackBookCardMessage fills this list, and it clears the list first, so it holds
        /// the latest backpack reply rather than adding to earlier ones.
        /// </summary>
        public List<Lorlania.Card> bookCards;

        /// <summary>
        /// Set in OnInit. MainToPerson and PersonToMain act on this reference rather than on this,
        /// so they reach whichever panel was initialised last.
        /// </summary>
        public static PersonInterfacePanel Instance;

        public long DefaultDeckId = 0;
        public long DefaultFriendSort = 0;

        #region IU

        public void PopupOnce() { }

        public void PopupAll() { }

        public void BindEvent() { }

        public void Hide() { }

        public void Close() { }

        #endregion

        /// <summary>
        /// 获取子视图
        /// </summary>
        /// <param name="data"></param>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            _littleSisterImg = LittleSisterImg.GetComponent<Image>();
            _iDTxt = IDTxt.GetComponent<Text>();
            _nameTxt = NameTxt.GetComponent<Text>();
            _nowRankClassTxt = NowRankClassTxt.GetComponent<Text>();
            _heighestRankClasstxt = heighestRankClasstxt.GetComponent<Text>();
            _fightTimeTxt = FightTimeTxt.GetComponent<Text>();
            _madelContent = MadelContent.GetComponent<RectTransform>();
            _levelTxt = LevelTxt.GetComponent<Text>();
            _setDataBut = SetDataBut.GetComponent<Button>();
            _setDataBut.onClick.AddListener(_setDataBut_OnClickEvent);
            _goldTxt = GoldTxt.GetComponent<Text>();
            _silverTxt = SilverTxt.GetComponent<Text>();

            // 获取用户返回协议cb
            MainNetController.Ins.AddMessage("GetUserHandler", CallBackUserMessage);

            // 获取牌库返回协议cb
            MainNetController.Ins.AddMessage("GetBackpackHandler", CallBackBookCardMessage);

            // Lets other code return to the main screen without holding the panel. It is bound
            // only here, so it is null until OnInit has run.
            personToMain = PersonToMain;

            bookCards = new List<Card>();
        }

        protected override void OnEnable()
        {

            base.OnEnable();
            // SetBook runs first so the raycaster exists before the next line enables it. Without
            // it, GetComponent would find nothing and the enable would throw.
            SetBook();

            transform.root.GetChild(1).gameObject.GetComponent<PhysicsRaycaster>().enabled = true;
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            // The raycaster is disabled, not removed, so the next OnEnable finds it again through
            // SetBook.
            transform.root.GetChild(1).gameObject.GetComponent<PhysicsRaycaster>().enabled = false;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public void _setDataBut_OnClickEvent()
        {
        }

        /// <summary>
        /// 获取用户信息
        /// </summary> 
        public void GetUserMessage()
        {

            Message _msg = new Message();
        }

        /// <summary>
        /// 获取卡牌信息
        /// </summary>
        public void GetBookCards()
        {
            Message _msg = new Message();

        }

        /// <summary>
        /// 获取卡牌返回数据
        /// </summary>
        /// <param name="_msg"></param>
        private void CallBackBookCardMessage(MessageResponse _msg)
        {
            byte[] bytes = _msg.MessageBody.ToByteArray();
            MemoryStream memoryStream = new MemoryStream(bytes, 0, bytes.Length);
            // A malformed body throws here, before bookCards is cleared, so the previous list
            // survives a bad reply.
            GetBackpackResponse _backpackResponse = GetBackpackResponse.Parser.ParseFrom(memoryStream);
            bookCards.Clear();
            for (int i = 0; i < _backpackResponse.Bps.Count; i++)
            {
                // Cid arrives as a string and goes through int.Parse, so a non-numeric id throws
                // after the list was already cleared, leaving it partly filled. For example, Cid
                // "1024" looks up card base 1024.
                Card card = GameStaticData.GetCardBase(int.Parse(_backpackResponse.Bps[i].Cid));
                bookCards.Add(card);
            }

            Debug.Log("获取卡牌长度" + bookCards.Count);
            // Cardbook becomes visible only once a backpack reply has been handled, and
            // PersonToMain hides it again.
            Cardbook.gameObject.SetActive(true);
        }


        /// <summary>
        /// 获取用户返回数据
        /// </summary>
        /// <param name="_msg"></param>
        private void CallBackUserMessage(MessageResponse _msg)
        {
            byte[] bytes = _msg.MessageBody.ToByteArray();
            MemoryStream memoryStream = new MemoryStream(bytes, 0, bytes.Length);
            GetUserResponse _response = GetUserResponse.Parser.ParseFrom(memoryStream);

            // When the panel is opened for another player (whoUse false), the reply is handed to
            // SeekFriendPoPu as the original, unparsed message.
            if (!whoUse)
            {
                SeekFriendPoPu.Instance.CallBackFriendUserMessage(_msg);
            }

        }

        /// <summary>
        /// 设置中放书背景
        /// </summary>
        private void SetBook()
        {
            // The raycaster is added at most once, and later enables reuse the existing component.
            if (!transform.root.GetChild(1).gameObject.GetComponent<PhysicsRaycaster>())
            {
                transform.root.GetChild(1).gameObject.AddComponent<PhysicsRaycaster>();
            }
        }




        /// <summary>
        ///  主界面到个人信息界面
        /// </summary>
        public void MainToPerson()
        {
            GetUserMessage();
            // Activates Instance rather than this, which are the same object when only one panel
            // has been initialised.
            Instance.gameObject.SetActive(true);
            MainInterFacePanel.Instance.gameObject.SetActive(false);
            OverselectionInterfacePanel.Instance.gameObject.SetActive(false);

            // GetComponentsInChildren includes components on the panel's own object and skips
            // inactive children, so hidden parts are not faded.
            Image[] bg = Instance.transform.GetComponentsInChildren<Image>();
            Text[] bt = Instance.transform.GetComponentsInChildren<Text>();

            for (int i = 0; i < bg.Length; i++)
            {
                // The near-zero duration makes every image and text transparent before the fade-in
                // tweens below start.
                bg[i].DOFade(0, 0.00001f);
            }
            for (int i = 0; i < bt.Length; i++)
            {
                bt[i].DOFade(0, 0.00001f);
            }

            // Starting at 1 leaves the first image found, which is the panel's own Image if it has
            // one, transparent. The two hotspot images also stay at alpha 0.
            for (int i = 1; i < bg.Length; i++)
            {
                if (bg[i].name != "LeftHotSpot" && bg[i].name != "RightHotSpot")
                {
                    bg[i].DOFade(1, 3);
                }
            }
            for (int i = 0; i < bt.Length; i++)
            {
                // Texts take 5 seconds against 3 for images, so labels finish appearing after
                // their backgrounds.
                bt[i].DOFade(1, 5);
            }

            GetBookCards();

        }


        /// <summary>
        /// 个人信息界面到主界面
        /// </summary>
        public void PersonToMain()
        {
            // Mirrors MainToPerson and also hides Cardbook, which only a later backpack reply
            // shows again.
            Instance.gameObject.SetActive(false);
            MainInterFacePanel.Instance.gameObject.SetActive(true);
            OverselectionInterfacePanel.Instance.gameObject.SetActive(true);
            Cardbook.gameObject.SetActive(false);
        }

    }
}
