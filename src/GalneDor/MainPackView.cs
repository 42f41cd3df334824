/*
 * Shows the main pack store and opens a detail panel for the pack the user picks. Items whose Sort
 * is 1 are gathered into ToolMainPackage, which indexes them by ItemCode and keeps the first item
 * for each code. Each time the view is enabled, UpdateItems rebuilds that index and creates one
 * prefab and one BasicFlagController child view per distinct code. OnDisable destroys those child
 * views again. UpdateItems relies on the collections that OnInit creates. Two fixed gold and
 * silver buttons open PackDetailView for fixed item codes through the same hover, press and click
 * effects used in the gold store.
 */
using System;
using System.Collections.Generic;
using Lorlania;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using BrinoVex;
using Debug = UnityEngine.Debug;
using UnityEngine.EventSystems;
using TMPro;

namespace GalneDor
{
	/// <summary>
	/// 大包视图
	/// </summary>
	public class MainPackView : AView
	{
		readonly float animeTime = 0.2f;
		public GameObject DrawCard;
		private List<InGameItem> packs;
		/// <summary>
		/// Cleared in UpdateItems.
		/// </summary>
		private Dictionary<int, Dictionary<int, InGameItem>> packagePair;
		private ToolMainPackage MainPackage;
		/// <summary>
		/// Created once in OnInit.
		/// </summary>
		private OpenPackView openPackView;

		//提取出的按钮
		private Button GoldPurchasePack; //金袋
		private Button SilverPurhasePack;//银袋
		private GameObject GoldPurchaseButton; //外部金袋按钮
		private GameObject SilverPurchaseButton;//外部银袋按钮
		private Image GoldFlagCover;
		private Image SilverFlagCover;
		private Image GoldButtonLight;
		private Image SilverButtonLight;

		// 设置需要处理的目标按键,新增的动态生成
		private GameObject Content;//跳转类
		readonly string appendStr = "RightPanel/Scroll View/Viewport/Content/";
		private TextMeshProUGUI goldText;
		private TextMeshProUGUI silverText;
        /// <summary>
        /// Child views made by UpdateItems; OnDisable destroys them and empties the list, so
        /// enabling the view again does not duplicate them.
        /// </summary>
        private List<BasicFlagController> insObj = new List<BasicFlagController> ();

        //初始化数据
        protected override void OnInit(object data)
		{
			base.OnInit(data);
			// The click lambdas read the MainPackage field only when clicked, so creating
			// MainPackage after this call still works.
			CombineButton();
			packs = new List<InGameItem>();
			packagePair = new Dictionary<int, Dictionary<int, InGameItem>>();
			MainPackage = new ToolMainPackage();
			DrawCard = gameObject;
			// The null check keeps a single OpenPackView child even if init runs again.
			if (openPackView == null)
			{
				openPackView = CreateChildView<OpenPackView>("DrawCard");
			}
			InitItems();
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			// Each controller removes its instantiated GameObject and then itself before the list
			// is cleared.
			foreach(BasicFlagController v in insObj)
			{
				v.DestoryGameObject();
				v.Destroy();
			}
			insObj.Clear();
        }

		/// <summary>
		/// 绑定按钮和跳转事件
		/// </summary>
		private void CombineButton()
		{
			GoldPurchasePack = FindChild<Button>(appendStr + "PurchaseFlagGold/Button");
			SilverPurhasePack = FindChild<Button>(appendStr + "PurchaseFlagSilver/Button");
			GoldPurchaseButton = FindChild(appendStr + "PurchaseFlagGold/Button/BuyButton");
			SilverPurchaseButton = FindChild(appendStr + "PurchaseFlagSilver/Button/BuyButton");
			goldText = FindChild<TextMeshProUGUI>(appendStr + "PurchaseFlagGold/Button/BuyButton/Text (TMP)");
			silverText = FindChild<TextMeshProUGUI>(appendStr + "PurchaseFlagSilver/Button/BuyButton/Text (TMP)");
			Content = FindChild("RightPanel/Scroll View/Viewport/Content");

			GoldButtonLight = FindChild<Image>(appendStr + "PurchaseFlagGold/Button/BuyButton/ButtonLight");
			SilverButtonLight = FindChild<Image>(appendStr + "PurchaseFlagSilver/Button/BuyButton/ButtonLight");
			GoldButtonLight.gameObject.SetActive(false);
			SilverButtonLight.gameObject.SetActive(false);
			GoldFlagCover = FindChild<Image>(appendStr + "PurchaseFlagGold/FlagShow");
			SilverFlagCover = FindChild<Image>(appendStr + "PurchaseFlagSilver/FlagShow");

			//往回调触发事件添加
			AddPointerAndExitEvent(GoldPurchaseButton, GoldPurchasePack, GoldButtonLight, GoldFlagCover, () =>
			 {
				 // If no Sort 1 item carries this code, the click does nothing.
				 if (MainPackage.itemCode2Item.TryGetValue("31000", out InGameItem item))
				 {
					 PackDetailView.Self.ShowPanelByItem(item);
                 }
			 });

			AddPointerAndExitEvent(SilverPurchaseButton, SilverPurhasePack, SilverButtonLight, SilverFlagCover, () =>
			{
				if (MainPackage.itemCode2Item.TryGetValue("32000", out InGameItem item))
				{
					PackDetailView.Self.ShowPanelByItem(item);
				}
			});
		}

		//刷新数据
		public void UpdateItems()
		{
			// Clears every collection first, so repeated enables rebuild from the current store
			// data instead of appending to it.
			packs.Clear();
			packagePair.Clear();
			MainPackage.Clear();
			foreach (InGameItem item in StoreData.GetSingleton().items)
			{
				if(item.Sort == 1u)
                {
					packs.Add(item);
					MainPackage.Additem(item);
                }
			}
			// Loops once per distinct code; a key such as "32000" loads "main32000.prefab" from
			// the bundle, and a code with no prefab is skipped without a control.
			foreach(string key in MainPackage.itemCode2Item.Keys)
			{
				GameObject res = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab.ab", "main"+key + ".prefab");
				if(res != null)
				{
					GameObject NewControl = UnityEngine.Object.Instantiate<GameObject>(res, Content.transform);
					var NewFlag = CreateChildView<BasicFlagController>(NewControl);
					insObj.Add(NewFlag);
                    NewFlag.BindButtonAndAction(() =>
                    {
                        // C# gives each foreach pass its own key, so each created button opens its
                        // own item.
                        PackDetailView.Self.ShowPanelByItem(MainPackage.itemCode2Item[key]);
                    });
					NewFlag.SetItemAndRefresh(MainPackage.itemCode2Item[key]);
				}
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			UpdateItems();
		}

		/// <summary>
		/// 获取服务器数据，获取所有需要使用的道具信息
		/// </summary>
		private void InitItems()
		{
			// packs is not cleared here; it relies on OnInit having just created it empty.
			MainPackage.Clear();
			foreach (InGameItem item in StoreData.GetSingleton().items)
			{
				if(item.Sort == 1u)
                {
					packs.Add(item);
					MainPackage.Additem(item);
                }
			}
		}

		// 增加进入退出按钮的事件
		private void AddPointerAndExitEvent(GameObject control, Button based, Image HighLight,Image FlagShow, Action controlClick)
		{
			//覆盖Flag层
			SuperButton button = based.GetComponent<SuperButton>();
			// 进入时，flag消失
			button.AddPointerEnterAc(() =>
			{
				if (FlagShow != null)
				{
					Debug.Log("开始变亮");
					FlagShow.DOComplete();
					FlagShow.DOFade(0, animeTime);
				}
			});
			// Pointer exit fades the cover back to alpha 0.2 rather than fully opaque.
			button.AddPointerExitAc(() =>
			{
				if (FlagShow != null)
				{
					FlagShow.DOComplete();
					FlagShow.DOFade(0.2f, animeTime);
				}
			});

			//高光按钮层
			EventTrigger eventTrigger = control.AddComponent<EventTrigger>();
			EventTrigger.Entry EnterEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerEnter };
			EnterEvent.callback.AddListener(data =>
			{
				if (HighLight != null)
				{
					HighLight.DOComplete();
					HighLight.gameObject.SetActive(true);
					// Alpha is set to 0 first, so each enter fades the highlight in from
					// invisible.
					HighLight.color = new Color(255, 255, 255, 0);
					HighLight.DOFade(1, animeTime);
				}
			});
			eventTrigger.triggers.Add(EnterEvent);

			EventTrigger.Entry PressEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerDown };
			PressEvent.callback.AddListener(data =>
			{
				HighLight.DOComplete();
				// A press dims the highlight to half alpha with zero duration; release restores
				// full alpha.
				HighLight.DOFade(0.5f, 0);
			});
			eventTrigger.triggers.Add(PressEvent);

			EventTrigger.Entry UpEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerUp };
			UpEvent.callback.AddListener(data =>
			{
				HighLight.DOComplete();
				HighLight.DOFade(1, 0);
			});
			eventTrigger.triggers.Add(UpEvent);

			// Unlike the gold store version, no sound is played here.
			EventTrigger.Entry ClickEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerClick };
			ClickEvent.callback.AddListener(data =>
			{
				controlClick?.Invoke();
			});
			eventTrigger.triggers.Add(ClickEvent);

			EventTrigger.Entry ExitEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerExit };
			ExitEvent.callback.AddListener(data =>
			{
				if (HighLight != null)
				{
					HighLight.gameObject.SetActive(true);
					HighLight.DOComplete();
					HighLight.DOFade(0, animeTime).onComplete += () =>
					{
						HighLight.gameObject.SetActive(false);
					};
				}
			});
			eventTrigger.triggers.Add(ExitEvent);

			// The pack action is also wired to the outer button's onClick, so it can start from
			// either the outer button or the inner trigger.
			based.onClick.AddListener(() =>
			{
				controlClick?.Invoke();
			});
		}
	}

    /// <summary>
    /// 负责包工具类，同时完成数据
    /// </summary>
    class ToolMainPackage
    {
		//需要提供对UpdateInGameItem数据绑定的对象以及物品列表
		public List<InGameItem> items;
		/// <summary>
		/// Maps each ItemCode to the first item added with that code, while items keeps every item,
		/// duplicates included.
		/// </summary>
		public Dictionary<string, InGameItem> itemCode2Item = new Dictionary<string, InGameItem>();//根据ItemCode反向查找当前绑定的数据
		public Dictionary<int, int> GoldCurrency;
		public Dictionary<int,int> SilverCurrency;

		public ToolMainPackage()
		{
			items = new List<InGameItem>();
			GoldCurrency = new Dictionary<int, int>();
			SilverCurrency = new Dictionary<int, int>();
		}

		/// <summary>
		///增加包物品数据
		/// </summary>
		/// <param name="item"></param>
		public void Additem(InGameItem item)
		{
			items.Add(item);
			// The lookup first avoids the exception Dictionary.Add throws on a repeated key, so a
			// later item with the same code is kept only in items.
			if (!itemCode2Item.TryGetValue(item.ItemCode, out InGameItem V))
            {
				itemCode2Item.Add(item.ItemCode, item);
            }
		}

		/// <summary>
		/// 清空包物品数据
		/// </summary>
		public void Clear()
		{
			// Empties all four collections, including the two currency maps, which are only
			// created and cleared in this class.
			items.Clear();
			itemCode2Item.Clear();
			GoldCurrency.Clear();
			SilverCurrency.Clear();
		}
	}
}
