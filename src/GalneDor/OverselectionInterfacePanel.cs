/*
 * Runs the animated hand-off between a three-button selection screen and a person main panel,
 * using DOTween moves on Unity UI transforms. OnInit must run first, because every click handler
 * and animation reads the component fields it fills. A fight click builds the person panel once,
 * moves this panel into it and swaps the three buttons for three title images. It then asks the
 * server for user data. retutnThisSelectView plays the mirror animation under the login/register
 * panel, and loginAc slides the buttons back and then triggers the fight click. The isSkip flag
 * and the cached person panel carry state between these calls.
 */
using Google.Protobuf;
using Lorlania;
using System;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using DG.Tweening;
using Zero;

namespace GalneDor
{
    public class OverselectionInterfacePanel : AView
    {
        /// <summary>
        /// Declared with new, so these empty bodies hide AView's members only when called through
        /// an OverselectionInterfacePanel reference; a call through an AView reference still
        /// reaches the base members.
        /// </summary>
        public new void PopupOnce()
        {

        }
        public new void PopupAll()
        {

        }
        public new void BindEvent()
        {

        }

        public new void Hide()
        {
        }
        public new void Close()
        {
        }

		/// <summary>
		/// Assigned in the Unity inspector; OnInit reads the typed components from them, and the
		/// animations move several of them directly.
		/// </summary>
		[SerializeField] private Transform FightBut;
		[SerializeField] private Transform RankBut;
		[SerializeField] private Transform CollectBut;
		[SerializeField] private Transform MiddleBut;
		[SerializeField] private Transform MiddleTxt;
		[SerializeField] private Transform BottomSelectTitImg;
		[SerializeField] private Transform BottomBut;
		[SerializeField] private Transform BottomTxt;
		[SerializeField] private Transform TopSelectTitImg;
		[SerializeField] private Transform TopBut;
		[SerializeField] private Transform TopTxt;
		[SerializeField] private Transform Cake;

        [SerializeField] private Transform MiddleSelectTitImg;
        /// <summary>
        /// Hidden when the view returns to the selection screen.
        /// </summary>
        [SerializeField] private Transform Reight;

        #region 控件定义
        /// <summary>
        /// Points to the most recently initialised panel, since each OnInit overwrites it.
        /// </summary>
        public static OverselectionInterfacePanel Instance;
        private Image         _overselectionInterfacePanel  ;
		private Button        _fightBut                     ;
		private Button        _rankBut                      ;
		private Button        _collectBut                   ;
		private Button        _middleBut                    ;
		private Text          _middleTxt                    ;
		private Image         _bottomSelectTitImg           ;
		private Button        _bottomBut                    ;
		private Text          _bottomTxt                    ;
		private Image         _topSelectTitImg              ;
		private Button        _topBut                       ;
		private Text          _topTxt                       ;
		private Image         _middleSelectTitImg           ;
		private RectTransform _cake                         ;
        /// <summary>
        /// Null until the first fight click; its being non-null is what stops the person panel from
        /// being created twice.
        /// </summary>
        private GameObject personPrefab;

        private AView                   ilContent;
        private Action                                   returnAC;
        /// <summary>
        /// Gates the fight animation: true after the first creation or after retutnThisSelectView,
        /// cleared as soon as the animation starts.
        /// </summary>
        private bool isSkip;


        #endregion

        protected override void OnInit(object data)
		{
            base.OnInit(data);
            Instance = this;
            _fightBut = FightBut                    .GetComponent<Button       >();
            _rankBut = RankBut                     .GetComponent<Button       >();
            _rankBut.onClick.AddListener(_rankBut_OnClickEvent);
            _collectBut = CollectBut                  .GetComponent<Button       >();
            _collectBut.onClick.AddListener(_collectBut_OnClickEvent);
            _middleBut = MiddleBut                   .GetComponent<Button       >();
            _middleBut.onClick.AddListener(_middleBut_OnClickEvent);
            _middleTxt = MiddleTxt                   .GetComponent<Text         >();
            _bottomSelectTitImg = BottomSelectTitImg          .GetComponent<Image        >();
            _bottomBut = BottomBut                   .GetComponent<Button       >();
            _bottomBut.onClick.AddListener(_bottomBut_OnClickEvent);
            _bottomTxt = BottomTxt                   .GetComponent<Text         >();
            _topSelectTitImg = TopSelectTitImg             .GetComponent<Image        >();
            _topBut = TopBut                      .GetComponent<Button       >();
            _topBut.onClick.AddListener(_topBut_OnClickEvent);
            _topTxt = TopTxt                      .GetComponent<Text         >();
            _cake = Cake                        .GetComponent<RectTransform>();
            // Subscribes the return animation to this delegate, so invoking returnAC plays
            // retutnThisSelectView.
            returnAC += retutnThisSelectView;
		}

		protected override void OnEnable()
		{
            base.OnEnable();
		}

		protected override void OnDisable()
		{
            base.OnDisable();
		}

		protected override void OnDestroy()
		{
            base.OnDestroy();
		}

        #region 协议响应

        public void GetUserMessage()
        {
            // Sends an empty protobuf message, passing its ToByteArray serialised form with it, to
            // the handler named GetUserHandler.
            Lorlania.Message message = new Lorlania.Message();
            MainNetController.Ins.SendMessage("GetUserHandler", message, message.ToByteArray(), "", "");
        }


        /// <summary>
        /// Writes the values into static GameStaticData fields so other views can read them; the id
        /// argument is not stored.
        /// </summary>
        private void SetGameStaticDataNum(string _name, int _iD,int _gold, int _silver)
        {
            GameStaticData.PlayerName = _name;
            GameStaticData.Gold = _gold;
            GameStaticData.Silver = _silver;
        }
        #endregion
        #region 点击事件
        public void _fightBut_OnClickEvent()
        {
            // Loads the prefab from its asset bundle and builds the PersonMainPanel under this
            // panel's grandparent, which makes it a sibling of the current container.
            if (personPrefab == null)
            {
                personPrefab = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/personmainprefab.ab", "PersonMainPanel.prefab");
                ilContent = ViewFactory.Create<PersonMainPanel>(personPrefab, transform.parent.parent);
                ilContent.gameObject.name = personPrefab.name;
                isSkip = true;
            }
            
            // Later clicks do nothing until isSkip is set again, so clicking during or after the
            // transition cannot restart it.
            if (isSkip)
            {
                isSkip = false;
                // These tweens start before the reparent below, so the old container slides 2500
                // left and turns -20 degrees over 2 s without this panel, which from then on moves
                // with ilContent.
                transform.parent.GetComponent<RectTransform>().DOLocalMove(new Vector3(-2500 ,0,0), 2).SetRelative().SetEase(Ease.InBack);
                transform.parent.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, -20, 0), 2).SetRelative().SetEase(Ease.InBack);
                transform.parent = ilContent.transform;
                ilContent.transform.SetAsLastSibling();
                // Rotation is reset because the panel now sits under a new parent.
                transform.GetComponent<RectTransform>().localRotation = Quaternion.Euler(0, 0, 0);
                transform.GetComponent<RectTransform>().DOScale(new Vector3(0.9f, 0.9f, 1f), 1);
                // Timeline from the start: from 0 to 1 s the panel moves 1000 along z. From 0.5 s
                // the three buttons move out over 0.5 s; e.g. fight moves by (400,-270), which
                // loginAc and the return later undo with (-400,270). From 0.6 s the panel moves
                // (800,-62) over 1.5 s, ending at 2.1 s.
                Sequence sequence = DOTween.Sequence();
                sequence.Append(transform.GetComponent<RectTransform>().DOLocalMove(new Vector3(0f,0f, 1000f), 1)
                    .SetRelative())
                    .Insert(0.6f, transform.GetComponent<RectTransform>().DOLocalMove(new Vector3(800, -62 ,0), 1.5f).SetRelative())
                    .Insert(0.5f, _fightBut.GetComponent<RectTransform>().DOLocalMove(new Vector3(400 , -270, 0), 0.5f).SetRelative())
                    .Insert(0.5f, _rankBut.GetComponent<RectTransform>().DOLocalMove(new Vector3(450  ,0 , 0), 0.5f).SetRelative())
                    .Insert(0.5f, _collectBut.GetComponent<RectTransform>().DOLocalMove(new Vector3(400  , 270, 0), 0.5f).SetRelative())
                    .InsertCallback(1f, delegate ()
                    {
                        // At 1 s, once the buttons have finished moving out, they are replaced by
                        // the three title images, which slide out by offsets that
                        // retutnThisSelectView reverses exactly.
                        MainInterFacePanel.reightAc.Invoke();
                        _fightBut.gameObject.SetActive(false);
                        _rankBut.gameObject.SetActive(false);
                        _collectBut.gameObject.SetActive(false);
                        TopSelectTitImg.gameObject.SetActive(true);
                        MiddleSelectTitImg.gameObject.SetActive(true);
                        BottomSelectTitImg.gameObject.SetActive(true);
                        TopSelectTitImg.DOLocalMove(new Vector3(400, 270, 0), 1).SetRelative();
                        MiddleSelectTitImg.GetComponent<RectTransform>().DOLocalMove(new Vector3(500, 0, 0), 1).SetRelative();
                        BottomSelectTitImg.DOLocalMove(new Vector3(400, -270, 0), 1).SetRelative();
                    })
                    .OnComplete(delegate ()
                    {
                        // Pins the final anchored position, cancelling the z push and any drift
                        // left by the relative moves.
                        transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-1549, -62, 0);
                    });
                DOTween.Sequence().Play();
                // The new person panel slides and turns by the same -2500 and -20 over 2 s as the
                // old container, so the two leave together.
                ilContent.GetComponent<RectTransform>().DOLocalMove(new Vector3(-2500, 0, 0), 2).SetRelative().SetEase(Ease.InBack);
                ilContent.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, -20, 0), 2).SetRelative().SetEase(Ease.InBack);
                GetUserMessage();
            }
        }

        public void _rankBut_OnClickEvent()
        {

        }
        public void _collectBut_OnClickEvent()
        {

        }
        public void _middleBut_OnClickEvent()
        {

        }
        public void _bottomBut_OnClickEvent()
        {

        }
        public void _topBut_OnClickEvent()
        {

        }

        /// <summary>
        /// Shows the buttons and moves them by the opposite of the fight-click offsets. At 0.5 s,
        /// when those moves end, it calls the fight click, which moves them back out. That click
        /// animates only if isSkip is true.
        /// </summary>
        public void loginAc()
        {
            _fightBut     .gameObject.SetActive(true);
            _rankBut      .gameObject.SetActive(true);
            _collectBut   .gameObject.SetActive(true);
            Sequence sequence = DOTween.Sequence();
            sequence.InsertCallback(0, delegate ()
            {
                _fightBut.GetComponent<RectTransform>().DOLocalMove(new Vector3(-400, 270, 0), 0.5f).SetRelative();
                _rankBut.GetComponent<RectTransform>().DOLocalMove(new Vector3(-450, 0, 0), 0.5f).SetRelative();
                _collectBut.GetComponent<RectTransform>().DOLocalMove(new Vector3(-400, -270, 0), 0.5f).SetRelative();
            });
            sequence.InsertCallback(0.5f, delegate ()
            {
                _fightBut_OnClickEvent();
            });
            DOTween.Sequence().Play();
        }

        /// <summary>
        /// Setting isSkip first lets the next fight click replay the forward animation with the
        /// cached person panel.
        /// </summary>
        public void retutnThisSelectView()
        {
            isSkip = true;
            var overGam = gameObject;
            // After a fight click the current parent is ilContent, so the person panel slides 2500
            // right and turns +20, mirroring the forward move.
            overGam.transform.parent.GetComponent<RectTransform>().DOLocalMove(new Vector3(2500, 0, 0), 2).SetRelative().SetEase(Ease.InBack);
            overGam.transform.parent.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 20, 0), 2).SetRelative().SetEase(Ease.InBack);
            // Requires LoginRegisterPanel.Instance to exist; the panel then moves with the
            // login/register panel instead of the person panel.
            overGam.transform.parent = LoginRegisterPanel.Instance.transform;
            LoginRegisterPanel.Instance.transform.SetAsLastSibling();
            Sequence sequence = DOTween.Sequence();
            // Mirrors the forward timeline: the (-800,62) move cancels the earlier (800,-62), and
            // the title images move by the negatives of their outward offsets.
            sequence.Append(overGam.GetComponent<RectTransform>().DOLocalMove(new Vector3(0, 0, 1000), 1)
                .SetRelative())
                .Insert(0.6f, overGam.GetComponent<RectTransform>().DOLocalMove(new Vector3(-800, 62, 0), 1.5f).SetRelative())
                .Insert(0.5f, TopSelectTitImg.DOLocalMove(new Vector3(-400, -270, 0), 0.5f).SetRelative())
                .Insert(0.5f, MiddleSelectTitImg.DOLocalMove(new Vector3(-500, 0, 0), 0.5f).SetRelative())
                .Insert(0.5f, BottomSelectTitImg.DOLocalMove(new Vector3(-400, 270, 0), 0.5f).SetRelative())
                .InsertCallback(0, delegate ()
                {
                    // Runs at time 0, so the main interface is notified as the return starts.
                    MainInterFacePanel.returnMainAc.Invoke();
                })
                .InsertCallback(1f, delegate ()
                {
                    // At 1 s the buttons reappear and slide by the same offsets loginAc uses,
                    // while the panel rotates back to identity and eases to the origin over 1.5 s.
                    _fightBut.gameObject.SetActive(true);
                    _rankBut.gameObject.SetActive(true);
                    _collectBut.gameObject.SetActive(true);
                    Reight.gameObject.SetActive(false);
                    _fightBut   .GetComponent<RectTransform>().DOLocalMove(new Vector3(-400 ,270 ,0 ),0.5f).SetRelative();
                    _rankBut    .GetComponent<RectTransform>().DOLocalMove(new Vector3(-450   , 0 ,0 ),0.5f).SetRelative();
                    _collectBut .GetComponent<RectTransform>().DOLocalMove(new Vector3(-400    ,-270 ,0),0.5f).SetRelative();
                    overGam.GetComponent<RectTransform>().DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 1);
                    overGam.GetComponent<RectTransform>().DOAnchorPos3D(new Vector3(0, 0, 0), 1.5f);
                })
                .OnComplete(delegate ()
                {
                    // Forces the anchored position to exactly zero once the sequence finishes.
                    transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 0, 0);
                });
            DOTween.Sequence().Play();
            // The login/register panel slides and turns in the same direction as the outgoing
            // panel.
            LoginRegisterPanel.Instance.transform.GetComponent<RectTransform>().DOLocalMove(new Vector3(2500, 0, 0), 2).SetRelative().SetEase(Ease.InBack);
            LoginRegisterPanel.Instance.transform.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 20, 0), 2).SetRelative().SetEase(Ease.InBack);
        }
        #endregion

    }
}
