/*
 * A combat panel where the player drags candidate cards onto battlefield positions to resolve a
 * summon or copy-summon effect. The static Init loads and caches the prefab, then creates the
 * view, and one SetData overload fills the card fan. Each item reports a drop through
 * SetCurrentItem, which writes the chosen site into the effect's Actionparams and removes the
 * item. When no items remain, the panel hands the updated targets to the caller's callback and
 * destroys itself. While the panel is alive, the FightStaticData flags block other combat input,
 * and OnDestroy restores them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using Zero;
using BrinoVex;
using GalneDor;

namespace GalneDor
{
    public class Panle_SelectCardToFight : Panle_SelectCard_Base
    {
        /// <summary>
        /// Prefab shared by every instance; it is loaded once on first Init and reused afterwards.
        /// </summary>
        private static GameObject mgeObj;
        public Action<string, List<EffectTargetData>, int> btnEvent_toFight;
        public Action<List<EffectTargetItem>> btnEvent_target;
        /// <summary>
        /// Card id passed back unchanged to btnEvent_toFight when every item has been placed.
        /// </summary>
        private string cid;
        /// <summary>
        /// Selects the bookkeeping path: 0 writes into effectTargetDatas[index].effectTarget, and 1
        /// writes into effectTargetList. It is set by the SetData overload that was called.
        /// </summary>
        public int winType;
        public List<EffectTargetItem> effectTargetList;
        /// <summary>
        /// Position of the active entry inside effectTargetDatas when winType is 0.
        /// </summary>
        public int index;
        private List<EffectTargetData> effectTargetDatas;
        private EffectTargetData currEffectTargetData;

        List<int> fightPosList;

        List<int> fightPosList_Troops;

        List<int> fightPosList_ToTroops;


        private Transform tran_list_cardList;
        private CanvasGroup canvasGroup_list;

        /// <summary>
        /// 1 when the effect being resolved is a copy summon (per CombatManage.isCopyEffect),
        /// otherwise 0. It decides how items are built and whether copy callbacks do anything.
        /// </summary>
        private int effType = 0;

        /// <summary>
        /// 初始化
        /// </summary>
        public static Panle_SelectCardToFight Init(Transform _parent, object data = null)
        {
            // Spectators cannot choose targets, so no panel is created and callers get null.
            if (GameStaticData.IsWatchCombat)
            {
                return null;
            }
            if (mgeObj == null)
            {
                mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_SelectCardToFight.prefab");
            }
            return ViewFactory.Create<Panle_SelectCardToFight>(mgeObj, _parent, data);
        }

        /// <summary>
        /// Layout for the sector (fan) of card items used by the base class. Items are placed on an
        /// ellipse with 1000 by 200 radii, with 8 shown at a time.
        /// </summary>
        protected override void DataInit()
        {
            sectorData = new SectorData();

            sectorData.mRotateAngle = 0;
            sectorData.mDeltaAngle = 0;

            sectorData.RadiusX = 1000;
            sectorData.RadiusY = 200;

            sectorData.Speed = 0.6f;

            sectorData.showNumber = 8;
            sectorData.showLengh = 9;

            sectorData.chushiAngle = 0;
            sectorData.maxAngle = 26;
            // With showLengh 9 this gives PI * 9 * 0.1, roughly 2.83 radians, as the visible arc.
            sectorData.maxShowAngle = Mathf.PI * sectorData.showLengh * 0.1f;


            sectorData.listAngle = 0;
            sectorData.curDeltNum = 0;

            sectorData.isAllOverlay = false;
            sectorData.itemSize = 1;
            sectorData.abName = "combat.ab";
            sectorData.assetName = "Panle_SelectCardToFightItem.prefab";

            sectorData.pos_offset = Vector2.one * 20f;
            sectorData.maxOffset_X = 50f;
            sectorData.maxOffset_Y = 100f;
        }

        /// <summary>
        /// Expects data to be the CombatManage instance. DataInit must run before any item is
        /// added, because AddItem relies on sectorData and itemObjParent.
        /// </summary>
        protected override void OnInit(object data)
        {
            combatManage = data as CombatManage;
            AEventListener<PointerScrollEventListener>.Get(gameObject).onEvent += OnScroll;

            text_info = tran_text_info.GetComponent<TextMeshProUGUI>();
            text_title = tran_text_title.GetComponent<TextMeshProUGUI>();
            text_titleL = tran_text_titleL.GetComponent<TextMeshProUGUI>();
            text_titleR = tran_text_titleR.GetComponent<TextMeshProUGUI>();
            text_confirm = tran_btn_confirm.GetComponentInChildren<Text>();
            text_cancel = tran_btn_cancel.GetComponentInChildren<Text>();

            AEventListener<PointerClickEventListener>.Get(tran_btn_shouqi.gameObject).onEvent += OnClick_HuiShou;

            // Combat input stays disabled while the panel is open; OnDestroy turns it back on.
            FightStaticData.CanOperation = false;



            FightStaticData.isOpenSelectWin = true;
            // Items are parented under the card list; DataInit then fills the layout values.
            itemObjParent = tran_cardList;

            DataInit();

            img_hand = tran_img_hand.GetComponent<Image>();

            FightDebug.Log(" -------------- currentSelectItem = " + currentSelectItem);

            tran_text_titleR.gameObject.SetActive(false);
            text_titleL.text = GameStaticData.GetWordValue(730);
            text_info.text = GameStaticData.GetWordValue(731);
        }

        /// <summary>
        /// Resets the global selection state set in OnInit and SetData so that combat can accept
        /// input again.
        /// </summary>
        protected override void OnDestroy()
        {
            FightStaticData.OpenSelectType = SelectType.NULL;
            FightStaticData.CanOperation = true;
            FightStaticData.isOpenSelectWin = false;

            

            base.OnDestroy();
        }

        

        /// <summary>
        /// Moves the window target position 200 units down; it is called after the items are added.
        /// </summary>
        public void SetWinPosD()
        {
            toPos_win_0 = new Vector3(0, -200, 0);
        }

        public Action event_novict;
        /// <summary>
        /// Tutorial path: shows the single card looked up by _cid from the player's own fight cards
        /// and plays the window animation. No Actionparams are written here.
        /// </summary>
        public void SetData_Novict(int _fightPos, string _cid,Action _event = null)
        {
            event_novict = _event;
            SelectTypeInit(cardEffect);
            SetTitle(GameStaticData.GetWordValue(625));

            CardData _data = FightStaticData.GetAllFightCard(CombatEum.PlayerType.self, _cid);
            FightDebug.Log(" -------------  _data " + _data);

            AddItem(_data, tran_cardList);
            WinAnim(1f);
            SetWinPosD();
        }

        /// <summary>
        /// The winType 0 entry: works on _effectTargetDatas[_index], whose cardList_select supplies
        /// the cards to place. The callback later receives cid, the full list and the index.
        /// </summary>
        public void SetData(string _cid, int _index, List<EffectTargetData> _effectTargetDatas, List<int> _posList, Action<string, List<EffectTargetData>, int> _event = null)
        {

            FightDebug.Log(" ------------ effectTargetData.cardList.Count = " + _effectTargetDatas[_index].cardList.Count);
            winType = 0;

            cid = _cid;
            index = _index;
            effectTargetDatas = _effectTargetDatas;
            btnEvent_toFight = _event;

            currEffectTargetData = _effectTargetDatas[index];


            // Copied into a new list, so later changes to fightPosList do not touch the effect
            // data.
            fightPosList = new List<int>(currEffectTargetData.fightPosList);

            Debug.Log(" 000000000000 ----------  _effectTargetData.cardEffect = " + currEffectTargetData.cardEffect);
            Debug.Log(" 000000000000 ----------  _effectTargetData.TargetActivationId = " + currEffectTargetData.cardEffect.TargetActivationId);

            // A copy summon changes the title and condition text and makes items be built as fresh
            // hand cards instead of the original card data.
            if (CombatManage.Self != null && CombatManage.Self.isCopyEffect(currEffectTargetData.cardEffect.TargetActivationId))
            {// 是复制召唤
                effType = 1;
                SetTitle(GameStaticData.GetWordValue(667));
                SetCondition(GameStaticData.GetWordValue(668));
            }
            else
            {
                effType = 0;
                SetTitle(GameStaticData.GetWordValue(625));
                SetCondition(GameStaticData.GetWordValue(731));
            }
            Debug.Log(" 000000000000 ----------  effType = " + effType);

            for (int i = 0; i < _effectTargetDatas[index].cardList_select.Count; i++)
            {

                if (effType == 0)
                {
                    AddItem(_effectTargetDatas[index].cardList_select[i], tran_cardList);
                }
                else
                { 
                    // For copies, a new CardData is built from the source fightCard and marked as
                    // being in hand, so the original card's data is not the one shown or dragged.
                    CardData _data = new CardData(_effectTargetDatas[index].cardList_select[i].fightCard);
                    _data.posType = AreaType.Hand;
                    AddItem(_data, tran_cardList);
                }
            }

            // Shows the card whose effect is being resolved, when CombatManage has one.
            if (CombatManage.Self != null && CombatManage.Self.currEffCard !=null)
            {// 显示当前复制卡牌信息
                SetCardHand(CombatManage.Self.currEffCard);
            }

            SetWinPosD();

            FightStaticData.isOpenSelectWin = true;
            FightStaticData.OpenSelectType = SelectType.Summon;
        }

        /// <summary>
        /// The winType 1 entry, for cards that already exist as sector items: only their cardData
        /// is reused. Choices are written into the EffectTargetItem list and returned through
        /// btnEvent_target.
        /// </summary>
        public void SetData(int _showEffID, EffectTargetData _effectTargetData, List<SectorItem_Base> cardList, List<EffectTargetItem> _effList, Action<List<EffectTargetItem>> _event = null)
        {
            FightStaticData.isOpenSelectWin = true;
            FightStaticData.OpenSelectType = SelectType.Summon;

            winType = 1;
            effectTargetList = _effList;
            btnEvent_target = _event;

            Debug.Log(" 000000000000 ----------  _effectTargetData.cardEffect = " + _effectTargetData.cardEffect);
            Debug.Log(" 000000000000 ----------  _effectTargetData.TargetActivationId = " + _effectTargetData.cardEffect.TargetActivationId);

            if (CombatManage.Self != null && CombatManage.Self.isCopyEffect(_effectTargetData.cardEffect.TargetActivationId))
            {// 是复制召唤
                effType = 1;
                SetTitle(GameStaticData.GetWordValue(667));
                SetCondition(GameStaticData.GetWordValue(668));
            }
            else
            {
                effType = 0;
                SetTitle(GameStaticData.GetWordValue(625));
                SetCondition(GameStaticData.GetWordValue(731));
            }
            Debug.Log(" 000000000000 ----------  effType = " + effType);

            if (CombatManage.Self != null && CombatManage.Self.currEffCard != null)
            {// 显示当前复制卡牌信息
                SetCardHand(CombatManage.Self.currEffCard);
            }

            SetWinPosD();

            FightDebug.Log(" ----------------------  _effectTargetData = " + _effectTargetData);

            currEffectTargetData = _effectTargetData;
            fightPosList = new List<int>(_effectTargetData.fightPosList);

            // Appends one empty string per target cid, so that Actionparams[j] exists when
            // SetCurrentItem assigns a site for the j-th target.
            for (int i = 0; i < effectTargetList.Count; i++)
            {
                for (int j = 0; j < effectTargetList[i].TargetCids.Count; j++)
                {
                    effectTargetList[i].Actionparams.Add("");
                }
            }

            for (int i = 0; i < cardList.Count; i++)
            {
                if (effType == 0)
                {
                    AddItem(cardList[i].cardData, tran_cardList);
                }
                else
                {
                    CardData _data = new CardData(cardList[i].cardData.fightCard);
                    _data.posType = AreaType.Hand;
                    AddItem(_data, tran_cardList);
                }
            }
        }

        /// <summary>
        /// Same flow as the SectorItem_Base overload, but it takes CardData directly and also
        /// copies the troop position lists from the effect data.
        /// </summary>
        public void SetData(int _showEffID, EffectTargetData _effectTargetData, List<CardData> cardList, List<EffectTargetItem> _effList, Action<List<EffectTargetItem>> _event = null)
        {
            FightStaticData.isOpenSelectWin = true;
            FightStaticData.OpenSelectType = SelectType.Summon;

            winType = 1;
            effectTargetList = _effList;
            btnEvent_target = _event;

            Debug.Log(" 111111111111111111 ----------  _effectTargetData.cardEffect = " + _effectTargetData.cardEffect);
            Debug.Log(" 111111111111111111 ----------  _effectTargetData.TargetActivationId = " + _effectTargetData.cardEffect.TargetActivationId);

            if (CombatManage.Self != null && CombatManage.Self.isCopyEffect(_effectTargetData.cardEffect.TargetActivationId))
            {// 是复制召唤
                effType = 1;
                SetTitle(GameStaticData.GetWordValue(667));
                SetCondition(GameStaticData.GetWordValue(668));
            }
            else
            {
                effType = 0;
                SetTitle(GameStaticData.GetWordValue(625));
                SetCondition(GameStaticData.GetWordValue(625));
            }
            Debug.Log(" 11111111111111111 ----------  effType = " + effType);

            if (CombatManage.Self != null && CombatManage.Self.currEffCard != null)
            {// 显示当前复制卡牌信息
                SetCardHand(CombatManage.Self.currEffCard);
            }

            SetWinPosD();

            FightDebug.Log(" ----------------------  _effectTargetData = " + _effectTargetData);

            currEffectTargetData = _effectTargetData;
            fightPosList = new List<int>(_effectTargetData.fightPosList);
            fightPosList_Troops = new List<int>(_effectTargetData.fightPosList_Troops);
            fightPosList_ToTroops = new List<int>(_effectTargetData.fightPosList_ToTroops);

            for (int i = 0; i < effectTargetList.Count; i++)
            {
                for (int j = 0; j < effectTargetList[i].TargetCids.Count; j++)
                {
                    effectTargetList[i].Actionparams.Add("");
                }
            }

            for (int i = 0; i < cardList.Count; i++)
            {
                if (effType == 0)
                {
                    AddItem(cardList[i], tran_cardList);
                }
                else
                {
                    CardData _data = new CardData(cardList[i].fightCard);
                    _data.posType = AreaType.Hand;
                    AddItem(_data, tran_cardList);
                }
            }
        }

        /// <summary>
        /// Called by an item once a position is chosen. It converts _pos into a side-aware site
        /// with CardDataTool.SetFightSite, stores the site as a string in the entry matching the
        /// card ID, registers the card as summoned, and removes the item. The last removal triggers
        /// the callback and closes the panel.
        /// </summary>
        private void SetCurrentItem(Panle_SelectCardToFightItem _item, int _pos)
        {
            Debug.Log(" -------------  挑选  复制对象  位置 ---- name =  " + _item.cardData.Name);
            Debug.Log(" -------------  挑选  复制对象  位置 ---- _pos =  " + _pos);

            if (winType == 0)
            {
                // Match by card ID. The list position i of the matching card is also the slot in
                // Actionparams that receives its site.
                for (int i = 0; i < effectTargetDatas[index].cardList_select.Count; i++)
                {
                    int site = CardDataTool.SetFightSite(_pos, _item.cardData.playerType);

                    string pos = site.ToString();
                    if (effectTargetDatas[index].cardList_select[i].ID == _item.cardData.ID)
                    {
                        Debug.Log(" -------------  挑选  复制对象  位置 ---- Count =  " + effectTargetDatas[index].effectTarget.Actionparams.Count);

                        // Pads Actionparams before assigning. For example, with Count 0 and i = 2
                        // it adds three empty strings, so index 2 becomes valid.
                        if (effectTargetDatas[index].effectTarget.Actionparams.Count <= i)
                        {

                            for (int j = 0; j <= i; j++)
                            {
                                effectTargetDatas[index].effectTarget.Actionparams.Add("");

                            }
                        }
                        effectTargetDatas[index].effectTarget.Actionparams[i] = pos;
                        FightStaticData.AddSummonCard(_item.cardData.ID);
                    }
                }
            }
            else
            {
                for (int i = 0; i < effectTargetList.Count; i++)
                {
                    // Only target entries that list this card are updated. break stops after the
                    // first matching cid inside one entry.
                    if (effectTargetList[i].TargetCids.Contains(_item.cardData.ID))
                    {
                        for (int j = 0; j < effectTargetList[i].TargetCids.Count; j++)
                        {
                            if (effectTargetList[i].TargetCids[j] == _item.cardData.ID)
                            {
                                if (effectTargetList[i].Actionparams.Count <= j)
                                {
                                    for (int k = 0; k <= i; k++)
                                    {
                                        effectTargetDatas[index].effectTarget.Actionparams.Add("");
                                    }
                                }

                                // 如果是玩家敌对位置, 技能卡片, 召唤在敌对位置, 就要修改位置.  
                                // 如果是敌方卡片, 召唤技能是敌对. 也修改
                                int site = CardDataTool.SetFightSite(_pos, _item.cardData.playerType);
                                effectTargetList[i].Actionparams[j] = site.ToString();
                                FightStaticData.AddSummonCard(_item.cardData.ID);
                                break;
                            }
                        }
                    }
                }
            }

            // The item leaves the fan. Once mItemTransformList is empty, every card has a site and
            // the results can be returned.
            RemoveItem(_item, false);

            if (mItemTransformList.Count == 0)
            { //没有选项 关闭页面
                if (winType == 0)
                {

                    // Post-increment: the callback receives the current index, and the field is
                    // incremented only after the value has been passed.
                    btnEvent_toFight?.Invoke(cid, effectTargetDatas, index++);
                }
                else
                {
                    btnEvent_target?.Invoke(effectTargetList);
                }

                // Destroying the panel runs OnDestroy, which clears the global selection flags.
                Destroy();
            }
        }

        /// <summary>
        /// Item callback for copy placement. It is ignored unless this panel is resolving a copy
        /// summon, and otherwise records the copy at _site through FightStaticData.
        /// </summary>
        public void AddCopyItem(int _site, CombatCardChild _combatItem)
        {
            if (effType == 0)
            {
                return;
            }
            FightStaticData.AddCopyCard(_site, _combatItem);
        }

        /// <summary>
        /// Troop-area counterpart of AddCopyItem, with the same effType gate.
        /// </summary>
        public void AddCopyItemTroops(int _site, CombatCardChild _combatItem)
        {
            if (effType == 0)
            {
                return;
            }
            FightStaticData.AddCopyCard_Troops(_site, _combatItem);
        }

        /// <summary>
        /// While dragging, the panel is hidden and the card is handed to the player's hand manager.
        /// The manager is reparented under this panel, offset 520 units downward, so the dragged
        /// card renders over it.
        /// </summary>
        public void OnItemBeginDrag(Panle_SelectCardToFightItem _item, int _pos)
        {
            PanleShow(false);

            if (CombatManage.Self != null)
            {
                CombatManage.Self.handCardManage_self.CardEnter(_item.cardData);
                CombatManage.Self.handCardManage_self.SetCarditemParent(transform, Vector3.up * -520f);
            }
        }

        public void OnItemDrag(Panle_SelectCardToFightItem _item, int _pos)
        {
        }

        /// <summary>
        /// Restores the panel when a drag ends, whether or not a site was chosen.
        /// </summary>
        public void OnItemEndDrag(Panle_SelectCardToFightItem _item, int _pos)
        {
            PanleShow(true);
        }



        /// <summary>
        /// Creates one item and gives it the owning panel, the current effect data (for the allowed
        /// positions) and the selection, drag and copy callbacks. It then registers the item with
        /// the base layout without batching.
        /// </summary>
        public override SectorItem_Base AddItem(CardData _cardData, Transform _parent)
        {
            Panle_SelectCardToFightItem item = InsItemObj<Panle_SelectCardToFightItem>(_cardData,_parent);

            item.SetCardData(this, SelectType.ToFight, _cardData, SetCurrentItem);
            // SetPosList needs currEffectTargetData, so a SetData overload must assign it before
            // items are added.
            item.SetPosList(currEffectTargetData);
            item.SetFeaturePos();
            item.onBeginDragEvent += OnItemBeginDrag;
            item.onDragEvent += OnItemDrag;
            item.onEndDragEvent += OnItemEndDrag;

            item.SetCopyEvent(AddCopyItem, AddCopyItemTroops);

            AddItem(item, false);

            return item;
        }

        /// <summary>
        /// Builds all items first and then registers them in one base BatchAddItem call. Only the
        /// selection and copy callbacks are wired here; drag handlers are not subscribed in this
        /// path.
        /// </summary>
        public override void BatchAddItem(List<CardData> _cardDataList, Transform _parent)
        {
            List<Panle_SelectCardToFightItem> _cardList = new List<Panle_SelectCardToFightItem>();

            for (int i = 0; i < _cardDataList.Count; i++)
            {
                Panle_SelectCardToFightItem item = InsItemObj<Panle_SelectCardToFightItem>(_cardDataList[i], _parent);
                item.SetCardData(this, SelectType.ToFight, _cardDataList[i], SetCurrentItem);
                item.SetCopyEvent(AddCopyItem, AddCopyItemTroops);

                item.SetPosList(currEffectTargetData);
                item.SetFeaturePos();
                _cardList.Add(item);
            }
            BatchAddItem<Panle_SelectCardToFightItem>(_cardList);
        }
    }
}
