/*
 * Shows one limited-time shop entry as a tile. OnInit must run first so FindElement has resolved
 * the child components. UpdateData then stores the entry, toggles the Block overlay from its
 * Limited value and looks up the item's config by ItemId. From that config it sets the coin
 * sprite, icon and price. It also wires the Cover button to open a detail panel whose confirm
 * callback sends a buy request.
 */
using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class SecretItem : AView
    {
        private Image Show;
        private Button Cover;
        private Text Price;
        private Image Block;
        private Image Coin;

        /// <summary>
        /// Holds the entry last passed to UpdateData; it is null until the first call.
        /// </summary>
        public LimitedTimeShopUserItemListVo item;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
        }


        private void FindElement()
        {
            Show = FindChild<Image>("Show");
            Cover = FindChild<Button>("Cover");
            Block = FindChild<Image>("Block");
            Price = FindChild<Text>("Price");
            Coin = FindChild<Image>("Coin");

        }

        public void UpdateData(LimitedTimeShopUserItemListVo vo, GetLimitedTimeShopUserItemListResponse _beanMain)
        {
            item = vo;
            // A Limited value of 0 shows the Block overlay over the tile; any other value hides
            // it, so a reused tile is reset on each update.
            if (item.Limited == 0)
            {
                Block.gameObject.SetActive(true);
            }
            else
            {
                Block.gameObject.SetActive(false);
            }

            // Stays 0 when no config matches the ItemId; in that case no coin, icon, price or
            // click handler is changed.
            int Cointype = 0;


            if (GameStaticData.limitedDic.TryGetValue((int)item.ItemId, out var config))
            {
                InGameItem inGameItem = GetInGameItem(config, out Cointype);

                // Currency types 1, 2 and 3 select the gold, silver and chip sprites; any other
                // value leaves Coin's previous sprite in place.
                if (Cointype == 1)
                {
                    Coin.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack.ab", "gold_coin_shine.png");
                }
                else if (Cointype == 2)
                {
                    Coin.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack.ab", "silver_coin_shine.png");
                }
                else if (Cointype == 3)
                {
                    Coin.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack.ab", "chip_coin_shine.png");
                }




                // Parses the config's Icon as an int to key the prop item table; a non-numeric
                // Icon or a missing key throws here.
                Sprite sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[int.Parse(config.Icon)].icon + ".png");
                if (sprite != null)
                {
                    Show.sprite = sprite;
                }
                Price.text = config.Price.ToString();
                // Clearing first keeps repeated UpdateData calls from stacking several purchase
                // handlers on one button.
                Cover.onClick.RemoveAllListeners();
                Cover.onClick.AddListener(() =>
                {
                    PrePackDetailView.Self.ShowPanelWithData(inGameItem, () =>
                    {
                        // Runs only when the detail panel's confirm callback fires, using the vo
                        // and _beanMain captured at the time of UpdateData.
                        var request = new LimitedTimeShopUserBuyItemRequest();
                        request.UpdateTime = _beanMain.UpdateTime;
                        request.UserItemId = vo.UserItemId;
                        ASingleton<MainNetController>.Ins.SendMessage<LimitedTimeShopUserBuyItemRequest>("LimitedTimeShopUserBuyItemHandler", request, UserInfoModel.Instance.uid);
                    }, sprite, Cointype);
                });
            }
        }

        public void Banned()
        {
            Block.gameObject.SetActive(true);
        }

        /// <summary>
        /// Cointype is the config's Currency_type; name and description come from
        /// GetLimitedItem(config.Id), and currency and price are stored as strings.
        /// </summary>
        private InGameItem GetInGameItem(GameStaticData.limited_time_shop_item_config config, out int Cointype)
        {
            Cointype = config.Currency_type;
            return new InGameItem
            {
                ItemName = GameStaticData.GetLimitedItem(config.Id).GetName(),
                ItemDescription = GameStaticData.GetLimitedItem(config.Id).GetDescription(),
                CurrencyType = config.Currency_type.ToString(),
                CurrencyPrice = config.Price.ToString()
            };
        }
    }
}
