/*
 * Drives one player's hand in the combat screen through three views. The first is a sector of
 * HandCardItem objects laid out by SectorShow_Base. The second is a sorted card list,
 * handCardList_Phone, drawn by the recycling grid colCardGrid inside the hand ScrollRect. The
 * third is a small stack of Panle_CardInfoItem cards, the show list, placed in the 3D scene.
 * SetPlayerData picks the self or other branch, finds the UI through GetUIComponent, hooks pointer
 * handlers and builds the grid; SetFightUser then loads name, cost, tech and cards. costNum and
 * techStr are shared state that every SetCardActivate call reads. text_name is set by
 * GetUIComponent, so SetPlayerData must run before SetFightUser or SetUserName.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;
namespace GalneDor
{
/// <summary>
/// Configures and overrides the sector layout it inherits: sectorData, mItemTransformList,
/// mCardItemDic, mCardList_L/R and ListShowUpdate.
/// </summary>
public class HandCardManage : SectorShow_Base
{
		public CombatManage combatManage;
		public CombatEum.PlayerType playerType;
		public FightUser fightUser;
		/// <summary>
		/// Cost value passed with techStr to every SetCardActivate call. Only SetCost writes it;
		/// DeductCost shows a recomputed value without storing it here.
		/// </summary>
		public int costNum;
		/// <summary>
		/// Tech string paired with costNum when card activation is refreshed; written by SetTech.
		/// </summary>
		public string techStr;
		/// <summary>
		/// Reset to timeTimer each time OnScroll_Value accepts a scroll.
		/// </summary>
		private float timeDelta;
		private Transform tran_playerDate;
		private Transform tran_playerDate_Other;
		private Transform tran_handList_self;
		private Transform tran_handList_other;
		private Transform tran_showList_self;
		private Transform tran_showList_other;
		private Transform tran_fightState;
		public Transform mCcardList;
		public Transform tranScrollRect;
		private Text text_name;
		public TextMeshProUGUI text_title;
		public ScrollRect scrollRect_handList;
		private Transform scrollMask;
		private CanvasGroup canvasGroup_cardList;
		private CanvasGroup canvasGroup_showList;
		private Transform tran_img_attackIcon;
		private Image img_attackIcon;
		public Transform tran_touch;
		public Transform tran_imgBack;
		public Transform tran_btn_shouhui;
		public Transform tran_callNum;
		public Transform tran_costList;
		public Transform tran_costList_node;
		public ScrollRect colCardScroll;
		public GameObject colCardContent;
		public GameObject cardGridItem;
		public FightGridAndLoop colCardGrid;
		public int mHealth;
		/// <summary>
		/// Copy of the FightCard list last passed to ShowHandInit or SetDataInit, so later edits to
		/// the caller's list do not reach it.
		/// </summary>
		private List<FightCard> dataList;
		/// <summary>
		/// Card whose troop join request is pending; SetTroops clears it when the target slot
		/// refuses the card.
		/// </summary>
		private HandCardItem currCardItem_Troops;
		private HandCardItem currCardIten;
		public Panle_FightStateInfo panle_FightStateInfo;
		public VerticalLayoutGroup verticalLayout_self;
		public VerticalLayoutGroup verticalLayout_other;
		public Image img_backMask;
		/// <summary>
		/// Kept so BackMaskShow can kill a running fade before starting a new one.
		/// </summary>
		private Tween tween_backMask;
		/// <summary>
		/// Panle_CardInfoItem prefab, loaded once on the first InsHandShowItem call and reused
		/// afterwards.
		/// </summary>
		private GameObject itemObj;
		/// <summary>
		/// While true, clicks on the dark backdrop do not collapse the hand list.
		/// </summary>
		public bool mShieleAnim;
		/// <summary>
		/// Current pop-up or collapse sequence; HandListAnim kills it first so two sequences never
		/// move the list at once.
		/// </summary>
		private Sequence sequence;
		private Tween _tween;
		private Tween tween_atkIcon;
		/// <summary>
		/// Single preview card reused by CardEnter and hidden by CloseCardEnter rather than
		/// destroyed.
		/// </summary>
		private Panle_CardInfoItem panle_cardItem_enter;
		
		/// <summary>
		/// Stops the base class tween so it cannot fight the manual scroll. The delta is scaled by
		/// 0.001 and subtracted, so a delta of 120 lowers the scrollbar by 0.12. Unity clamps
		/// Scrollbar.value to 0..1.
		/// </summary>
		public override void SetScroll(float _scrollData)
	{
		this.CloseTween();
		this.scrollRect_handList.horizontalScrollbar.value -= _scrollData * 0.001f;
	}
		
		/// <summary>
		/// Builds the sector geometry the base class uses to place hand cards. It is called from
		/// OnInit before anything is laid out.
		/// </summary>
		private void DataInit()
	{
		this.sectorData = new SectorData
		{
			mRotateAngle = 0f,
			mDeltaAngle = 0f,
			RadiusX = 860f,
			RadiusY = 0f,
			Speed = 0.6f,
			chushiAngle = 0f,
			maxAngle = 0f,
			listAngle = 0f,
			curDeltNum = 0f,
			isAllOverlay = false,
			pos_offset = new Vector2(400f, 200f),
			maxOffset_X = 400f,
			maxOffset_Y = 200f,
			abName = "combat.ab",
			assetName = "HandCardItem.prefab",
			factorValue = 0.54f
		};
		// Screens up to 1920 wide share one fixed layout: 6.6 visible length, 7 cards before
		// scrolling, radius 900.
		if (Screen.width <= 1920)
		{
			this.sectorData.showLengh = 6.6f;
			this.sectorData.showNumber = 7f;
			this.sectorData.RadiusX = 900f;
		}
		else
		{
			// Wider screens scale linearly with width. For width 2560, showLengh is about 8.8 and
			// showNumber about 9.33, and RadiusX becomes 1200, which the next check caps at 1000.
			float num = 290.9091f;
			float num2 = 274.2857f;
			float num3 = 2.1333334f;
			this.sectorData.showLengh = (float)Screen.width / num;
			this.sectorData.showNumber = (float)Screen.width / num2;
			this.sectorData.RadiusX = (float)Screen.width / num3;
			if (this.sectorData.RadiusX > 1000f)
			{
				this.sectorData.RadiusX = 1000f;
			}
		}
		this.sectorData.itemSize = 2f;
		// The visible arc grows with showLengh; 6.6 gives about 2.07 (π × 6.6 × 0.1).
		this.sectorData.maxShowAngle = 3.1415927f * this.sectorData.showLengh * 0.1f;
	}
		
		/// <summary>
		/// The as-cast leaves combatManage null when data is not a CombatManage; PhoneToHandList
		/// then falls back to CombatManage_Novice. SetCameraView runs here so showListPosFit is
		/// ready before any show list is positioned.
		/// </summary>
		protected override void OnInit(object data)
	{
		base.OnInit(data);
		this.combatManage = (data as CombatManage);
		this.DataInit();
		this.SetCameraView();
		AEventListener<PointerEnterEventListener>.Get(this.tran_showList_self.gameObject).onEvent += new Action<PointerEventData>(this.OnPointerEnter_ShowList);
		this.canvasGroup_showList = this.tran_showList_self.GetComponent<CanvasGroup>();
		this.text_title = this.tran_playerDate.Find("tran_scrollRect/tran_info/Text (TMP)").GetComponent<TextMeshProUGUI>();
		this.text_title.text = GameStaticData.GetWordValue(655);
	}
		
		/// <summary>
		/// Destroys every child of the hand scroll content, grid cells included. Unity's Destroy
		/// takes effect at the end of the frame, so the children still count until then.
		/// </summary>
		public void ResetList()
	{
		Transform content = this.scrollRect_handList.content;
		for (int i = content.childCount - 1; i >= 0; i--)
		{
			UnityEngine.Object.Destroy(content.GetChild(i).gameObject);
		}
	}
		
		/// <summary>
		/// Only the Image component is toggled; the GameObject stays active.
		/// </summary>
		public void SetShowListActive(bool _isActive)
	{
		if (this.tran_showList_self == null)
		{
			return;
		}
		this.tran_showList_self.GetComponent<Image>().enabled = _isActive;
	}
		
		/// <summary>
		/// Fades the backdrop to 0.6 alpha when shown, or to 0 when hidden, over 1.6 × _time;
		/// HandListAnim's 0.14 gives 0.224 s. The object is switched on before a fade-in and
		/// switched off only when a fade-out finishes.
		/// </summary>
		public void BackMaskShow(bool _isShow, float _time)
	{
		if (this.tran_imgBack == null)
		{
			return;
		}
		if (this.img_backMask == null)
		{
			this.img_backMask = this.tran_imgBack.GetComponent<Image>();
		}
		if (this.img_backMask == null)
		{
			return;
		}
		// Kill(false) skips the old tween's onComplete, so a half-done fade-out cannot switch the
		// backdrop off after a newer fade-in has started.
		if (this.tween_backMask != null)
		{
			this.tween_backMask.Kill(false);
			this.tween_backMask = null;
		}
		float endValue = _isShow ? 0.6f : 0f;
		if (_isShow)
		{
			this.tran_imgBack.gameObject.SetActive(_isShow);
			this.img_backMask.raycastTarget = true;
		}
		this.tween_backMask = this.img_backMask.DOFade(endValue, _time * 1.6f);
		this.tween_backMask.onComplete = delegate()
		{
			this.tran_imgBack.gameObject.SetActive(_isShow);
		};
	}
		
		/// <summary>
		/// When the card being dragged has cID 999999 or Type1 "2" and the pointer enters the show
		/// list, the drag is cancelled: the card goes back to its old spot, the selection and win
		/// list close, and the grid refreshes. The hand list then pops up.
		/// </summary>
		private void OnPointerEnter_ShowList(PointerEventData eventData)
	{
		if (CombatDataManage.Self != null && CombatDataManage.Self.currHandCard != null && (CombatDataManage.Self.currHandCard.cardData.cID == 999999 || CombatDataManage.Self.currHandCard.cardData.cardProperty.Type1 == "2"))
		{
			CombatDataManage.Self.currHandCard.SetOldPos(true, true);
			CombatDataManage.Self.currHandCard = null;
			this.combatManage.CloseWinList();
			this.InitCardsShowInPanelColCard();
			this.HandListAnim(true, true, null);
		}
	}
		
		/// <summary>
		/// Ignored while watching a match, on a right-button drag and on the opponent's side. The
		/// horizontal drag delta goes in the y slot because SetScroll reads y; passing true
		/// bypasses the FightStaticData.isDrag check in OnScroll_Value.
		/// </summary>
		private void OnDrag(PointerEventData eventData)
	{
		if (GameStaticData.IsWatchCombat)
		{
			return;
		}
		if (CardDataTool.IsMouseRight(eventData))
		{
			return;
		}
		if (this.playerType == CombatEum.PlayerType.other)
		{
			return;
		}
		Vector2 eventData2 = new Vector2(0f, eventData.delta.x);
		this.OnScroll_Value(eventData2, true);
	}
		
		/// <summary>
		/// The own side uses the base layout. The opponent's cards are piled at the two ends of the
		/// visible arc, each card moved inward by (count − i) × pos_offset, capped at maxOffset.
		/// </summary>
		protected override void ListShowUpdate()
	{
		if (this.playerType == CombatEum.PlayerType.self)
		{
			base.ListShowUpdate();
			return;
		}
		Vector2 pos_offset = this.sectorData.pos_offset;
		Vector2 itemPos = this.GetItemPos(-this.sectorData.maxShowAngle * 0.5f);
		Vector2 itemPos2 = this.GetItemPos(this.sectorData.maxShowAngle * 0.5f);
		float d = 0f;
		float d2 = 0f;
		int count = this.mCardList_L.Count;
		int count2 = this.mCardList_R.Count;
		for (int i = 0; i < this.mCardList_L.Count; i++)
		{
			// count − i is at least 1, and pos_offset equals maxOffset (400, 200), so every card
			// gets exactly 400/200. With 3 cards and i = 0, min(1200, 400) is 400.
			d = Mathf.Min((float)(count - i) * pos_offset.x, this.sectorData.maxOffset_X);
			d2 = Mathf.Min((float)(count - i) * pos_offset.y, this.sectorData.maxOffset_Y);
			this.mCardList_L[i].rectTran.anchoredPosition = new Vector2(itemPos.x + d, itemPos.y + d2);
			// Sibling index follows list order, so later cards draw over earlier ones.
			this.mCardList_L[i].rectTran.SetSiblingIndex(i);
		}
		for (int j = 0; j < this.mCardList_R.Count; j++)
		{
			d = Mathf.Min((float)(count2 - j) * pos_offset.x, this.sectorData.maxOffset_X);
			d2 = Mathf.Min((float)(count2 - j) * pos_offset.y, this.sectorData.maxOffset_Y);
			this.mCardList_R[j].rectTran.anchoredPosition = new Vector2(itemPos2.x - d, itemPos2.y + d2);
			this.mCardList_R[j].rectTran.SetSiblingIndex(j);
		}
	}
		
		/// <summary>
		/// Turning the ScrollRect off and on again makes Unity run its disable and enable handling,
		/// so it picks up content changes.
		/// </summary>
		public void ScrollRectUpdate()
	{
		if (this.scrollRect_handList != null)
		{
			this.scrollRect_handList.enabled = false;
			this.scrollRect_handList.enabled = true;
		}
	}

		
		/// <summary>
		/// Rebuilds the show list from scratch. It clears the phone list and the scroll content,
		/// sets the spacing for this card count, then creates at most handShowNum items, from the
		/// last index down. ShowManageUpdate finally places every item by its position in
		/// cardShowList, which holds the items in reverse data order.
		/// </summary>
		public void ShowHandInit(IList<FightCard> _dataList)
	{
		this.CleatHandList_phone();
		this.HandShowInit(_dataList.Count);
		this.cardShowList = new List<Panle_CardInfoItem>();
		Transform parent = this.tran_showList_self;
		if (this.playerType == CombatEum.PlayerType.other)
		{
			parent = this.tran_showList_other;
		}
		this.dataList = new List<FightCard>(_dataList);
		int num = _dataList.Count;
		if (num > this.handShowNum)
		{
			num = this.handShowNum;
		}
		for (int i = num - 1; i >= 0; i--)
		{
			CardData cardData = FightStaticData.GetAllFightCard(this.playerType, this.dataList[i].Id);
			// In the tutorial the CardData is built straight from the FightCard and given this
			// side's player type, rather than taken from the shared lookup.
			if (CombatManage_Novice.Self != null)
			{
				cardData = new CardData(this.dataList[i]);
				cardData.playerType = this.playerType;
			}
			Panle_CardInfoItem panle_CardInfoItem = this.InsHandShowItem(cardData, parent);
			panle_CardInfoItem.ShswCardPosUpdate(this.GetShowListPos(i, _dataList.Count), null);
			this.SetShowItemUpdate(cardData.playerType, panle_CardInfoItem);
			this.cardShowList.Add(panle_CardInfoItem);
		}
		this.ShowManageUpdate(_dataList.Count);
	}
		
		/// <summary>
		/// A positive _time delays the refresh with DOVirtual.DelayedCall, ignoring time scale;
		/// zero or less refreshes at once.
		/// </summary>
		public void ShowHandListUpdate(float _time)
	{
		if (_time > 0f)
		{
			DOVirtual.DelayedCall(_time, delegate()
			{
				this.ShowHandListUpdate();
			}, true);
			return;
		}
		this.ShowHandListUpdate();
	}
		
		/// <summary>
		/// Uses the latest FightUser for this side; when there is none, nothing changes.
		/// </summary>
		public void ShowHandListUpdate()
	{
		FightUser newFightUser = FightStaticData.GetNewFightUser(this.playerType);
		if (newFightUser != null)
		{
			this.ShowHandListUpdate(newFightUser.HandCids);
		}
	}
		
		/// <summary>
		/// Syncs the show list with card IDs and reuses existing items. If the list is empty, every
		/// entry is created; otherwise slot i is updated in place and only indices past the current
		/// count create new items. Items past _dataList.Count are hidden, not destroyed.
		/// </summary>
		public void ShowHandListUpdate(IList<string> _dataList)
	{
		if (_dataList == null)
		{
			return;
		}
		this.HandShowInit(_dataList.Count);
		bool flag = false;
		if (this.cardShowList == null || this.cardShowList.Count == 0)
		{
			this.cardShowList = new List<Panle_CardInfoItem>();
			flag = true;
		}
		Transform parent = this.tran_showList_self;
		if (this.playerType == CombatEum.PlayerType.other)
		{
			parent = this.tran_showList_other;
		}
		int num = _dataList.Count;
		if (num > this.handShowNum)
		{
			num = this.handShowNum;
		}
		for (int i = num - 1; i >= 0; i--)
		{
			CardData cardData = FightStaticData.GetAllFightCard(this.playerType, _dataList[i]);
			// IDs missing from the combat lookup fall back to a CardData built from
			// GetNewFightCard.
			if (cardData == null)
			{
				cardData = new CardData(FightStaticData.GetNewFightCard(_dataList[i]));
			}
			Vector3 showListPos = this.GetShowListPos(i, _dataList.Count);
			if (flag)
			{
				Panle_CardInfoItem panle_CardInfoItem = this.InsHandShowItem(cardData, parent);
				panle_CardInfoItem.transform.localPosition = showListPos;
				this.SetShowItemUpdate(cardData.playerType, panle_CardInfoItem);
				panle_CardInfoItem.ShswCardPosUpdate(showListPos, null);
				this.cardShowList.Add(panle_CardInfoItem);
			}
			else if (i >= this.cardShowList.Count)
			{
				Panle_CardInfoItem panle_CardInfoItem2 = this.InsHandShowItem(cardData, parent);
				panle_CardInfoItem2.transform.localPosition = showListPos;
				this.SetShowItemUpdate(cardData.playerType, panle_CardInfoItem2);
				panle_CardInfoItem2.ShswCardPosUpdate(showListPos, null);
				this.cardShowList.Add(panle_CardInfoItem2);
			}
			else
			{
				this.cardShowList[i].SetCardBaseData(cardData);
				this.cardShowList[i].ClearEvent();
				this.cardShowList[i].gameObject.SetActive(true);
				this.cardShowList[i].ShswCardPosUpdate(showListPos, null);
				this.SetShowItemUpdate(cardData.playerType, this.cardShowList[i]);
				// In watch mode reused slots are set to coin 1 whatever their side.
				if (GameStaticData.IsWatchCombat)
				{
					this.cardShowList[i].SetCardCoin(1);
				}
			}
		}
		// The hide loop starts at _dataList.Count, not at the capped count. With 8 IDs and
		// handShowNum 6, the list holds at most 6 items and none are hidden.
		if (this.cardShowList.Count > _dataList.Count)
		{
			for (int j = _dataList.Count; j < this.cardShowList.Count; j++)
			{
				this.cardShowList[j].gameObject.SetActive(false);
			}
		}
	}
		
		/// <summary>
		/// Same reuse rules as the ID overload, fed by FightCard objects, with the tutorial
		/// CardData path of ShowHandInit.
		/// </summary>
		public void ShowHandListUpdate(IList<FightCard> _dataList)
	{
		if (_dataList == null)
		{
			return;
		}
		this.HandShowInit(_dataList.Count);
		bool flag = false;
		if (this.cardShowList == null || this.cardShowList.Count == 0)
		{
			this.cardShowList = new List<Panle_CardInfoItem>();
			flag = true;
		}
		Transform parent = this.tran_showList_self;
		if (this.playerType == CombatEum.PlayerType.other)
		{
			parent = this.tran_showList_other;
		}
		int num = _dataList.Count;
		if (num > this.handShowNum)
		{
			num = this.handShowNum;
		}
		for (int i = num - 1; i >= 0; i--)
		{
			CardData cardData = FightStaticData.GetAllFightCard(this.playerType, _dataList[i].Id);
			if (CombatManage_Novice.Self != null)
			{
				cardData = new CardData(_dataList[i]);
				cardData.playerType = this.playerType;
			}
			Vector3 showListPos = this.GetShowListPos(i, _dataList.Count);
			if (flag)
			{
				Panle_CardInfoItem panle_CardInfoItem = this.InsHandShowItem(cardData, parent);
				panle_CardInfoItem.transform.localPosition = showListPos;
				this.SetShowItemUpdate(cardData.playerType, panle_CardInfoItem);
				panle_CardInfoItem.ShswCardPosUpdate(showListPos, null);
				this.cardShowList.Add(panle_CardInfoItem);
			}
			else if (i >= this.cardShowList.Count)
			{
				Panle_CardInfoItem panle_CardInfoItem2 = this.InsHandShowItem(cardData, parent);
				panle_CardInfoItem2.transform.localPosition = showListPos;
				this.SetShowItemUpdate(cardData.playerType, panle_CardInfoItem2);
				panle_CardInfoItem2.ShswCardPosUpdate(showListPos, null);
				this.cardShowList.Add(panle_CardInfoItem2);
			}
			else
			{
				this.cardShowList[i].SetCardBaseData(cardData);
				this.cardShowList[i].ClearEvent();
				this.cardShowList[i].ShswCardPosUpdate(showListPos, null);
				this.cardShowList[i].gameObject.SetActive(true);
				this.SetShowItemUpdate(cardData.playerType, this.cardShowList[i]);
			}
		}
		if (this.cardShowList.Count > _dataList.Count)
		{
			for (int j = _dataList.Count; j < this.cardShowList.Count; j++)
			{
				this.cardShowList[j].gameObject.SetActive(false);
			}
		}
	}
		
		/// <summary>
		/// Own cards get coin 0; opponent cards get coin 1 and are turned 180° about z. Both go to
		/// first sibling, so the item placed last draws underneath.
		/// </summary>
		public void SetShowItemUpdate(CombatEum.PlayerType _playerType, Panle_CardInfoItem _item)
	{
		if (_item == null)
		{
			return;
		}
		if (_playerType == CombatEum.PlayerType.self)
		{
			_item.SetCardCoin(0);
			_item.transform.SetAsFirstSibling();
			return;
		}
		_item.SetCardCoin(1);
		_item.transform.localEulerAngles = Vector3.forward * 180f;
		_item.transform.SetAsFirstSibling();
	}
		
		/// <summary>
		/// Spacing is rectTranHeight divided by the card count capped at handShowNum, but never by
		/// fewer than minShowNum. With height 300: 6 or more cards give 50, 5 give 60, and 0 to 4
		/// give 75. The floor also avoids the division by zero an empty hand would cause.
		/// </summary>
		public void HandShowInit(int _num)
	{
		if (_num > this.handShowNum)
		{
			_num = this.handShowNum;
		}
		this.handShowInterval = this.rectTranHeight / (float)_num;
		if (_num <= this.minShowNum)
		{
			this.handShowInterval = this.rectTranHeight / (float)this.minShowNum;
		}
	}
		
		public void ShowManageUpdate(int _num)
	{
		if (_num > this.handShowNum)
		{
			_num = this.handShowNum;
		}
		for (int i = 0; i < this.cardShowList.Count; i++)
		{
			this.cardShowList[i].ShswCardPosUpdate(this.GetShowListPos(i, _num), null);
		}
	}
		
		/// <summary>
		/// Stacks items downward from rectTranHeight/2 − 40. With 6 cards at spacing 50, index 0
		/// sits at y 110 and index 5 at −140. Short hands are shifted down by the missing slots: 2
		/// cards at spacing 75 give −40 and −115. z is fixed at 16.
		/// </summary>
		public Vector3 GetShowListPos(int _index, int _sunNum)
	{
		Vector3 result = Vector3.down * (float)_index * this.handShowInterval;
		result.y += this.rectTranHeight * 0.5f - 40f;
		if (_sunNum <= this.minShowNum)
		{
			result.y -= (float)(this.minShowNum - _sunNum) * this.handShowInterval;
		}
		result.z = 16f;
		return result;
	}
		
		/// <summary>
		/// Show items are scaled to 0.2 and have raycasts turned off, so they never take pointer
		/// input themselves.
		/// </summary>
		public Panle_CardInfoItem InsHandShowItem(CardData _carddata, Transform _parent)
	{
		if (this.itemObj == null)
		{
			this.itemObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_CardInfoItem.prefab");
		}
		Panle_CardInfoItem panle_CardInfoItem = ViewFactory.Create<Panle_CardInfoItem>(this.itemObj, _parent, this);
		panle_CardInfoItem.transform.localScale = Vector3.one * 0.2f;
		panle_CardInfoItem.transform.localPosition = Vector3.zero;
		panle_CardInfoItem.SetCardData_HandShow(_carddata, null);
		panle_CardInfoItem.ClearEvent();
		panle_CardInfoItem.SetRaycastTarget(false);
		panle_CardInfoItem.ClearEvent();
		return panle_CardInfoItem;
	}
		
		/// <summary>
		/// Null or empty input is only logged and leaves the current hand as it is. Each card is
		/// marked as in hand and added to the phone list, which ignores duplicate IDs. The
		/// PhoneToHandList call therefore adds nothing more and only plays the animation.
		/// </summary>
		public void SetDataInit(IList<FightCard> _dataList, bool _isAnim = false)
	{
		Debug.Log(" --------------- 手牌列表为空 ---  _dataList.Count = " + (_dataList != null ? _dataList.Count : 0));
		if (_dataList == null || _dataList.Count == 0)
		{
			FightDebug.Log(" --------------- 手牌列表为空 --- ");
			return;
		}
		this.dataList = new List<FightCard>(_dataList);
		for (int i = 0; i < this.dataList.Count; i++)
		{
			CardData allFightCard = FightStaticData.GetAllFightCard(this.playerType, this.dataList[i].Id);
			allFightCard.posType = AreaType.Hand;
			this.AddHandList_phone(allFightCard);
			if (_isAnim)
			{
				this.PhoneToHandList(allFightCard.playerType, allFightCard, null);
			}
		}
	}
		
		/// <summary>
		/// Plays the draw animation into a side's hand. The card is added to the phone list by ID,
		/// which is a no-op if it is already there. A CardMoveManage on the 3D canvas runs
		/// ToChouKa(1) for self or ToChouKa(2) for other, then MDestroy(4f) is called on it. _event
		/// runs right away, not when the animation ends.
		/// </summary>
		public void PhoneToHandList(CombatEum.PlayerType _playerType, CardData _carddata, Action _event = null)
	{
		Transform tran3D = null;
		if (this.combatManage != null)
		{
			tran3D = this.combatManage.canvas_3D;
		}
		else if (CombatManage_Novice.Self != null)
		{
			tran3D = CombatManage_Novice.Self.canvas_3D;
		}
		if (_playerType == CombatEum.PlayerType.self)
		{
			this.AddHandList_phone(_carddata.ID);
			CardMoveManage cardMoveManage = CardMoveManage.Init(1, tran3D, null);
			cardMoveManage.SetData(_carddata);
			cardMoveManage.ToChouKa(1);
			cardMoveManage.MDestroy(4f);
			if (_event != null)
			{
				_event();
				return;
			}
		}
		else
		{
			this.AddHandList_phone(_carddata.ID);
			CardMoveManage cardMoveManage2 = CardMoveManage.Init(1, tran3D, null);
			cardMoveManage2.SetData(_carddata);
			cardMoveManage2.ToChouKa(2);
			cardMoveManage2.MDestroy(4f);
			if (_event != null)
			{
				_event();
			}
		}
	}
		
		public void SetShieleAnim(bool _shieleAnim)
	{
		this.mShieleAnim = _shieleAnim;
	}

		
		/// <summary>
		/// Scales the show list's x by the screen aspect ratio divided by 2.0814815, clamped to
		/// 0.5..1. At 1920×1080 this is about 0.854; at 2400×1080 it exceeds 1 and is capped at 1.
		/// </summary>
		public void SetCameraView()
	{
		float num = 2.0814815f;
		float num2 = (float)Screen.width / ((float)Screen.height * 1f) / num;
		if (num2 > 1f)
		{
			num2 = 1f;
		}
		if (num2 < 0.5f)
		{
			num2 = 0.5f;
		}
		this.showListPosFit = num2;
	}
		
		/// <summary>
		/// Resting self position with x scaled by showListPosFit: 140 × 0.854 is about 120 at
		/// 1920×1080.
		/// </summary>
		public Vector3 GetHandShowPos()
	{
		Vector3 pos_showList_ = this.pos_showList_0_self;
		pos_showList_.x = pos_showList_.x * this.showListPosFit;
		return pos_showList_;
	}
		
		/// <summary>
		/// The opponent's list just snaps to fixed positions and changes no shared state. For the
		/// own side, FightStaticData.playerHandState records whether the list is open, and the
		/// scroll rect moves to y 230 when open or y −380 when closed.
		/// </summary>
		public void HandListAnim(bool _isPopup, bool _anim = true, Action _event = null)
	{
		if (this.playerType == CombatEum.PlayerType.other)
		{
			this.tranScrollRect.localPosition = Vector3.up * 280f;
			this.tran_showList_other.localPosition = this.pos_showList_0_other;
			return;
		}
		FightStaticData.playerHandState = _isPopup;
		float num = 0.14f;
		Vector3 vector = Vector3.up * -380f;
		Vector3 vector2 = this.pos_showList_0_self;
		if (_isPopup)
		{
			vector = Vector3.up * 230f;
			vector2 = this.pos_showList_1_self;
		}
		vector2.x = vector2.x * this.showListPosFit;
		if (this.sequence != null)
		{
			this.sequence.Kill(false);
			this.sequence = null;
		}
		// Without animation only the scroll rect moves; the canvas-group alpha and the backdrop
		// keep their current state.
		if (!_anim)
		{
			this.scrollRect_handList.transform.localPosition = vector;
			if (_event != null)
			{
				_event();
			}
			return;
		}
		// Move and fade are joined, so both take 0.14 s. Only when opening does completion call
		// TestActiveTime on combatManage, after the caller's _event.
		this.sequence = DOTween.Sequence();
		if (_isPopup)
		{
			this.BackMaskShow(true, num);
			this.sequence.Join(this.scrollRect_handList.transform.DOLocalMove(vector, num, false).SetEase(Ease.OutQuart));
			this.sequence.Join(this.canvasGroup_cardList.DOFade(1f, num));
		}
		else
		{
			this.BackMaskShow(false, num);
			this.sequence.Join(this.scrollRect_handList.transform.DOLocalMove(vector, num, false).SetEase(Ease.OutQuart));
			this.sequence.Join(this.canvasGroup_cardList.DOFade(0f, num));
		}
		this.sequence.onComplete = delegate()
		{
			if (_event != null)
			{
				_event();
			}
			if (_isPopup)
			{
				this.combatManage.TestActiveTime(FightStaticData.GameState);
			}
		};
	}
		
		/// <summary>
		/// Spawns a sector item for the card, copies the live FightCard values into its CardData
		/// and marks it as in hand. DeductCost is called with _isCalculate false, so it refreshes
		/// cost from the user's current value without subtracting.
		/// </summary>
		public void AddHandList(FightCard _fightCard, bool isPlayAnim = false)
	{
		CardData allFightCard = FightStaticData.GetAllFightCard(this.playerType, _fightCard.Id);
		HandCardItem handCardItem = this.AddItem(allFightCard, this.mCcardList) as HandCardItem;
		allFightCard.CardDataUpdate(_fightCard);
		allFightCard.posType = AreaType.Hand;
		this.DeductCost(allFightCard.Cost, false);
		if (isPlayAnim)
		{
			handCardItem.PlayToHandAnim(null, 0.6f);
		}
	}
		
		/// <summary>
		/// Unlike the FightCard overload, cost display is left alone.
		/// </summary>
		public void AddHandList(CardData _cardData, bool isPlayAnim = false)
	{
		_cardData.posType = AreaType.Hand;
		HandCardItem handCardItem = this.AddItem(_cardData, this.mCcardList) as HandCardItem;
		if (isPlayAnim)
		{
			handCardItem.PlayToHandAnim(null, 0.6f);
		}
	}
		
		/// <summary>
		/// Adds only hand IDs that resolve to a CardData of this side; others are skipped. The grid
		/// is refreshed once at the end.
		/// </summary>
		public void HandCardListUpdata(FightUser _fightUser)
	{
		if (_fightUser == null)
		{
			return;
		}
		this.fightUser = _fightUser;
		for (int i = 0; i < _fightUser.HandCids.Count; i++)
		{
			CardData allFightCard = FightStaticData.GetAllFightCard(_fightUser.HandCids[i]);
			if (allFightCard != null && allFightCard.playerType == this.playerType)
			{
				this.AddHandList_phone(allFightCard);
			}
		}
		this.InitCardsShowInPanelColCard();
	}
		
		/// <summary>
		/// A copy is iterated, so the loop is not disturbed if RemoveItem changes
		/// mItemTransformList. The phone list and scroll content are cleared afterwards.
		/// </summary>
		public void HandListClear()
	{
		if (this.mItemTransformList != null)
		{
			List<SectorItem_Base> list = new List<SectorItem_Base>(this.mItemTransformList);
			for (int i = 0; i < list.Count; i++)
			{
				this.RemoveItem(list[i], false);
				list[i].Destroy();
			}
			this.mItemTransformList.Clear();
		}
		this.CleatHandList_phone();
	}
		
		/// <summary>
		/// Each removal refreshes the grid through RemoveHandList_phone. The new cards are then
		/// marked as in hand and added, with one final refresh.
		/// </summary>
		public void SwitchCard(IList<string> _dataList, IList<FightCard> _toList)
	{
		for (int i = 0; i < _dataList.Count; i++)
		{
			this.RemoveHandList_phone(_dataList[i]);
		}
		for (int j = 0; j < _toList.Count; j++)
		{
			CardData allFightCard = FightStaticData.GetAllFightCard(this.playerType, _toList[j].Id);
			allFightCard.posType = AreaType.Hand;
			this.AddHandList_phone(allFightCard);
		}
		this.InitCardsShowInPanelColCard();
	}
		
		/// <summary>
		/// retractDir is 1 for self and −1 for other, and only the matching player panel is shown.
		/// Handlers are added with +=, so each call adds another set.
		/// </summary>
		public void SetPlayerData(CombatEum.PlayerType _playerType, FightUser _fightUser)
	{
		this.playerType = _playerType;
		if (this.playerType == CombatEum.PlayerType.self)
		{
			this.retractDir = 1;
			this.tran_playerDate.gameObject.SetActive(true);
			this.tran_playerDate_Other.gameObject.SetActive(false);
			this.GetUIComponent(this.tran_playerDate);
		}
		else
		{
			this.retractDir = -1;
			this.tran_playerDate.gameObject.SetActive(false);
			this.tran_playerDate_Other.gameObject.SetActive(true);
			this.GetUIComponent(this.tran_playerDate_Other);
		}
		if (!GameStaticData.IsWatchCombat)
		{
			AEventListener<PointerClickEventListener>.Get(this.tran_showList_self.gameObject).onEvent += delegate(PointerEventData a)
			{
				Debug.Log("  手机平台  ---  打开手牌列表 --- ");
				this.HandListAnim(true, true, null);
			};
		}
		// The show list is moved under the hand-show root of whichever combat manager exists, then
		// placed, tilted 90° about x and scaled to 0.14. The backdrop is hidden almost at once.
		if (_playerType == CombatEum.PlayerType.self)
		{
			if (CombatManage.Self != null)
			{
				this.tran_showList_self.parent = CombatManage.Self.combatDataManage.tran_handShowList;
			}
			else if (CombatManage_Novice.Self != null)
			{
				this.tran_showList_self.parent = CombatManage_Novice.Self.combatDataManage.tran_handShowList;
			}
			this.tran_showList_self.localPosition = this.pos_showList_0_self;
			this.tran_showList_self.localEulerAngles = Vector3.right * 90f;
			this.tran_showList_self.localScale = Vector3.one * 0.14f;
			this.tran_showList_self.gameObject.SetActive(true);
			this.BackMaskShow(false, 0.01f);
			AEventListener<PointerClickEventListener>.Get(this.tran_imgBack.gameObject).onEvent += delegate(PointerEventData a)
			{
				// The backdrop collapses the list only when it is not blocked and fightType is 0.
				if (!this.mShieleAnim && FightStaticData.fightType == 0)
				{
					this.HandListAnim(false, true, null);
				}
			};
			if (FightStaticData.fightType != -1)
			{
				AEventListener<PointerClickEventListener>.Get(this.tran_btn_shouhui.gameObject).onEvent += delegate(PointerEventData a)
				{
					this.HandListAnim(false, true, null);
				};
			}
		}
		else
		{
			// The opponent's show list is rotated in world space, and its scroll rect is hidden
			// because that hand is not browsable.
			if (CombatManage.Self != null)
			{
				this.tran_showList_other.parent = CombatManage.Self.combatDataManage.tran_handShowList;
			}
			else if (CombatManage_Novice.Self != null)
			{
				this.tran_showList_other.parent = CombatManage_Novice.Self.combatDataManage.tran_handShowList;
			}
			this.tran_showList_other.localPosition = this.pos_showList_0_other;
			this.tran_showList_other.eulerAngles = new Vector3(90f, 180f, 0f);
			this.tran_showList_other.localScale = Vector3.one * 0.14f;
			this.tran_showList_other.gameObject.SetActive(true);
			this.tranScrollRect.gameObject.SetActive(false);
		}
		// The list starts collapsed with no animation. The grid is created or resized before any
		// user data arrives, so SetFightUser can fill it afterwards.
		this.HandListAnim(false, false, null);
		this.ScrollRectInit(this.scrollRect_handList);
		this.colCardGrid.RePosition();
		if (_fightUser != null)
		{
			this.SetFightUser(_fightUser);
		}
	}
		
		/// <summary>
		/// SetCost skips the activation refresh and SetTech triggers it, so cards are checked once,
		/// with both values set.
		/// </summary>
		public void SetFightUser(FightUser _fightUser)
	{
		this.fightUser = _fightUser;
		this.text_name.text = this.fightUser.FightUserBase.Name;
		this.SetCost(_fightUser.FightUserBase.Cost, false);
		this.SetTech(_fightUser.FightUserBase.Tech, true);
		this.HandCardListUpdata(_fightUser);
	}
		
		public void SetUserName(string _str)
	{
		this.text_name.text = _str;
	}
		
		/// <summary>
		/// Finds the hand widgets under the given panel; a missing child makes the next access
		/// throw. itemObjParent is pointed at the scroll content so the base class spawns items
		/// there.
		/// </summary>
		private void GetUIComponent(Transform _tran)
	{
		this.tranScrollRect = _tran.Find("tran_scrollRect");
		this.tranScrollRect.gameObject.SetActive(true);
		this.scrollRect_handList = this.tranScrollRect.GetComponent<ScrollRect>();
		this.mCcardList = this.scrollRect_handList.content.transform;
		this.scrollMask = this.tranScrollRect.GetComponentInChildren<Mask>().transform;
		this.canvasGroup_cardList = this.tranScrollRect.GetComponent<CanvasGroup>();
		this.itemObjParent = this.mCcardList;
		this.text_name = _tran.Find("tran_text_name").GetComponent<Text>();
	}
		
		/// <summary>
		/// Optionally reparents, registers through the base-item overload, then gives the item this
		/// manager, its size, raycasts and its activation state for the current cost and tech.
		/// </summary>
		public void AddItem(HandCardItem _item, bool _isSetParent)
	{
		if (_isSetParent)
		{
			_item.transform.parent = this.itemObjParent;
		}
		this.AddItem((SectorItem_Base)_item, false);
		_item.itemSize = this.sectorData.itemSize;
		_item.SetCardManage(this);
		_item.SetRaycastTarget(true);
		_item.SetCardActivateAnim(false, false);
		_item.SetCardActivate(this.costNum, this.techStr);
	}
		
		public override SectorItem_Base AddItem(CardData _cardData)
	{
		HandCardItem handCardItem = this.InsItemObj<HandCardItem>(_cardData, this.mCcardList);
		handCardItem.SetCardItemData(this.playerType, _cardData);
		this.AddItem((SectorItem_Base)handCardItem, false);
		return handCardItem;
	}
		
		public override SectorItem_Base AddItem(CardData _cardData, Transform _parent)
	{
		HandCardItem handCardItem = this.InsItemObj<HandCardItem>(_cardData, _parent);
		handCardItem.SetCardItemData(this.playerType, _cardData);
		this.AddItem((SectorItem_Base)handCardItem, false);
		return handCardItem;
	}
		
		/// <summary>
		/// Null and already-registered items are ignored. mCardItemDic keeps the first item seen
		/// for each card ID. listIndex and the name suffix use the count after adding, so the first
		/// item gets 1 and "_1". The sector angle is recomputed for the new count before
		/// repositioning.
		/// </summary>
		public override void AddItem(SectorItem_Base item, bool _isSwitch = false)
	{
		if (item == null)
		{
			return;
		}
		if (this.mItemTransformList.Contains(item))
		{
			return;
		}
		this.mItemTransformList.Add(item);
		this.mAssistmItemTransformList.Add(item);
		if (!this.mCardItemDic.ContainsKey(item.cardData.ID))
		{
			this.mCardItemDic.Add(item.cardData.ID, item);
		}
		item.listIndex = this.mItemTransformList.Count;
		Transform transform = item.transform;
		transform.name += string.Format("_{0}", this.mItemTransformList.Count);
		this.sectorData.mDeltaAngle = this.GetRealAngle(this.mItemTransformList.Count);
		this.SetPosiztionByDistance_Phone(true);
	}
		
		/// <summary>
		/// All items are instantiated first and then handed to the generic base batch method in one
		/// call.
		/// </summary>
		public override void BatchAddItem(List<CardData> _cardDataList, Transform _parent)
	{
		List<HandCardItem> list = new List<HandCardItem>();
		for (int i = 0; i < _cardDataList.Count; i++)
		{
			HandCardItem handCardItem = this.InsItemObj<HandCardItem>(_cardDataList[i], _parent);
			handCardItem.SetCardItemData(this.playerType, _cardDataList[i]);
			list.Add(handCardItem);
		}
		this.BatchAddItem<HandCardItem>(list);
	}
		
		/// <summary>
		/// Exceptions are logged and swallowed. The cost pips update even in watch mode, where the
		/// activation refresh is skipped.
		/// </summary>
		public void SetCost(int _cost, bool _isUpdate = true)
	{
		try
		{
			this.costNum = _cost;
			if (!GameStaticData.IsWatchCombat)
			{
				if (_isUpdate)
				{
					this.CardListShowUpdate(this.costNum, this.techStr);
				}
			}
			this.SetCostNum(_cost);
		}
		catch (Exception ex)
		{
			Debug.Log("Ex:" + ex);
		}
	}
		
		public void SetTech(string _tech, bool _isUpdate = true)
	{
		this.techStr = _tech;
		if (!GameStaticData.IsWatchCombat)
		{
			if (_isUpdate)
			{
				this.CardListShowUpdate(this.costNum, this.techStr);
			}
		}
	}
		
		/// <summary>
		/// Starts from the cost on the latest FightUser, not from costNum, and subtracts only when
		/// _isCalculate is true, never going below 0. With cost 3 and a deduction of 5, the shown
		/// cost is 0. Relies on CombatManage.Self for the desktop display.
		/// </summary>
		public void DeductCost(int _deductCost, bool _isCalculate = true)
	{
		int num = FightStaticData.GetNewFightUser(this.playerType).FightUserBase.Cost;
		if (_isCalculate)
		{
			num -= _deductCost;
		}
		if (num < 0)
		{
			num = 0;
		}
		if (!GameStaticData.IsWatchCombat)
		{
			this.CardListShowUpdate(num);
		}
		CombatManage.Self.combatDesktop.SetCost(this.playerType, num, true);
	}
		
		/// <summary>
		/// Refreshes activation with the given cost and the stored tech, then redraws the cost
		/// pips.
		/// </summary>
		public void CardListShowUpdate(int _costNum)
	{
		this.CardListShowUpdate(_costNum, this.techStr);
		this.SetCostNum(_costNum);
	}
		
		/// <summary>
		/// Only the own side, during its own turn and outside watch mode, is updated.
		/// </summary>
		public void CardListShowUpdate(SectorItem_Base _item)
	{
		if (FightStaticData.operateType != CombatEum.PlayerType.self)
		{
			return;
		}
		if (this.playerType == CombatEum.PlayerType.other)
		{
			return;
		}
		if (!GameStaticData.IsWatchCombat)
		{
			_item.SetCardActivate(this.costNum, this.techStr);
		}
	}
		
		/// <summary>
		/// Looks each drawn card up by ID among the sector items. Each completed animation triggers
		/// a sector reposition.
		/// </summary>
		public void PlayAnim(IList<FightCard> _dataList)
	{
		FightDebug.Log(" ------------------- 执行抽卡动画 *************************************************************************************");
		for (int i = 0; i < _dataList.Count; i++)
		{
			(this.GetCardItem(_dataList[i].Id) as HandCardItem).PlayToHandAnim(delegate()
			{
				this.SetPosiztionManage(false, true);
			}, 0.6f);
		}
	}
		
		/// <summary>
		/// Opponent side: nothing changes. Not this player's turn: all sector items turn the
		/// activation effect off. Otherwise sector items, show items and grid cells are checked
		/// against cost and tech; watch mode skips that.
		/// </summary>
		public void CardListShowUpdate(int _costNum, string _tech)
	{
		if (this.playerType == CombatEum.PlayerType.other)
		{
			return;
		}
		if (FightStaticData.operateType != CombatEum.PlayerType.self)
		{
			for (int i = 0; i < this.mItemTransformList.Count; i++)
			{
				this.mItemTransformList[i].SetCardActivateAnim(false, true);
			}
			return;
		}
		if (!GameStaticData.IsWatchCombat)
		{
			for (int j = 0; j < this.mItemTransformList.Count; j++)
			{
				this.mItemTransformList[j].SetCardActivate(_costNum, _tech);
			}
			for (int k = 0; k < this.cardShowList.Count; k++)
			{
				this.cardShowList[k].SetCardActivate(_costNum, _tech);
			}
			this.SetHandListActivate(_costNum, _tech);
		}
	}
		
		/// <summary>
		/// Sets the activation effect on both sector items and grid cells; a grid with no cell list
		/// stops after the sector items.
		/// </summary>
		public void CardListShow(bool _isActivate = false)
	{
		for (int i = 0; i < this.mItemTransformList.Count; i++)
		{
			this.mItemTransformList[i].SetCardActivateAnim(_isActivate, true);
		}
		List<HandCardItem> handCardList = this.colCardGrid.GetHandCardList();
		if (handCardList == null)
		{
			return;
		}
		for (int j = 0; j < handCardList.Count; j++)
		{
			handCardList[j].SetCardActivateAnim(_isActivate, true);
		}
	}
		
		/// <summary>
		/// Asks the board slot at _pos whether the card can join it. On success the join request is
		/// sent with the troop list for _index, and the card stays recorded as pending; otherwise
		/// the card goes back to its old position.
		/// </summary>
		public void SetTroops(HandCardItem handCardItem, int _pos, int _index)
	{
		this.currCardItem_Troops = handCardItem;
		CombatCardChild cardChild = CombatManage.Self.combatDataManage.GetCardChild(this.playerType, _pos);
		if (cardChild != null && cardChild.IsAddTroops(handCardItem.cardData, true))
		{
			List<string> troopsList = cardChild.GetTroopsList(_index, handCardItem.cardData.ID);
			CombatManage.Self.Send_JoinArmyHandler(handCardItem.cardData.ID, -1, _pos, UnitType.FORCES, troopsList);
			return;
		}
		handCardItem.SetOldPos(true, false);
		this.currCardItem_Troops = null;
	}
		
		public void OnScroll(PointerEventData eventData)
	{
		this.OnScroll_Value(eventData.scrollDelta, false);
	}
		
		/// <summary>
		/// Ignored during a drag unless _isIgnoreDrag is set. Also ignored when the sector is not
		/// fully overlaid and holds no more than showNumber cards: on a screen up to 1920 wide, 7
		/// cards do not scroll but 8 do. The first accepted scroll closes the tip and box effect,
		/// then sets the static isScroll flag.
		/// </summary>
		public void OnScroll_Value(Vector2 eventData, bool _isIgnoreDrag = false)
	{
        Debug.Log(" -------------------------------------------------------------------- ");
        if (FightStaticData.isDrag && !_isIgnoreDrag)
		{
			return;
		}
		if (!this.sectorData.isAllOverlay && this.mItemTransformList.Count <= this.sectorData.showNumber)
		{
			return;
		}
		this.CloseTween();
		if (!CombatManage.isScroll && CombatManage.Self != null)
		{
			CombatManage.Self.CloseCardTip(this.playerType);
			CombatManage.Self.combatDataManage.CloseBoxEff(this.playerType, false);
		}
		CombatManage.isScroll = true;
		this.timeDelta = this.timeTimer;
		this.SetScroll(eventData.y);
		if (CombatManage.Self != null)
		{
			CombatManage.Self.CloseCardInfo();
			return;
		}
		if (CombatManage_Novice.Self != null)
		{
			CombatManage_Novice.Self.CloseCardInfo();
		}
	}
		
		public void SetCurrCard(HandCardItem _cardItem)
	{
		this.currCardIten = _cardItem;
	}
		
		public void RomoveCurrCard(HandCardItem _cardItem)
	{
		if (this.currCardIten == _cardItem)
		{
			this.currCardIten = null;
		}
	}
		
		/// <summary>
		/// SetOperate receives the opposite of _isOperate, and SetMoveActivate the flag itself.
		/// </summary>
		public void SetCardListOperate(bool _isOperate)
	{
		for (int i = 0; i < this.mItemTransformList.Count; i++)
		{
			HandCardItem handCardItem = this.mItemTransformList[i] as HandCardItem;
			handCardItem.SetOperate(!_isOperate);
			handCardItem.SetMoveActivate(_isOperate);
		}
	}
		
		/// <summary>
		/// On the opponent's turn every image uses img_call_a. Otherwise the first currBoutCallNum
		/// images use it and the rest use img_call_l: with 3 images and 1 call, that is a, l, l.
		/// </summary>
		public void SetCallNum()
	{
		Image[] componentsInChildren = this.tran_callNum.GetComponentsInChildren<Image>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			Sprite sprite = null;
			if (FightStaticData.operateType == CombatEum.PlayerType.other)
			{
				sprite = ResMgr.Ins.Load<Sprite>("combat/art/win/img_call_a.png");
			}
			else if (i < FightStaticData.currBoutCallNum)
			{
				sprite = ResMgr.Ins.Load<Sprite>("combat/art/win/img_call_a.png");
			}
			else
			{
				sprite = ResMgr.Ins.Load<Sprite>("combat/art/win/img_call_l.png");
			}
			if (sprite != null)
			{
				componentsInChildren[i].sprite = sprite;
				componentsInChildren[i].SetNativeSize();
			}
		}
	}
		
		/// <summary>
		/// The first _cost children get img_cost_2 and the rest img_cost_1, so 5 pips at cost 3
		/// give 2, 2, 2, 1, 1.
		/// </summary>
		public void SetCostNum(int _cost)
	{
		for (int i = 0; i < this.tran_costList.childCount; i++)
		{
			Sprite sprite = null;
			if (_cost > i)
			{
				sprite = ResMgr.Ins.Load<Sprite>("combat/art/win/img_cost_2.png");
			}
			else
			{
				sprite = ResMgr.Ins.Load<Sprite>("combat/art/win/img_cost_1.png");
			}
			if (sprite != null)
			{
				Image component = this.tran_costList.GetChild(i).GetComponent<Image>();
				component.sprite = sprite;
				component.SetNativeSize();
			}
		}
		this.SetCostMaxNum();
	}
		
		/// <summary>
		/// Expects at least 3 children. With num = 4 − GameState, slots below num show
		/// img_back_cost_0 and slot num shows img_back_cost; later slots are hidden and skip the
		/// sprite change. GameState 2 gives 0, 0 then back_cost; GameState 3 gives one 0, then
		/// back_cost, then hidden; GameState 1 or less shows all three as 0.
		/// </summary>
		public void SetCostMaxNum()
	{
		int num = 4 - FightStaticData.GameState;
		for (int i = 0; i < 3; i++)
		{
			Sprite sprite = null;
			Image image = this.tran_costList_node.GetChild(i).GetComponent<Image>();
			if (num > i)
			{
				sprite = ResMgr.Ins.Load<Sprite>("combat/art/win/img_back_cost_0.png");
				image.enabled = true;
			}
			else if (num == i)
			{
				sprite = ResMgr.Ins.Load<Sprite>("combat/art/win/img_back_cost.png");
				image.enabled = true;
			}
			else
			{
				sprite = ResMgr.Ins.Load<Sprite>("combat/art/win/img_cost_2.png");
				image.enabled = false;
				continue;
			}
			if (sprite != null && image != null)
			{
				image.sprite = sprite;
				image.SetNativeSize();
			}
		}
	}

		
		/// <summary>
		/// −1 fades the icon out over 0.4 s and then deactivates it. Types 0 to 3 pick a sprite
		/// from card/trait.ab and fade it in from alpha 0. Any other type only stops the running
		/// tween and leaves the icon as it is.
		/// </summary>
		public void SetAttackIcon(int _type)
	{
		Debug.Log(" -------  被攻击类型图标 -------------- _type = " + _type);
		if (this.tran_img_attackIcon == null)
		{
			return;
		}
		if (this.img_attackIcon == null)
		{
			return;
		}
		if (this.tween_atkIcon != null)
		{
			this.tween_atkIcon.Kill(false);
			this.tween_atkIcon = null;
		}
		if (_type == -1)
		{
			this.tween_atkIcon = this.img_attackIcon.DOFade(0f, 0.4f);
			this.tween_atkIcon.onComplete = delegate()
			{
				this.img_attackIcon.gameObject.SetActive(false);
			};
			return;
		}
		string text = "";
		switch (_type)
		{
		case 0:
			text = "18.png";
			break;
		case 1:
			text = "13.png";
			break;
		case 2:
			text = "1.png";
			break;
		case 3:
			text = "9.png";
			break;
		}
		if (string.IsNullOrEmpty(text))
		{
			return;
		}
		Sprite sprite = ResMgr.Ins.Load<Sprite>("card/trait.ab", text);
		this.img_attackIcon.sprite = sprite;
		Color color = this.img_attackIcon.color;
		color.a = 0f;
		this.img_attackIcon.color = color;
		this.tran_img_attackIcon.gameObject.SetActive(true);
		this.tween_atkIcon = this.img_attackIcon.DOFade(1f, 0.4f);
	}
		
		/// <summary>
		/// Opens the target-select UI at (22, −500), set to sibling index 4. It then shows the card
		/// as a white 0.34-scale preview at x 22 under the player panel.
		/// </summary>
		public void CardEnter(CardData _carddata)
	{
		Debug.Log(" ----------------- ******************  手机端  卡牌进场管理  线之类的 ------------------");
		Vector3 a = Vector3.right * 22f;
		if (CombatManage.Self != null)
		{
			CombatSelectTarget.ClearCurrSelect();
			CombatSelectTarget.currSelectTarget = CombatManage.Self.OpenSelectTarget_UI(a + Vector3.down * 500f, 1);
			CombatSelectTarget.currSelectTarget.transform.SetSiblingIndex(4);
		}
		else if (CombatManage_Novice.Self != null)
		{
			CombatSelectTarget.ClearCurrSelect();
			CombatSelectTarget.currSelectTarget = CombatManage_Novice.Self.OpenSelectTarget_UI(a + Vector3.down * 500f, 1);
			CombatSelectTarget.currSelectTarget.transform.SetSiblingIndex(4);
		}
		// Unity's == makes a destroyed preview count as null, so a new one is created; otherwise
		// the existing one only gets new data.
		if (this.panle_cardItem_enter == null || this.panle_cardItem_enter.gameObject == null)
		{
			this.panle_cardItem_enter = this.InsHandShowItem(_carddata, this.tran_playerDate);
			this.panle_cardItem_enter.SetCardData_HandShow(_carddata, null);
		}
		else
		{
			this.panle_cardItem_enter.SetCardData_HandShow(_carddata, null);
		}
		CardDataTool.SetCardColor(this.panle_cardItem_enter.transform, Color.white);
		this.panle_cardItem_enter.transform.localPosition = a;
		this.panle_cardItem_enter.transform.localScale = Vector3.one * 0.34f;
		this.panle_cardItem_enter.SetCardShow(true);
	}
		
		public void SetCarditemParent(Transform _tran, Vector3 _pos)
	{
		if (this.panle_cardItem_enter == null)
		{
			return;
		}
		this.panle_cardItem_enter.transform.parent = _tran;
		this.panle_cardItem_enter.transform.localPosition = _pos;
		this.panle_cardItem_enter.transform.localScale = Vector3.one * 0.34f;
	}
		
		/// <summary>
		/// Hides the preview but keeps it for the next CardEnter, and clears the current target
		/// selection.
		/// </summary>
		public void CloseCardEnter()
	{
		if (this.panle_cardItem_enter != null)
		{
			this.panle_cardItem_enter.SetCardShow(false);
		}
		CombatSelectTarget.ClearCurrSelect();
	}
		
		public void SetStage(CombatEum.PlayerType _lastPlayer, string _playerID, int _stageType)
	{
		if (this.panle_FightStateInfo != null)
		{
			this.panle_FightStateInfo.SetStage(_lastPlayer, _playerID, _stageType);
		}
	}
		
		public void BoutInif()
	{
		if (this.panle_FightStateInfo != null)
		{
			this.panle_FightStateInfo.BoutInif();
		}
	}
		
		public void SetTiopShow()
	{
		if (this.panle_FightStateInfo != null)
		{
			this.panle_FightStateInfo.SetTiopShow();
		}
	}
		
		public void SetTiopShow_Summon()
	{
		if (this.panle_FightStateInfo != null)
		{
			this.panle_FightStateInfo.SetTiopShow_Summon(false);
		}
	}
		
		/// <summary>
		/// Loads the cell prefab named in sectorData. The grid is created once on the scroll
		/// content, with 290.4 × 419.4 cells and UpdateColFunc as the cell filler; every call
		/// resizes it to the phone list.
		/// </summary>
		public void ScrollRectInit(ScrollRect parentScroll)
	{
		if (this.cardGridItem == null)
		{
			this.cardGridItem = ResMgr.Ins.Load<GameObject>(this.sectorData.abName, this.sectorData.assetName);
		}
		if (this.colCardGrid == null)
		{
			this.colCardGrid = AView.CreatElementWithGameObject<FightGridAndLoop>(parentScroll.content.gameObject);
			this.colCardGrid.SetGridData(this.cardGridItem, new Vector2(290.4f, 419.4f), 14, parentScroll, true, 2f);
			this.colCardGrid.onInitializeAc = new Action<HandCardItem, int, int>(this.UpdateColFunc);
		}
		this.colCardGrid.SetMaxCount(this.handCardList_Phone.Count);
	}
		
		/// <summary>
		/// Full rebuild through InitList; InitCardsShowInPanelColCard below only resizes and
		/// repositions.
		/// </summary>
		public void InitCardsShow()
	{
		if (this.handCardList_Phone == null)
		{
			return;
		}
		this.colCardGrid.SetMaxCount(this.handCardList_Phone.Count);
		this.colCardGrid.InitList(this);
		this.colCardGrid.RePosition();
	}
		
		public void InitCardsShowInPanelColCard()
	{
		this.colCardGrid.SetMaxCount(this.handCardList_Phone.Count);
		this.colCardGrid.RePosition();
	}
		
		public void InitCardsShow_Novice()
	{
		this.colCardGrid.SetMaxCount(this.handCardList_Phone.Count);
		this.colCardGrid.RePosition_Novice(this);
	}
		
		/// <summary>
		/// realIndex indexes the sorted phone list. Cells beyond the list or without data are left
		/// unchanged. Activation is not applied when fightType is −1.
		/// </summary>
		public void UpdateColFunc(HandCardItem item, int wrapIndex, int realIndex)
	{
		if (realIndex >= this.handCardList_Phone.Count || item == null)
		{
			return;
		}
		if (this.handCardList_Phone == null || this.handCardList_Phone.Count == 0)
		{
			return;
		}
		CardData cardData = this.handCardList_Phone[realIndex];
		if (cardData == null)
		{
			return;
		}
		item.transform.name = string.Concat(new object[]
		{
			"handCardItem_",
			realIndex,
			"_",
			cardData.Name
		});
		item.SetCardItemData(cardData.playerType, cardData);
		if (FightStaticData.fightType != -1)
		{
			item.SetCardActivate(this.costNum, this.techStr);
		}
	}
		
		/// <summary>
		/// IDs unknown to the combat lookup are ignored.
		/// </summary>
		public void AddHandList_phone(string _cardID)
	{
		CardData allFightCard = FightStaticData.GetAllFightCard(_cardID);
		if (allFightCard == null)
		{
			return;
		}
		this.AddHandList_phone(allFightCard);
	}
		
		/// <summary>
		/// Rejects a card whose ID or reference is already present, then re-sorts the whole list on
		/// every add. The grid is not refreshed here; callers call InitCardsShowInPanelColCard.
		/// </summary>
		public void AddHandList_phone(CardData _fightcard)
	{
		if (this.handCardList_Phone == null)
		{
			this.handCardList_Phone = new List<CardData>();
		}
		for (int i = 0; i < this.handCardList_Phone.Count; i++)
		{
			CardData x = this.handCardList_Phone[i];
			if (x.ID == _fightcard.ID)
			{
				return;
			}
		}
		if (!this.handCardList_Phone.Contains(_fightcard))
		{
			this.handCardList_Phone.Add(_fightcard);
			this.handCardList_Phone.Sort(new Comparison<CardData>(this.assistItemComparison_hand));
		}
	}
		
		public CardData GetHandList_phone(string _cardID)
	{
		if (this.handCardList_Phone == null)
		{
			return null;
		}
		for (int i = 0; i < this.handCardList_Phone.Count; i++)
		{
			CardData cardData = this.handCardList_Phone[i];
			if (cardData.ID == _cardID)
			{
				return cardData;
			}
		}
		return null;
	}
		
		/// <summary>
		/// Removes only the first card with a matching ID. The grid is refreshed even when nothing
		/// matched.
		/// </summary>
		public void RemoveHandList_phone(string _cardID)
	{
		if (this.handCardList_Phone == null)
		{
			return;
		}
		for (int i = 0; i < this.handCardList_Phone.Count; i++)
		{
			CardData cardData = this.handCardList_Phone[i];
			if (cardData.ID == _cardID)
			{
				this.handCardList_Phone.Remove(cardData);
				break;
			}
		}
		this.InitCardsShowInPanelColCard();
	}
		
		public void RemoveHandList_phone(CardData _carddata)
	{
		if (_carddata == null)
		{
			return;
		}
		if (this.handCardList_Phone == null)
		{
			return;
		}
		if (this.handCardList_Phone.Contains(_carddata))
		{
			this.handCardList_Phone.Remove(_carddata);
		}
		this.InitCardsShowInPanelColCard();
	}
		
		/// <summary>
		/// Ends with the full InitCardsShow rebuild rather than the lighter resize used by the
		/// single-card overloads.
		/// </summary>
		public void RemoveHandList_phone(List<CardData> _list)
	{
		if (_list == null || _list.Count == 0)
		{
			return;
		}
		if (this.handCardList_Phone == null)
		{
			return;
		}
		for (int i = 0; i < _list.Count; i++)
		{
			if (this.handCardList_Phone.Contains(_list[i]))
			{
				this.handCardList_Phone.Remove(_list[i]);
			}
		}
		this.InitCardsShow();
	}
		
		/// <summary>
		/// Clears the data and destroys every child of the scroll content, grid cells included.
		/// </summary>
		public void CleatHandList_phone()
	{
		this.handCardList_Phone.Clear();
		this.ResetList();
	}
		
		/// <summary>
		/// Sort comparison for the phone hand list: fewer tech entries first, then lower cost, then
		/// lower cardProperty Id. Every branch is clamped to -1..1. Two cards with the same Name
		/// compare as equal, so List.Sort may place same-named cards in any order.
		/// </summary>
		protected int assistItemComparison_hand(CardData x, CardData y)
	{
		int num = 0;
		// When either techList is null the tech step counts as equal, so the name, cost and Id
		// checks decide.
		if (x.techList != null && y.techList != null)
		{
			num = x.techList.Length - y.techList.Length;
		}
		if (num == 0)
		{
			if (x.Name == y.Name)
			{
				return 0;
			}
			int num2 = x.cost - y.cost;
			if (num2 == 0)
			{
				return Mathf.Clamp(x.cardProperty.Id - y.cardProperty.Id, -1, 1);
			}
			return Mathf.Clamp(num2, -1, 1);
		}
		return Mathf.Clamp(num, -1, 1);
	}
		
		/// <summary>
		/// Returns 1 when the transform or a canvas is missing. The position is the transform's
		/// local position plus its parent's.
		/// </summary>
		public float ToScreenPos(Transform _tran)
	{
		if (_tran == null)
		{
			return 1f;
		}
		Vector3 v = _tran.transform.localPosition + _tran.parent.localPosition;
		RectTransform rectTransform = null;
		if (CombatManage.Self != null)
		{
			rectTransform = CombatManage.Self.canvas_UI.GetComponent<RectTransform>();
		}
		else if (CombatManage_Novice.Self != null)
		{
			rectTransform = CombatManage_Novice.Self.canvas_UI.GetComponent<RectTransform>();
		}
		if (rectTransform == null)
		{
			return 1f;
		}
		// Past half the canvas width the result is 6 × (1 − excess / (0.54 × width)), floored at
		// 0. At width 1920 and |x| 1000 the excess is 40, giving about 5.77; it reaches 0 once the
		// excess equals 0.54 of the width.
		if (Mathf.Abs(v.x) > rectTransform.sizeDelta.x * 0.5f)
		{
			float num = 1f - (Mathf.Abs(v.x) - rectTransform.sizeDelta.x * 0.5f) / (rectTransform.sizeDelta.x * 0.54f);
			num *= 6f;
			if (num < 0f)
			{
				num = 0f;
			}
			return num;
		}
		// Inside the central 6 percent the result rises linearly from 0: width 1920 gives a band
		// of 115.2, and |x| 57.6 gives 0.5. Everywhere else it is 1.
		if (Mathf.Abs(v.x) < rectTransform.sizeDelta.x * 0.06f)
		{
			float num = Mathf.Abs(v.x) / (rectTransform.sizeDelta.x * 0.06f);
			if (num < 0f)
			{
				num = 0f;
			}
			return num;
		}
		return 1f;
	}
		
		/// <summary>
		/// First grid cell whose card ID matches, or null.
		/// </summary>
		public HandCardItem GetHandItem_Novice(string _cid)
	{
		HandCardItem result = null;
		if (this.colCardGrid == null)
		{
			return null;
		}
		List<HandCardItem> handCardList = this.colCardGrid.GetHandCardList();
		if (handCardList == null)
		{
			return null;
		}
		for (int i = 0; i < handCardList.Count; i++)
		{
			if (handCardList[i].cardData.ID == _cid)
			{
				result = handCardList[i];
				return result;
			}
		}
		return result;
	}
		
		/// <summary>
		/// First grid cell with no card ID, or null when every cell has one.
		/// </summary>
		public HandCardItem GetHandItem_NoviceNull(string _cid)
	{
		HandCardItem result = null;
		if (this.colCardGrid == null)
		{
			return null;
		}
		List<HandCardItem> handCardList = this.colCardGrid.GetHandCardList();
		if (handCardList == null)
		{
			return null;
		}
		for (int i = 0; i < handCardList.Count; i++)
		{
			if (string.IsNullOrEmpty(handCardList[i].cardData.ID))
			{
				result = handCardList[i];
				return result;
			}
		}
		return result;
	}
		
		public void SetHandListActivate(int _costNum, string _tech)
	{
		if (this.colCardGrid == null)
		{
			return;
		}
		List<HandCardItem> handCardList = this.colCardGrid.GetHandCardList();
		if (handCardList == null)
		{
			return;
		}
		for (int i = 0; i < handCardList.Count; i++)
		{
			handCardList[i].SetCardActivate(_costNum, _tech);
		}
	}
		
		public void SetHandListActivate_Novice(bool _isOperate)
	{
		Debug.Log(" ------------ 999999999999999 -----------  设置手牌列表激活  新手引导用 ---------- ");
		if (this.colCardGrid == null)
		{
			return;
		}
		List<HandCardItem> handCardList = this.colCardGrid.GetHandCardList();
		if (handCardList == null)
		{
			return;
		}
		for (int i = 0; i < handCardList.Count; i++)
		{
			handCardList[i].SetOperate(!_isOperate);
			handCardList[i].SetMoveActivate(_isOperate);
			handCardList[i].SetCardActivateAnim(_isOperate, true);
		}
	}
		
		/// <summary>
		/// One card only, with flags opposite to the list version: SetOperate gets _isOperate
		/// itself and SetMoveActivate gets the negation.
		/// </summary>
		public void SetHandActivate_Novice(string _cid, bool _isOperate)
	{
		Debug.Log(" ------------ 999999999999999 -----------  设置手牌列表激活  新手引导用 ---------- ");
		if (this.colCardGrid == null)
		{
			return;
		}
		HandCardItem handItem_Novice = this.GetHandItem_Novice(_cid);
		if (handItem_Novice != null)
		{
			handItem_Novice.SetOperate(_isOperate);
			handItem_Novice.SetMoveActivate(!_isOperate);
			handItem_Novice.SetCardActivateAnim(_isOperate, true);
		}
	}
		
		/// <summary>
		/// Also checks every cell against the stored cost and tech after setting operate and move
		/// flags.
		/// </summary>
		public void SetCardListOperate_Phone(bool _isOperate)
	{
		if (this.colCardGrid == null)
		{
			return;
		}
		List<HandCardItem> handCardList = this.colCardGrid.GetHandCardList();
		if (handCardList == null)
		{
			return;
		}
		for (int i = 0; i < handCardList.Count; i++)
		{
			handCardList[i].SetOperate(!_isOperate);
			handCardList[i].SetMoveActivate(_isOperate);
			handCardList[i].SetCardActivate(this.costNum, this.techStr);
		}
	}
		
		public void SetCardListOperate_Phone()
	{
		if (this.colCardGrid == null)
		{
			return;
		}
		List<HandCardItem> handCardList = this.colCardGrid.GetHandCardList();
		if (handCardList == null)
		{
			return;
		}
		for (int i = 0; i < handCardList.Count; i++)
		{
			handCardList[i].SetOperateOfMove();
		}
	}
		/// <summary>
		/// Copied into timeDelta on every accepted scroll.
		/// </summary>
		private float timeTimer = 0.1f;
		private List<Panle_CardInfoItem> cardShowList = new List<Panle_CardInfoItem>();
		/// <summary>
		/// Maximum number of show-list cards created and used for spacing.
		/// </summary>
		public int handShowNum = 6;
		/// <summary>
		/// Smaller hands are spaced and shifted as if they held this many cards.
		/// </summary>
		public int minShowNum = 4;
		public float handShowInterval = 10f;
		public float rectTranHeight = 300f;
		/// <summary>
		/// Self and other resting spots differ only in the sign of z; the self _0 and _1 values are
		/// identical.
		/// </summary>
		private Vector3 pos_showList_0_self = new Vector3(140f, 8f, -46f);
		private Vector3 pos_showList_1_self = new Vector3(140f, 8f, -46f);
		private Vector3 pos_showList_0_other = new Vector3(140f, 8f, 46f);
		private Vector3 pos_showList_1_other = new Vector3(140f, 8f, 46f);
		/// <summary>
		/// Stays 1 until SetCameraView runs in OnInit.
		/// </summary>
		private float showListPosFit = 1f;
		/// <summary>
		/// Sorted by assistItemComparison_hand and unique by card ID; the grid cells read it
		/// through UpdateColFunc.
		/// </summary>
		public List<CardData> handCardList_Phone = new List<CardData>();
}
}
