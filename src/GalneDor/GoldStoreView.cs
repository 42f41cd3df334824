/*
 * Builds the gold-coin store screen and sends a purchase request when one of six coin tiers is
 * clicked. At init it collects the store items whose Sort is 5 into golds, with no duplicates.
 * CombineButtons finds each tier's controls under the scroll content and gives them hover, press
 * and click effects through AddPointerAndExitEvent. Each tier's click calls OnPurchase with its
 * tier index. OnPurchase and the confirmation panel's confirm button share the req field, and each
 * clears it after sending. StartUp2DCode later shows the result text inside that panel.
 */
using Lorlania;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Linq;

namespace GalneDor
{
	public class GoldStoreView : AView
	{
		// 设置能够影响到原本逻辑的变量
		readonly float animeTime = 0.2f;
		/// <summary>
		/// Prefix joined to each tier's relative path; for example "Coin300/Button" becomes "Scroll
		/// View/Viewport/Content/Coin300/Button".
		/// </summary>
		readonly string appendStr = "Scroll View/Viewport/Content/";

		// 目前持有的item列表
		List<InGameItem> golds;

		// 设置需要处理的目标按键
		private GameObject Gold100;
		private GameObject Gold300;
		private GameObject Gold800;
		private GameObject Gold2400;
		private GameObject Gold3500;
		private GameObject Gold6000;

		// 发出去的请求
		private SteamPurchaseRequest req = null;

		/// <summary>
		/// Confirmation panel parts; the panel and its inner tran_sendback both start hidden.
		/// </summary>
		private GameObject Panel_Purchase;
		private Button tran_btn_queding;
		private GameObject tran_sendback;
		private Button tran_btn_quxiao;
		private Button tran_btn_colse;
		private Text Description;

		/// <summary>
		/// Outer Button of each tier; its SuperButton component drives the fade of the tier's
		/// FlagShow cover.
		/// </summary>
		private Button Gold100flag;
		private Button Gold300flag;
		private Button Gold800flag;
		private Button Gold2400flag;
		private Button Gold3500flag;
		private Button Gold6000flag;

		// 为了适配原本框架做的一些额外的调整，但不影响UI使用
		protected override void OnInit(object data)
		{
			base.OnInit(data);
			// Runs after base.OnInit and before anything else reads the child fields it assigns.
			CombineButtons();
			golds = new List<InGameItem>();
			for (int i = 0;i < StoreData.GetSingleton().items.Count;i++)
			{
				InGameItem item = StoreData.GetSingleton().items[i];
				// Contains compares list entries, so the same item met twice is added only once.
				if (item.Sort == 5u && !golds.Contains(item))
				{
					golds.Add(item);
				}
            }
			// A fresh view starts with no pending request, so the confirm button sends nothing
			// until req is set again.
			req = null;
		}

		// 将外部传入的button合并，并注册回调
		private void CombineButtons()
		{
			// These BuyButton objects receive the EventTrigger added in AddPointerAndExitEvent.
			Gold100 = FindChild(appendStr + "Coin100/Button/BuyButton");
			Gold300 = FindChild(appendStr + "Coin300/Button/BuyButton");
			Gold800 = FindChild(appendStr + "Coin800/Button/BuyButton");
			Gold2400 = FindChild(appendStr + "Coin2400/Button/BuyButton");
			Gold3500 = FindChild(appendStr + "Coin3500/Button/BuyButton");
			Gold6000 = FindChild(appendStr + "Coin6000/Button/BuyButton");

			Gold100flag = FindChild<Button>(appendStr + "Coin100/Button");
			Gold300flag = FindChild<Button>(appendStr + "Coin300/Button");
			Gold800flag = FindChild<Button>(appendStr + "Coin800/Button");
			Gold2400flag = FindChild<Button>(appendStr + "Coin2400/Button");
			Gold3500flag = FindChild<Button>(appendStr + "Coin3500/Button");
			Gold6000flag = FindChild<Button>(appendStr + "Coin6000/Button");

			Highlight100 = FindChild<Image>(appendStr + "Coin100/Button/BuyButton/ButtonLight");
			Highlight300 = FindChild<Image>(appendStr + "Coin300/Button/BuyButton/ButtonLight");
			Highlight800 = FindChild<Image>(appendStr + "Coin800/Button/BuyButton/ButtonLight");
			Highlight2400 = FindChild<Image>(appendStr + "Coin2400/Button/BuyButton/ButtonLight");
			Highlight3500 = FindChild<Image>(appendStr + "Coin3500/Button/BuyButton/ButtonLight");
			Highlight6000 = FindChild<Image>(appendStr + "Coin6000/Button/BuyButton/ButtonLight");

			CoverFlag100 = FindChild<Image>(appendStr + "Coin100/FlagShow");
			CoverFlag300 = FindChild<Image>(appendStr + "Coin300/FlagShow");
			CoverFlag800 = FindChild<Image>(appendStr + "Coin800/FlagShow");
			CoverFlag2400 = FindChild<Image>(appendStr + "Coin2400/FlagShow");
			CoverFlag3500 = FindChild<Image>(appendStr + "Coin3500/FlagShow");
			CoverFlag6000 = FindChild<Image>(appendStr + "Coin6000/FlagShow");

			// The tier index becomes ItemIdinDB in OnPurchase; for example the Coin800 tier sends
			// 3.
			AddPointerAndExitEvent(Gold100, Gold100flag, Highlight100, CoverFlag100, () => OnPurchase(1));
			AddPointerAndExitEvent(Gold300, Gold300flag, Highlight300, CoverFlag300, () => OnPurchase(2));
			AddPointerAndExitEvent(Gold800, Gold800flag, Highlight800, CoverFlag800, () => OnPurchase(3));
			AddPointerAndExitEvent(Gold2400, Gold2400flag, Highlight2400, CoverFlag2400, () => OnPurchase(4));
			AddPointerAndExitEvent(Gold3500, Gold3500flag, Highlight3500, CoverFlag3500, () => OnPurchase(5));
			AddPointerAndExitEvent(Gold6000, Gold6000flag, Highlight6000, CoverFlag6000, () => OnPurchase(6));

			// Highlights start hidden; pointer enter shows them and pointer exit fades them out
			// and hides them again.
			Highlight100.gameObject.SetActive(false);
			Highlight300.gameObject.SetActive(false);
			Highlight800.gameObject.SetActive(false);
			Highlight2400.gameObject.SetActive(false);
			Highlight3500.gameObject.SetActive(false);
			Highlight6000.gameObject.SetActive(false);

			Panel_Purchase = FindChild("Panel_Purchase");
			Code_2d = FindChild<Image>("Panel_Purchase/2D_Code");
			tran_btn_queding = FindChild<Button>("Panel_Purchase/tran_btn_queding");
			tran_sendback = FindChild("Panel_Purchase/tran_sendback");
			tran_btn_quxiao = FindChild<Button>("Panel_Purchase/tran_btn_quxiao");
			tran_btn_colse = FindChild<Button>("Panel_Purchase/tran_sendback/tran_btn_colse");
			Description = FindChild<Text>("Panel_Purchase/tran_sendback/Description");
			// Sends only while a request is pending and then clears it, so a second press sends
			// nothing.
			tran_btn_queding.onClick.AddListener(() =>
			{
				if (req != null)
				{
					MainNetController.Ins.SendMessage<SteamPurchaseRequest>(ServiceEnum.SteamPurchaseHandler, req, "");
				}
				req = null;
            });
			tran_btn_quxiao.onClick.AddListener(() =>
			{
				if (Panel_Purchase.activeSelf) Panel_Purchase.SetActive(false);
            });
			tran_btn_colse.onClick.AddListener(() =>
			{
				// The inner result area is hidden before the panel, so the next time the panel
				// opens it comes up without old result text.
				if (tran_sendback.activeSelf) tran_sendback.SetActive(false);
				if (Panel_Purchase.activeSelf) Panel_Purchase.SetActive(false);
			});
			tran_sendback.SetActive(false);
			Panel_Purchase.SetActive(false);
        }

		// 购额操作
		private void OnPurchase(int i)
		{
			// Builds the request, sends it at once, and clears req afterwards; the confirm button
			// therefore finds req null after a tier click.
			req = new SteamPurchaseRequest();
			req.ItemIdinDB = (uint)i;
			req.SteamId = 111;
			if (req != null)
			{
				MainNetController.Ins.SendMessage<SteamPurchaseRequest>(ServiceEnum.SteamPurchaseHandler, req, "");
				req = null;
            }
        }

		// 统一回调，event回调，不需要处理button状态，两个事件都需要处理
		private void AddPointerAndExitEvent(GameObject control, Button based, Image HighLight,Image FlagShow, Action controlClick)
		{
			//覆盖Flag层
			SuperButton button = based.GetComponent<SuperButton>();
			// 进入时，flag消失
			button.AddPointerEnterAc(() =>
			{
				if (FlagShow != null)
				{
					// DOComplete jumps any running tween on the cover to its end value, so a new
					// fade never overlaps an unfinished one.
					FlagShow.DOComplete();
					FlagShow.DOFade(0, animeTime);
				}
			});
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
					// Alpha is set to 0 before the fade, so each pointer enter animates the
					// highlight from invisible up to fully opaque.
					HighLight.color = new Color(255, 255, 255, 0);
					HighLight.DOFade(1, animeTime);
				}
			});
			eventTrigger.triggers.Add(EnterEvent);

			// While the pointer is pressed, the highlight drops to half alpha with zero duration;
			// releasing restores full alpha at once.
			EventTrigger.Entry PressEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerDown };
			PressEvent.callback.AddListener(data =>
			{
				HighLight.DOComplete();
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

			EventTrigger.Entry ClickEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerClick };
			ClickEvent.callback.AddListener(data =>
			{
				// Plays the click sound before running the tier's purchase action; the
				// null-conditional call skips a missing action.
				AudioDeviceData.PalyAudioEffect("13", "3");
				controlClick?.Invoke();
			});
			eventTrigger.triggers.Add(ClickEvent);

			EventTrigger.Entry ExitEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerExit };
			ExitEvent.callback.AddListener(data =>
			{
				if (HighLight != null)
				{
					// The highlight is reactivated so the fade is visible, then faded to 0 over
					// animeTime and deactivated when the tween finishes.
					HighLight.gameObject.SetActive(true);
					HighLight.DOComplete();
					HighLight.DOFade(0, animeTime).onComplete += () =>
					{
						HighLight.gameObject.SetActive(false);
					};
				}
			});
			eventTrigger.triggers.Add(ExitEvent);

			//闪光层
			EventTrigger.Entry FlagExitEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerExit };
			FlagExitEvent.callback.AddListener(data =>
			{
				if (FlagShow != null)
				{
					FlagShow.DOComplete();
					FlagShow.DOFade(0.2f, animeTime);
				}
			});

			EventTrigger.Entry FlagEnterEvent = new EventTrigger.Entry() { eventID = EventTriggerType.PointerEnter };
			FlagEnterEvent.callback.AddListener(data =>
			{
				if (FlagShow != null)
				{
					Debug.Log("开始变亮");
					FlagShow.DOComplete();
					FlagShow.DOFade(0, animeTime);
				}
			});

			// A click on the outer button only plays the sound; the purchase runs from the inner
			// trigger's click.
			based.onClick.AddListener(() =>
			{
				AudioDeviceData.PalyAudioEffect("13", "3");
			});
		}

		/// <summary>
		/// Shows the result area and sets Description to a fixed prefix followed by the given
		/// string; Panel_Purchase itself is not activated here.
		/// </summary>
		public void StartUp2DCode(string url)
		{
			tran_sendback.SetActive(true);
			Description.text = "您本次购买获得：" + url;
        }

        #region 自动化模块
        /// <summary>
        /// Fields in this region are assigned in CombineButtons; Code_2d is found under
        /// Panel_Purchase.
        /// </summary>
        private Image Code_2d;

        private Image Highlight100;
        private Image Highlight300;
        private Image Highlight800;
        private Image Highlight2400;
        private Image Highlight3500;
        private Image Highlight6000;

        private Image CoverFlag100;
        private Image CoverFlag300;
        private Image CoverFlag800;
        private Image CoverFlag2400;
        private Image CoverFlag3500;
        private Image CoverFlag6000;
        #endregion
    }
}
