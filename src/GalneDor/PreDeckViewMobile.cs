/*
 * Shows four pre-built deck slots (Human, Undead, Elf, Demon), each tied to the store item whose
 * Sort is 2 and whose code matches that slot. UpdateData collects those items, keyed by code, and
 * binds them to the slot objects, setting price, limited state and buy-button visibility.
 * CombineAction gives each slot a buy callback and a detail callback. Both callbacks look up the
 * slot's item only when clicked, so they always use the mapping from the latest UpdateData, which
 * runs on init and on each enable.
 */
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;
using Lorlania;
using UnityEngine.UI;

namespace GalneDor
{
    public class PreDeckViewMobile : AView
    {
        readonly float animeTime = 0.2f;

        readonly string appendStr = "Scroll View/Viewport/Content/";

        /// <summary>
        /// Rebuilt by each UpdateData. The click lambdas index it directly, so a slot without an
        /// entry throws KeyNotFoundException when clicked.
        /// </summary>
        Dictionary<GameObject, InGameItem> Button2ItemDic = new Dictionary<GameObject, InGameItem>();

        public static PreDeckViewMobile Self;
        public GameObject Human;//人类
        public GameObject Elf;//精灵
        public GameObject Undead;//亡灵
        public GameObject Demon;//恶魔
        ScrollRect ScrollRect;
        private Button CancelBtn;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // UpdateData runs before CombineAction has found the slot objects. Any slot still null
            // is skipped by the null guard, and the OnEnable call binds it.
            UpdateData();
            CombineAction();
            Self = this;
        }
        Dictionary<GameObject, PreDeckFlagController> button2controller = new Dictionary<GameObject, PreDeckFlagController>();
        void CombineAction()
        {
            ScrollRect = FindChild<ScrollRect>("Scroll View");
            Human = FindChild(appendStr + "Human");
            Elf = FindChild(appendStr + "Elf");
            Undead = FindChild(appendStr + "Ghost");
            Demon = FindChild(appendStr + "Demon");
            CancelBtn = FindChild<Button>("Cancel");
            CancelBtn.onClick = MainTopPanelView.Instance.backBtn.onClick;

            PreDeckFlagController humanController = CreateChildView<PreDeckFlagController>(Human);
            button2controller.Add(Human, humanController);

            PreDeckFlagController undeadController = CreateChildView<PreDeckFlagController>(Undead);
            button2controller.Add(Undead, undeadController);

            PreDeckFlagController elfController = CreateChildView<PreDeckFlagController>(Elf);
            button2controller.Add(Elf, elfController);

            PreDeckFlagController demonController = CreateChildView<PreDeckFlagController>(Demon);
            button2controller.Add(Demon, demonController);

            // The first callback buys directly and the second opens the detail panel for the same
            // slot.
            humanController.BindButtonAndAction(
                ()=> BuyItem(Button2ItemDic[Human]),
                ()=> ShowPanel(Human));
            Debug.Log("Button2ItemDic:"+Button2ItemDic.Count);
            Debug.Log("Undead:" + Undead);
            Debug.Log("Elf:" + Elf);
            Debug.Log("Demon:" + Demon);

            undeadController.BindButtonAndAction(
                ()=> BuyItem(Button2ItemDic[Undead]),
                ()=>ShowPanel(Undead));
            elfController.BindButtonAndAction(
                ()=>BuyItem(Button2ItemDic[Elf]),
                ()=> ShowPanel(Elf));
            demonController.BindButtonAndAction(
                ()=>BuyItem(Button2ItemDic[Demon]),
                ()=> ShowPanel(Demon));
        }

        /// <summary>
        /// Opens the detail panel for this slot's item, with a callback that sends the same
        /// purchase as the buy button.
        /// </summary>
        void ShowPanel(GameObject obj)
        {
                PrePackDetailView.Self.ShowPanelWithData(Button2ItemDic[obj], () => 
                BuyItem(Button2ItemDic[obj]),null, 1);
        }

        public bool isRefresh = true;

        /// <summary>
        /// Resets the tint to white and shows the button's disabled-state sprite as its normal
        /// image.
        /// </summary>
        void ResetButtonSprite(Button button)
        {
            button.image.color = Color.white;
            button.image.sprite = button.spriteState.disabledSprite;
        }

        /// <summary>
        /// Finds the pre-deck by exact item name and sends a one-unit purchase. Unlike BuyItem, it
        /// takes the currency type and total price from the item and stamps UTC time.
        /// </summary>
        private void BuyHuman()
        {
            InGameItem item = GetPreDeck("测试用人类预组");
            InGamePurchaseRequest msg = new InGamePurchaseRequest();
            msg.CurrencyType = uint.Parse(item.CurrencyType);
            msg.ItemNum = 1;
            msg.TimeStamp = System.DateTime.UtcNow.ToString();
            msg.TotalPrice = uint.Parse(item.CurrencyPrice);
            msg.ItemId = item.Id;
            BrinoVex.ASingleton<MainNetController>.Ins.SendMessage(ServiceEnum.InGamePurchaseHandler, msg);
        }

        Dictionary<int, InGameItem> code2ItemDic = new Dictionary<int, InGameItem>();

        /// <summary>
        /// Binds only when isRefresh is true, the object exists and a store item has this code.
        /// Setting isRefresh to false leaves the slots unchanged.
        /// </summary>
        void UpdateButtonAndCode(GameObject obj, int code)
        {
            if (isRefresh && obj != null && code2ItemDic.ContainsKey(code))
            {
                Button2ItemDic.Add(obj, code2ItemDic[code]);
                button2controller[obj].SetPrice(code2ItemDic[code].CurrencyPrice);
                button2controller[obj].SetLimited(false);
                button2controller[obj].SetBuyButtonActive(true);
                // Limited state is reset first and then reapplied. For example, an item with code
                // 2001 and Limited true shows its price, marks the slot limited and hides the buy
                // button.
                if (code2ItemDic[code].Limited)
                {
                    button2controller[obj].SetLimited(true);
                    button2controller[obj].SetBuyButtonActive(false);
                }
            }
        }

        List<InGameItem> prePacks;


        private void Call_BuyPreDeck(MessageResponse obj)
        {

        }

        /// <summary>
        /// Sends a one-unit purchase with currency type 1 and the local short date as the
        /// timestamp; a null item sends nothing.
        /// </summary>
        void BuyItem(InGameItem item)
        {
            if (item == null)
                return;
            InGamePurchaseRequest msg = new InGamePurchaseRequest();
            msg.CurrencyType = 1;
            msg.ItemNum = 1;
            msg.ItemId = item.Id;
            msg.TimeStamp = System.DateTime.Now.ToShortDateString();
            BrinoVex.ASingleton<MainNetController>.Ins.SendMessage(ServiceEnum.InGamePurchaseHandler, msg);
        }

        /// <summary>
        /// Linear search by exact ItemName over the current prePacks; returns the first match, or
        /// null when none matches.
        /// </summary>
        InGameItem GetPreDeck(string str)
        {
            foreach (var it in prePacks)
            {
                if (it.ItemName == str)
                    return it;
            }
            return null;
        }

        public void UpdateData()
        {
            // Clearing first keeps the Add in UpdateButtonAndCode from throwing on a key that is
            // already present when OnEnable runs again.
            code2ItemDic.Clear();
            Button2ItemDic.Clear();
            prePacks = new List<InGameItem>();
            foreach (var it in StoreData.GetSingleton().items)
            {
                if (it.Sort == 2)
                {
                    // When two items share a code, both go into prePacks, but the code map keeps
                    // the first one found.
                    if (!prePacks.Contains(it))
                        prePacks.Add(it);
                    if (!code2ItemDic.ContainsKey((int)it.Code))
                        code2ItemDic.Add((int)it.Code, it);
                }
            }

            // Each slot is tied to a fixed item code; a code with no Sort-2 item leaves that slot
            // unbound.
            UpdateButtonAndCode(Human, 2001);
            UpdateButtonAndCode(Undead, 2002);
            UpdateButtonAndCode(Elf, 2003);
            UpdateButtonAndCode(Demon, 2004);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateData();
        }
    }
}
