/*
 * A drag-based multi-selection panel that returns null without building anything while
 * GameStaticData.IsWatchCombat is set. Cards start in tran_cardList, and beginning to drag an item
 * removes it from that list. When the item reports back through SetCurrentItem, isCanToSelect
 * decides whether it joins selectItemList or goes back; the flag is true only while the pointer is
 * over tran_cardList_select. After each decision, SelectListUpdate lays the selected cards out as
 * a tilted diagonal stack in the select area.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Zero;
using BrinoVex;

namespace GalneDor
{
	public class Panle_SelectCard_Multi : Panle_SelectCard_Base
	{
		static GameObject mgeObj;

		/// <summary>
		/// Tilt given to every selected card: 8 degrees around z.
		/// </summary>
		Vector3 angleItem = new Vector3(0, 0, 8);
		
		/// <summary>
		/// Step between stacked selected cards, per index: 30 units along x and 40 along y.
		/// </summary>
		Vector3 delatOffset = new Vector3(30, 40, 0);
		
		public static Panle_SelectCard_Multi Init(Transform _parent, object data = null)
		{
			// Callers must handle the null returned while watching a combat.
			if (GameStaticData.IsWatchCombat)
			{
				return null;
			}

			if (mgeObj == null)
			{
				mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_SelectCard_Multi_phone.prefab");
			}

			return ViewFactory.Create<Panle_SelectCard_Multi>(mgeObj, _parent, data);
		}

		protected override void DataInit()
		{
			sectorData = new SectorData();
			sectorData.mRotateAngle = 0; // 初始 旋转角度
			sectorData.mDeltaAngle = 0; // 旋转角度 = mRotateAngle + mDeltaAngle
			sectorData.RadiusX = 600.0f; // 扇形UI的半径 X
			sectorData.RadiusY = 0.0f; // 扇形UI的半径 Y
			sectorData.Speed = 0.6f; // 滑动的速度 系数

			sectorData.showNumber = 2; // 不变形的个数
			sectorData.showLengh = 1.4f; // 显示个数改变后 需要的长度
			sectorData.chushiAngle = 0.0f; // 初始角度
			sectorData.maxAngle = 16f;
			// With showLengh 1.4, maxShowAngle = PI * 1.4 * 0.1 ≈ 0.44.
			sectorData.maxShowAngle = Mathf.PI * sectorData.showLengh * 0.1f;
			sectorData.listAngle = 0;
			sectorData.curDeltNum = 0.0f;
			sectorData.isAllOverlay = false;
			sectorData.itemSize = 0.4f;

			sectorData.abName = "combat.ab";
			sectorData.assetName = "Panle_SelectCardItem.prefab";
			sectorData.pos_offset = Vector2.one * 20;
			sectorData.maxOffset_X = 300;
			sectorData.maxOffset_Y = 160;
			sectorData.factorValue = 1.2f;
		}


		protected override void OnInit(object data)
		{
			base.OnInit(data);
		
			// These two listeners keep isCanToSelect in step with whether the pointer is over the
			// select area, which SetCurrentItem uses to accept or reject a pick.
			AEventListener<PointerEnterEventListener>.Get(tran_cardList_select.gameObject).onEvent	+= OnPointerEnter_Select;
			AEventListener<PointerExitEventListener>.Get(tran_cardList_select.gameObject).onEvent += OnPointerExit_Select;
		
		
    
			text_info = this.tran_text_info.GetComponent<TMPro.TextMeshProUGUI>();
		}

		


		void OnPointerEnter_Select(PointerEventData eventData)
		{
			isCanToSelect = true;
		}

		void OnPointerExit_Select(PointerEventData eventData)
		{
			isCanToSelect = false;
		}


		public override SectorItem_Base AddItem(CardData _cardData, Transform _parent)
		{
			var spr = InsItemObj<Panle_SelectCardItem>(_cardData, _parent);
			spr.SetCardData_Multi(this, _cardData, SetCurrentItem);

			// Dragging takes the item out of the card list at once, so it must later be added to
			// the selection or re-inserted at its listIndex.
			spr.onBeginDragEvent += _item =>
			{
				RemoveItem(_item, false);
				
			};
			
			AddItem(spr, false);

			return spr;
		}

		protected override void SetCurrentItem(Panle_SelectCardItem _item)
		{
			if (isException)
			{
				// In exception mode the first pick sets the condition. Later picks must pass
				// TestCurrParam and stay under currMaxNum, or they are reparented to tran_cardList
				// and re-inserted at their old listIndex.
				if (isCanToSelect)
				{
					if (selectItemList.Count == 0)
					{
						SetCurrCondition(_item);
						AddToSelectList(_item);
					}
					else
					{
						if (selectItemList.Contains(_item))
						{
							FightDebug.Log(" ---------------- 5555555555555555555555 ");
							AddToSelectList(_item);
						}
						else
						{
							if (selectItemList.Count < currMaxNum)
							{
								if (TestCurrParam(_item.cardData))
								{
									AddToSelectList(_item);
								}
								else
								{
									_item.transform.SetParent(this.tran_cardList);
									InsertItem(_item.listIndex, _item, false);
								}
							}
							else
							{
								_item.transform.SetParent(this.tran_cardList);
								InsertItem(_item.listIndex, _item, false);
							}
						}
					}
				}
				else
				{
					RomoveFromSelectList(_item);
					// Once the last item leaves, currParam and currCondition are cleared and the
					// info text is hidden, so the next pick sets a new condition.
					if (selectItemList.Count == 0)
					{
						currParam = "";
						currCondition = "";
						this.tran_text_info.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				if (effectTargetData != null)
				{
					FightDebug.Log(" ----------  场上剩余位置  ------ effectTargetData.posNum = " + effectTargetData.posNum);
					
					// A pick counts only when dropped over the select area below maxNum. A posNum
					// of -1 adds no further limit; otherwise the selection may not reach posNum.
					if (isCanToSelect && selectItemList.Count < maxNum)
					{
						if (effectTargetData.posNum == -1)
						{
							AddToSelectList(_item);
						}
						else
						{
							if (selectItemList.Count < effectTargetData.posNum)
							{
								AddToSelectList(_item);
							}
							else
							{
								RomoveFromSelectList(_item);
							}
						}
					}
					else
					{
						RomoveFromSelectList(_item);
					}
				}
				else
				{
					if (isCanToSelect && selectItemList.Count < maxNum)
					{
						AddToSelectList(_item);
					}
					else
					{
						RomoveFromSelectList(_item);
					}
				}
			}

			SelectListUpdate();
		}

		void SelectListUpdate()
		{
			if (selectItemList != null)
			{
				if (selectItemList.Count > 0)
				{
					var selectNumber = selectItemList.Count;
					for (int i = 0; i < selectNumber; i++)
					{
						// The stack is centred on the select area. For three items, x comes out as
						// -30, 0, 30 and y as 40, 0, -40, so the first card sits top-left and the
						// last bottom-right.
						float sigle_x = delatOffset.x * (selectNumber - 1) * 0.5f;
						sigle_x = i * delatOffset.x - sigle_x;
						
						float sigle_y = delatOffset.y * (selectNumber - 1) * 0.5f;
						sigle_y =  sigle_y - i * delatOffset.y;
						Vector3 pos = new Vector3(sigle_x,sigle_y,0);
						selectItemList[i].transform.localEulerAngles = angleItem;
						selectItemList[i].transform.localPosition = pos;
						// Items are moved to last sibling in list order, so each later card draws
						// on top of the earlier ones.
						selectItemList[i].transform.SetAsLastSibling();
						// Passes the select area, the position, the tilt, a 0.7 scale and the
						// index to the item along with its new place.
						selectItemList[i].SetTranData(tran_cardList_select,pos,angleItem,Vector3.one * 0.7f,i);
					}
				}
			}
		}
	}
}
