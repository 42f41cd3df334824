/*
 * Main menu panel. On init it binds three selection buttons and their texts and fills in gold and
 * silver counts from LoginPanel's static values. It also publishes two static actions that slide
 * the menu out and back. reightAc runs MainPanelInto, which moves the panel 520 units left while
 * the three title images fan out, and hides the bottom bar at the end. returnMainAc runs
 * MainPanelReturn, which applies the opposite offsets, so calling them in turn restores the
 * layout. Both actions stay null until OnInit has run.
 */
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using DG.Tweening;
using System;

namespace GalneDor
{
    public class MainInterFacePanel : AView
    {
        private Transform ReightBGImg;       //人物面板有右方向的背景条
        private Transform MiddleSelectTitImg;//中间选择标题背景图
        private Transform MiddleBut;         //中间闯关按钮
        private Transform MiddleTxt;         //中间按钮文本
        private Transform BottomSelectTitImg;//底部选择标题背景图
        private Transform BottomBut;         //底部按钮
        private Transform BottomTxt;         //底部按钮文本
        private Transform TopSelectTitImg;   //上方选择标题背景图
        private Transform TopBut;            //上方按钮
        private Transform TopTxt;            //上方按钮文本
        private Transform InroleImg;         //人物面板优先渲染图
        private Transform BottomHand; //底部信息手包 

        private Image _mainInterFacePanel;          //主界面
        private Image _reightBGImg;         //人物面板有右方向的背景条
        private Image _middleSelectTitImg;  //中间选择标题背景图
        private Button _middleBut;          //中间闯关按钮
        private Text _middleTxt;            //中间按钮文本
        private Image _bottomSelectTitImg;  //底部选择标题背景图
        private Button _bottomBut;          //底部按钮
        private Text _bottomTxt;            //底部按钮文本
        private Image _topSelectTitImg;     //上方选择标题背景图
        private Button _topBut;             //上方按钮
        private Text _topTxt;               //上方按钮文本
        private Image _inroleImg;           //人物面板优先渲染图

 
        /// <summary>
        /// Assigned in OnInit, so it refers to the most recently initialized main panel.
        /// </summary>
        public static MainInterFacePanel Instance;
        /// <summary>
        /// Static so other panels can start the slide-out without a reference to this panel; it
        /// stays null until OnInit.
        /// </summary>
        public static Action reightAc;
        public static Action returnMainAc;
        public  void PopupOnce()
        {

        }
        public  void PopupAll()
        {

        }
        public  void BindEvent()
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
            _reightBGImg = ReightBGImg.GetComponent<Image>();
            _middleSelectTitImg = MiddleSelectTitImg.GetComponent<Image>();
            _middleBut = MiddleBut.GetComponent<Button>();
            _middleBut.onClick.AddListener(_middleBut_OnClickEvent);
            _middleTxt = MiddleTxt.GetComponent<Text>();
            _bottomSelectTitImg = BottomSelectTitImg.GetComponent<Image>();
            _bottomBut = BottomBut.GetComponent<Button>();
            _bottomBut.onClick.AddListener(_bottomBut_OnClickEvent);
            _bottomTxt = BottomTxt.GetComponent<Text>();
            _topSelectTitImg = TopSelectTitImg.GetComponent<Image>();
            _topBut = TopBut.GetComponent<Button>();
            _topBut.onClick.AddListener(_topBut_OnClickEvent);
            _topTxt = TopTxt.GetComponent<Text>();
            _inroleImg = InroleImg.GetComponent<Image>();
            // Both actions are bound to this instance, so a later-initialized panel replaces them.
            reightAc = new Action(MainPanelInto);
            returnMainAc = new Action(MainPanelReturn);
            // Counts are read once here; later changes to LoginPanel's values do not show until
            // this is called again.
            SetUserMessage();
        }
        /// <summary>
        /// 闯关按钮事件
        /// </summary>
        public void _middleBut_OnClickEvent()
        {
            
        }
        public void _bottomBut_OnClickEvent()
        {
        }
        /// <summary>
        /// 自由冒险按钮事件
        /// </summary>
        public void _topBut_OnClickEvent()
        {


        }

        /// <summary>
        /// 设置用户信息
        /// </summary>
        private void SetUserMessage()
        {
            // BottomHand needs children named GoldNumTxt and SilverNumTxt; Transform.Find returns
            // null otherwise, and the GetComponent call then throws.
            this.BottomHand.Find("GoldNumTxt").GetComponent<Text>().text = LoginPanel.goldNum.ToString();
            this.BottomHand.Find("SilverNumTxt").GetComponent<Text>().text = LoginPanel.silverNum.ToString();
        }
        /// <summary>
        /// 手付按钮点击
        /// </summary>
        public void PersonToMain()
        {
        }

        private void MainPanelInto()
        {
            // Only the 0.5 s panel move belongs to the sequence. The callback at time 0 starts
            // three separate 1 s title tweens, so they are still moving when OnComplete hides
            // BottomHand at 0.5 s. Moves are relative: a panel at x = 0 ends at x = -520.
            DOTween.Sequence().Append(GetComponent<RectTransform>().
    DOLocalMove(new Vector3(-520.0f, 0, 0), 0.5f).SetRelative()).
    InsertCallback(0.0f, () =>
    {
        // Middle title moves 370 left; top and bottom move 300 left and 250 up or down.
        // MainPanelReturn reverses exactly these amounts.
        MiddleSelectTitImg.GetComponent<RectTransform>().
        DOLocalMove(new Vector3(-370.0f, 0, 0), 1.0f).SetRelative();
        TopSelectTitImg.GetComponent<RectTransform>().
        DOLocalMove(new Vector3(-300.0f, 250, 0), 1.0f).SetRelative();
        BottomSelectTitImg.GetComponent<RectTransform>().
        DOLocalMove(new Vector3(-300.0f, -250f, 0), 1.0f).SetRelative();
    }).
    OnComplete(() => 
    {
        BottomHand.gameObject.SetActive(false);
    });
            DOTween.Sequence().Play();

        }

        private void MainPanelReturn()
        {
          
            // The three title tweens run together for 0.5 s. BottomHand is shown again at time 0.
            // The callback at 0.5 s starts the panel's +520 move, which takes another 0.5 s, so
            // the whole return takes about one second.
            DOTween.Sequence().Append(MiddleSelectTitImg.GetComponent<RectTransform>().
    DOLocalMove(new Vector3(370, 0f, 0), 0.5f).SetRelative()).
    Insert(0.0f, TopSelectTitImg.GetComponent<RectTransform>().
    DOLocalMove(new Vector3(300.0f, -250f, 0), 0.5f).SetRelative()).
    Insert(0.0f, BottomSelectTitImg.GetComponent<RectTransform>().
    DOLocalMove(new Vector3(300.0f, 250f, 0), 0.5f).SetRelative()).
    InsertCallback(0.5f, () =>
    {
        // Moving back 520 undoes MainPanelInto's -520 panel shift, so x = -520 returns to 0.
        GetComponent<RectTransform>().
        DOLocalMove(new Vector3(520, 0f, 0), 0.5f).SetRelative();
    }).
    InsertCallback(0.0f, () =>
    {
        BottomHand.gameObject.SetActive(true);
    });
            DOTween.Sequence().Play();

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
    }
}
