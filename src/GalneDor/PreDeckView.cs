/*
 * Shows four faction deck packs in a scroll view and connects each flag to a store item.
 * UpdateData reads items with Sort 2 from StoreData, indexes them by Code, and maps codes
 * 2001–2004 onto the Human, Undead, Elf and Demon flag objects. Through UpdateButtonAndCode it
 * pushes each item's price and limited state into that flag's controller. CombineAction finds the
 * flags, creates one PreDeckFlagController per flag, and binds clicks either to a purchase request
 * or to the detail panel. UpdateData runs again on every enable.
 */
using Lorlania;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GalneDor
{
    public class PreDeckView : BrinoVex.AView
    {
        /// <summary>
        /// Assigned in OnInit, so it is null until this view has initialised.
        /// </summary>
        public static PreDeckView Self;
        GameObject Human;
        GameObject Elf;
        GameObject Undead;
        GameObject Demon;
        ScrollRect ScrollRect;
        readonly float animeTime = 0.2f;
        /// <summary>
        /// Flag object → store item. Rebuilt on every UpdateData, and read by the click lambdas at
        /// click time.
        /// </summary>
        Dictionary<GameObject, InGameItem> Button2ItemDic = new Dictionary<GameObject, InGameItem>();
        Dictionary<GameObject, PreDeckFlagController> button2controller = new Dictionary<GameObject, PreDeckFlagController>();
        /// <summary>
        /// Item code → first Sort-2 item seen with that code.
        /// </summary>
        Dictionary<int, InGameItem> code2ItemDic = new Dictionary<int, InGameItem>();
        List<InGameItem> prePacks;
        /// <summary>
        /// Common path prefix for the four flag objects inside the scroll content.
        /// </summary>
        readonly string appendStr = "Scroll View/Viewport/Content/";
        /// <summary>
        /// UpdateData runs before CombineAction here, so Human and the other flag fields are still
        /// null. UpdateButtonAndCode then skips all four, and the flags are only filled by a later
        /// UpdateData, such as the one in OnEnable.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            UpdateData();
            CombineAction();
            Self = this;
        }

        /// <summary>
        /// Both maps are cleared first. Without that, UpdateButtonAndCode's Dictionary.Add would
        /// throw on the second refresh for an object already mapped.
        /// </summary>
        public void UpdateData()
        {
            code2ItemDic.Clear();
            Button2ItemDic.Clear();
            prePacks = new List<InGameItem>();
            foreach (var item in StoreData.GetSingleton().items)
            {
                if (item.Sort == 2)
                {
                    if (!prePacks.Contains(item))
                        prePacks.Add(item);
                    // Keeps the first item for a duplicate code, so a later duplicate never
                    // replaces it.
                    if (!code2ItemDic.ContainsKey((int)item.Code))
                        code2ItemDic.Add((int)item.Code, item);
                }
            }
            // The fixed code-to-faction pairing; note that Elf takes 2003 and Undead takes 2002. A
            // code with no Sort-2 item leaves that flag untouched.
            UpdateButtonAndCode(Human, 2001);
            UpdateButtonAndCode(Undead, 2002);
            UpdateButtonAndCode(Elf, 2003);
            UpdateButtonAndCode(Demon, 2004);
        }

        void Call_BuyPreDeck(MessageResponse obj)
        {
        }

        void CombineAction()
        {
            ScrollRect = FindChild<ScrollRect>("Scroll View");
            Human = FindChild(appendStr + "Human");
            Elf = FindChild(appendStr + "Elf");
            // The Undead flag is looked up under the child name "Ghost".
            Undead = FindChild(appendStr + "Ghost");
            Demon = FindChild(appendStr + "Demon");
            PreDeckFlagController controller1 = this.CreateChildView<PreDeckFlagController>(Human);
            button2controller.Add(Human, controller1);
            PreDeckFlagController controller2 = this.CreateChildView<PreDeckFlagController>(Undead);
            button2controller.Add(Undead, controller2);
            PreDeckFlagController controller3 = this.CreateChildView<PreDeckFlagController>(Elf);
            button2controller.Add(Elf, controller3);
            PreDeckFlagController controller4 = this.CreateChildView<PreDeckFlagController>(Demon);
            button2controller.Add(Demon, controller4);
            // Lookups happen inside the lambdas, so a click uses whatever item the latest
            // UpdateData mapped. If the flag has no item, the indexer throws KeyNotFoundException.
            controller1.BindButtonAndAction(() => BuyItem(Button2ItemDic[Human]), () =>
            {
                ShowPanel(Human);
            });
            controller2.BindButtonAndAction(() => BuyItem(Button2ItemDic[Undead]), () =>
            {
                ShowPanel(Undead);
            });
            controller3.BindButtonAndAction(() => BuyItem(Button2ItemDic[Elf]), () =>
            {
                ShowPanel(Elf);
            });
            controller4.BindButtonAndAction(() => BuyItem(Button2ItemDic[Demon]), () =>
            {
                ShowPanel(Demon);
            });
        }

        /// <summary>
        /// Opens the shared detail panel with the item and a callback that buys it. No sprite is
        /// passed, so the panel hides its image, and the coin type defaults to 1 (gold icon).
        /// </summary>
        private void ShowPanel(GameObject obj)
        {
            PrePackDetailView.Self.ShowPanelWithData(Button2ItemDic[obj], () => BuyItem(Button2ItemDic[obj]));
        }

        /// <summary>
        /// Turns the button image white and swaps in the disabled sprite from its sprite state.
        /// </summary>
        void ResetButtonSprite(Button button)
        {
            button.image.color = Color.white;
            button.image.sprite = button.spriteState.disabledSprite;
        }

        /// <summary>
        /// Sends a fixed request: currency type 1, one item, total 1000, item id 8.
        /// </summary>
        void BuyTestCard()
        {
            InGamePurchaseRequest inGamePurchaseRequest = new InGamePurchaseRequest();
            inGamePurchaseRequest.CurrencyType = 1;
            inGamePurchaseRequest.ItemNum = 1;
            inGamePurchaseRequest.TotalPrice = 1000;
            inGamePurchaseRequest.ItemId = 8;
            MainNetController.Ins.SendMessage(ServiceEnum.InGamePurchaseHandler, inGamePurchaseRequest);
        }

        /// <summary>
        /// Finds the item by exact name, then parses its currency type and price strings with
        /// uint.Parse. The name must match, and the strings must be non-negative integers, or this
        /// throws.
        /// </summary>
        void BuyHuman()
        {
            InGameItem inGameItem = GetPreDeck("测试用人类预组");
            InGamePurchaseRequest inGamePurchaseRequest = new InGamePurchaseRequest();
            inGamePurchaseRequest.CurrencyType = uint.Parse(inGameItem.CurrencyType);
            inGamePurchaseRequest.ItemNum = 1;
            inGamePurchaseRequest.TimeStamp = DateTime.UtcNow.ToString();
            inGamePurchaseRequest.TotalPrice = uint.Parse(inGameItem.CurrencyPrice);
            inGamePurchaseRequest.ItemId = inGameItem.Id;
            MainNetController.Ins.SendMessage(ServiceEnum.InGamePurchaseHandler, inGamePurchaseRequest);
        }
        /// <summary>
        /// Before checking Limited, the cover is hidden and the buy button shown. This resets a
        /// flag whose item was limited on an earlier refresh. A limited item then shows the cover
        /// and hides the buy button.
        /// </summary>
        void UpdateButtonAndCode(GameObject obj, int code)
        {
            if (obj != null && code2ItemDic.ContainsKey(code))
            {
                Button2ItemDic.Add(obj, code2ItemDic[code]);
                button2controller[obj].SetPrice(code2ItemDic[code].CurrencyPrice);
                button2controller[obj].SetLimited(false);
                button2controller[obj].SetBuyButtonActive(true);
                if (code2ItemDic[code].Limited)
                {
                    button2controller[obj].SetLimited(true);
                    button2controller[obj].SetBuyButtonActive(false);
                }
            }
        }

        /// <summary>
        /// Sends currency type 1 and quantity 1 regardless of the item's own currency fields. It
        /// sets no TotalPrice and stamps the local short date. A null item sends nothing.
        /// </summary>
        void BuyItem(InGameItem item)
        {
            if (item != null)
            {
                InGamePurchaseRequest inGamePurchaseRequest = new InGamePurchaseRequest();
                inGamePurchaseRequest.CurrencyType = 1;
                inGamePurchaseRequest.ItemNum = 1;
                inGamePurchaseRequest.ItemId = item.Id;
                inGamePurchaseRequest.TimeStamp = DateTime.Now.ToShortDateString();
                MainNetController.Ins.SendMessage(ServiceEnum.InGamePurchaseHandler, inGamePurchaseRequest);
            }
        }

        /// <summary>
        /// Linear search over the Sort-2 items; it returns the first exact name match or null.
        /// </summary>
        InGameItem GetPreDeck(string str)
        {
            foreach (var item in prePacks)
            {
                if (item.ItemName == str) return item;
            }
            return null;
        }

        /// <summary>
        /// Refreshes prices and limited flags from StoreData each time the view is shown.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateData();
        }
    }
}
