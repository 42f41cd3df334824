/*
 * A card-selection panel with two modes. SetData builds a view-only list: it adds one item per id
 * looked up through FightStaticData.GetAllFightCard, fills a text template with the id count, and
 * hides the cancel button, hand and button list. It also sets onlyClose, so Confirm only clears
 * FightStaticData.isOpenSelectWin and destroys the panel, and PanleShow closes it. Otherwise
 * SetCurrentItem applies the selection rules: in exception mode the first pick fixes a condition
 * that later picks must match; in normal mode picks are capped by maxNum and, when posNum is not
 * -1, by effectTargetData.posNum.
 */
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
	public class Panle_SelectCard_Alone : Panle_SelectCard_Base
	{
		static GameObject mgeObj;
    
		/// <summary>
		/// False by default; SetData switches the panel into view-only mode by setting it to true.
		/// </summary>
		public bool onlyClose = false;
		public static Panle_SelectCard_Alone Init(Transform _parent, object data = null)
		{
			
			if (mgeObj == null)
			{
				mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_SelectCard_Alone_phone.prefab");
			}

			return ViewFactory.Create<Panle_SelectCard_Alone>(mgeObj, _parent, data);
		}


		protected override void DataInit()
		{
			sectorData = new SectorData();
			sectorData.mRotateAngle = 0; // 初始 旋转角度
			sectorData.mDeltaAngle = 0; // 旋转角度 = mRotateAngle + mDeltaAngle
			sectorData.RadiusX = 1000.0f; // 扇形UI的半径 X
			sectorData.RadiusY = 0.0f; // 扇形UI的半径 Y
			sectorData.Speed = 0.6f; // 滑动的速度 系数

			sectorData.showNumber = 14; // 显示item卡牌 不变形的个数
			sectorData.showLengh = 10; // 显示个数改变后 需要的长度
			sectorData.chushiAngle = 0.0f; // 初始角度
			sectorData.maxAngle = 60f;
			// With showLengh 10, maxShowAngle = PI * 10 * 0.1 = PI.
			sectorData.maxShowAngle = Mathf.PI * sectorData.showLengh * 0.1f;
			sectorData.listAngle = 0;
			sectorData.curDeltNum = 0.0f;
			sectorData.isAllOverlay = false;
			sectorData.itemSize = 0.46f;

			sectorData.abName = "combat.ab";
			sectorData.assetName = "Panle_SelectCardItem.prefab";
			sectorData.pos_offset = Vector2.one * 20;
			sectorData.maxOffset_X = 300;
			sectorData.maxOffset_Y = 0;
			sectorData.factorValue = 0.7f;
		}


		public void SetData(SelectType _selectType, IList<string> _idList,
			System.Action<int, List<SectorItem_Base>> _event = null)
		{
			
			// Forwards pointer drags on the background to _OnScroll so the card list can be
			// scrolled.
			AEventListener<PointerDragEventListener>.Get(tran_img_back.gameObject).onEvent += _OnScroll;
	
			btnEvent = _event;

			onlyClose = true;
			selectType = _selectType;
			this.tran_btn_cancel.gameObject.SetActive(false);

			FightDebug.Log(" -----------  _idList.Count = " + _idList.Count);
			for (int i = 0; i < _idList.Count; i++)
			{
				CardData _cardData = FightStaticData.GetAllFightCard(_idList[i]);

				var item = AddItem(_cardData, this.tran_cardList) as Panle_SelectCardItem;
				item.SetEffectIconAnim();
			}


			var str = GameStaticData.GetWordValue(679);

			// Every "X" in the template becomes the id count; for example, five ids turn "X" into
			// "5".
			str = str.Replace("X", _idList.Count.ToString());

			// Runs after all items are added so the computed width covers every card.
			ContentWidthUpdate();

			SetCondition(str);
			SetBtnRIcon(1);
			this.tran_hand.gameObject.SetActive(false);
			this.tran_btnList.gameObject.SetActive(false);
			this.tran_panleWin.localPosition = Vector3.zero;
		}


		protected override void SetCurrentItem(Panle_SelectCardItem _item)
		{
			if (isException)
			{
				if (selectItemList.Count == 0)
				{
					SetCurrCondition(_item);
					AddToSelectList(_item);
					_item.SetShowEff(true);
				}
				else
				{
					// A card matching the current condition toggles, within currMaxNum. A
					// non-matching card clears the whole selection and becomes the first pick of a
					// new condition.
					if (TestCurrParam(_item.cardData))
					{
						if (selectItemList.Contains(_item))
						{
							RomoveFromSelectList(_item);
							_item.SetShowEff(false);
						}
						else
						{
							if (selectItemList.Count < currMaxNum)
							{
								AddToSelectList(_item);
								_item.SetShowEff(true);
							}
						}
					}
					else
					{
						foreach (var process in selectItemList)
						{
							process.CloseEff();
						}

						selectItemList.Clear();
						SetCurrCondition(_item);
						AddToSelectList(_item);
						_item.SetShowEff(true);
					}
				}
			}
			else
			{
				// At the cap, the click removes the clicked item and turns its highlight off. For
				// example, with maxNum 3 and posNum 2, once two are selected any further click
				// deselects the clicked card if it was selected.
				if (numType == 1)
				{
					if (effectTargetData != null)
					{
						if (selectItemList.Count < maxNum)
						{
							if (effectTargetData.posNum == -1)
							{
								AddToSelectList(_item);
								_item.SetShowEff(true);
							}
							else
							{
								if (selectItemList.Count < effectTargetData.posNum)
								{
									AddToSelectList(_item);
									_item.SetShowEff(true);
								}
								else
								{
									_item.SetShowEff(false);
									selectItemList.Remove(_item);
								}
							}
						}
						else
						{
							_item.SetShowEff(false);
							selectItemList.Remove(_item);
						}
					}
					else
					{
						if (selectItemList.Count < maxNum)
						{
							AddToSelectList(_item);
							_item.SetShowEff(true);
						}
						else
						{
							_item.SetShowEff(false);
							selectItemList.Remove(_item);
						}
					}
				}
				else
				{
					// Any other numType is a plain toggle capped at maxNum; at the cap, a click on
					// an unselected card changes nothing except a log line.
					if (selectItemList.Count == 0)
					{
						if (!selectItemList.Contains(_item))
							selectItemList.Add(_item);

						_item.SetShowEff(true);
					}
					else
					{
						if (selectItemList.Contains(_item))
						{
							_item.SetShowEff(false);
							selectItemList.Remove(_item);
						}
						else
						{
							//  增加选择上限
							if (selectItemList.Count < maxNum)
							{
								_item.SetShowEff(true);
								selectItemList.Add(_item);
							}
							else
							{
								Debug.Log(" 最大选择个数 ---- ");
							}
						}
					}
				}
			}
		}

		protected override void OnClick_Confirm()
		{
			if (onlyClose)
			{
				FightStaticData.isOpenSelectWin = false;
				Destroy();
			}
			else
			{
				base.OnClick_Confirm();
			}
		}
		
		public override void PanleShow(bool _isShow)
		{
			if(onlyClose)
			{
				CloseWin(false);
			}
			else
			{
				base.PanleShow(_isShow);
			}
		}
	}
}
