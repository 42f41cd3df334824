/*
 * Shows a combat pop-up listing a card and the troop cards in its army, and marks which of them
 * the caller lets the player pick. Init loads the panel prefab once into a static field and
 * returns null while watching a combat. OnInit binds the texts and makes clicks close the panel.
 * SetData then builds one item per army id plus the card itself, styles each by whether it is
 * allowed and already selected, and sets the hint hand from the current effect card. Item clicks
 * pass through ItemClick, which forwards only allowed cards to the caller's callback.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Zero;
using TMPro;
using BrinoVex;
using UnityEngine.EventSystems;

namespace GalneDor
{

    public class Panle_SelectTroopCard : AView
    {
        /// <summary>
        /// Items built by SetData, in build order: army troops first, then the main card last.
        /// </summary>
        private List<Panle_SelectTroopCardItem> troopList = new List<Panle_SelectTroopCardItem>();
        /// <summary>
        /// Items that SetData found already selected; SetData appends to this list and never clears
        /// it.
        /// </summary>
        private List<Panle_SelectTroopCardItem> selectList = new List<Panle_SelectTroopCardItem>();


        /// <summary>
        /// Panel prefab, loaded on the first Init and reused by every later panel because the field
        /// is static.
        /// </summary>
        private static GameObject mgeObj;
        /// <summary>
        /// Latest initialized panel; OnDestroy sets it back to null.
        /// </summary>
        public static Panle_SelectTroopCard Self;

        private Transform tran_img_back;
        private Transform tran_cardList;
        private Transform tran_btn;
        private Transform tran_text_title;
        private Transform tran_text_titleL;
        private Transform tran_text_titleR;
        private Transform tran_text_info;
        private Transform tran_hand;
        private Transform tran_img_hand;
        private Image img_hand;

        /// <summary>
        /// Callback given to SetData; ItemClick calls it only for items whose card is in cardList.
        /// </summary>
        private Action<Panle_SelectTroopCardItem> event_click;

        /// <summary> 卡牌数据 </summary>
        private List<CardData> cardList;

        /// <summary> 选中卡牌数据组</summary>
        private List<SectorItem_Base> selectCardList;

        private TextMeshProUGUI text_titleL;
        private TextMeshProUGUI text_titleR;
        private TextMeshProUGUI text_title;
        private TextMeshProUGUI text_info;

        public static Panle_SelectTroopCard Init(Transform _parent, object data = null)
        {
            // No panel is made while watching a combat, so callers must handle a null return.
            if (GameStaticData.IsWatchCombat)
            { return null; }
            if (mgeObj == null)
                mgeObj = ResMgr.Ins.Load<GameObject>(Ctop_UIPath.combat_ab, Ctop_UIPath.Panle_SelectTroopCard_prefab);
            return ViewFactory.Create<Panle_SelectTroopCard>(mgeObj, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Set first so other code can reach this panel through Self as soon as it initializes.
            Self = this;
            img_hand = tran_img_hand.GetComponent<Image>();

            text_titleL = tran_text_titleL.GetComponent<TextMeshProUGUI>();
            text_titleR = tran_text_titleR.GetComponent<TextMeshProUGUI>();
            text_title = tran_text_title.GetComponent<TextMeshProUGUI>();
            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();

            // Clicking either the panel itself or the button closes the panel through OnClick.
            AEventListener<PointerClickEventListener>.Get(gameObject).onEvent += OnClick;
            AEventListener<PointerClickEventListener>.Get(tran_btn.gameObject).onEvent += OnClick;
            tran_text_info.gameObject.SetActive(false);

            text_titleL.text = GameStaticData.GetWordValue(432);
            text_title.text = GameStaticData.GetWordValue(712);


            // The button label is a legacy UI Text found among the button's children, not a
            // TextMeshPro text like the titles.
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

        public void OnClick(PointerEventData _data)
        {
            // Any click only closes; choosing a card happens through the item callback instead.
            Destroy(); return;
        }


        /// <summary>
        /// 设置提示手
        /// </summary>
        /// <param name="_carddata"></param>
        public void SetHand(CardData _carddata)
        {
            // Returns quietly if OnInit has not bound the image yet.
            if (img_hand == null)
            {
                return;
            }
            // If no icon is found for the card's version and icon fields, the current sprite is
            // kept.
            Sprite handIcon = CardDataTool.GetCardIcon<Sprite>(_carddata.cardBase.Cversion, _carddata.cardBase.Icon, 1);
            if (handIcon != null)
            {
                img_hand.sprite = handIcon;
                // Resizes the image to the new sprite's own pixel size.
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
            string word = GameStaticData.GetWordValue(713);
            // Each "X" in the looked-up text is replaced by the number, so a call with 3 puts 3
            // where the X was.
            word = word.Replace("X", _num.ToString());
            text_titleR.text = word;
        }

        /// <param name="_carddata"></param>
        /// <param name="_event"></param>
        public void SetData(CardData _carddata, List<CardData> _cardList, List<SectorItem_Base> _selectCardList, Action<Panle_SelectTroopCardItem> _event)
        {
            event_click = _event;
            cardList = _cardList;
            selectCardList = _selectCardList;


            // A fresh list on each call; items from an earlier call stay in the scene but are no
            // longer tracked.
            troopList = new List<Panle_SelectTroopCardItem>();

            for (int i = 0; i < _carddata.fightCard.ArmyCids.Count; i++)
            {
                CardData card = FightStaticData.GetAllFightCard(_carddata.fightCard.ArmyCids[i]);
                Panle_SelectTroopCardItem item = InsItemObj(card, tran_cardList);
                // Each new item moves to the front, so the main card, added last, shows first and
                // the troops show in reverse id order.
                item.transform.SetAsFirstSibling();
                troopList.Add(item);
            }

            {
                Panle_SelectTroopCardItem item = InsItemObj(_carddata, tran_cardList);
                item.transform.SetAsFirstSibling();
                troopList.Add(item);
            }

            // Allowed and selected items get the selected effect and are recorded; allowed but
            // unselected ones get the selectable effect; items whose card is not in _cardList are
            // greyed with SetTried.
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
            // The hint hand is set only when both the combat manager and its current effect card
            // exist.
            if (CombatManage.Self != null)
            {
                if (CombatManage.Self.currEffCard != null)
                {
                    SetHand(CombatManage.Self.currEffCard);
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
            // With no select list, no card counts as selected.
            if (selectCardList == null)
            {
                return false;
            }
            for (int i = 0; i < selectCardList.Count; i++)
            {
                // Compares by ID, so a different CardData object with the same ID still counts as
                // selected.
                if (_cardData.ID == selectCardList[i].cardData.ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Item prefab, cached per panel and loaded on the first InsItemObj call.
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
            // The panel itself is passed as the item's init data.
            Panle_SelectTroopCardItem card = ViewFactory.Create<Panle_SelectTroopCardItem>(itemObj, _parent, this);
            card.transform.localScale = Vector3.one * 0.5f;
            // itemSize is kept at the same factor as the scale.
            card.itemSize = 0.5f;

            // false keeps the hint text hidden on these items; clicks return to ItemClick.
            card.SetData(_cardData, ItemClick, false);
            return card;
        }

        public void ItemClick(Panle_SelectTroopCardItem _item)
        {
            // Clicks on cards outside the allowed list are ignored, so greyed items never reach
            // the callback.
            if (!cardList.Contains(_item.cardData))
            { return; }

            if (event_click != null)
            {
                event_click(_item);
            }
        }
    }

}
