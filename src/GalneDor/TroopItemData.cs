/*
 * Slot view for one troop card that turns pointer input into callbacks. OnInit caches components
 * and subscribes the click, drag and enter listeners. Drag events pass on only after
 * SetCanDarg(true), only when a card is set and only for the player's own cards. isDarging is set
 * when an accepted drag begins and cleared when it ends, and a click is ignored while it is set.
 * SetData assigns the card and the click callback and shows the card icon.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BrinoVex;
using Zero;

namespace GalneDor
{
    public class TroopItemData : AView
    {
        public CardData carddata;
        Transform tran_hand;
        Transform tran_img_hand;
        Transform tran_img_select;
        Transform tran_btn;
        TransparentRaycast raycast;
        public RectTransform rectTran;
        Image img_hand;

        Action<TroopItemData> event_btn;
        public Action<PointerEventData, TroopItemData> event_beginDrag;
        public Action<PointerEventData, TroopItemData> event_drag;
        public Action<PointerEventData, TroopItemData> event_endDrag;
        public Action<PointerEventData, TroopItemData> event_enterEvent;

        public TroopItemData()
        {
        }

        /// <summary>
        /// Dragging is off until SetCanDarg(true) is called.
        /// </summary>
        bool isCanDarg = false;
        bool isDarging = false;
        public int index = 0;
        CombatDataManage combatDataManage;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            rectTran = transform.GetComponent<RectTransform>();
            img_hand = tran_img_hand.GetComponent<Image>();

            raycast = transform.GetComponent<TransparentRaycast>();
            tran_btn.gameObject.SetActive(false);

            // Listeners are attached to this object in OnInit; clicks only reach event_btn after
            // SetData has supplied it.
            AEventListener<PointerClickEventListener>.Get(gameObject).onEvent += TroopItemData_onEvent;
            AEventListener<PointerBeginDragEventListener>.Get(gameObject).onEvent += OnBeginDrag;
            AEventListener<PointerDragEventListener>.Get(gameObject).onEvent += OnDrag;
            AEventListener<PointerEndDragEventListener>.Get(gameObject).onEvent += OnEndDrag;
            AEventListener<PointerEnterEventListener>.Get(gameObject).onEvent += EnterEvent;

            combatDataManage = CombatDataManage.Self;
        }

        private void EnterEvent(PointerEventData obj)
        {
            event_enterEvent?.Invoke(obj, this);
        }

        private void OnEndDrag(PointerEventData obj)
        {
            // The checks come before the reset, so if dragging is switched off mid-drag, isDarging
            // stays true and clicks stay ignored.
            if (isCanDarg == false)
            {
                return;
            }
            if (carddata == null)
            {
                return;
            }
            if (carddata.playerType != CombatEum.PlayerType.self)
            {
                return;
            }
            isDarging = false;
            event_endDrag?.Invoke(obj, this);
        }

        private void OnDrag(PointerEventData obj)
        {
            if (isCanDarg == false)
            {
                return;
            }
            // Drag events without an accepted begin-drag are dropped.
            if (isDarging == false)
            {
                return;
            }
            if (carddata == null)
            {
                return;
            }
            if (carddata.playerType != CombatEum.PlayerType.self)
            {
                return;
            }
            event_drag?.Invoke(obj, this);
        }

        private void OnBeginDrag(PointerEventData obj)
        {
            Debug.Log(" --------- 999 --- isCanDarg = " + isCanDarg);
            if (isCanDarg == false)
            {
                return;
            }
            if (carddata == null)
            {
                return;
            }

            if (carddata.playerType != CombatEum.PlayerType.self)
            {
                return;
            }
            isDarging = true;
            event_beginDrag?.Invoke(obj, this);
        }

        private void TroopItemData_onEvent(PointerEventData obj)
        {
            // A click that arrives while dragging is swallowed so that it does not also select the
            // slot.
            if (isDarging == true)
            {
                return;
            }
            event_btn?.Invoke(this);
        }

        public void SetData(CardData _carddata, Action<TroopItemData> _event)
        {
            carddata = _carddata;
            event_btn = _event;
            // The object is named after the card ID, so ID 42 gives "troopsItem_42"; the icon
            // comes from the card's Cversion and Icon.
            transform.name = "troopsItem_" + _carddata.ID;

            img_hand.sprite = CardDataTool.GetCardIcon<Sprite>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon, 1);
            tran_hand.gameObject.SetActive(true);
        }

        public void SetIndex(int _index)
        {
            index = _index;
        }

        public void SetSelect(bool _isSelect)
        {
            if (tran_img_select != null)
            {
                tran_img_select.gameObject.SetActive(_isSelect);
            }
        }

        /// <summary>
        /// Hides the card and selection but keeps carddata and the click callback.
        /// </summary>
        public void Reset()
        {
            tran_hand.gameObject.SetActive(false);
            SetSelect(false);
        }

        public void SetRaycast(bool _isActivate)
        {
            // Turns this slot's TransparentRaycast component on or off.
            raycast.enabled = _isActivate;
        }

        public void SetCanDarg(bool _isCan)
        {
            isCanDarg = _isCan;
        }
    }
}
