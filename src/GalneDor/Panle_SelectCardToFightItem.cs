/*
 * Drives one card in a combat hand or selection row: hovering shows an enlarged info view, and
 * dragging carries the card to a battlefield slot. On OnInit the item subscribes its drag and
 * hover handlers, and SetCardData must come after that because it uses the button found there.
 * During a drag, RayHit_Troops raycasts from the main camera each frame to highlight the slot
 * under the pointer. On release, RayHit either plays the card through the combat data manager,
 * attaches it as a troop via SetTroops, or puts it back in its parent row with SetOldPos(true).
 * The static FightStaticData.isDrag flag is set for the whole drag so hover handlers stay
 * inactive.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;

namespace GalneDor
{
    public class Panle_SelectCardToFightItem: SectorItem_Base
    {
        public bool isCanDrag = true;

        /// <summary>
        /// Invoked with the chosen slot index only when a drop succeeds, before the item destroys
        /// itself.
        /// </summary>
        private Action<Panle_SelectCardToFightItem, int> selsctEvent;
        /// <summary>
        /// Raised at drag start with -1, after the drag highlights open and before the item leaves
        /// its parent row.
        /// </summary>
        public Action<Panle_SelectCardToFightItem,int> onBeginDragEvent;
        public Action<Panle_SelectCardToFightItem, int> onDragEvent;
        /// <summary>
        /// Raised with -1 when the card goes back or is played on a slot, and with the slot index
        /// when it is attached as a troop.
        /// </summary>
        public Action<Panle_SelectCardToFightItem, int> onEndDragEvent;
        /// <summary>
        /// Called after a successful slot drop with the slot index and the CombatCardChild filled
        /// in by isToBattle_Eff; event_copy_troops gets the child from SetTroopsList_Eff instead.
        /// </summary>
        public Action<int, CombatCardChild> event_copy = null;
        public Action<int,CombatCardChild> event_copy_troops = null;

        private Panle_SelectCard_Alone panle_Alone;
        private SectorShow_Base panle_Multi;

        [SerializeField] private RectTransform dargItemParent;
        //效果
        [SerializeField] private Transform tran_list_eff;
        [SerializeField] private GameObject tran_img_effItem;

        private EffectTargetData effTargetData;
        private UnityEngine.UI.Image img_cardIcon;

        public SelectType selectType;

        private Button btn_card;
        /// <summary>
        /// Vertical spacing between stacked effect icons, so icon i sits at y = 160 * i.
        /// </summary>
        private float effPos = 160;

        private List<UI_EffIcon> effObjList;

        /// <summary>
        /// Slot index highlighted during the current drag; -1 means none. A change of value clears
        /// the activation state of every slot.
        /// </summary>
        private int oldSelsctPos = -1;

        private bool isEnter = false;//记录鼠标停留
        /// <summary>
        /// Set by ShowCardInfo and cleared by CloseCardInfo, so OnUpdate does not restart the show
        /// tween on every frame.
        /// </summary>
        private bool isOpenInfo = false;

        /// <summary>
        /// Last slot marked selected, kept so its activation can be turned off when the pointer
        /// moves to a different slot.
        /// </summary>
        private CombatPosItem oldCombatPosItem;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // All drag and hover input comes through these listeners. OnPointerDown is not among
            // them.
            AEventListener<PointerBeginDragEventListener>.Get(gameObject).onEvent += OnBeginDrag;
            AEventListener<PointerDragEventListener>.Get(gameObject).onEvent += OnDrag;
            AEventListener<PointerEndDragEventListener>.Get(gameObject).onEvent += OnEndDrag;
            AEventListener<PointerEnterEventListener>.Get(gameObject).onEvent += OnPointerEnter;
            AEventListener<PointerExitEventListener>.Get(gameObject).onEvent += OnPointerExit;
            btn_card = transform.GetComponent<Button>();
            // The icon is the second child of tran_cardIcon and is stored as a plain Image.
            img_cardIcon = tran_cardIcon.GetChild(1).GetComponent<CircleImage>();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            CloseTween();
        }

        public override void SetEffData(CardData _cardData)
        {
            base.SetEffData(_cardData);
            // For the card with cID 999999, only the base effect setup runs and no effect icons
            // are built. RayHit_Troops skips that card in the same way.
            if (_cardData.cID == 999999)
            {
                return;
            }

            if (!string.IsNullOrEmpty(_cardData.cardProperty.EffectId))
            {
                if (tran_img_effItem == null)
                {
                    // Loaded from the "combat.ab" bundle only when the serialized reference is
                    // empty, then kept in the field for later calls.
                    tran_img_effItem = ResMgr.Ins.Load<GameObject>("combat.ab", "UI_EffIcon.prefab");
                }

                effObjList = new List<UI_EffIcon>();
                //子效果
                var ids = _cardData.cardProperty.EffectId.Split(',');
                foreach (var id in ids)
                {
                    CardPropertyEffect _propertyEffect = GameStaticData.GetCardPropEff(int.Parse(id));
                    var effObj = ViewFactory.Create<UI_EffIcon>(tran_img_effItem, tran_list_eff);
                    effObj.SetData(_propertyEffect, OnClick_Eff);
                    effObjList.Add(effObj);
                }

                // Stacks the icons upward from the origin. With three effects they land at y 0,
                // 160 and 320. Loop direction does not change the result.
                for (int i = effObjList.Count - 1; i >= 0; i--)
                {
                    effObjList[i].transform.localPosition = new Vector3(0, effPos * i, 0);
                }
            }
        }

        void OnClick_Eff(CardPropertyEffect cardPropertyEffect)
        {
            FightDebug.Log("  点击效果按钮  发送请求 cardData.ID = " + cardData.ID);
            FightDebug.Log("  点击效果按钮  发送请求 cardPropertyEffect.Id = " + cardPropertyEffect.Id);
        }

        public void SetCardData(
            SectorShow_Base _panleParent,
            SelectType _selectType,
            CardData _data,
            Action<Panle_SelectCardToFightItem, int> _selsctEvent)
        {
            // cardData must be assigned before SetCardBaseData and SetEffData, since both read it.
            // The button is only clickable in Alone mode.
            cardData = _data;
            selectType = _selectType;
            selsctEvent = _selsctEvent;
            panle_Multi = _panleParent;

            if (selectType == SelectType.Alone)
            {
                btn_card.enabled = true;
            }
            else
            {
                btn_card.enabled = false;
            }

            SetCardBaseData(cardData);
            SetEffData(cardData);

            bea = true;
        }

        /// <summary>
        /// 设置复制回调
        /// </summary>
        public void SetCopyEvent(System.Action<int, CombatCardChild> _event_copy,System.Action<int, CombatCardChild> _event_copy_troops)
        {
            Debug.Log(" -----------------------------  设置复制回调 ------------------  ");
            event_copy = _event_copy;
            event_copy_troops = _event_copy_troops;

        }

        public override void SetCardShow(CardData _cardData)
        {
            base.SetCardShow(_cardData);
            // The sprite is looked up through the icon id's conversion entry together with the raw
            // icon id.
            img_cardIcon.sprite = CardDataTool.GetCardIcon<Sprite>(
                GameStaticData.GetCardIconCversion(_cardData.icon),
                _cardData.icon, 1);
        }

        public void SetPosList(EffectTargetData _effTargetData)
        {
            // The target data set here drives both the drag highlights in OnBeginDrag and
            // RayHit_Troops and the drop checks in RayHit.
            effTargetData = _effTargetData;
        }

        public void SetShowEff(bool _isShow)
        {
            if (img_eff != null)
            {
                img_eff.gameObject.SetActive(_isShow);
            }
        }

        public override void ShowCardInfo()
        {
            isOpenInfo = true;
            // Moving to last sibling draws the enlarged card above its neighbours in the same row.
            rectTran.SetAsLastSibling();
            Vector3 _pos = rectTran.localPosition;

            // Puts the info panel on whichever side has room. A card at local x 500 gets the panel
            // 416 units to its left, and one at x 200 gets it 416 to the right.
            if (_pos.x > 400)
            {
                tran_CardEffInfo.transform.localPosition = Vector3.right * -416;
            }
            else
            {
                tran_CardEffInfo.transform.localPosition = Vector3.right * 416;
            }
           
            // Earlier tweens are stopped first so they do not fight the new sequence. The move
            // targets the current position, so the card stays in place while its rotation
            // straightens and it scales to 1.1 times oldScale.
            CloseTween();
            float duration = 0.1f;
            Sequence mySequence = DOTween.Sequence();
            mySequence.Append(rectTran.DOLocalMove(_pos, duration));
            mySequence.Join(rectTran.DORotate(Vector3.zero, duration));
            mySequence.Join(rectTran.DOScale(oldScale * 1.1f, duration));

            AddTween(mySequence);
        }

        public override void CloseCardInfo(bool isAnimColor = true)
        {
            isOpenInfo = false;
            CloseTween();
            // Only the scale is tweened back here. Position is restored separately by SetOldPos.
            AddTween(rectTran.DOScale(oldScale, 0.1f));
            tran_CardEffInfo.gameObject.SetActive(false);
        }


        public void OnPointerEnter(PointerEventData eventData)
        {
            // Hover is ignored while the combat view scrolls or a card is being dragged, so the
            // info box cannot open over a moving card.
            if (CombatManage.isScroll)
            {
                return;
            }

            if (FightStaticData.isDrag)//防止拖动时候鼠标移动到上面出现信息框
            {
                return;
            }

            RecordData();
            ShowCardInfo();
        }
        public void OnPointerExit(PointerEventData eventData)
        {
            // isEnter is cleared before the early returns, so it resets even during a scroll or
            // drag.
            isEnter = false;

            if (CombatManage.isScroll)
            {
                return;
            }

            if (FightStaticData.isDrag)//防止拖动时候鼠标移动到上面出现信息框
            {
                return;
            }

            CloseCardInfo();
            // Calls the base overload with no arguments, which does not reinsert the card into the
            // parent row or raise onEndDragEvent.
            SetOldPos();
        }
        
        public void OnPointerDown(PointerEventData eventData)
        {
            // Needs a RectTransform under the pointer. The offset between the touch point and the
            // card's pivot is then stored in temp.
            if (eventData.pointerEnter == null || eventData.pointerEnter.transform as RectTransform == null)
            {
                return;
            }

            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTran, eventData.position, eventData.pressEventCamera, out Vector3 globalMousePos))
            {
                temp = globalMousePos - rectTran.position;
            } 
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            // The global flag is set before CloseCardInfo so the hover handlers on this and other
            // cards stay quiet until OnEndDrag clears it.
            FightStaticData.isDrag = true;
            CloseCardInfo();

            // A ToFight card may be rotated or enlarged in its row, so it eases back to its base
            // scale and zero rotation over 0.42 seconds.
            if (selectType == SelectType.ToFight)
            {
                CloseTween();
                Sequence mySequence = DOTween.Sequence();
                
                mySequence.Append(rectTran.DOScale(oldScale, 0.42f));
                mySequence.Join(rectTran.DORotate(Vector3.zero, 0.42f));
                AddTween(mySequence);
            }

            FightDebug.Log(" ++++++   OnBeginDrag ++++++ cardData.playerType = " + cardData.playerType);

            CombatManage.Self.CloseCardInfo();

            //打开效果相关位置
            if (effTargetData != null && effTargetData.fightPosList != null)
            {
                // Lights up every slot the card's effect may target, so the player sees valid
                // drops. OnEndDrag closes them through CloseEff.
                for (int i = 0; i < effTargetData.fightPosList.Count; i++)
                {
                    CombatManage.Self.combatDataManage.OpenEff_Assign(cardData, effTargetData.fightPosList[i]);
                }    
            }

            onBeginDragEvent?.Invoke(this,-1);

            // Removing the item last takes it out of the row's layout while dragged.
            // SetOldPos(true) puts it back at listIndex if the drop fails.
            panle_Multi.RemoveItem(this, false);
        }

        public void OnDrag(PointerEventData eventData)
        {
            FightStaticData.isDrag = true;

            // The world point only gates the call. RayHit_Troops raycasts from Input.mousePosition
            // itself.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTran, eventData.position, eventData.pressEventCamera, out Vector3 globalMousePos))
            {
                if (rectTran != null)
                {
                    RayHit_Troops(globalMousePos);
                }
                else
                {
                    FightDebug.Log(" OnDrag  rectTran = null ");
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            FightStaticData.isDrag = false;
            // RayHit runs after the flag is cleared and decides whether the card is played,
            // attached or returned. The cleanup below runs in every case.
            RayHit();

            //激活物体射线检测
            transform.GetComponent<TransparentRaycast>().enabled = true;
            if (CombatManage.Self != null)
            {
                CombatManage.Self.combatDataManage.CloseEff();
                CombatManage.Self.handCardManage_self.CloseCardEnter();
            }
        }

        public void OnUpdate()//记录卡牌悬停
        {
            if (FightStaticData.isDrag)//防止拖动时候鼠标移动到上面出现信息框
            {
                return;
            }

            if (isEnter && !isOpenInfo && !CombatManage.isScroll)
            {
                ShowCardInfo();
            }
        }

        /// <summary>
        /// 如果没有添加到战场的话就添加到原来的位置
        /// </summary>
        public void SetOldPos(bool isinsert)
        {
            // The base call restores the card's position. With isinsert true the item rejoins the
            // parent row at its old listIndex, and listeners always get -1, meaning no troop
            // attachment.
            base.SetOldPos();

            if (isinsert) panle_Multi.InsertItem(listIndex, this, false);

            onEndDragEvent?.Invoke(this, -1);
        }

        public void RayHit_Troops(Vector3 _mousePos)
        {
            if (cardData.cID == 999999)
            {
                return;
            }
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo;

            // Any collider hit moves the selection marker to the hit point, even when the object
            // under the pointer is not a valid slot.
            bool isCollider = Physics.Raycast(ray, out hitInfo);
            if (isCollider)
            {
                SetSelectTargetPos(hitInfo.point, 0);

                if (CombatDataManage.Self == null)//新手引导
                {
                    return;
                }

                // A valid hover target must have a tag containing "CardPos", a parent whose name
                // contains "Self", and a name containing neither "PosPlayer" nor "troops".
                // Anything else clears the selection on all normal and big slots.
                if (!hitInfo.transform.tag.Contains("CardPos")
                    || hitInfo.transform.name.Contains("PosPlayer")
                    || hitInfo.transform.parent == null
                    || !hitInfo.transform.parent.name.Contains("Self")
                    || hitInfo.transform.name.Contains("troops"))
                {
                    foreach (var _child in CombatDataManage.Self.posItem_self)
                    {
                        _child.Value.SetSelect(false);
                    }

                    foreach (var _child in CombatDataManage.Self.posItem_self_big)
                    {
                        _child.Value.SetSelect(false);
                    }
               
                    oldSelsctPos = -1;
                    return;
                }

                getPosID(hitInfo.transform.name, 2);
                int _index = getPosID(hitInfo.transform.name, 1);

                // Activation is cleared only when the pointer moves to a new index, so hovering
                // over the same slot does not flicker.
                if (oldSelsctPos != _index)
                {
                    if (oldCombatPosItem != null)
                    {
                        oldCombatPosItem.SetPosActivate(false, false);
                    }

                    foreach (var _child in CombatDataManage.Self.posItem_self)
                    {
                        _child.Value.SetPosActivate(false, false);
                    }

                    foreach (var _child in CombatDataManage.Self.posItem_self_big)
                    {
                        _child.Value.SetPosActivate(false, false);
                    }
                }

                // Slots outside the effect's target list stay unselected. oldSelsctPos goes back
                // to -1, so returning to a valid slot counts as a change.
                if (!effTargetData.fightPosList.Contains(_index))
                {
                    oldSelsctPos = -1;
                    return;
                }

                oldSelsctPos = _index;

                // Big cards prefer the big-slot table at the same index and fall back to the
                // normal slot table only when no big slot has that key.
                if (cardData.isBig && CombatDataManage.Self.posItem_self_big.ContainsKey(_index))
                {
                    oldCombatPosItem = CombatDataManage.Self.posItem_self_big[_index];
                    oldCombatPosItem.SetSelect(true);
                    return;
                }

                if (CombatDataManage.Self.posItem_self.ContainsKey(_index))
                {
                    oldCombatPosItem = CombatDataManage.Self.posItem_self[_index];
                    oldCombatPosItem.SetSelect(true);
                }
            }
        }

        /// <summary>
        /// 决定卡牌是否能放在目标点
        /// </summary>
        public void RayHit()
        {
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out var hitInfo))
            {
                Debug.DrawLine(Camera.main.transform.position, hitInfo.point, Color.red);

                // Each rejected drop below goes through SetOldPos(true), so the card is put back
                // in its row and onEndDragEvent receives -1.
                if (!hitInfo.transform.tag.Contains("CardPos"))
                {
                    //恢复到开始位置
                    SetOldPos(true);
                    return;
                }

                FightDebug.Log(" --------------- hitInfo.transform.parent.name = " + (hitInfo.transform.parent != null ? hitInfo.transform.parent.name : "null"));
                FightDebug.Log(" --------------- hitInfo.transform.name = " + hitInfo.transform.name);

                if (hitInfo.transform.parent == null || !hitInfo.transform.parent.name.Contains("Self"))
                {
                    //恢复到开始位置
                    SetOldPos(true);
                    return;
                }



                // Names are checked for "pos" before "troops", so a name containing both is
                // handled as a slot drop.
                if (hitInfo.transform.name.Contains("pos"))
                {
                    //判读指向地点
                    int _index = getPosID(hitInfo.transform.name, 1);

                    // The check applies only when target data with a position list exists. A slot
                    // is accepted if it appears in any of the three lists: fightPosList,
                    // fightPosList_Troops or fightPosList_ToTroops.
                    if (effTargetData != null && effTargetData.fightPosList != null && !effTargetData.fightPosList.Contains(_index) && !effTargetData.fightPosList_Troops.Contains(_index) && !effTargetData.fightPosList_ToTroops.Contains(_index)) //效果指定目标
                    {
                        FightDebug.Log("  ----------  不是效果指定位置 **************** _index = " + _index);
                        // Before returning, the card switches back to its data view and hides the
                        // icon view.
                        tran_cardData.gameObject.SetActive(true);
                        tran_cardIcon.gameObject.SetActive(false);
                        SetOldPos(true);

                        return;
                    }

                    //施放卡牌效果
                    CombatCardChild child = null;
                    // isToBattle_Eff decides whether the card can be played on this slot and fills
                    // child with the affected unit. If it refuses, the drop is tried as a troop
                    // attachment with no list index.
                    if (CombatManage.Self.combatDataManage.isToBattle_Eff(this, cardData.playerType, _index, ref child))
                    {
                        // The play is stamped with the current bout number before listeners run.
                        // The item then destroys itself, so nothing after Destroy should rely on
                        // its state.
                        cardData.EnterRound = FightStaticData.GerCurrBoutNum();

                        selsctEvent?.Invoke(this, _index);

                        FightDebug.Log(" --------- ****************** ---- event_copy = " + event_copy);
                        if (event_copy != null)
                        {
                            event_copy(_index, child);
                        }

                        onEndDragEvent?.Invoke(this, -1);
                        Destroy();
                        FightDebug.Log(" --------- 可以添加到战场对应位置 ----  cardData.ID = " + cardData.ID);
                        FightDebug.Log(" --------- 可以添加到战场对应位置 ----  cardData.posType = " + cardData.posType);
                    }
                    else
                    {
                        SetTroops(_index, -1);
                    }
                }
                else if (hitInfo.transform.name.Contains("troops"))
                {//放在部队
                    // A troop drop reads two numbers from the object's name through getPosID:
                    // argument 2 gives the list index and argument 1 gives the slot.
                    int _listIndex = getPosID(hitInfo.transform.name, 2);
                    int _index = getPosID(hitInfo.transform.name, 1);

                    // Unlike the slot branch, a troop drop is only checked against fightPosList.
                    if (effTargetData != null && effTargetData.fightPosList != null && !effTargetData.fightPosList.Contains(_index)) //效果指定目标
                    {
                        FightDebug.Log("  ----------  不是效果指定位置 **************** _index = " + _listIndex);
                        tran_cardData.gameObject.SetActive(true);
                        tran_cardIcon.gameObject.SetActive(false);
                        SetOldPos(true);

                        return;
                    }

                    SetTroops(_index, _listIndex);
                }
                else
                {
                    SetOldPos(true);
                }
            }
            else
            {
                //恢复到开始位置
                SetOldPos(true);
            }
        }


        #region 卡牌部队上阵

        /// <summary>
        /// 目标位置
        /// </summary>
        void SetTroops(int _pos,int _index)
        {
            // Cards that can serve as forces attach to the unit at _pos, provided that unit exists
            // and IsAddTroops accepts the card. Every other outcome puts the card back in its row.
            if (cardData.isCanForces())
            {
                CombatCardChild child = CombatManage.Self.combatDataManage.GetCardChild(cardData.playerType, _pos);
                if (child != null)
                {
                    if (child.IsAddTroops(cardData, true))
                    {
                        cardData.EnterRound =  FightStaticData.GerCurrBoutNum();
                        FightDebug.Log(" --------------- 挂载为部队单位 ------------ _pos = " + _pos);
                        FightDebug.Log(" --------------- 挂载为部队单位 ------------ _index = " + _index);

                        CombatCardChild child_2 = null;
                        // The list index passed to SetTroopsList_Eff is always -1 here. child_2
                        // receives the unit produced by the attachment and is handed to
                        // event_copy_troops.
                        CombatManage.Self.combatDataManage.SetTroopsList_Eff(cardData.playerType, cardData, _pos, -1,ref child_2);
                        cardData.posType = AreaType.Troops;

                        if (selsctEvent != null)
                        {
                            selsctEvent(this, _pos);
                        }

                        if (event_copy_troops != null)
                        {
                            event_copy_troops(_pos, child_2);
                        }

                        // This is the only path that reports a real slot index to onEndDragEvent.
                        onEndDragEvent?.Invoke(this, _pos);
                        Destroy();
                        return;
                    }
                }
                //恢复到开始位置
                SetOldPos(true);
            }
            else//晋升部队
            {
                // In this branch the card always returns to its row. The troop lookup only decides
                // whether the promotion log line is written.
                CombatCardChild child = CombatManage.Self.combatDataManage.GetCardChild(cardData.playerType, _pos);
                if (child != null)
                {
                    // When a troop item exists at _index, the card is returned to its starting
                    // position.
                    if (child.GetTroopsItem(_index) != null)
                    {
                        FightDebug.Log(" -------------------- 晋升部队单位 -------------- ");
                        SetOldPos(true);
                        return;
                    }
                }

                //恢复到开始位置
                SetOldPos(true);
            }
        }

        void SetSelectTargetPos(Vector3 _pos,int _type)
        {
            if (CombatSelectTarget.currSelectTarget != null)
            {
                // An existing selection marker is moved to the drag point and locked with the
                // given type, which RayHit_Troops passes as 0.
                CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
                CombatSelectTarget.currSelectTarget.LockTarget(_type);
            }
            else
            {
                // In a regular battle no marker is created here. One is opened only through the
                // novice-guide manager, at the card's local position plus its parent's local
                // position.
                if (CombatManage.Self != null)
                {
                    return;
                }

                //新手引导
                if (CombatManage_Novice.Self != null)
                {
                    CombatSelectTarget.currSelectTarget = CombatManage_Novice.Self.OpenSelectTarget_UI(transform.localPosition + transform.parent.localPosition, 1);
                }

                CombatSelectTarget.currSelectTarget.SetDragPos(_pos);
                CombatSelectTarget.currSelectTarget.LockTarget(_type);
            }
        }

        #endregion

        public override void SetFeature(CardData _cardData)
        {
            base.SetFeature(_cardData);
            SetFeaturePos();
        }

        public void SetFeaturePos()
        {
            // Cards whose Cardbox is "NFT" get the feature list five units further right, at x -95
            // instead of -100.
            if (cardData.cardProperty.Cardbox == "NFT")
            {
                tran_list_Feature.localPosition = new Vector3(-95, 30, 0);
            }
            else
            {
                tran_list_Feature.localPosition = new Vector3(-100, 30, 0);
            }
        }
    }
}
