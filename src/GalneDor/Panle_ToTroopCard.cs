/*
 * Shows a combat card's troop slots so the player can pick one for a hand card. Empty slots and
 * filled slots that the hand card has promotion data for can be picked; the rest are greyed.
 * SetData(HandCardItem, CombatCardChild) builds one item per force slot plus the target card.
 * ItemClick toggles a single selection, and OnClick confirms it: an empty slot sends a join-army
 * request, a filled slot tries a promotion, and success closes the panel. A second SetData
 * overload works like Panle_SelectTroopCard, with an allowed-card list and a caller callback.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{

    public class Panle_ToTroopCard : AView
    {
        /// <summary>
        /// Items from the last SetData, in build order: one per force slot, then the target card.
        /// </summary>
        private List<Panle_SelectTroopCardItem> troopList = new List<Panle_SelectTroopCardItem>();
        /// <summary>
        /// Filled only by the list-based SetData overload.
        /// </summary>
        private List<Panle_SelectTroopCardItem> selectList = new List<Panle_SelectTroopCardItem>();


        /// <summary>
        /// The same prefab asset as Panle_SelectTroopCard, but cached in this class's own static
        /// field.
        /// </summary>
        private static GameObject mgeObj;
        public static Panle_ToTroopCard Self;

        private Transform tran_img_back;
        private Transform tran_cardList;
        private Transform tran_btn;
        private Transform tran_text_titleL;
        private Transform tran_text_titleR;
        private Transform tran_text_title;
        private Transform tran_text_info;
        private Transform tran_btn_shouqi;
        private Transform tran_hand;
        private Transform tran_img_hand;
        private Image img_hand;

        private Action<Panle_SelectTroopCardItem> event_click;

        /// <summary> 卡牌数据 </summary>
        private List<CardData> cardList;

        /// <summary> 选中卡牌数据组</summary>
        private List<SectorItem_Base> selectCardList;

        private TextMeshProUGUI text_titleL;
        private TextMeshProUGUI text_titleR;
        private TextMeshProUGUI text_title;
        private TextMeshProUGUI text_info;

        /// <summary>
        /// The hand card and target card kept by SetData for OnClick to act on.
        /// </summary>
        private HandCardItem currHandCard;
        private CombatCardChild toCombatCard;

        public static Panle_ToTroopCard Init(Transform _parent, object data = null)
        {
            // No panel while watching a combat; callers get null.
            if (GameStaticData.IsWatchCombat)
            { return null; }
            if (mgeObj == null)
                mgeObj = ResMgr.Ins.Load<GameObject>(Ctop_UIPath.combat_ab, Ctop_UIPath.Panle_SelectTroopCard_prefab);
            return ViewFactory.Create<Panle_ToTroopCard>(mgeObj, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            img_hand = tran_img_hand.GetComponent<Image>();

            text_titleL = tran_text_titleL.GetComponent<TextMeshProUGUI>();
            text_titleR = tran_text_titleR.GetComponent<TextMeshProUGUI>();
            text_title = tran_text_title.GetComponent<TextMeshProUGUI>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();

            // The collapse button closes the panel and the confirm button goes to OnClick;
            // clicking the panel itself is not hooked here.
            AEventListener<PointerClickEventListener>.Get(tran_btn_shouqi.gameObject).onEvent += (a) => { CloseWin(true); };
            AEventListener<PointerClickEventListener>.Get(tran_btn.gameObject).onEvent += OnClick;

            text_titleL.text = GameStaticData.GetWordValue(432);
            text_title.text = GameStaticData.GetWordValue(712);


            tran_btn.GetComponentInChildren<Text>().text = GameStaticData.GetWordValue(16);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Self = null;
        }

        public void CloseWin(bool _isAnim = false)
        {
            Destroy(); return;
        }


        /// <summary>
        /// 设置手
        /// </summary>
        /// <param name="_carddata"></param>
        public void SetHand(CardData _carddata)
        {
            if (img_hand == null)
            {
                return;
            }
            Sprite handIcon = CardDataTool.GetCardIcon<Sprite>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon, 1);
            if (handIcon != null)
            {
                img_hand.sprite = handIcon;
                img_hand.SetNativeSize();
            }
        }

        /// <summary>
        /// 设置显示
        /// </summary>
        /// <param name="_num"></param>
        public void SetNumShow(int _num)
        {
            if (text_titleR == null)
            {
                return;
            }
            // The count text is built directly here rather than from a looked-up word.
            text_titleR.text = "仍需选择" + _num + "张";
        }

        public void SetData(HandCardItem _handItem, CombatCardChild _toCombatCard)
        {
            currHandCard = _handItem;
            toCombatCard = _toCombatCard;
            troopList = new List<Panle_SelectTroopCardItem>();
            // Number of army ids already filled; slots from that index up to Forces stay empty.
            // With Forces 4 and 2 ids, items are built for ids 0 and 1 plus two empty slots. Ids
            // beyond Forces get no item.
            int LeftTroopForce = _toCombatCard.cardData.fightCard.ArmyCids.Count;
            for (int i = 0; i < _toCombatCard.cardData.cardProperty.Forces; i++)
            {
                CardData card = null;
                if (LeftTroopForce > i)
                    card = FightStaticData.GetAllFightCard(_toCombatCard.cardData.fightCard.ArmyCids[i]);
                // A null card makes the item an empty slot, and its hint text shows.
                Panle_SelectTroopCardItem item = InsItemObj(card, tran_cardList);
                item.transform.SetAsFirstSibling();
                troopList.Add(item);
            }
            {
                // The target card is shown for reference but greyed and not interactive.
                Panle_SelectTroopCardItem item = InsItemObj(_toCombatCard.cardData, tran_cardList);
                item.transform.SetAsFirstSibling();
                item.SetTried(true);
                item.SetRaycast(false);
                troopList.Add(item);
            }

            // Empty slots can be picked, with the image effect moved under the item root and set
            // first so it draws behind. Cards with promotion data from the hand card can also be
            // picked. All others, including the target card, are greyed and made non-interactive.
            for (int i = 0; i < troopList.Count; i++)
            {
                if (troopList[i].cardData == null)
                {
                    troopList[i].tran_img_eff.parent = troopList[i].transform;
                    troopList[i].tran_img_eff.SetAsFirstSibling();
                    troopList[i].SetShowEff_Select(true);
                    continue;
                }
                else if (_handItem.getPromotionData(troopList[i].cardData.ID) != null)
                {
                    troopList[i].SetShowEff_Select(true);
                    continue;
                }
                else
                {
                    troopList[i].SetRaycast(false);
                    troopList[i].SetTried(true);
                }

            }
            if (CombatManage.Self != null)
            {
                if (CombatManage.Self.currEffCard != null)
                {
                    SetHand(CombatManage.Self.currEffCard);
                }
            }
        }

        /// <param name="_carddata"></param>
        /// <param name="_event"></param>
        public void SetData(CardData _carddata, List<CardData> _cardList, List<SectorItem_Base> _selectCardList, Action<Panle_SelectTroopCardItem> _event)
        {
            event_click = _event;
            cardList = _cardList;
            selectCardList = _selectCardList;


            troopList = new List<Panle_SelectTroopCardItem>();

            int LeftTroopForce = _carddata.fightCard.ArmyCids.Count;

            // Builds the same slot layout as the hand-card overload, but leaves the target card's
            // style to the loop below.
            for (int i = 0; i < _carddata.cardProperty.Forces; i++)
            {
                CardData card = null;
                if (LeftTroopForce > i)
                    card = FightStaticData.GetAllFightCard(_carddata.fightCard.ArmyCids[i]);
                Panle_SelectTroopCardItem item = InsItemObj(card, tran_cardList);
                item.transform.SetAsFirstSibling();
                troopList.Add(item);
            }

            {
                Panle_SelectTroopCardItem item = InsItemObj(_carddata, tran_cardList);
                item.transform.SetAsFirstSibling();
                troopList.Add(item);
            }

            // Uses the same three-way styling as Panle_SelectTroopCard.SetData, but empty slots
            // are tested as a null card.
            for (int i = 0; i < troopList.Count; i++)
            {
                if (_cardList.Contains(troopList[i].cardData))
                {
                    if (IsSelect(troopList[i].cardData))
                    {
                        troopList[i].SetShowEff(true);
                        selectList.Add(troopList[i]);
                    }
                    else
                    {
                        troopList[i].SetShowEff_Select(true);
                    }
                }
                else
                {
                    troopList[i].SetTried(true);
                }
            }
        }
        /// <summary>
        /// 是否选择
        /// </summary>
        /// <param name="_cardData"></param>
        /// <returns></returns>
        public bool IsSelect(CardData _cardData)
        {
            if (selectCardList == null)
            {
                return false;
            }
            for (int i = 0; i < selectCardList.Count; i++)
            {
                // Matches by ID, as in Panle_SelectTroopCard.IsSelect.
                if (_cardData.ID == selectCardList[i].cardData.ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Item prefab, cached per panel instance.
        /// </summary>
        GameObject itemObj;
        /// <summary>
        /// 生成一个卡片
        /// </summary>
        /// <param name="_cardData"></param>
        /// <param name="_parent"></param>
        /// <returns></returns>
        public Panle_SelectTroopCardItem InsItemObj(CardData _cardData, Transform _parent)
        {
            if (itemObj == null)
                itemObj = ResMgr.Ins.Load<GameObject>(Ctop_UIPath.combat_ab, Ctop_UIPath.Panle_SelectCardItem_prefab);
            Panle_SelectTroopCardItem card = ViewFactory.Create<Panle_SelectTroopCardItem>(itemObj, _parent, this);
            card.transform.localScale = Vector3.one * 0.4f;
            // Items here use 0.4 scale and show their hint text, since the default is used.
            card.itemSize = 0.4f;
            card.SetData(_cardData, ItemClick);
            return card;
        }
        /// <summary>
        /// The one item picked by ItemClick, or null when none is picked.
        /// </summary>
        Panle_SelectTroopCardItem selectItem;
        /// <summary>
        /// Calls the callback first, then toggles. Clicking A selects it; clicking B resets A to
        /// selectable and selects B; clicking B again resets it and clears the selection.
        /// </summary>
        public void ItemClick(Panle_SelectTroopCardItem _item)
        {
            if (event_click != null)
            {
                event_click(_item);
            }
            if (selectItem != null)
            {
                selectItem.SetShowEff(false);
                selectItem.SetShowEff_Select(true);
                if (selectItem == _item)
                {
                    selectItem = null;
                    return;
                }
            }
            selectItem = _item;
            _item.SetShowEff(true);
            _item.SetShowEff_Select(false);
        }
        public void OnClick(PointerEventData _data)
        {
            UnityEngine.Debug.Log(" ------------ 999999999999999 --------------- 666 -- selectItem = " + selectItem);
            // Confirming does nothing until an item is selected.
            if (selectItem == null)
            {
                return;
            }

            // An empty slot ends the hand card, gets the target's troop list for the hand card and
            // sends a join request at the target's position, then closes.
            if (selectItem.cardData == null)
            {
                currHandCard.HandEnder();
                List<string> cids = toCombatCard.GetTroopsList(-1, currHandCard.cardData.ID);

                CombatManage.Self.Send_JoinArmyHandler(currHandCard.cardData.ID, -1, toCombatCard.posIndex, UnitType.FORCES, cids);

                CloseWin(false);

                return;
            }

            // A filled slot tries a promotion; the panel closes only if CardPromotion returns
            // true, and otherwise stays open.
            if (currHandCard.CardPromotion(toCombatCard.posIndex, selectItem.cardData.ID))
            {
                currHandCard.HandEnder();
                CloseWin(false);
            }
        }



    }

}
