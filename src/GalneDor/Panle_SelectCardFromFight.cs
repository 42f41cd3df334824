/*
 * Lets the player pick fight-zone units for a card effect, a block, or a tire action, reports the
 * pick through a stored callback, then fades the panel out. Init loads and caches the prefab and
 * creates the view, and OnInit wires the buttons and starts the panel fully transparent. One of
 * the SetData overloads then sets the mode in selectType, fills and filters the candidates,
 * subscribes SetCurrentItem to the board's click event and fades the panel in. Board clicks
 * (SetCurrentItem) and troop-list picks (SelectFightCard) toggle entries in selectItemList under
 * the mode's count rules. Confirm or cancel checks those rules, closes the window, invokes the
 * callback and clears the selection, and isClick keeps any of these from running twice.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class Panle_SelectCardFromFight : AView
    {
        #region 资源加载
        /// <summary>
        /// The prefab is cached in a static field, so it is loaded from the bundle once and every
        /// later Init call reuses it.
        /// </summary>
        static GameObject mgeObj = null;
        /// <summary>
        /// Returns null while spectating combat, so callers must check the result before calling
        /// any SetData overload. Otherwise a new view is created from the cached prefab under
        /// _parent, and data is passed through to OnInit.
        /// </summary>
        public static Panle_SelectCardFromFight Init(Transform _parent, object data = null)
        {
            if (GameStaticData.IsWatchCombat)
            {
                return null;
            }

            if (mgeObj == null) //如果未加载
            {
                mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_SelectCardFromFight.prefab"); //加载Prefab 
            }
            return ViewFactory.Create<Panle_SelectCardFromFight>(mgeObj, _parent, data);
        }
        #endregion

        public CombatManage combatManage;

        public SelectType selectType;
        /// <summary>
        /// OnClick_Cancel invokes this after the window has started closing. It may be null, and
        /// then cancelling only closes the panel.
        /// </summary>
        System.Action cancelEvent;
        /// <summary>
        /// Result callback for the effect and block modes. The int is 1 with the chosen items on a
        /// valid confirm, or 2 with a null list when an empty selection is allowed. The list passed
        /// is selectItemList itself, which CloseEffBox clears right after the call returns.
        /// </summary>
        public Action<int, List<SectorItem_Base>> btnEvent;
        /// <summary>
        /// Receives the chosen unit's card data in the tire mode and in both debug modes.
        /// </summary>
        public Action<CardData> tiredEvent;
        public Lorlania.FightEffectAction effectAction = null;
        public Lorlania.CardEffect cardEffect = null;
        string cid = null;
        public CanvasGroup canvasGroup;
        /// <summary>
        /// Start value for every alpha tween in WinAnim, whatever alpha the CanvasGroup actually
        /// has when the tween begins.
        /// </summary>
        public float currNum = 0;

        /// <summary>
        /// Holds the running fade so that a new WinAnim call can kill it before it starts another.
        /// </summary>
        Sequence colorTween;
        float colorAnimTime = .4f;
        /// <summary>
        /// Position of the current step within effectTargetDatas. SelectTypeInit reads it for the
        /// fight-cost rule, and the previous-step filter in SetData reads it as well.
        /// </summary>
        public int index = 0;
        public EffectTargetData effectTargetData = null;
        /// <summary>
        /// All steps of a multi-step target request. The cardList_select of step index-1 supplies
        /// the cards to exclude from the current step.
        /// </summary>
        List<EffectTargetData> effectTargetDatas = null;

        public bool isCanToSelect = false;

        //选择是必须的  还是可以不选择的   1:必须要选择   2:可不选择
        int selectType_must = 1;//1:必须要选择   2:可不选择
        /// <summary>
        /// Upper bound on picks, and also the exact count required when numType is 0.
        /// SelectTypeInit overwrites it from the effect, and SetData_Block forces it to 1.
        /// </summary>
        int maxNum = 1;//选择个数

        //选择个数限制类型  0:固定个数    1:选择最大值    2:选择最小值
        int numType = 0;

        //是否可以不选择
        bool canCancel = true;

        //防止连续点击事件
        bool isClick = false;

        #region 组件映射

        /// <summary>
        /// OnInit reads tran_img_hand, tran_text_title, tran_text_info and both button transforms
        /// without null checks, so these must be assigned before it runs. Only tran_hand is checked
        /// before use.
        /// </summary>
        Transform tran_btn_confirm;
        Transform tran_btn_cancel;
        Transform tran_text_title;
        Transform tran_text_info;
        Transform tran_hand;
        Transform tran_img_hand;

        //提示文档
        TextMeshProUGUI text_title;
        TextMeshProUGUI text_info;
        TextMeshProUGUI text_selectNum;
        Image img_hand;

        #endregion


        //全部目标
        List<CardData> cardDataList = null;
        /// <summary>
        /// Block-mode candidates held as board items. Unlike cardDataList it stores CombatCardChild
        /// objects, so SetCurrentItem can compare clicked items with them directly.
        /// </summary>
        List<CombatCardChild> combatCardList = null;

        /// <summary>
        /// Single selection for the tire and debug modes. The effect and block modes use
        /// selectItemList instead.
        /// </summary>
        CombatCardChild currentSelectItem = null;//当前选择的对象
        /// <summary>
        /// Selected board items for the effect and block modes. Every entry added in this class is
        /// a CombatCardChild, and CloseEffBox relies on that when it casts. The list is created
        /// once and cleared rather than replaced, so callbacks always receive this same instance.
        /// </summary>
        List<SectorItem_Base> selectItemList = new List<SectorItem_Base>();

        //阻挡窗口数据
        Lorlania.BlockNoticeResponse blockData = null;

        //上一个选中项
        Panle_SelectTroopCardItem old_itemUI = null;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // The cast uses as, so data of any other type leaves combatManage null, and later
            // calls through combatManage.combatDataManage would then throw.
            combatManage = data as CombatManage;

            img_hand = tran_img_hand.GetComponent<Image>();
            text_title = tran_text_title.GetComponent<TextMeshProUGUI>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();

            tran_btn_confirm.GetComponent<Button>().onClick.AddListener(OnClick_Confirm);
            tran_btn_cancel.GetComponent<Button>().onClick.AddListener(OnClick_Cancel);

            currentSelectItem = null;

            // Blocks other combat input and marks a selection window as open from the moment the
            // view is created. CloseWin restores both flags.
            FightStaticData.CanOperation = false;
            FightStaticData.isOpenSelectWin = true;

            FightDebug.Log($" -------------- currentSelectItem = {currentSelectItem}");
            canvasGroup = transform.GetComponent<CanvasGroup>();
            // The panel stays invisible until a SetData overload fades it in with WinAnim(1, ...).
            canvasGroup.alpha = 0;

            text_title.text = GameStaticData.GetWordValue(434);

            tran_btn_confirm.GetComponentInChildren<Text>().text = GameStaticData.GetWordValue(16);
            tran_btn_cancel.GetComponentInChildren<Text>().text = GameStaticData.GetWordValue(15);

        }

        /// <summary>
        /// Clears the global selection mode and detaches SetCurrentItem from the click event, so a
        /// destroyed panel is no longer called on later clicks. Removal goes through
        /// CombatDataManage.Self, while the block and effect modes subscribe through
        /// combatManage.combatDataManage.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            FightStaticData.OpenSelectType = SelectType.NULL;//关闭打开 筛选状态

            if (CombatDataManage.Self != null)
            {
                CombatDataManage.Self.clickItemEvent -= SetCurrentItem;
            }
        }

        #region 关闭窗口
        /// <summary>
        /// Restores input and the open-window flag immediately, even when fading, so the board is
        /// usable during the 0.4 s fade. Without animation the view is destroyed at once. With
        /// animation, Destroy runs from the tween's completion callback.
        /// </summary>
        public void CloseWin(bool _isAnim = false)
        {
            FightStaticData.CanOperation = true;
            FightStaticData.isOpenSelectWin = false;

            if (_isAnim == false)
            {
                Destroy();
                return;
            }

            WinAnim(0, Destroy);
        }
        #endregion

        #region 窗口打开动画

        /// <summary>
        /// Kill(false) stops the old tween without completing it, so the earlier tween's
        /// onComplete, such as a pending Destroy, never runs. If there is no CanvasGroup, nothing
        /// is animated and _event is never called.
        /// </summary>
        public void WinAnim(float _toAlpha, Action _event)
        {
            if (colorTween != null)
            {
                colorTween.Kill(false);
            }

            if (canvasGroup != null)
            {
                colorTween = DOTween.Sequence();

                // Drives alpha from currNum to _toAlpha over colorAnimTime seconds.
                colorTween.Append(DOTween.To(value => canvasGroup.alpha = value, currNum, _toAlpha, colorAnimTime));

                // Forces the exact end alpha before the callback runs, so the callback always sees
                // the final visual state.
                colorTween.onComplete = () =>
                {
                    canvasGroup.alpha = _toAlpha;
                    _event?.Invoke();
                };
            }
        }
        #endregion

        #region set方法

        /// <summary>
        /// Shows the card's icon at a fixed 180x180 size. When no icon is found, the hand image
        /// keeps whatever it showed before. If the hand transform or image is missing, nothing
        /// happens.
        /// </summary>
        public void SetCardHand(CardData _carddata)
        {
            if (tran_hand == null)
            {
                return;
            }
            if (img_hand == null)
            {
                return;
            }

            // _carddata is not null-checked, so a null card throws here.
            Sprite _sp = CardDataTool.GetCardIcon<Sprite>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon);
            if (_sp != null)
            {
                img_hand.sprite = _sp;
                tran_hand.GetComponent<RectTransform>().sizeDelta = Vector2.one * 180;
                tran_hand.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Unlike the CardData overload, this one sizes the image to the sprite's native size.
        /// </summary>
        public void SetCardHand(Sprite _sptite)
        {
            if (tran_hand == null)
            {
                return;
            }
            if (img_hand == null)
            {
                return;
            }
            if (_sptite != null)
            {
                img_hand.sprite = _sptite;
                img_hand.SetNativeSize();
                tran_hand.gameObject.SetActive(true);
            }
        }

        //根据效果，设置对应的提示 
        public virtual void SetTitle(Lorlania.CardEffect _cardEffect)
        {
			FightDebug.Log(" --------- ************* 根据效果动作  设置标题显示内容 _cardEffect = " + _cardEffect);

            if (_cardEffect == null)
            {
                return;
            }
            // Only the first id in the comma-separated TargetActivationId is used, and int.Parse
            // throws if that id is not numeric.
            var _tarActData = GameStaticData.GetTargetActivation(int.Parse(_cardEffect.TargetActivationId.Split(',')[0]));
            // Activation names are compared with the lowercase enum name, so ActionType.SACRIFICE
            // matches "sacrifice". Activations that match no branch leave the title and condition
            // texts unchanged.
            if (_tarActData != null)
            {
                //选择区域
                if (_tarActData.TargetActivation_ == ActionType.ADD_STATUS.ToString().ToLower())
                {
                    //调动 
                    SetCondition(GameStaticData.GetWordValue(625));
                }
                else if (_tarActData.TargetActivation_ == ActionType.SPECIAL_SUMMON.ToString().ToLower())
                {
                    SetCondition(GameStaticData.GetWordValue(625));
                }
                else if (_tarActData.TargetActivation_ == ActionType.SACRIFICE.ToString().ToLower())
                {
                    // Relies on maxNum already having been set by SelectTypeInit. With maxNum 2,
                    // every "X" in the text becomes "2".
                    string _str = GameStaticData.GetWordValue(726);
                    _str = _str.Replace("X", maxNum.ToString());
                    SetCondition(_str);
                }
                else if (_tarActData.TargetActivation_ == ActionType.AREA_MOVE.ToString().ToLower())
                {
                    // TargetParameter values other than "1" to "5" set no title.
                    if (_tarActData.TargetParameter == "1")
                    {
                        //区域1	【手牌区】
                        SetTitle(GameStaticData.GetWordValue(33));
                    }
                    else if (_tarActData.TargetParameter == "2")
                    {
                        //区域2	【除外区】
                        SetTitle(GameStaticData.GetWordValue(33));
                    }
                    else if (_tarActData.TargetParameter == "3")
                    {
                        //区域3	【墓地】
                        SetTitle(GameStaticData.GetWordValue(33));
                    }
                    else if (_tarActData.TargetParameter == "4")
                    {
                        //区域4	【卡组】
                        SetTitle(GameStaticData.GetWordValue(33));
                    }
                    else if (_tarActData.TargetParameter == "5")
                    {
                        //区域5	【调度区】
                        SetTitle(GameStaticData.GetWordValue(33));
                    }
                }
            }
        }

        /// <summary>
        /// Concatenating with "" turns a null detail string into an empty one, so callers get a
        /// non-null string. _cardEffect itself must not be null.
        /// </summary>
        public string GetConditionStr(Lorlania.CardEffect _cardEffect)
        {
            return "" + CardDataTool.GetDetailStr(_cardEffect.TargetDetail);
        }

        #endregion

        #region 外部 设置数据

        /// <summary>
        /// 设置数据  阻挡窗口
        /// </summary>
        /// <param name="_blockData">阻挡数据</param>
        /// <param name="_cardList">阻挡卡牌</param>
        /// <param name="_event"></param>
        /// <param name="_cancelEvent"></param>
        public void SetData_Block(Lorlania.BlockNoticeResponse _blockData, List<CombatCardChild> _cardList, Action<int, List<SectorItem_Base>> _event, Action _cancelEvent)
        {
            // Published globally for the lifetime of this selection, and OnDestroy resets it to
            // NULL.
            FightStaticData.OpenSelectType = SelectType.Block;//选择随从阻挡

            selectType = SelectType.Block;
            btnEvent = _event;
            cancelEvent = _cancelEvent;

            // Re-arms the double-click guard for this new selection.
            isClick = false;

            blockData = _blockData;
            combatCardList = _cardList;
            canCancel = true;

            numType = 0;
            maxNum = 1;
            selectType_must = 4;//选发

            Debug.Log($" --------------  设置阻挡窗口  ------- _cardList.Count = {_cardList.Count}");

            // With a single candidate, the blocker is preselected and its arrow is drawn.
            // SetCurrentItem then ignores every click, so the player can only confirm that blocker
            // or cancel.
            if (_cardList.Count == 1)//只有一个可阻挡
            {
                //【必发】选择以下随从之一进行阻挡
                SetTitle(GameStaticData.GetWordValue(671));//选择以下随从之一进行阻挡

                CombatCardChild _combatItem = _cardList[0];

                _combatItem.SetSelect(true);
                selectItemList.Add(_combatItem);
                // The arrow runs from the blocker's board position to blockData.DefSite, so
                // blockData must be set before this point.
                combatManage.combatDataManage.SetPosArrowShow(_combatItem.playerType, _combatItem.posIndex, blockData.DefSite, true);
            }
            else
            {
                //【选发】选择以下随从之一进行阻挡
                SetTitle(GameStaticData.GetWordValue(670));//选择以下随从之一进行阻挡

                // With several candidates, each one gets the hint effect and nothing is
                // preselected.
                for (int i = 0; i < combatCardList.Count; i++)
                {
                    CardData _tarCardData = combatCardList[i].cardData;
                    CombatDataManage.Self.FightTiredInit(_tarCardData.playerType, _tarCardData.fightSite, _tarCardData.isBig);
                }
            }

            // Shown in the hand slot at native size through the Sprite overload of SetCardHand.
            Sprite _sp = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop03_3.png");//盾牌阻挡箭头图标

            SetCardHand(_sp);
            SetCondition("");

            // Subscribed last, after all block state is ready, so no click can arrive against
            // half-set fields. OnDestroy removes this handler.
            combatManage.combatDataManage.clickItemEvent += SetCurrentItem;

            WinAnim(1, null);
        }

        /// <summary>
        /// 交火阶段  数据
        /// </summary>
        /// <param name="_cardEffect">发动效果</param>
        /// <param name="_cardList">作用卡牌</param>
        /// <param name="_event">选卡确定回调</param>
        /// <param name="_cancelEvent">选卡取消回调</param>
        public void SetData(Lorlania.CardEffect _cardEffect, List<CardData> _cardList, Action<int, List<SectorItem_Base>> _event, Action _cancelEvent)
        {
            FightStaticData.OpenSelectType = SelectType.FromFight;//从交火阶段 筛选卡牌

            selectType = SelectType.FromFight;

            cardEffect = _cardEffect;
            btnEvent = _event;
            cancelEvent = _cancelEvent;

            isClick = false;

			FightDebug.Log(" ---- SetData ---- " + (cancelEvent == null));

            // Must run before SetTitle, because the sacrifice title reads maxNum and
            // SelectTypeInit is what sets it.
            SelectTypeInit(cardEffect);
            SetTitle(_cardEffect);

            // Assigned before SetTiShiEff, which returns early when the list is null.
            cardDataList = _cardList;

            SetTiShiEff();

            // When no effect card is current, the hand slot is left as it was.
            if (CombatManage.Self != null && CombatManage.Self.currEffCard != null)
            {
                SetCardHand(CombatManage.Self.currEffCard);
            }

            combatManage.combatDataManage.clickItemEvent += SetCurrentItem;

            WinAnim(1, null);
        }

        /// <summary>
        /// 交火阶段  数据
        /// </summary>
        /// <param name="_cardEffect"></param>
        /// <param name="_cardList"></param>
        /// <param name="_event"></param>
        /// <param name="_cancelEvent"></param>
        public void SetData(string _cid, int _index, Lorlania.CardEffect _cardEffect, List<EffectTargetData> _effectTargetDatas, Action<int, List<SectorItem_Base>> _event, Action _cancelEvent)
        {
            FightStaticData.OpenSelectType = SelectType.FromFight;//从交火阶段 筛选卡牌

            selectType = SelectType.FromFight;

            cid = _cid;
            index = _index;
            effectTargetDatas = _effectTargetDatas;

            cardEffect = _cardEffect;
            btnEvent = _event;
            cancelEvent = _cancelEvent;

            isClick = false;

            // The fade starts before the data is set up. The tween only changes alpha, so the
            // order does not affect the filtering below.
            WinAnim(1, null);
            // _index must be a valid index into _effectTargetDatas, or this line throws.
            // cardDataList is the same list object as the step's cardList, so the removals below
            // also change the stored step data.
            effectTargetData = _effectTargetDatas[_index];
            cardDataList = _effectTargetDatas[_index].cardList;

            combatManage.combatDataManage.clickItemEvent += SetCurrentItem;

            // effectTargetData and index are assigned above because SelectTypeInit reads both of
            // them for the fight-cost rule.
            SelectTypeInit(cardEffect);
            SetTitle(_cardEffect);
            SetTiShiEff();

            if (CombatManage.Self != null && CombatManage.Self.currEffCard != null)
            {
                SetCardHand(CombatManage.Self.currEffCard);
            }

            FightDebug.Log($" ------------ effectTargetData.cardList.Count =  cardDataList.Count =  {cardDataList.Count}");

            //特殊赋值
            if (cardEffect.Id == 52)
            {
                // Effects 52 and 53 replace the title and condition text that SetTitle produced,
                // so this block must stay after the SetTitle call.
                text_title.text = GameStaticData.GetWordValue(626);//【选择】带有【战斗区】的未经过战役的牌组上的随从
                text_info.text = GameStaticData.GetWordValue(674);//选择对象
            }
            else if (cardEffect.Id == 53)
            {
                text_title.text = GameStaticData.GetWordValue(672);//【选择】【装备区】的随从牌
                text_info.text = GameStaticData.GetWordValue(673);//选择对象
            }

            // For any step after the first whose TargetDefault contains no_before_effect_target,
            // cards picked in the previous step are removed from the candidates. Example: step 0
            // picked A and step 1 offers A and B, so only B remains.
            if (_index > 0)
            {
                if (cardEffect.TargetDefault.Contains(CustomType.no_before_effect_target.ToString()))
                {
                    //当前筛选的效果索引  不等于 0
                    //获取请求下标索引-1的 已选择的卡牌
                    List<CardData> _lastCardList = _effectTargetDatas[_index - 1].cardList_select;
                    //剔除掉 本地列表里边，与已选择列表重复的项
                    if (_lastCardList != null)
                    {
                        for (int i = 0; i < _lastCardList.Count; i++)
                        {
                            CardData _carddata = _lastCardList[i];
                            if (cardDataList.Contains(_carddata))
                            {
                                cardDataList.Remove(_carddata);
                            }
                        }
                    }
                }
            }

            // int.Parse throws when CardEffectShowid is not numeric.
            int currEffectID = int.Parse(cardEffect.CardEffectShowid);
            //只有效果1  效果2 符合以下条件时才进行 筛选
            if (FightStaticData.EffectIDList_firstSelect.Contains(currEffectID))
            {
                //当前发动的完整数据
                CardData _allCardData = FightStaticData.GetAllFightCard(_cid);
                //发动包含了多个效果
                List<Lorlania.CardEffect> _allEffectList = GameStaticData.GetCardEff_ID(cardEffect.CardEffectShowid);
                //要包含两个效果
                if (_allEffectList.Count > 1)
                {
                    //每个效果 配置的目标
                    List<CardData> _tarCardList1 = _allCardData.GetEffectTarget(_allEffectList[0]);
                    // Only the first two effects of the group are read, and the group must contain
                    // at least two for this block to run.
                    List<CardData> _tarCardList2 = _allCardData.GetEffectTarget(_allEffectList[1]);

                    int _minCost1 = CardDataTool.GetListMinCost(_tarCardList1);
                    // Candidates cheaper than the minimum cost of the second effect's targets are
                    // dropped. Example: if that minimum is 3, a cost-2 candidate is removed, while
                    // cost-3 and cost-5 candidates stay.
                    int _minCost2 = CardDataTool.GetListMinCost(_tarCardList2);
                    //剔除 比  消耗能量  较大的牌
                    List<CardData> _Remove = new List<CardData>(cardDataList);
                    // Iterates over a copy, so removing from cardDataList does not shift the
                    // indices being walked.
                    for (int i = 0; i < _Remove.Count; i++)
                    {
                        CardData _tarCard = _Remove[i];
                        if (_tarCard.Cost < _minCost2)
                        {
                            if (cardDataList.Contains(_tarCard))
                            {
                                cardDataList.Remove(_tarCard);
                            }
                        }
                    }
                }
            }
            FightStaticData.isOpenSelectWin = true;
        }

        /// <summary>
        /// 疲劳 选择卡牌
        /// </summary>
        /// <param name="_event"></param>
        /// <param name="_cancelEvent"></param>
        public void SetData(Action<CardData> _event, Action _cancelEvent)
        {
            FightDebug.Log(" ------------ 设置疲劳  选择卡牌  --------------- ");

            // Tire mode has no card effect and no candidate list. SetCurrentItem judges each
            // clicked unit as it arrives.
            FightStaticData.OpenSelectType = SelectType.TiredFromFight;//从交火阶段 筛选卡牌

            selectType = SelectType.TiredFromFight;

            cancelEvent = _cancelEvent;
            // tiredEvent, not btnEvent, receives the result in this mode.
            tiredEvent = _event;

            canCancel = true;//可以取消

            isClick = false;
            SetCondition("");

            // Subscribes through CombatDataManage.Self behind a null check, unlike the effect
            // modes, which subscribe through combatManage.
            if (CombatDataManage.Self != null)
            {
                CombatDataManage.Self.clickItemEvent += SetCurrentItem;
            }

            WinAnim(1, null);
        }

        /// <summary>
        /// Also reactivates the title object in case it was hidden.
        /// </summary>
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

        #endregion

        //设置提示特效
        public void SetTiShiEff()
        {
            // Opens hint effects only for candidates on the melee or range site, and other
            // candidates get none. A null list or a missing board manager does nothing.
            if (cardDataList == null)
            {
                return;
            }
            if (CombatDataManage.Self == null)
            {
                return;
            }

            for (int i = 0; i < cardDataList.Count; i++)
            {
                CardData _tarCardData = cardDataList[i];
                if (cardDataList[i].fightCard.CardOnSite == (int)CombatEum.FightSite.Melee || cardDataList[i].fightCard.CardOnSite == (int)CombatEum.FightSite.Range)
                {
                    CombatDataManage.Self.FightTiredInit(_tarCardData.playerType, _tarCardData.fightSite, _tarCardData.isBig);
                }
            }
        }
        //某单行 设置提示特效
        public void OpenEff_TiShi(CombatCardChild _carddata)
        {
            // Reopens the hint for a deselected item, using the same melee/range rule as
            // SetTiShiEff.
            if (_carddata == null)
            {
                return;
            }
            if (CombatDataManage.Self == null)
            {
                return;
            }

            if (_carddata.cardData.fightCard.CardOnSite != (int)CombatEum.FightSite.Melee && _carddata.cardData.fightCard.CardOnSite != (int)CombatEum.FightSite.Range)
            {
                return;
            }
            CombatDataManage.Self.FightTiredInit(_carddata.playerType, _carddata.cardData.fightSite, _carddata.cardData.isBig);
        }
        public void CloseEff_TiShi(CombatCardChild _carddata)
        {
            // Hides the hint on a newly selected item. It hides by player and site, without the
            // size flag that is used when opening.
            if (_carddata == null)
            {
                return;
            }
            if (CombatDataManage.Self == null)
            {
                return;
            }

            if (_carddata.cardData.fightCard.CardOnSite != (int)CombatEum.FightSite.Melee && _carddata.cardData.fightCard.CardOnSite != (int)CombatEum.FightSite.Range)
            {
                return;
            }
            CombatDataManage.Self.HideFightTired(_carddata.playerType, _carddata.cardData.fightSite);
        }

        void SetFightPosShow(List<CardData> _list)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].posType == AreaType.Fight)
                {
                    CardDataTool.SetTransformLayer(combatManage.combatDataManage.GetPosTransform(_list[i].playerType, _list[i].fightSite), "SecletTarget");
                }
            }
        }

        /// <summary>
        /// Board click handler. The branch depends on selectType, and a click in any mode not
        /// listed here is ignored.
        /// </summary>
        void SetCurrentItem(CombatCardChild _item)
        {
            if (selectType == SelectType.FightDebugCorrectionValue)
            {
                // Null clicks and opponent units are ignored. The clicked own unit becomes the
                // single selection.
                if (_item == null || _item.playerType == CombatEum.PlayerType.other)
                {
                    FightDebug.Log(" ----------- *********  对方卡牌 **********   ");
                    return;
                }

                currentSelectItem = _item;

                currentSelectItem.SetSelect(true);
                return;
            }

            if (selectType == SelectType.FightDebugTiredFromFight)
            {
                if (_item == null || _item.playerType == CombatEum.PlayerType.other)
                {
                    FightDebug.Log(" ----------- *********  对方卡牌 **********   ");
                    return;
                }

                // A unit that is not yet tired (tiredState other than 2) is accepted only when
                // IsFightDebug is 0. Otherwise the unit must already be tired.
                if (_item.cardData.tiredState != 2)
                {
                    //随从牌 还没疲劳  需要先疲劳 再重置
                    if (GameStaticData.IsFightDebug != 0)
                    {
                        return;
                    }
                }

                // Deselects the previous pick so that only one unit stays highlighted.
                if (currentSelectItem != null)
                {
                    currentSelectItem.SetSelect(false);
                }

                currentSelectItem = _item;

                currentSelectItem.SetSelect(true);
                return;
            }

            //现在选疲劳的
            if (selectType == SelectType.TiredFromFight)
            {
                if (_item == null || _item.playerType == CombatEum.PlayerType.other)
                {
                    FightDebug.Log(" ----------- *********  对方卡牌 **********   ");
                    return;
                }

                // Units that are already tired (tiredState 2) and units not on the melee site are
                // rejected.
                if (_item.cardData.tiredState == 2)
                {
                    return;
                }
                if (_item.cardData.fightCard.CardOnSite != (int)CombatEum.FightSite.Melee)
                {
                    return;
                }
                // The click itself completes the choice, without waiting for confirm. isClick
                // blocks further clicks while the window fades out.
                if (isClick)
                {
                    return;
                }
                isClick = true;
                if (CombatDataManage.Self != null)
                {
                    CombatDataManage.Self.HideFightTired();

                    CombatDataManage.Self.CloseBoxEff(_item.playerType, _item.posIndex);
                }

                // The window closes, the callback receives the card, and then CloseEffBox clears
                // the selection. The clicked item is marked selected afterwards, so its highlight
                // survives the clear.
                CloseWin(true);
                tiredEvent?.Invoke(_item.cardData);

                CloseEffBox();

                _item.SetSelect(true);
                return;
            }

            if (selectType == SelectType.FromFight)
            {
                // When the troop panel is not open and the clicked unit carries troops, the choice
                // is handed to the troop selection with SelectFightCard as its callback. The board
                // item itself is not toggled.
                if (Panle_SelectTroopCard.Self == null && _item.troopsList.Count > 0)
                {
                    //有碉堡  进入随机候选伤害
                    CombatManage.Self.SelectTargetFromFight_Troops(_item.cardData, cardDataList, selectItemList, SelectFightCard);

                    return;
                }

                // Only units whose card data is among the filtered candidates can be toggled, and
                // clicking any other unit shows a hint.
                if (cardDataList.Contains(_item.cardData))
                {
                    // Single-select: clicking another candidate swaps the pick, and clicking the
                    // same one clears it. Example: A is selected and B is clicked, so A is
                    // deselected with its hint reopened, and B is selected with its hint hidden.
                    if (maxNum == 1)//单选
                    {
                        if (selectItemList.Count >= 1)
                        {
                            if (selectItemList.Contains(_item) == false)
                            {
                                CombatCardChild _item_Old = selectItemList[0] as CombatCardChild;
                                //之前选择的项  表示取消
                                _item_Old.SetSelect(false);
                                selectItemList.Remove(_item_Old);

                                OpenEff_TiShi(_item_Old);

                                //新选择项  选中状态
                                _item.SetSelect(true);
                                selectItemList.Add(_item);

                                CloseEff_TiShi(_item);
                            }
                            else
                            {
                                //重复点击  取消选择
                                _item.SetSelect(false);
                                selectItemList.Remove(_item);

                                OpenEff_TiShi(_item);
                            }
                        }
                        else
                        {
                            //没有点击 新增
                            _item.SetSelect(true);
                            selectItemList.Add(_item);

                            CloseEff_TiShi(_item);
                        }
                    }
                    else//多选  点击  和  反选
                    {
                        if (selectItemList.Contains(_item))
                        {
                            _item.SetSelect(false);
                            selectItemList.Remove(_item);

                            OpenEff_TiShi(_item);
                        }
                        else
                        {
                            // Multi-select refuses additions once the count reaches maxNum.
                            // Example: with maxNum 2 and two already picked, a third click only
                            // shows the hint.
                            if (selectItemList.Count >= maxNum)
                            {
                                FightDebug.Log("  选择目标已达到最大个数 ");
                                CombatManage.Self.OpenHint(GameStaticData.GetWordValue(666));//666选择目标已达到最大个数     
                                return;
                            }

                            _item.SetSelect(true);
                            selectItemList.Add(_item);

                            CloseEff_TiShi(_item);
                        }
                    }

                    // Runs after every accepted toggle, but not after an over-limit refusal, which
                    // returns before reaching it.
                    SetSelectNum(selectItemList.Count);
                }
                else
                {
                    FightDebug.Log("  不包含在筛选出来的目标里边 ----- ");
                    if (CombatManage.Self != null)
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(675));//675 不满足条件
                    }
                }
            }
            else if (selectType == SelectType.Block)
            {
                //阻挡状态
                if (combatCardList != null && combatCardList.Count == 1)//一个是 没得选择
                {
                    return;
                }

                // combatCardList is set only by SetData_Block, so this branch expects that call to
                // have run.
                if (combatCardList.Contains(_item))
                {
                    // A block allows one blocker. It uses the same swap and toggle behavior as
                    // single-select effect mode, and the arrow is redrawn to match each change.
                    if (selectItemList.Count >= 1) //一个位置
                    {
                        if (selectItemList.Contains(_item) == false)
                        {
                            CombatCardChild _item_Old = selectItemList[0] as CombatCardChild;
                            //之前选择的项  表示取消
                            _item_Old.SetSelect(false);
                            selectItemList.Remove(_item_Old);

                            OpenEff_TiShi(_item_Old);

                            CloseEff_TiShi(_item);

                            //新选择项  选中状态
                            _item.SetSelect(true);
                            selectItemList.Add(_item);

                            SetBlockArrow(_item);
                        }
                        else
                        {
                            //重复点击  取消选择
                            _item.SetSelect(false);
                            selectItemList.Remove(_item);

                            SetBlockArrow(null);

                            CloseEff_TiShi(_item);
                        }
                    }
                    else
                    {
                        //没有点击 新增
                        _item.SetSelect(true);
                        selectItemList.Add(_item);

                        SetBlockArrow(_item);

                        CloseEff_TiShi(_item);
                    }
                    SetSelectNum(selectItemList.Count);
                }
                else
                {
                    FightDebug.Log("  不包含在筛选出来的目标里边 ----- ");
                    if (CombatManage.Self != null)
                    {
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(675));//675 不满足条件
                    }
                }
            }
        }

        //设置阻挡时箭头显示
        public void SetBlockArrow(CombatCardChild _combatItem)
        {
            // Clears every block arrow first, so passing null simply removes them. A non-null item
            // gets one arrow to blockData.DefSite.
            combatManage.combatDataManage.CloseBlockArrow(true);

            if (_combatItem != null)
            {
                combatManage.combatDataManage.SetPosArrowShow(_combatItem.playerType, _combatItem.posIndex, blockData.DefSite, true);
            }
        }

        /// <summary>
        /// 选择碉堡上的随从卡回调
        /// </summary>
        /// <param name="_item"></param>
        public void SelectFightCard(Panle_SelectTroopCardItem _item)
        {
            // Callback from the troop selection. The troop item's card is mapped back to its board
            // item by player and ID, and selection then follows the same single/multi rules as
            // SetCurrentItem.
            if (cardDataList.Contains(_item.cardData))
            {
                CombatCardChild _combatItem = CombatDataManage.Self.GetCardChild(_item.cardData.playerType, _item.cardData.ID);

                if (maxNum == 1)//单选
                {
                    if (selectItemList.Count >= 1)
                    {
                        if (selectItemList.Contains(_combatItem) == false)
                        {
                            CombatCardChild _item_Old = selectItemList[0] as CombatCardChild;
                            //之前选择的项  表示取消
                            _item_Old.SetSelect(false);
                            selectItemList.Remove(_item_Old);

                            OpenEff_TiShi(_item_Old);

                            //新选择项  选中状态
                            _combatItem.SetSelect(true);
                            selectItemList.Add(_combatItem);

                            CloseEff_TiShi(_combatItem);

                            // old_itemUI tracks the highlighted troop-list entry in single-select
                            // mode, so that a swap un-highlights the previous one.
                            if (old_itemUI != null)
                            {
                                old_itemUI.SetSelect_Troop(false);
                            }
                            old_itemUI = _item;
                            old_itemUI.SetSelect_Troop(true);
                        }
                        else
                        {
                            //重复点击  取消选择
                            _combatItem.SetSelect(false);
                            selectItemList.Remove(_combatItem);
                            OpenEff_TiShi(_combatItem);

                            _item.SetSelect_Troop(false);
                            old_itemUI = null;
                        }
                    }
                    else
                    {
                        //没有点击 新增
                        _combatItem.SetSelect(true);
                        selectItemList.Add(_combatItem);
                        CloseEff_TiShi(_combatItem);

                        old_itemUI = _item;
                        old_itemUI.SetSelect_Troop(true);
                    }
                }
                else//多选  点击  和  反选
                {
                    if (selectItemList.Contains(_combatItem))
                    {
                        _combatItem.SetSelect(false);
                        selectItemList.Remove(_combatItem);
                        OpenEff_TiShi(_combatItem);

                        _item.SetSelect_Troop(false);
                    }
                    else
                    {
                        if (selectItemList.Count >= maxNum)
                        {
                            FightDebug.Log("  选择目标已达到最大个数 ");
                            CombatManage.Self.OpenHint(GameStaticData.GetWordValue(666));//666选择目标已达到最大个数     
                            return;
                        }

                        _combatItem.SetSelect(true);
                        selectItemList.Add(_combatItem);
                        CloseEff_TiShi(_combatItem);

                        _item.SetSelect_Troop(true);
                    }
                }

                if (CombatManage.Self != null && CombatManage.Self.panle_SelectTroopCard != null)
                {
                    // Shows how many picks remain. Example: maxNum 3 with 1 picked shows 2.
                    CombatManage.Self.panle_SelectTroopCard.SetNumShow(maxNum - selectItemList.Count);
                }
                SetSelectNum(selectItemList.Count);
            }
            else
            {
                FightDebug.Log("  不包含在筛选出来的目标里边 ----- ");
                if (CombatManage.Self != null)
                {
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(675));//675 不满足条件
                }
            }
        }

        #region 根据 效果中的 选择项  确认   最大可选择个数 结算类型  是否必须选择

        void SelectTypeInit(Lorlania.CardEffect _cardEffect)
        {
            // Derives maxNum, numType, canCancel, selectType_must and the cancel button's
            // visibility from the effect. Later branches override the button visibility set by
            // earlier ones.
            FightDebug.Log(" ------- ********** SelectTypeInit ----- " + _cardEffect);
            // Example: "a:max-2" gives "max-2" after the colon and then ["max","2"]. So maxNum is
            // 2, canCancel is false with the cancel button hidden, and numType is 1. A third dash
            // part, as in "max-2-x", allows cancelling instead. The part after the colon needs at
            // least one dash, or this throws.
            string[] _strs = _cardEffect.TargetObjectChoose.Split(':');
            if (_strs.Length > 1)
            {
                FightDebug.Log(" +++++++++++ ------------- _strs[1] = " + _strs[1]);

                string[] _strs1 = _strs[1].Split('-');

                //选择个数限制类型
                maxNum = int.Parse(_strs1[1]);

                if (_strs1.Length >= 3)
                {
                    canCancel = true;
                    tran_btn_cancel.gameObject.SetActive(true);
                }
                else
                {
                    canCancel = false;
                    tran_btn_cancel.gameObject.SetActive(false);
                }
            }
            // With no ':' in TargetObjectChoose (e.g. an empty value) the count stays 1 and
            // numType 0, so exactly one target is picked.
            if (_strs.Length > 1 && _strs[1].Contains("max"))
            {
                numType = 1;
            }
            else if (_strs.Length > 1 && _strs[1].Contains("min"))
            {
                numType = 2;
            }

            // GetTargetActivation must return an entry, because _tarAct is used without a null
            // check.
            Lorlania.TargetActivation _tarAct = GameStaticData.GetTargetActivation(int.Parse(_cardEffect.TargetActivationId.Split(',')[0]));
            // Sacrifice keeps the cancel button visible and sets selectType_must to 3. The
            // empty-confirm path does not treat 3 as optional, so whether an empty confirm passes
            // depends on canCancel.
            if (_tarAct.TargetActivation_.Contains("sacrifice"))
            {
                FightDebug.Log(" ************** sacrifice ");
                //献祭单独字段调用
                selectType_must = 3;
                tran_btn_cancel.gameObject.SetActive(true);

                SetSelectNum(0);
            }
            else
            {
                FightDebug.Log($" ****************  index = {index}");
                if (effectTargetData != null)
                {
                    FightDebug.Log(" ****************  effectTargetData.isFightCoass = " + effectTargetData.isFightCoass);
                }
                // For a fight-cost effect at any step after the first, the pick is mandatory and
                // cancelling is disabled.
                if (effectTargetData != null && effectTargetData.isFightCoass && index > 0)
                {
                    FightDebug.Log(" ****************  22222222222 ");
                    //费用相关  第一次选择项  不能取消   一定要选择
                    canCancel = false;
                    selectType_must = 1;
                    tran_btn_cancel.gameObject.SetActive(false);
                }
                else if (_cardEffect.EffectType.Contains("betfair") || _cardEffect.EffectTypeExtend.Contains("betfair"))
                {
                    // Effects tagged betfair in either type field hide cancel and require a pick.
                    // canCancel keeps the value it got from the parse above.
                    FightDebug.Log(" ************** trigger ");

                    selectType_must = 1;
                    tran_btn_cancel.gameObject.SetActive(false);
                }
                else
                {
                    // Every other effect is optional, and selectType_must 2 lets an empty confirm
                    // report code 2.
                    selectType_must = 2;
                    tran_btn_cancel.gameObject.SetActive(true);
                }
            }

            FightDebug.Log($" ************** selectType_must = {selectType_must}");
        }
        #endregion

        #region 设置 已选择卡牌  显示
        //设置 已选择卡牌  数量文本
        public void SetSelectNum(int _num)
        {
            // Formats the count as picked/max, for example "1/3".
            string _str = _num + "/" + maxNum;

            Debug.Log(" -----------  _str = " + _str);
        }
        #endregion
        #region 确认按钮
        /// <summary>
        /// Validates the pick for the current mode and reports it. A refusal shows a hint and
        /// leaves the window open with its selection intact.
        /// </summary>
        void OnClick_Confirm()
        {
            FightDebug.Log(" ---- 确定按钮 ---- ");
            // Hints are hidden before any check, so they disappear even when confirm is refused.
            if (CombatDataManage.Self != null)
            {
                CombatDataManage.Self.HideFightTired();
            }

            // Both debug modes and tire mode require currentSelectItem. Each of them closes,
            // reports that unit's card through tiredEvent, then clears the selection.
            if (selectType == SelectType.FightDebugCorrectionValue)
            {
                if (currentSelectItem == null)
                {
                    FightDebug.Log("请选择要修正的单位");
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(676));//676 请选择要修正的单位
                    return;
                }

                if (isClick)
                {
                    return;
                }
                isClick = true;

                if (currentSelectItem != null)
                {
                    combatManage.combatDataManage.CloseBoxEff(currentSelectItem.playerType, currentSelectItem.posIndex);
                }

                CloseWin(true);
                tiredEvent?.Invoke(currentSelectItem.cardData);
                CloseEffBox();
                return;
            }

            if (selectType == SelectType.FightDebugTiredFromFight)
            {
                if (currentSelectItem == null)
                {
                    FightDebug.Log("请选择要重置的单位");
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(711));//711 请选择要重置的单位
                    return;
                }

                if (isClick)
                {
                    return;
                }
                isClick = true;

                if (currentSelectItem != null)
                {
                    combatManage.combatDataManage.CloseBoxEff(currentSelectItem.playerType, currentSelectItem.posIndex);
                }

                CloseWin(true);
                tiredEvent?.Invoke(currentSelectItem.cardData);
                CloseEffBox();
                return;
            }

            if (selectType == SelectType.TiredFromFight)
            {
                if (currentSelectItem == null)
                {
                    FightDebug.Log("请选择要疲劳的单位");
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(677));//677 请选择要疲劳的单位
                    return;
                }

                if (isClick)
                {
                    return;
                }
                isClick = true;

                if (currentSelectItem != null && CombatDataManage.Self != null)
                {
                    CombatDataManage.Self.CloseBoxEff(currentSelectItem.playerType, currentSelectItem.posIndex);
                }

                CloseWin(true);
                tiredEvent?.Invoke(currentSelectItem.cardData);
                CloseEffBox();
                return;
            }

            // A block needs a non-empty selection. numType 0 requires exactly maxNum and numType 2
            // requires at least maxNum. isClick is checked only after validation, so a refused
            // confirm can be retried.
            if (selectType == SelectType.Block)
            {
                //阻挡卡牌选择
                if (selectItemList != null && selectItemList.Count > 0)
                {
                    FightDebug.Log($" ---- 选择卡牌id ---- selectItemList.Count = {selectItemList.Count}");//随从卡的 data里边带有 怪物战场索引  和  绘制挂点索引
                                                                                                             //选择个数不满足
                    if (numType == 0 && selectItemList.Count != maxNum)
                    {
                        //不够选 提示
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(632));
                        return;
                    }

                    if (numType == 2 && selectItemList.Count < maxNum)
                    {
                        //不够选 提示
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(632));
                        return;
                    }


                    if (isClick)
                    {
                        return;
                    }
                    isClick = true;

                    CloseWin(true);
                    // The list passed is selectItemList, which CloseEffBox clears immediately
                    // afterwards, so a callback that keeps the list must copy it.
                    btnEvent?.Invoke(1, selectItemList);
                    CloseEffBox();

                    // Removes the block arrow only after the callback has run.
                    SetBlockArrow(null);
                }
                else
                {
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(678));
                }
            }
            else
            {
                // Effect mode uses the same count rules as Block. Example: numType 0, maxNum 2 and
                // one pick shows the hint and keeps the window open.
                if (selectItemList != null && selectItemList.Count > 0)
                {
                    FightDebug.Log($" ---- 选择卡牌id ---- selectItemList.Count = {selectItemList.Count}");//随从卡的 data里边带有 怪物战场索引  和  绘制挂点索引
                                                                                                             //选择个数不满足
                    if (numType == 0 && selectItemList.Count != maxNum)
                    {
                        //不够选 提示
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(632));
                        return;
                    }

                    if (numType == 2 && selectItemList.Count < maxNum)
                    {
                        //不够选 提示
                        CombatManage.Self.OpenHint(GameStaticData.GetWordValue(632));
                        return;
                    }


                    if (isClick)
                    {
                        return;
                    }
                    isClick = true;

                    CloseWin(true);
                    btnEvent?.Invoke(1, selectItemList);
                    CloseEffBox();
                }
                else
                {
                    // With an empty selection, either canCancel or selectType_must 2 reports code
                    // 2 with a null list. Otherwise a pick is mandatory and a hint is shown
                    // instead.
                    FightDebug.Log(" ---------- * canCancel = " + canCancel);

                    if (canCancel)
                    {
                        //可以取消
                        if (isClick)
                        {
                            return;
                        }
                        isClick = true;

                        FightDebug.Log(" ---------- * 最多选择几个 不选择 ");
                        CloseWin(true);
                        btnEvent?.Invoke(2, null);
                        CloseEffBox();
                        return;
                    }
                    else if (selectType_must == 2)
                    {
                        if (isClick)
                        {
                            return;
                        }
                        isClick = true;

                        FightDebug.Log(" ---------- * 选发 不触发 ");
                        CloseWin(true);
                        btnEvent?.Invoke(2, null);
                        CloseEffBox();
                        return;
                    }

                    FightDebug.Log(" ---------- * 必发 没目标 ");
                    CombatManage.Self.OpenHint(GameStaticData.GetWordValue(678));
                }
            }
        }
        #endregion

        #region 取消按钮
        /// <summary>
        /// Follows the same close, callback, clear order as confirm, then removes any block arrow
        /// and hides hints. The isClick guard means a cancel after a completed confirm does
        /// nothing.
        /// </summary>
        void OnClick_Cancel()
        {
            FightDebug.Log(" ---- 取消按钮 ---- " + (cancelEvent == null));
            if (isClick)
            {
                return;
            }
            isClick = true;

            CloseWin(true);
            cancelEvent?.Invoke();

            CloseEffBox();

            if (selectType == SelectType.Block)
            {
                SetBlockArrow(null);
            }

            if (CombatDataManage.Self != null)
            {
                CombatDataManage.Self.HideFightTired();
            }
        }
        #endregion

        /// <summary>
        /// Deselects and empties selectItemList, and deselects currentSelectItem without clearing
        /// the field.
        /// </summary>
        void CloseEffBox()
        {
            for (int i = 0; i < selectItemList.Count; i++)
            {
                (selectItemList[i] as CombatCardChild).SetSelect(false);
            }
            selectItemList.Clear();

            if (currentSelectItem != null)
            {
                //从交火区筛选 
                currentSelectItem.SetSelect(false);
            }
        }
    }
}
