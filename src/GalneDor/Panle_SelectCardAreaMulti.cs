/*
 * A multi-target selection panel that splits the candidate cards of an EffectTargetData into two
 * groups. Cards whose fightCard.Site is "1" stay on the battlefield and are picked by clicking
 * them there; the rest become items in the panel's card list. Both click paths toggle entries in
 * the base class's selectItemList, capped at maxNum, and refresh a "selected/max" counter.
 * Battlefield clicks arrive through CombatDataManage.Self.clickItemEvent, which is subscribed in
 * SetData_MultiArea and unsubscribed in OnDestroy. With onlyClose set, Confirm only destroys the
 * panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
	/// <summary>
	///  限定区域的 多选择卡牌
	/// </summary>
	public class Panle_SelectCardAreaMulti : Panle_SelectCard_Base
	{
		/// <summary>
		/// Prefab cache shared by all instances; it is loaded on the first Init only.
		/// </summary>
		static GameObject mgeObj;

		/// <summary>
		/// Holds the candidates that stay on the battlefield. It is created in SetData_MultiArea
		/// before the click event is subscribed, so the battlefield handler always finds it set.
		/// </summary>
		List<CardData> combatCardList;

		public bool onlyClose;

		Transform tran_text_selectNum;

		UnityEngine.UI.Text text_selectNum;


		public static Panle_SelectCardAreaMulti Init(Transform _parent, object data = null)
		{
			if (mgeObj == null)
			{
				mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_SelectCardAreaMulti.prefab");
			}

			return ViewFactory.Create<Panle_SelectCardAreaMulti>(mgeObj, _parent, data);
		}

		protected override void DataInit()
		{
			sectorData = new SectorData();
			sectorData.mRotateAngle = 0; // 初始 旋转角度
			sectorData.mDeltaAngle = 0; // 旋转角度 = mRotateAngle + mDeltaAngle
			sectorData.RadiusX = 700.0f; // 扇形UI的半径 X
			sectorData.RadiusY = 0.0f; // 扇形UI的半径 Y
			sectorData.Speed = 0.6f; // 滑动的速度 系数

			sectorData.showNumber = 7f; // 不变形的个数
			sectorData.showLengh = 4f; // 显示个数改变后 需要的长度
			sectorData.chushiAngle = 0.0f; // 初始角度
			sectorData.maxAngle = 16f;
			// With showLengh 4, maxShowAngle = PI * 4 * 0.1 ≈ 1.257.
			sectorData.maxShowAngle = Mathf.PI * sectorData.showLengh * 0.1f;
			sectorData.listAngle = 0;
			sectorData.curDeltNum = 0.0f;
			sectorData.isAllOverlay = false;
			sectorData.itemSize = 0.24f;

			sectorData.abName = "combat.ab";
			sectorData.assetName = "Panle_SelectCardItem.prefab";
			sectorData.pos_offset = Vector2.one * 20;
			sectorData.maxOffset_X = 300;
			sectorData.maxOffset_Y = 160;
			sectorData.factorValue = 0.7f;
		}

		protected override void OnInit(object data)
		{
			base.OnInit(data);
			text_selectNum = tran_text_selectNum.GetComponent<UnityEngine.UI.Text>();
			// The background starts hidden, and PanleShow keeps its visibility the inverse of the
			// panel's shown state.
			tran_img_back.gameObject.SetActive(false);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();


			if (CombatDataManage.Self != null)
			{
				CombatDataManage.Self.clickItemEvent -= SetCurrentItem_Fight;
			}
		}

        public override void PanleShow(bool _isShow)
        {
	        // The background becomes visible only while the panel itself is hidden.
	        base.PanleShow(_isShow);
            if (_isShow)
            {
	            tran_img_back.gameObject.SetActive(false);
            }
            else
            {
	            tran_img_back.gameObject.SetActive(true);
            }
        }

        #region  多目标选择

		/// <param name="_selectType">选择类型</param>
        /// <param name="_index">作用 上场位置</param>
        /// <param name="_effectTargetData">需要筛选出来的目标</param>
        /// <param name="_eff">筛选出来的目标要执行的 操作</param>
        /// <param name="_event">对应的回调 进行操作处理  </param>
		public void SetData_MultiArea(SelectType _selectType,int _index, EffectTargetData _effectTargetData,
			Lorlania.CardEffect _eff, System.Action<int, List<SectorItem_Base>> _event = null)
		{
			FightDebug.Log("  -----------------  SetData ********** 33333333333333333  ");

			Debug.Log(" ************************* --- 多区域选择目标 ---------------  11111111111  ---------- ");
			isClick = false;

			index = _index;
			this.effectTargetData = _effectTargetData;
			btnEvent = _event;
			cardEffect = _eff;
			SelectTypeInit(cardEffect);
			
			SetTitle(GameStaticData.GetWordValue(434));
			combatCardList = new List<CardData>();
			// For example, with candidates whose Site values are "1", "2" and "1", two cards go to
			// combatCardList and one becomes a panel item.
			for (int i = 0; i < this.effectTargetData.cardList.Count; i++)
			{
				if (this.effectTargetData.cardList[i].fightCard.Site == "1")
				{
					combatCardList.Add(this.effectTargetData.cardList[i]);
				}
				else
				{
					AddItem(this.effectTargetData.cardList[i], this.tran_cardList);
				}
			}


			// When CombatDataManage.Self is null, no battlefield clicks reach this panel, so only
			// panel items can be selected.
			if (CombatDataManage.Self != null)
			{
				CombatDataManage.Self.clickItemEvent += SetCurrentItem_Fight;
			}

			WinAnim(1, null);
			// Shows the starting count against maxNum, for example "0/2" when nothing is selected
			// yet.
			SetSelectNum(selectItemList.Count);
		}

		public override SectorItem_Base AddItem(CardData _cardData, Transform _parent)
		{
			var spr = InsItemObj<Panle_SelectCardItem>(_cardData, _parent);
			// Panel items cannot be dragged. Pointer events open the full card info on
			// CombatManage and close it again, when CombatManage exists.
			spr.isCanDrag = false;
			spr.SetCardData(this, SelectType.Alone, _cardData, SetCurrentItem);
			spr.SetPointertEvent((_card) =>
			{
				if (CombatManage.Self!=null)
				{
					CombatManage.Self.ShowCardInfo(_card);	
				}
			},(_card) =>
			{
				if (CombatManage.Self!=null)
				{
					CombatManage.Self.CloseCardInfo_Type(InfoType.Full);
				}
			});
			AddItem(spr, false);

			return spr;
		}


		/// <summary>
		///  非战场区域的  挑选目标 处理
		/// </summary>
		/// <param name="_item"></param>
		protected override void SetCurrentItem(Panle_SelectCardItem _item)
		{
			Debug.Log("  ============ ---------- 非战场区域卡牌选择 ------- maxNum = " + maxNum);
			// A plain toggle. When the list is already full, a new item is refused with hint 666;
			// for example, with maxNum 2 and two selected, a third click changes nothing. Unlike
			// the battlefield path, maxNum 1 gets no swap here.
			if (selectItemList.Contains((_item)))
			{
				_item.SetShowEff(false);
				selectItemList.Remove((_item));
			}
			else
			{
				if (selectItemList.Count >= maxNum)
				{
					FightDebug.Log("  选择目标已达到最大个数 ");
					CombatManage.Self.OpenHint(GameStaticData.GetWordValue(666));
				}
				else
				{
					_item.SetShowEff(true);
					selectItemList.Add(_item);
				}
			}

			SetSelectNum(selectItemList.Count);
		}

		/// <summary>
		///  场上的卡牌 筛选目标状态
		/// </summary>
		/// <param name="_item"></param>
		void SetCurrentItem_Fight(CombatCardChild _item)
		{
			Debug.Log("  ============ ---------- 战场选择 ------- maxNum = " + maxNum);

			if (combatCardList.Contains(_item.cardData))
			{
				// With maxNum 1, clicking a different battlefield card replaces the current pick
				// instead of being refused. The current pick may be a battlefield card or a panel
				// item, so both highlight kinds are cleared.
				if (maxNum == 1)
				{
					if (selectItemList.Count >= 1)
					{
						if (!selectItemList.Contains((_item)))
						{
							// The one selected item may be a battlefield card or a panel card.
							var process = selectItemList[0];
							var processCard = process as CombatCardChild;
							if (processCard != null) processCard.SetSelect(false);
							var processItem = process as Panle_SelectCardItem;
							if (processItem != null) processItem.SetShowEff(false);
							selectItemList.Remove(process);

							_item.SetSelect(true);
							selectItemList.Add(_item);
						}
						else
						{
							_item.SetSelect(false);
							selectItemList.Remove((_item));
						}
					}
					else
					{
						_item.SetSelect(true);
						selectItemList.Add((_item));
					}
				}
				else
				{
					// With more than one allowed, the click toggles. A refused pick at the cap
					// returns early, which skips the counter refresh because the count has not
					// changed.
					if (selectItemList.Contains(_item))
					{
						_item.SetSelect(false);
						selectItemList.Remove((_item));
					}
					else
					{
						if (selectItemList.Count >= maxNum)
						{
							FightDebug.Log("  选择目标已达到最大个数 ");
							CombatManage.Self.OpenHint(GameStaticData.GetWordValue(666));
							return;
						}

						_item.SetSelect(true);
						selectItemList.Add(_item);
					}
				}

				SetSelectNum(selectItemList.Count);
			}
			else
			{
				FightDebug.Log("  不包含在筛选出来的目标里边 ----- ");
			}
		}

		protected override void OnClick_Confirm()
		{
			if (onlyClose)
			{
				Destroy();
			}
			else
			{
				base.OnClick_Confirm();
			}
		}
		
		public void SetSelectNum(int _num)
		{
			tran_text_selectNum.gameObject.SetActive(true);
			// Re-activates the counter on every call and writes, for example, "2/3" for two
			// selected out of maxNum 3.
			text_selectNum.text = _num + "/" + maxNum;
		}

		#endregion 
	}

}
