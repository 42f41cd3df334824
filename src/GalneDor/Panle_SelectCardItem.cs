/*
 * Drives one selectable card in a card list panel: it builds the card face and its effect icons,
 * and turns pointer input into selection, hold-to-inspect, hover detail and dragging. A short
 * press ends in OnPointerUp calling OnClick_Select, which hands the item to the callback stored by
 * one of the SetCardData variants. Holding for 0.2 s instead opens the card detail through
 * CombatManage and suppresses that click. Drags are forwarded to the enclosing ScrollRect and,
 * unless the item is Alone or not draggable, move the card under the pointer and report the drop
 * through the same selection callback. Effect icons react only after SetEffectIconAnim enables
 * them.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 选择卡牌item
    /// </summary>
    public class Panle_SelectCardItem : SectorItem_Base
    {
        /// <summary>
        /// When false, a drag still scrolls the parent list, but the card is not moved and no drop
        /// is reported; Alone items still forward OnDragEvent.
        /// </summary>
        public bool isCanDrag = true;

        /// <summary>
        /// Set by the SetCardData variants; called on a short click and on a drop at the end of a
        /// drag.
        /// </summary>
        private Action<Panle_SelectCardItem> selsctEvent;  //事件
        public Action<Panle_SelectCardItem> onBeginDragEvent;  //拖拽开始事件

        public Action<CardData> event_OnPointerEnter;
        public Action<CardData> event_OnPointerExit;
        public Action<PointerEventData> OnDragEvent;


        /// <summary>
        /// Owning list; supplies dargItemParent during drags and is destroyed after an effect is
        /// launched.
        /// </summary>
        SectorShow_Base panleParent;     //所在父物体

        private RectTransform dargItemParent;   //拖拽放置父物体
        private Transform tran_list_eff;
        private GameObject tran_img_effItem;

        public SelectType selectType;     //选择方式

        /// <summary>
        /// Vertical spacing between stacked effect icons.
        /// </summary>
        private float effPos = 160f;

        private List<UI_EffIcon> effObjList;   //显示卡牌主动按钮
        
        /// <summary>
        /// True from drag start to drag end; OnClick_Select ignores clicks meanwhile.
        /// </summary>
        private bool isDraging;      //正在拖拽

        private bool isEnter = false;
        /// <summary>
        /// Tracks whether hover detail is shown, so that OnUpdate opens it only once.
        /// </summary>
        private bool isOpenInfo = false;   //是否展开

        /// <summary>
        /// Effect icon clicks are ignored until SetEffectIconAnim sets this.
        /// </summary>
        private bool isCanClickEff;

        /// <summary>
        /// Nearest ScrollRect above the item, found in OnInit; drag events are passed to it so that
        /// dragging a card still scrolls the list.
        /// </summary>
        private ScrollRect scrollRect_list;

        private bool canHuaDong = false;
        public Vector2 rectSize;

        /// <summary>
        /// 详情展示方式
        /// </summary>
        int winType;

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            rectTran = transform.GetComponent<RectTransform>();
            // rectSize is the base size that hover and press scale from and later restore.
            rectSize = rectTran.sizeDelta;

            AEventListener<PointerBeginDragEventListener>.Get(gameObject).onEvent += OnBeginDrag;
            AEventListener<PointerDragEventListener>.Get(gameObject).onEvent += OnDrag;
            AEventListener<PointerEndDragEventListener>.Get(gameObject).onEvent += OnEndDrag;
            AEventListener<PointerDownEventListener>.Get(gameObject).onEvent += OnPointerDown;
            AEventListener<PointerUpEventListener>.Get(gameObject).onEvent += OnPointerUp;
            scrollRect_list = transform.GetComponentInParent<ScrollRect>();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Stops any running tweens before the object goes.
            CloseTween();
        }

        /// <summary>
        /// Always removes the drag, enter and exit handlers. With _isRemoveClick it also removes
        /// down and up, which ends both click selection and hold-to-inspect.
        /// </summary>
        public void RemoveDragListener(bool _isRemoveClick = false)
        {
            AEventListener<PointerBeginDragEventListener>.Get(gameObject).onEvent -= OnBeginDrag;
            AEventListener<PointerDragEventListener>.Get(gameObject).onEvent -= OnDrag;
            AEventListener<PointerEndDragEventListener>.Get(gameObject).onEvent -= OnEndDrag;
            AEventListener<PointerEnterEventListener>.Get(gameObject).onEvent -= OnPointerEnter;
            AEventListener<PointerExitEventListener>.Get(gameObject).onEvent -= OnPointerExit;

            if (_isRemoveClick)
            {
                AEventListener<PointerDownEventListener>.Get(gameObject).onEvent -= OnPointerDown;
                AEventListener<PointerUpEventListener>.Get(gameObject).onEvent -= OnPointerUp;
            }
        }

        /// <summary>
        /// 添加效果图标区
        /// </summary>
        /// <param name="_cardData"></param>
        public override void SetEffData(CardData _cardData)
        {
            //根据卡牌数据 设置卡牌数据
            base.SetEffData(_cardData);

            // Returns after the base setup, so the placeholder id gets no effect icons.
            if (_cardData.cID == 999999)  //用于初始化  卡牌的id 无效跳过
            {
                return;
            }

            if (!string.IsNullOrEmpty(_cardData.cardProperty.EffectId))
            {
                // The icon prefab is loaded lazily and kept across calls.
                if (tran_img_effItem == null)
                {
                    tran_img_effItem = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_EffIcon.prefab");
                }

                // Cards whose Type1 is "2" return before any icon is made.
                if (_cardData.cardProperty.Type1 == "2")  //战场卡  效果是角色专属  //战场卡 不显示效果按钮
                {
                    return;
                }

                effObjList = new List<UI_EffIcon>();
                // EffectId is a comma-separated list of integer ids, and each one yields an icon
                // wired to OnClick_Eff. int.Parse throws if an entry is not a number.
                string[] propIdList = _cardData.cardProperty.EffectId.Split(',');
                for (int a = 0; a < propIdList.Length; a++)
                {
                    CardPropertyEffect cardPropertyEffect = GameStaticData.GetCardPropEff(int.Parse(propIdList[a]));
                    UI_EffIcon effIcon = ViewFactory.Create<UI_EffIcon>(tran_img_effItem, tran_list_eff); 
                    effIcon.SetData(cardPropertyEffect, OnClick_Eff);
                    effObjList.Add(effIcon);
                }

                //设置对应偏移量
                for (int a = effObjList.Count - 1; a >= 0; a--)
                {
                    // Stacks the icons upward by effPos; three icons sit at y 0, 160 and 320.
                    effObjList[a].transform.localPosition = new Vector3(0, effPos * a, 0);
                }
            }
        }

        /// <summary>
        /// Plays each icon's animation for this card's ID and then unlocks effect clicks.
        /// </summary>
        public void SetEffectIconAnim()
        {
            if (effObjList == null)
            {
                return;
            }

            for (int a = 0; a < effObjList.Count; a++)
            {
                effObjList[a].TestEffIconAnim(cardData.ID);
            }

            isCanClickEff = true;
        }

        void OnClick_Eff(CardPropertyEffect cardPropertyEffect)
        {
            FightDebug.Log("  点击效果按钮  UI  cardData.ID = " + cardData.ID);
            FightDebug.Log("  点击效果按钮  UI  cardPropertyEffect.Id = " + cardPropertyEffect.Id);

            // Guards in order: clicks must be unlocked, the card must be the local player's, it
            // must be the local player's turn, the card must not be exhausted (tiredState 2), and
            // the effect must be active for this card in FightStaticData.
            if (!isCanClickEff)    //当前状态能否点击效果按钮
            {
                return;
            }

            FightDebug.Log(" ----------- 启动效果点击  " + cardPropertyEffect.Id);

            if (cardData.playerType == CombatEum.PlayerType.other)
            {
                FightDebug.Log(" ----------- 启动效果点击  对手 卡牌  " + cardPropertyEffect.Id);
                return;
            }

            if (FightStaticData.operateType == CombatEum.PlayerType.other)         //非自己回合 按钮取消
            {
                FightDebug.Log(" ----------- 启动效果点击  不是自己回合  " + cardPropertyEffect.Id);
                return;
            }

            if (cardData.tiredState == 2)                                          //自身卡牌疲劳状态 按钮取消
            {
                FightDebug.Log(" ----------- 卡牌已疲劳  不能启动  " + cardPropertyEffect.Id);
                return;
            }

            if (!FightStaticData.isEffActivate(cardData.ID, cardPropertyEffect.Id))
            {
                FightDebug.Log(" -----------  没有激活  " + cardPropertyEffect.Id);
                return;
            }

            if (FightStaticData.isEffActivate(cardData.ID, cardPropertyEffect.Id))
            {
                FightDebug.Log(" ////////////////////////////////////////////////////// -------------------------------------------  激活  可以使用 ");
                List<EffectTargetData> targetList = new List<EffectTargetData>();
                // TestFightActivate_Start fills the target list, and CombatManage starts target
                // selection only when it returns true. The owning list is destroyed either way.
                if (cardData.TestFightActivate_Start(cardPropertyEffect.Id, out targetList))
                {
                    CombatManage.Self.SelectTarget(cardData.ID, targetList);
                }

                panleParent.Destroy();
            }
        }

        public void SetPointertEvent(Action<CardData> _eventEnter, Action<CardData> _eventExit)
        {
            event_OnPointerEnter = _eventEnter;
            event_OnPointerExit = _eventExit;
        }

        /// <summary>
        /// Owner, mode and callback are stored before the face and icons are built, since those
        /// steps read cardData.
        /// </summary>
        public void SetCardData(SectorShow_Base _panleParent, SelectType _selectType, CardData _data,
            Action<Panle_SelectCardItem> _selsctEvent)
        {
            cardData = _data;
            selectType = _selectType;
            selsctEvent = _selsctEvent;

            panleParent = _panleParent;

            SetCardBaseData(cardData);
            SetEffData(cardData);
        }

        public void SetCardData_Alone(SectorShow_Base _panleAlone, CardData _data, Action<Panle_SelectCardItem> _selsctEvent)
        {
            // Alone mode: drags only forward to OnDragEvent and never move the card or report a
            // drop.
            selectType = SelectType.Alone;

            panleParent = _panleAlone;
            cardData = _data;
            selsctEvent = _selsctEvent;

            SetCardBaseData(cardData);
            SetEffData(cardData);
        }

        public void SetCardData_Multi(SectorShow_Base _panleMulti, CardData _data, Action<Panle_SelectCardItem> _selsctEvent)
        {
            // Same as the generic setter with SelectType.Multi fixed.
            selectType = SelectType.Multi;

            panleParent = _panleMulti;
            cardData = _data;
            selsctEvent = _selsctEvent;

            SetCardBaseData(cardData);
            SetEffData(cardData);
        }

        /// <summary>
        /// 点击item
        /// </summary>
        public virtual void OnClick_Select()
        {
            // Blocks the click that OnBeginDrag triggers through OnPointerUp, because isDraging is
            // set first.
            if (isDraging)
            {
                return;
            }

            selsctEvent?.Invoke(this);
        }

        public void SetShowEff(bool _isShow)
        {
            // Animates the frame with the active colour and shows or hides the effect image to
            // match.
            EffKuangAnim(FightStaticData.color_KuangEff_Active, _isShow);

            if (tran_img_eff)
            {
                tran_img_eff.gameObject.SetActive(_isShow);
            }
        }

        public override void ShowCardInfo()
        {
            Debug.Log(" -------------  显示卡牌详情  ---------- ShowCardInfo ");
         
            isOpenInfo = true;

            // When an enter callback is set, the detail display is handed to it and none of the
            // local animation runs.
            if (event_OnPointerEnter != null)
            {
                event_OnPointerEnter(cardData);
                return;
            }

            // Growth factor is 1.2, or 1.8 for phone display. With a rectSize of 200 by 300,
            // sizeDelta becomes 240 by 360 (360 by 540 on phone). The scale also tweens to
            // oldScale times the factor over 0.1 s while rotation straightens to zero.
            float _scale = 1.2f;
            if (GameStaticData.configvo.isPhoneShow)
            {
                _scale = 1.8f;
            }

            Vector3 _toPosTop = rectTran.localPosition + Vector3.up * 60f;
            tran_CardEffInfo.localPosition = new Vector3(100, -40, 0);

            CloseTween();
            Vector3 _rotate = Vector3.zero;

            // The click overlay copies the card's current tilt before the card is straightened.
            tran_img_click.localEulerAngles = rectTran.localEulerAngles;
            tran_img_click.gameObject.SetActive(true);
       
            Debug.Log(" ---------- 99999999 ---  rectSize = " + rectSize);

            rectTran.sizeDelta = rectSize * _scale;

            float _animTime = 0.1f;
            Sequence _tween = DOTween.Sequence();
            _tween.Join(rectTran.DORotate(Vector3.zero, _animTime));
            _tween.Join(rectTran.DOScale(oldScale * _scale, _animTime));
            AddTween(_tween);


            tran_CardEffInfo.gameObject.SetActive(true);

            // Plays each effect info entry's animation when the list exists.
            if (effInfoList != null)
            {
                foreach (var item in effInfoList)
                {
                    item.Value.AnimPlay();
                }
            }
        }

        /// <summary>
        /// Reverses ShowCardInfo: it hands off to the exit callback when one is set; otherwise it
        /// restores rectSize, tweens the scale back to oldScale over 0.1 s and hides the overlay
        /// and info panel.
        /// </summary>
        public override void CloseCardInfo(bool isAnimColor = true)
        {
            isOpenInfo = false;

            if (event_OnPointerExit != null)
            {
                event_OnPointerExit(cardData);
                return;
            }

            CloseTween();
            rectTran.sizeDelta = rectSize;

            AddTween(rectTran.DOScale(oldScale, 0.1f));

            tran_img_click.gameObject.SetActive(false);
            tran_CardEffInfo.gameObject.SetActive(false);
        }

        /// <summary>
        /// Hover is ignored while the list scrolls or a card is dragged, but isEnter is still
        /// recorded so that OnUpdate can open the detail later.
        /// </summary>
        public void OnPointerEnter(PointerEventData eventData)
        {
            isEnter = true;

            if (CombatManage.isScroll)
            {
                return;
            }

            if (FightStaticData.isDrag)
            {
                return;
            }

            RecordData();
            ShowCardInfo();
        }

        /// <summary>
        /// Clears isEnter; outside scroll and drag it closes the detail and returns the card to its
        /// recorded position.
        /// </summary>
        public void OnPointerExit(PointerEventData eventData)
        {
            isEnter = false;

            if (CombatManage.isScroll)
            {
                return;
            }

            if (FightStaticData.isDrag)
            {
                return;
            }

            CloseCardInfo(true);

            SetOldPos();

            if (event_OnPointerExit != null)
            {
                event_OnPointerExit(cardData);
                return;
            }

            CloseCardInfo(true);
        }

        /// <summary>
        /// isDraging is set before OnPointerUp runs, so the pending hold is cancelled and the press
        /// does not count as a click.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            isDraging = true;

            if (scrollRect_list != null)
            {
                scrollRect_list.OnBeginDrag(eventData);
            }

            OnPointerUp(eventData);

            if (!isCanDrag)
            {
                return;
            }

            if(selectType == SelectType.Alone)
            {
                return;
            }

            // This static flag makes hover handling and OnUpdate on these items stand down until
            // the drag ends.
            FightStaticData.isDrag = true;

            // ToFight cards shrink back to oldScale and straighten over 0.42 s as the drag starts.
            if (selectType == SelectType.ToFight)
            {
                CloseTween();
                Sequence _twe = DOTween.Sequence();

                _twe.Append(rectTran.DOScale(oldScale, 0.42f));
                _twe.Join(rectTran.DORotate(Vector3.zero, 0.42f));

                AddTween(_twe);
            }

            // Reparents to the owner's drag layer so the card can move outside the list, and
            // disables its TransparentRaycast components.
            rectTran.SetParent(panleParent.dargItemParent);

            rectTran.GetComponent<TransparentRaycast>().enabled = false;
            tran_cardData.GetComponent<TransparentRaycast>().enabled = false;

            onBeginDragEvent?.Invoke(this);  //开始箭头
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (scrollRect_list != null)
            {
                scrollRect_list.OnDrag(eventData);
            }

            // Alone items never move; the drag is only passed to OnDragEvent.
            if (selectType == SelectType.Alone)
            {
                if (OnDragEvent != null)
                {
                    OnDragEvent(eventData);
                }
                return;
            }

            if (!isCanDrag)
            {
                return;
            }

            FightStaticData.isDrag = true;

            Vector3 worldPoint;
            // Projects the pointer onto the card's plane. The +forward here and the -forward below
            // cancel, so on a hit the card sits exactly at worldPoint.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTran, eventData.position, eventData.pressEventCamera, out worldPoint))
            {
                if (rectTran != null)
                    rectTran.position = worldPoint + Vector3.forward;
                else
                {
                    FightDebug.Log(" OnDrag  rectTran = null ");
                }
            }

            rectTran.position = rectTran.position + Vector3.forward * -1f;
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            // isDraging is cleared even for items that cannot drag, so clicks work again.
            isDraging = false;

            if (scrollRect_list != null)
            {
                scrollRect_list.OnEndDrag(eventData);
            }

            Debug.Log(" --- 999 ------  OnEndDrag --" );

            if (!isCanDrag)
            {
                return;
            }

            if (selectType == SelectType.Alone)
            {
                return;
            }

            FightStaticData.isDrag = false;

            // The drop is reported through the selection callback, which lets the owner decide
            // what a drop means.
            selsctEvent?.Invoke(this);

            rectTran.GetComponent<TransparentRaycast>().enabled = true;
            tran_cardData.GetComponent<TransparentRaycast>().enabled = false;
        }

        /// <summary>
        /// Opens hover detail that was skipped during a scroll once the pointer is still over the
        /// card, and does nothing while any card is dragged. It runs only when the owner calls it.
        /// </summary>
        public void OnUpdate()
        {
            if (FightStaticData.isDrag)
            {
                return;
            }

            if (isEnter && !isOpenInfo && !CombatManage.isScroll)
            {
                ShowCardInfo();
            }
        }

        /// <summary>
        /// Uses the card back for the card's owner at 1.8 times scale and native size.
        /// </summary>
        public override void SetCardBei(CardData _cardData)
        {
            if (img_bei != null)
            {
                img_bei.sprite = CardDataTool.GetCardBack<Sprite>(FightStaticData.GetCardBack(_cardData.playerType));
                img_bei.transform.localScale = Vector3.one * 1.8f;
                img_bei.SetNativeSize();
            }
        }

        /// <summary>
        /// Call after the card's size changes, so that hover and press restore to the new size.
        /// </summary>
        public void SetRectTranSize()
        {
            rectSize = rectTran.sizeDelta;
        }


        /// <summary>
        /// Records the current state and arms a 0.2 s timer. If the pointer stays down that long,
        /// _isOpenInfo is set and the detail opens, in the phone layout when winType is 0 and the
        /// UI layout otherwise, with CloseCardInfo as the close callback.
        /// </summary>
        void OnPointerDown(PointerEventData obj)
        {
            RecordData();

            CloseTweenMouse();
            tween_mouseDown = DOVirtual.DelayedCall(0.2f, () =>
            {
                _isOpenInfo = true;

                if (CombatCardInfo.Self != null)
                {
                    CombatCardInfo.Self.SetAnimSize(4.4f);
                }

                if (CombatManage.Self != null)
                {
                    // Position relative to the list's parent: the card's local position plus its
                    // parent's.
                    Vector3 _pos = transform.localPosition + transform.parent.localPosition;
                    Debug.Log(" -------------------------- _pos = " + _pos);

                    if (winType == 0)
                    {
                        //显示卡牌详细
                        CombatManage.Self.ShowCardInfo_HandPhone(_pos, transform, cardData, null, CloseCardInfo);
                    }
                    else
                    {
                        //显示卡牌详细
                        CombatManage.Self.ShowCardInfo_UI(_pos, transform, cardData, null, CloseCardInfo);
                    }
                }
            });
        }

        /// <summary>
        /// Set by the hold timer; tells OnPointerUp that the press was a hold, not a click.
        /// </summary>
        private bool _isOpenInfo = false;
        /// <summary>
        /// Cancels the hold timer, closes any detail and restores size and scale. A release before
        /// 0.2 s counts as a click, and the flag is then reset for the next press.
        /// </summary>
        void OnPointerUp(PointerEventData obj)
        {
            CloseTweenMouse();

            if (CombatManage.Self != null)
            {
                CombatManage.Self.CloseCardInfo();
            }

            rectTran.sizeDelta = rectSize;
            rectTran.localScale = oldScale;

            if (!_isOpenInfo)
            {
                OnClick_Select();
            }

            _isOpenInfo = false;
        }


        Tween tween_mouseDown;

        /// <summary>
        /// 0 selects the phone detail layout; any other value selects the UI layout.
        /// </summary>
        public void SetWinType(int _type)
        {
            winType = _type;
        }

        /// <summary>
        /// Kills the pending hold call without firing it, so the detail cannot open after release.
        /// </summary>
        public void CloseTweenMouse()
        {
            if (tween_mouseDown != null)
            {
                tween_mouseDown.Kill(false);
                tween_mouseDown = null;
            }
        }
    }
}
