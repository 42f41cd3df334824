/*
 * Drives a combat pop-up in which the player picks cards as targets for a card effect, then
 * reports the choice through a callback. OnInit must run first: it caches the UI parts, wires the
 * confirm, cancel and collapse handlers, fills the layout settings, and starts the panel fully
 * transparent. One of the SetData overloads then adds a list item per card and calls
 * SelectTypeInit, which parses the effect's target string into the pick count (maxNum), the count
 * rule (numType) and the skip rules (canCancel, selectType_must). It then fades the panel in.
 * Subclasses react to clicks through SetCurrentItem and fill selectItemList. OnClick_Confirm and
 * OnClick_Cancel check the selection against those rules, fade out and destroy the panel, and call
 * btnEvent with 1 or 2; isClick stops a second submission.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Animation = UnityEngine.Animation;
using GalneDor;
using Zero;

namespace GalneDor
 
{
    /// <summary>
    /// Fills the item collections inherited from SectorShow_Base (mItemTransformList,
    /// mAssistmItemTransformList, mCardItemDic) and uses the base layout and scroll routines on
    /// them.
    /// </summary>
    public class Panle_SelectCard_Base : SectorShow_Base
    {
        //*************

        public Vector3 toPos_win_0 = Vector3.zero;                  //列表的  显示位置
        public Vector3 toPos_win_1 = new Vector3(0f, -880f, 0f);    //列表的  隐藏位置  

        public CombatManage combatManage;
        public SelectType selectType;
        /// <summary>
        /// Result callback: the first argument is 1 from confirm and 2 from cancel. The list is
        /// selectItemList, or null when nothing was picked or the list to show was null.
        /// </summary>
        public Action<int, List<SectorItem_Base>> btnEvent;

        public FightEffectAction effectAction;
        public CardEffect cardEffect;
        public int index;
        public EffectTargetData effectTargetData;
        public CanvasGroup canvasGroup;                //当前物体 的  CanvasGroup

        public int fightPos = 0;
        /// <summary>
        /// Alpha that the last completed fade reached. WinAnim starts each new fade from this
        /// value, not from the alpha shown at that moment.
        /// </summary>
        public float currNum = 0;
        private Sequence colorTween;
        private float colorAnimTime = 0.4f;
        /// <summary>
        /// 1 means a pick is required and the cancel button is hidden; 2 means the player may skip.
        /// It stays 0 until SelectTypeInit reaches its single-target branch.
        /// </summary>
        protected int selectType_must = 0;
        /// <summary>
        /// Count rule checked on confirm: 0 needs exactly maxNum cards, 1 comes from a "max" spec,
        /// 2 needs at least maxNum cards.
        /// </summary>
        public int numType = 0;
        /// <summary>
        /// Number of cards to pick. It starts at 1, is read from the target string, and is lowered
        /// to the number of reachable positions when fewer exist.
        /// </summary>
        protected int maxNum = 1;
        protected List<SectorItem_Base> selectItemList = new List<SectorItem_Base>();
        //任务目标数据========
        protected List<int> selectNumList = new List<int>();
        /// <summary>
        /// conditionList, conditionList_Param, selectTypeList and selectNumList are parallel. Entry
        /// i of each comes from the i-th comma-separated part of a multi-target spec.
        /// </summary>
        protected List<string> conditionList = new List<string>();
        protected List<string> conditionList_Param = new List<string>();
        protected List<int> selectTypeList = new List<int>();

        /// <summary>
        /// Whether an empty confirm or a cancel closes the panel at once, whatever selectType_must
        /// says.
        /// </summary>
        protected bool canCancel = false;

        public Transform tran_dargItemParent;             //专门拖拽的区域


        protected Transform tran_cardList;               //卡牌列表  
        protected Transform tran_cardList_select;        //卡牌列表
        protected Transform tran_text_title;             //卡牌列表
        protected Transform tran_text_info;              //卡牌列表

        protected Transform tran_text_titleL;            //标题 左右  选择区域  数据
        protected Transform tran_text_titleR;

        //手牌 
        protected Transform tran_hand;
        protected Transform tran_img_hand;
        protected TextMeshProUGUI text_title;
        protected TextMeshProUGUI text_info;
        protected TextMeshProUGUI text_titleL;
        protected TextMeshProUGUI text_titleR;
        protected Image img_hand;


        protected Transform tran_btnList;
        protected Transform tran_btn_confirm;            //按钮  确定
        protected Transform tran_btn_cancel;             //按钮   取消
        protected Text text_confirm;
        protected Text text_cancel;

        protected Panle_SelectCardItem currentSelectItem;
        protected List<CardData> dataList;
        public bool isCanToSelect = false;
        protected int currSelectType = 0;
        protected string currCondition;
        protected string currParam;
        protected int currMaxNum;
        /// <summary>
        /// Set for multi-target or listed effect ids. It makes SetData filter cards through
        /// TestCardParam and makes confirm skip the count checks.
        /// </summary>
        protected bool isException = false;                     //是否是异常目标
        /// <summary>
        /// Set just before the panel closes, so repeated clicks during the fade-out do not call
        /// btnEvent again. Each SetData overload clears it.
        /// </summary>
        public bool isClick = false;

        public Transform tran_panleWin;                          //右侧窗口
        /// <summary>
        /// True while the window sits in its shown position. When it is false, a click on
        /// tran_img_back calls PanleShow(true).
        /// </summary>
        public bool winShow = true;
        public Transform tran_btn_shouqi;                        //展开右侧窗口
        public Button btn_shouqi;
        private CanvasGroup canvasGroup_panel;

        //***************  列表   屏幕型
        private ScrollRect scrollRect_list;     //滚动

        HorizontalLayoutGroup horizontalLayoutGroup;
        ContentSizeFitter contentSizeFitter;


        //*********摩恩选卡牌 4宫格型
        public ScrollRect colCardScroll;
        public GameObject colCardContent;
        public GameObject cardGridItem;
        public FightGridAndLoop colCardGrid;

        /// <summary>
        /// Layout values for the sector display used by the base class. For example, maxShowAngle =
        /// PI * 2.4 * 0.1, about 0.754. It must run after itemObjParent is set, as OnInit does.
        /// </summary>
        protected virtual void DataInit()
        {
            sectorData = new SectorData();
            sectorData.mRotateAngle = 0.0f;
            sectorData.mDeltaAngle = 0.0f;

            sectorData.RadiusX = 1000f;
            sectorData.RadiusY = 200f;
            sectorData.Speed = 0.6f;            // 卡牌动画速度

            sectorData.showNumber = 7;
            sectorData.showLengh = 2.4f;

            sectorData.chushiAngle = 0.0f;
            sectorData.maxAngle = 26f;
            // The value comes from showLengh, so it has to be computed after showLengh is assigned
            // on the line above.
            sectorData.maxShowAngle = Mathf.PI * sectorData.showLengh * 0.1f;
            sectorData.listAngle = 0.0f;
            sectorData.curDeltNum = 0f;
            sectorData.isAllOverlay = false;

            sectorData.itemSize = 0.36f;

            sectorData.abName = "combat.ab";
            sectorData.assetName = "Panle_SelectCardItem.prefab";
            sectorData.pos_offset = Vector2.one * 20f;   //单个 卡牌 间隔
            sectorData.maxOffset_X = 50f;
            sectorData.maxOffset_Y = 100f;       //卡牌上下浮动值
        }

        /// <summary>
        /// Expects data to be the CombatManage; any other type leaves combatManage null.
        /// base.OnInit runs first, and WordInitLanguage runs last because it writes into text
        /// components fetched here.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            combatManage = data as CombatManage;
            // All items from AddItem go under this ScrollRect's content, so this lookup must
            // succeed before any SetData call.
            scrollRect_list = tran_cardList.GetComponent<ScrollRect>();           //多区域

            text_title = tran_text_title.GetComponent<TextMeshProUGUI>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();
            text_titleL = tran_text_titleL.GetComponent<TextMeshProUGUI>();
            text_titleR = tran_text_titleR.GetComponent<TextMeshProUGUI>();

            tran_text_title.gameObject.SetActive(false);
            tran_text_info.gameObject.SetActive(false);
            text_titleL.gameObject.SetActive(false);
            text_titleR.gameObject.SetActive(false);

            horizontalLayoutGroup = tran_cardList.GetComponentInChildren<HorizontalLayoutGroup>(true);
            contentSizeFitter = tran_cardList.GetComponentInChildren<ContentSizeFitter>(true);

            tran_btn_confirm.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(OnClick_Confirm);
            tran_btn_cancel.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(OnClick_Cancel);

            text_confirm = tran_btn_confirm.GetComponentInChildren<Text>();
            text_cancel = tran_btn_cancel.GetComponentInChildren<Text>();

            img_hand = tran_img_hand.GetComponent<Image>();
            // Items are laid out under tran_cardList. DataInit comes after this and fills
            // sectorData for the base layout routines.
            itemObjParent = tran_cardList;
            DataInit();

            FightStaticData.isOpenSelectWin = true;
            canvasGroup = transform.GetComponent<CanvasGroup>();
            // The panel stays invisible until a SetData call fades it to alpha 1 through WinAnim.
            canvasGroup.alpha = 0f;

            canvasGroup_panel = tran_panleWin.GetComponent<CanvasGroup>();
            AEventListener<Zero.PointerClickEventListener>.Get(tran_btn_shouqi.gameObject).onEvent += OnClick_HuiShou;

            // The backdrop only reopens a collapsed window. While the window is shown, a click on
            // it does nothing here.
            AEventListener<Zero.PointerClickEventListener>.Get(tran_img_back.gameObject).onEvent += delegate
            {
                if (winShow == false)
                {
                    PanleShow(!winShow);
                }
            };

            // Sets the confirm, cancel and left-title text from the word table.
            WordInitLanguage();
        }

        /// <summary>
        /// With _isAnim, the panel fades to alpha 0 over colorAnimTime and Destroy runs when that
        /// fade completes. Without it, Destroy runs at once.
        /// </summary>
        public void CloseWin(bool _isAnim = false)
        {
            if (_isAnim)
            {
                WinAnim(0, Destroy);
            } 
            else
            {
                Destroy();
            }

            // The global flag is cleared immediately, before any fade finishes, so other code sees
            // the window as closed during the fade-out.
            FightStaticData.isOpenSelectWin = false;
        }

        /// <summary>
        /// 当前物体 淡入、淡出
        /// </summary>
        /// <param name="_toAlpha"></param>     目标透明
        /// <param name="_event"></param>       回调函数
        public void WinAnim(float _toAlpha = 1f, Action _event = null)
        {
            WinAnim(_toAlpha, colorAnimTime, _event);
        }

        /// <summary>
        /// Fades the whole panel through canvasGroup from currNum to _toAlpha over _time seconds.
        /// When canvasGroup is null, no tween is built and _event is never called.
        /// </summary>
        public void WinAnim(float _toAlpha, float _time, Action _event = null)
        {
            // Kills the running fade so two tweens never write the alpha at once. A killed tween
            // skips its onComplete, so its callback and the currNum update are dropped.
            if (colorTween != null)
            {
                colorTween.Kill();
            }
            if(canvasGroup!=null)
            {
                colorTween = DOTween.Sequence();
                // The setter writes every interpolated value straight into canvasGroup.alpha. For
                // example, going from 0 to 1 over 0.4 seconds, it passes about 0.5 at 0.2 seconds
                // with the default ease.
                colorTween.Append(DOTween.To(value =>
                {
                    canvasGroup.alpha = value;
                }, currNum, _toAlpha, _time));

                // Snaps to the exact target, records it in currNum for the next fade, then calls
                // _event. For CloseWin this is where Destroy runs.
                colorTween.onComplete += () =>
                {
                    currNum = _toAlpha;
                    canvasGroup.alpha = _toAlpha;
                    if (_event != null)
                    {
                        _event();
                    }
                };
            }
    
        }

        /// <summary>
        /// Toggles the window between shown and collapsed when the top-right button is clicked.
        /// </summary>
        public virtual void OnClick_HuiShou(PointerEventData eventData)
        {
            Debug.Log(" ---------------- 999999  -- 右上角按钮事件 ");
            PanleShow(!winShow);
        }


        /// <summary>
        /// **************************  标题 设置
        /// </summary>
        /// <param name="_effShowID"></param>
        public virtual void SetTitle(int _effShowID)
        {
            GameStaticData.GetCardPropEff(_effShowID);
        }

        /// <summary>
        /// Sets the title and condition text for three target activation types. Any other type
        /// leaves both hidden. A null effect returns before anything else.
        /// </summary>
        public virtual void SetTitle(CardEffect _cardEffect)
        {
            FightDebug.Log(" --------- ************* 根据效果动作  设置标题显示内容 _cardEffect = " + _cardEffect);
            if (_cardEffect == null)
            {
                return;
            }

            // Only the first comma-separated id in TargetActivationId is looked up. int.Parse
            // throws if that part is not a number.
            TargetActivation target = GameStaticData.GetTargetActivation(int.Parse(_cardEffect.TargetActivationId.Split(',')[0]));
            if (target != null)
            {
                // The activation name is matched against the ActionType member name in lower case.
                // For example, SPECIAL_SUMMON is compared as "special_summon".
                if(target.TargetActivation_ == ActionType.SPECIAL_SUMMON.ToString().ToLower())
                {
                    SetTitle(GameStaticData.GetWordValue(33));
                    SetCondition(GetConditionStr(_cardEffect));
                }

                else if (target.TargetActivation_ == ActionType.SACRIFICE.ToString().ToLower())
                {
                    SetTitle(GameStaticData.GetWordValue(33));
                    SetCondition(GetConditionStr(_cardEffect));
                }
                else if (target.TargetActivation_ == ActionType.AREA_MOVE.ToString().ToLower())
                {
                    // Parameters "1" to "5" all set word 33. Any other parameter leaves the title
                    // unchanged but still sets the condition text below.
                    if (target.TargetParameter == "1")
                        SetTitle(GameStaticData.GetWordValue(33));
                    else if (target.TargetParameter == "2")
                        SetTitle(GameStaticData.GetWordValue(33));
                    else if (target.TargetParameter == "3")
                        SetTitle(GameStaticData.GetWordValue(33));
                    else if (target.TargetParameter == "4")
                        SetTitle(GameStaticData.GetWordValue(33));
                    else if (target.TargetParameter == "5")
                        SetTitle(GameStaticData.GetWordValue(33));

                    // The condition text is set for every AREA_MOVE parameter, matched or not.
                    SetCondition(GetConditionStr(_cardEffect));
                }
            }

        }

        /// <summary>
        /// Shows the icon of the card being played in the hand area. If either hand object is
        /// missing, or the sprite does not load, the hand area is left as it was.
        /// </summary>
        public void SetCardHand(CardData _carddata)
        {
            if (tran_hand == null) { return; }
            if (img_hand == null) { return; }

            // Icon lookup uses the card's Cversion and Icon fields. _carddata is not null-checked
            // here; the SetData callers only pass CombatManage.Self.currEffCard after checking it.
            Sprite sp = CardDataTool.GetCardIcon<Sprite>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon, 1);
            if (sp != null)
            {
                img_hand.sprite = sp;
                tran_hand.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Concatenating with an empty string turns a null result into "".
        /// </summary>
        public string GetConditionStr(CardEffect _cardEffect)
        {
            return "" + CardDataTool.GetDetailStr(_cardEffect.TargetDetail);
        }

        public void WordInitLanguage()
        {
            text_confirm.text = GameStaticData.GetWordValue(16);        //Confirm
            text_cancel.text = GameStaticData.GetWordValue(430);        //Cancel

            text_titleL.text  = GameStaticData.GetWordValue(432);

        }

        public void SetTitle(string _str)
        {
            text_title.text = _str;
            tran_text_title.gameObject.SetActive(true);
        }

        public void SetCondition(string _str)
        {
            text_info.text = _str;
            tran_text_info.gameObject.SetActive(true);
        }

        public void SetTitleR(string _str)
        {
            text_titleR.text = _str;
            tran_text_titleR.gameObject.SetActive(true);
        }

        Sequence tween_panel;
        /// <summary>
        /// Slides the window and the collapse button to their shown or hidden positions over 0.2
        /// seconds, and flips the button 180 degrees about z when hidden.
        /// </summary>
        public virtual void PanleShow(bool _isShow)
        {
            if (tween_panel != null)
            {
                tween_panel.Kill();
                tween_panel = null;
            }

            // winShow changes at once, before the tween, so the backdrop click handler reads the
            // new state even while the slide is still running.
            winShow = _isShow;  //选卡窗口  收起  优先于 战场窗口上卡牌收起

            // Sibling order decides draw order among children of the same parent: the first
            // sibling is drawn below the others.
            if (_isShow)
            {
                tran_img_back.SetAsFirstSibling();     //打开选择窗口 屏幕设置为 可交互(最上层)
            }
            else
            {
                // Index transform.childCount - 1 is the last slot when tran_img_back is a direct
                // child of this transform. There it is drawn above its siblings and receives
                // clicks that reopen the window.
                tran_img_back.SetSiblingIndex(transform.childCount - 1);     //关闭选择窗口为  不可  交互
            }

            float _time = 0.2f;
            // The button rests at y 250 when shown and at y 434 when hidden, always at x 820.
            Vector3 _toPos_1 = new Vector3(820f, 250f, 0f);                                //右侧按钮位置
            Vector3 _toPos_win = toPos_win_0;                                              //列表的  显示位置
            Vector3 _toRotate_win_2 = Vector3.zero;
            if (!_isShow)
            {
               _toPos_1 = new Vector3(820f, 434f, 0f);                                  //右侧按钮位置
               _toPos_win = toPos_win_1;                                                //列表的  隐藏位置
                // A 180-degree turn about z flips the button while the window is hidden.
                _toRotate_win_2 = Vector3.forward * 180f;
            }

            // Join puts all three tweens on the same start time, so they run side by side. The
            // sequence is kept so the next call can kill it first.
            tween_panel = DOTween.Sequence();
            tween_panel.Join(tran_panleWin.DOLocalMove(_toPos_win, _time));
            tween_panel.Join(tran_btn_shouqi.DOLocalRotate(_toRotate_win_2, _time));
            tween_panel.Join(tran_btn_shouqi.DOLocalMove(_toPos_1, _time));

        }

        /// <summary>
        /// 初始化 data上牌
        /// </summary>
        /// <param name="_selectType"></param>
        /// <param name="_fightPos"></param>
        /// <param name="_index"></param>
        /// <param name="_effectTargetData"></param>
        /// <param name="_eff"></param>
        /// <param name="_event"></param>
        public void SetData(SelectType _selectType, int _fightPos, int _index, EffectTargetData _effectTargetData, CardEffect _eff, Action<int, List<SectorItem_Base>> _event = null)
        {
            // Fills the list from effectTargetData.cardList, keeping the board position, index and
            // callback for later rule checks.
            FightDebug.Log("  -----------------  SetData ********** 33333333333333333  ");
            Debug.Log(" ************************* --- 多区域选择目标 ---------------  11111111111  ---------- ");
            isClick = false;
            fightPos = _fightPos;
            index = _index;
            effectTargetData = _effectTargetData;
            btnEvent = _event;
            cardEffect = _eff;

            // SelectTypeInit has to run before the loop: it sets isException, which decides
            // whether cards are filtered. It also reads index and effectTargetData, assigned
            // above.
            SelectTypeInit(cardEffect);     //限制选牌方式最多几张，  选择类型 4个
            SetTitle(_eff);                 //标题


            if(CombatManage.Self !=null && CombatManage.Self.currEffCard !=null)
            {
                SetCardHand(CombatManage.Self.currEffCard);
            }

            // With isException, only cards that match at least one parsed "name" or "type1"
            // condition are shown. For example, with one condition name=P, only cards named P are
            // added.
            for (int i = 0; i < effectTargetData.cardList.Count; i++)
            {
                if (isException)
                {
                    if (TestCardParam(effectTargetData.cardList[i]))
                    {
                        AddItem(effectTargetData.cardList[i], scrollRect_list.content);
                    }
                }
                else
                {
                    AddItem(effectTargetData.cardList[i], scrollRect_list.content);
                }

            }

            // Sets the content width mode from the item count, then fades the panel in.
            ContentWidthUpdate();
            WinAnim(1f, null);
        }

        /// <summary>
        /// Fills the list from card ids by looking each one up among the self player's fight cards.
        /// </summary>
        public void SetData(SelectType _selectType, List<string> _idList, CardEffect _eff, Action<int, List<SectorItem_Base>> _event = null)
        {
            FightDebug.Log("  -----------------  SetData ********** 1111111111111111  ");
            isClick = false;
            btnEvent = _event;
            cardEffect = _eff;

            SelectTypeInit(cardEffect);     //限制选牌方式最多几张，  选择类型  4个
            SetTitle(_eff);                 //标题

            if (CombatManage.Self != null && CombatManage.Self.currEffCard != null)
            {
                SetCardHand(CombatManage.Self.currEffCard);
            }

            for (int i = 0; i < _idList.Count; i++)
            {
                // Each id is resolved through FightStaticData.GetAllFightCard for the self side
                // before it is added.
                CardData _card = FightStaticData.GetAllFightCard(CombatEum.PlayerType.self, _idList[i]);
                AddItem(_card, scrollRect_list.content);
            }

            ContentWidthUpdate();
            WinAnim(1f, null);
        }

        /// <summary>
        /// Shows a ready-made card list for a task target choice. A null list reports (1, null) and
        /// closes the panel at once, with no fade.
        /// </summary>
        public void SetData(SelectType _selectType, int _fightPos, List<CardData> _dataList, CardEffect _eff, Action<int, List<SectorItem_Base>> _event = null)
        {
            FightDebug.Log("  -----------------  SetData ********** 0000000000000  ");

            // With no list there is nothing to choose, so the callback gets the confirm code with
            // no selection, which is the same result as an empty confirm.
            if (_dataList == null)
            {
                if (_event != null)
                    _event(1, null);

                CloseWin(false);
                return;
            }

            isClick = false;

            fightPos = _fightPos;
            btnEvent = _event;
            cardEffect = _eff;
            dataList = _dataList;
            // Unlike the first overload, items are added before SelectTypeInit, so no condition
            // filter applies to this list.
            for (int i = 0; i < dataList.Count; i++)
            {
                AddItem(dataList[i], scrollRect_list.content);
            }

            ContentWidthUpdate();
            WinAnim(1f, null);


            FightDebug.Log("  -----------------  SetData ********** 0000000000000  ------------ cardEffect = " + cardEffect);
            //限制选牌方式最多几张，  选择类型 ， 额外条件
            SelectTypeInit(cardEffect);
            //任务目标选择 
            SetTitle(GameStaticData.GetWordValue(23));
            // This overload also shows both side titles: the right one holds the "X cards" count
            // text written by SetSelectNum.
            tran_text_titleL.gameObject.SetActive(true);
            tran_text_titleR.gameObject.SetActive(true);


            //手牌区
            if (CombatManage.Self != null && CombatManage.Self.currEffCard != null)
            {
                SetCardHand(CombatManage.Self.currEffCard);
            }
        }

        /// <summary>
        /// Only adds the cards and fades in. It does not call SelectTypeInit or change btnEvent, so
        /// maxNum, numType and the skip rules keep their current values.
        /// </summary>
        public void SetData(List<CardData> _dataList)
        {
            isClick = false;

            dataList = _dataList;
            for (int i = 0; i < dataList.Count; i++)
            {
                AddItem(dataList[i], scrollRect_list.content);
            }

            ContentWidthUpdate();
            WinAnim(1f, null);
        }

        /// <summary>
        /// _max only picks the word template: 0 selects word 433, anything else word 652. The
        /// number written in is always maxNum.
        /// </summary>
        public void SetSelectNum(int _max = 0)
        {
            if (text_titleR != null)
            {
                string temp = "";
                // Does nothing when text_titleR is null.
                if (_max == 0)
                {
                    temp = GameStaticData.GetWordValue(433);        //0 表示 none
                }
                else
                {
                    temp = GameStaticData.GetWordValue(652);        //X 张
                }
                // For example, with maxNum 3, the template's "X" becomes "3".
                temp = temp.Replace("X", maxNum.ToString());

                text_titleR.text = temp;
            }
        }

        /// <summary>
        /// 选择目标解析
        /// </summary>
        /// <param name="_cardEffect"></param>
        protected virtual void SelectTypeInit(CardEffect _cardEffect)
        {
            // Effect show ids in EffectIDList_select turn on the condition filter without the
            // multi-target parsing below. CardEffectShowid must parse as an int.
            if (FightStaticData.EffectIDList_select.Contains(int.Parse(_cardEffect.CardEffectShowid)))
            {
                isException = true;
            }

            //2_选择多目标
            if (FightStaticData.EffectIDList_multTarget.Contains(int.Parse(cardEffect.CardEffectShowid)))
            {
                // Multi-target form: each comma-separated part looks like "k:c-N&cond-param", with
                // an optional third "&" field.
                SetTitleR(GameStaticData.GetWordValue(722));
                isException = true;
                canCancel = true;

                // This branch reads the cardEffect field rather than the parameter, so cardEffect
                // must be assigned before the call, as every SetData overload does.
                string[] _str = cardEffect.TargetObjectChoose.Split(',');
                for (int i = 0; i < _str.Length; i++)
                {
                    // For example, "k:c-2&name-P" gives a choose of ["c","2"] and a condition of
                    // ["name","P"]. That adds 2, "name", "P", and type 2 because there are only
                    // two "&" fields.
                    string[] _str_data = _str[i].Split(':')[1].Split('&');
                    string[] _str_data_choose = _str_data[0].Split('-');
                    string[] _str_data_condition = _str_data[1].Split('-');

                    selectNumList.Add(int.Parse(_str_data_choose[1]));
                    conditionList.Add(_str_data_condition[0]);
                    conditionList_Param.Add(_str_data_condition[1]);
                    // A third "&" field gives type 1; otherwise type 2. The type is copied to
                    // currSelectType when a card matches.
                    if (_str_data.Length > 2)
                    {
                        selectTypeList.Add(1);
                    }
                    else
                    {
                        selectTypeList.Add(2);
                    }
                }
            }

            //1_原本任务类  选择目标
            else
            {
                // Single-target form: the part after ":" is either "effect_data_interaction" or a
                // "-" separated count spec. If there is no ":", maxNum, numType and canCancel keep
                // their values.
                string[] _execute_choose = _cardEffect.TargetObjectChoose.Split(':');
                if (_execute_choose.Length > 1)
                {
                    // For "effect_data_interaction", canCancel becomes false and maxNum is not
                    // read.
                    if (_execute_choose[1] == "effect_data_interaction")
                    {
                        canCancel = false;
                    }
                    else
                    {

                        // For example, "k:max-3" gives maxNum 3 with two fields, so cancel is
                        // hidden. "k:min-2-x" gives maxNum 2 with three fields, so cancel is
                        // shown.
                        string[] _execute_choose_num = _execute_choose[1].Split('-');       //额外目标张数
                        maxNum = int.Parse(_execute_choose_num[1]);
                        // Three or more fields allow skipping: the cancel button is shown and the
                        // right title uses the template for 0.
                        if (_execute_choose_num.Length >= 3)
                        {
                            canCancel = true;
                            tran_btn_cancel.gameObject.SetActive(true);
                            SetSelectNum(0);
                        }
                        else
                        {
                            canCancel = false;
                            tran_btn_cancel.gameObject.SetActive(false);
                            SetSelectNum(1);
                        }
                    }

                    //枚举 一般类型     max_specify  min_specify
                    if (_execute_choose[1].Contains("max"))
                        numType = 1;  //小于等于max
                    else if (_execute_choose[1].Contains("min"))
                        numType = 2;  //大于等于min
                    else
                        numType = 0;  //等于
                }


                //****** 是否是  基里科掉落 处理
                if (_cardEffect.EffectType.Contains("betfair") || _cardEffect.EffectTypeExtend.Contains("betfair"))
                {
                    // Betfair effects need a pick, so cancel is hidden. canCancel keeps whatever
                    // value the count spec gave it.
                    selectType_must = 1;  //                     意外 必选
                    tran_btn_cancel.gameObject.SetActive(false);
                }

                else if (effectTargetData != null && effectTargetData.isFightCoass && index > 0)
                {
                    // A field-position target with index above 0 also needs a pick, and canCancel
                    // is forced off.
                    canCancel = false;
                    selectType_must = 1;  //                     特定坐标   异常 必选
                    tran_btn_cancel.gameObject.SetActive(false);
                }

                else
                {
                    // Any other target may be skipped, so the cancel button is shown.
                    selectType_must = 2; //                      正常目标   不选择
                    tran_btn_cancel.gameObject.SetActive(true);
                }

                // Counts the board positions the effect can reach from fightPos, using a fresh
                // EffectTargetData. CombatManage.Self must be non-null here.
                EffectTargetData _temp_effectTargetData = new EffectTargetData();
                if (CombatManage.Self.SelectTargetFightPos(cardEffect, fightPos, ref _temp_effectTargetData))
                {
                    // For example, with maxNum 3 and only 2 reachable positions, maxNum becomes 2
                    // and the right title is rewritten with 2.
                    if (_temp_effectTargetData.posNum < maxNum)
                    {
                        maxNum = _temp_effectTargetData.posNum;
                        SetSelectNum(0);
                    }

                    // With no reachable position the pick can't be made, so skipping becomes
                    // allowed again even though the target is on the field.
                    if (_temp_effectTargetData.posNum == 0 && effectTargetData != null && effectTargetData.isFightCoass)
                    {
                        selectType_must = 2; //                      正常目标   不选择
                        tran_btn_cancel.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// **********************************    确定选择
        /// </summary>
        protected virtual void OnClick_Confirm()
        {
            // Ignores clicks once a result has been sent.
            if (isClick == true)
            {
                return;
            }

            FightDebug.Log(" ---- 确定按钮 ---- ");

            // With a selection, the count rules apply. Without one, the skip rules decide.
            if (selectItemList != null && selectItemList.Count > 0)
            {
                FightDebug.Log(" ---- 选择卡牌id ---- maxNum = " + maxNum);
                FightDebug.Log(" ---- 选择卡牌id ---- selectItemList.Count = " + selectItemList.Count);

                if (isException == false)
                {
                    // numType 0 needs exactly maxNum cards. For example, 2 picked with maxNum 3
                    // shows hint 632 and keeps the panel open. numType 1 has no count check in
                    // this method.
                    if (numType == 0 && selectItemList.Count != maxNum)
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(632));       
                        return;
                    }

                    else if (numType == 2 && selectItemList.Count < maxNum)
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(632));    
                        return;
                    }
                }

                // The panel starts fading out before btnEvent runs, so the callback runs while the
                // panel still exists. Destroy comes only when the fade completes.
                isClick = true;
                CloseWin(true);

                if (btnEvent != null)
                {
                    btnEvent(1, selectItemList);
                }
            }
            else
            {
                // An empty confirm closes the panel when skipping is allowed by either canCancel
                // or selectType_must 2. Both paths report (1, null).
                if (canCancel == true)
                {
                    FightDebug.Log("最多选择几个 不选择");
                    isClick = true;
                    CloseWin(true);
                    if (btnEvent != null)
                    {
                        btnEvent(1, null);
                    }
                }
                else if (selectType_must == 2)
                {
                    FightDebug.Log("选发 不触发");
                    isClick = true;
                    CloseWin(true);
                    if (btnEvent != null)
                    {
                        btnEvent(1, null);
                    }
                }
                else
                {
                    // A pick is required and none was made, so hint 633 is shown and the panel
                    // stays open.
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(633));
                }
            }
        }

        /// <summary>
        /// *****************************************    取消
        /// </summary>
        protected virtual void OnClick_Cancel()
        {
            // Cancel reports code 2 and never passes a selection.
            FightDebug.Log(" ---- 取消按钮 ---- ");
            if (isClick == true)
            {
                return;
            }

            // Only this path sets FightStaticData.CanOperation back to true. The selectType_must 2
            // path below closes without touching it.
            if (canCancel == true)
            {
                isClick = true;
                CloseWin(true);
                // Set before the callback, so the callback already sees operation allowed.
                FightStaticData.CanOperation = true;
                if (btnEvent != null)
                {
                    btnEvent(2, null);
                }
            }
            else
            {
                // Without canCancel, cancel still closes the panel when the target may be skipped.
                // Otherwise it shows hint 633 like an empty confirm.
                if (selectType_must == 2)
                {
                    isClick = true;
                    CloseWin(true);
                    if (btnEvent != null)
                    {
                        btnEvent(2, null);
                    }
                }
                else
                {
                    //必须要选择几张卡
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(633));
                }
            }
        }

        //********* 对列表  卡牌 的管理

        /// <summary>
        /// 设置 卡牌 位置
        /// </summary>
        /// <param name="itemAnim">是否有动画</param>
        /// <param name="_isSwitch"></param>
        public override void SetPosiztionManage(bool itemAnim = false, bool _isSwitch = false)
        {
            
        }


        /// <summary>
        /// 添加 一个 物体  到列表
        /// </summary>
        /// <param name="_cardData"></param>
        public override SectorItem_Base AddItem(CardData _cardData)
        {
            // Creates the card item under the list content and registers SetCurrentItem as its
            // click handler before adding it.
            Panle_SelectCardItem _carditem = InsItemObj<Panle_SelectCardItem>(_cardData, scrollRect_list.content);
            _carditem.SetCardData_Alone(this, _cardData, SetCurrentItem);
            _carditem.SetRectTranSize();

            AddItem(_carditem);

            return _carditem;
        }


        public override SectorItem_Base AddItem(CardData _cardData, Transform _parent)
        {
            Panle_SelectCardItem _carditem = InsItemObj<Panle_SelectCardItem>(_cardData, scrollRect_list.content);
            _carditem.SetCardData_Alone(this, _cardData, SetCurrentItem);
            _carditem.SetRectTranSize();

            AddItem(_carditem);

            return _carditem;
        }


        /// <summary>
        /// Registers an item in both item lists and, keyed by card ID, in mCardItemDic. Null items
        /// and items already listed are ignored.
        /// </summary>
        public override void AddItem(SectorItem_Base item, bool _isSwitch = false)
        {
            if (item == null){
                return;
            }
            // Matching is by reference, so two different items for the same card are both listed.
            if (mItemTransformList.Contains(item)){
                return;
            }

            mItemTransformList.Add(item);
            mAssistmItemTransformList.Add(item);

            // Only the first item for a given card ID enters the dictionary; later ones stay only
            // in the lists.
            if (!mCardItemDic.ContainsKey(item.cardData.ID))
            {
                mCardItemDic.Add(item.cardData.ID, item);
            }

            // listIndex is 1-based. For example, the third item added gets listIndex 3 and "_3"
            // appended to its name.
            item.listIndex = mItemTransformList.Count;
            var rectTran = item.transform;
            rectTran.name += "_" + mItemTransformList.Count;

            // The whole list is repositioned on every add, so adding n items runs the layout n
            // times.
            SetPosiztionByDistance_Phone(true);
        }


        /// <summary>
        /// Unlike AddItem, this parents each new item to _parent. It then passes the full set to
        /// the base BatchAddItem in one call.
        /// </summary>
        public override void BatchAddItem(List<CardData> _cardDataList, Transform _parent)
        {
            List<Panle_SelectCardItem> itemList = new List<Panle_SelectCardItem>();
            for (int i = 0; i < _cardDataList.Count; i++)
            {
                // Each item gets this panel and SetCurrentItem as its click handler, as in
                // AddItem.
                Panle_SelectCardItem _carditem = InsItemObj<Panle_SelectCardItem>(_cardDataList[i], _parent);
                _carditem.SetCardData_Alone(this, _cardDataList[i], SetCurrentItem);
                _carditem.SetRectTranSize();
                itemList.Add(_carditem);
            }
            BatchAddItem(itemList);
        }

        /// <summary>
        /// 选择目标  如果不足最多数量按   实际数量来算
        /// </summary>
        protected bool testParam(string _type, string _param, CardData _carddata)
        {
            // Only "name" and "type1" are known conditions; any other type returns false.
            if (_type == "name")
            {
                if (_carddata.cardProperty.Name == _param)
                {
                    return true;
                }
            }
            else if (_type == "type1")
            {
                if (_carddata.cardProperty.Type1 == _param)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check as testParam, but against the condition that SetCurrCondition last chose.
        /// </summary>
        protected bool TestCurrParam(CardData _carddata)
        {
            if (currCondition == "name")
            {
                if (_carddata.cardProperty.Name == currParam)
                {
                    return true;
                }
            }
            else if (currCondition == "type1")
            {
                if (_carddata.cardProperty.Type1 == currParam)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断有没有 限制号 本 牌
        /// </summary>
        /// <param name="_carddata"></param>
        /// <returns></returns>
        public bool TestCardParam(CardData _carddata)
        {
            // Returns true when any parsed condition matches the card, so conditions combine with
            // OR. An empty condition list returns false.
            for (int i = 0; i < conditionList.Count; i++)
            {
                if (conditionList[i] == "name" && conditionList_Param[i] == _carddata.cardProperty.Name)
                {
                    return true;
                }
                else if (conditionList[i] == "type1" && conditionList_Param[i] == _carddata.cardProperty.Type1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks the first condition that the clicked card meets and copies that index from the
        /// parallel lists into the curr fields. If none match, the curr fields keep their old
        /// values.
        /// </summary>
        protected void SetCurrCondition(Panle_SelectCardItem _item)
        {
            for (int i = 0; i < conditionList.Count; i++)
            {
                if (testParam(conditionList[i], conditionList_Param[i], _item.cardData))
                {
                    // The same index i is read from all four lists, so they must have equal
                    // lengths, as the multi-target parsing ensures.
                    currSelectType = selectTypeList[i];
                    currMaxNum = selectNumList[i];
                    currCondition = conditionList[i];
                    currParam = conditionList_Param[i];


                    // For example, with currMaxNum 2 the info line shows the word-652 template
                    // with "X" replaced by "2".
                    string temp = GameStaticData.GetWordValue(652);     // X 张
                    temp = temp.Replace("X", currMaxNum.ToString());
                    text_info.text = temp;

                    tran_text_info.gameObject.SetActive(true);
                    break;
                }
            }
        }

        /// <summary>
        /// Called by every item on click. It does nothing here; subclasses decide how a click
        /// changes selectItemList.
        /// </summary>
        protected virtual void SetCurrentItem(Panle_SelectCardItem _item)
        {
            
        }

        /// <summary>
        /// Adds a card at most once. No maxNum limit is checked here.
        /// </summary>
        protected virtual void AddToSelectList(Panle_SelectCardItem _item)
        {
            if(!selectItemList.Contains(_item))
            {
                selectItemList.Add(_item);
            }
        }

        protected virtual void RomoveFromSelectList(Panle_SelectCardItem _item)
        {
            // Removing a card that is not in the list does nothing.
            if (selectItemList.Contains(_item))
            {
                selectItemList.Remove(_item);
            }
        }


        //******************  重写 ScrollItem
        protected override Vector2 GetItemPos(float _angle)
        {
            // Shifts each layout position down by RadiusY. For example, a base y of 250 becomes 50
            // with RadiusY 200.
            Vector2 vector2 = base.GetItemPos(_angle);
            vector2.y -= sectorData.RadiusY;
            return vector2;
        }

        public void OnScroll(PointerEventData eventData)
        {
            //当前是打出卡牌中，不允许滚动列表
            if (selectType != SelectType.Alone && FightStaticData.isDrag)
            {
                return;
            }

            // Unless all items overlap, scrolling only starts with more than showNumber items.
            // With 7 or fewer items, the scroll is ignored.
            if (!sectorData.isAllOverlay)
            {
                if (mItemTransformList.Count <= sectorData.showNumber)
                    return;
            }
            // Stops running item tweens and marks the combat scene as scrolling before the list
            // moves by scrollDelta.y.
            CloseTween();
            CombatManage.isScroll = true;
            SetScroll(eventData.scrollDelta.y);
        }

        protected void _OnScroll(PointerEventData eventData)
        {
            // Turns a drag into a scroll: the horizontal drag times 20 becomes the vertical
            // scroll. For example, delta.x 3 gives scrollDelta.y 60.
            eventData.scrollDelta = new Vector2(eventData.delta.y, eventData.delta.x * 20);
            OnScroll(eventData);
        }


        /// <summary>
        /// Type 0 loads one sprite from the resource manager; any other value loads the other.
        /// SetNativeSize then resizes the image to match the sprite.
        /// </summary>
        public void SetBtnRIcon(int _type)
        {
            Image icon = tran_btn_shouqi.GetChild(0).GetComponentInChildren<Image>();
            if (_type == 0)
            {
                icon.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art/win/img_jiantou.png");
                icon.SetNativeSize();
            }
            else
            {
                icon.sprite = Zero.ResMgr.Ins.Load<Sprite>("combat/art/win/img_cha.png");
                icon.SetNativeSize();
            }
        }

        /// <summary>
        /// Lets the list content grow to its preferred width only when there are more than 6 items,
        /// so scrolling is possible.
        /// </summary>
        public void ContentWidthUpdate()
        {
            // For example, 7 items switch to PreferredSize; 6 or fewer leave the width
            // unconstrained.
            if (mItemTransformList.Count > 6)
            {
                contentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else
            {
                contentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }
        }
    }
}
