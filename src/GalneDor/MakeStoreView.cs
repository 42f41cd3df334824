/*
 * Shows the versions of a clicked card that belong to a higher tier, one icon tile each.
 * OpenPreDeck rebuilds the tiles every time from the static card table and keeps the caller's
 * callback. Tapping a tile closes this view and passes the version and that callback to the deck
 * editor's market view. The market view invokes the callback after a purchase.
 */
using System;
using System.Collections.Generic;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// "Buy a higher quality" view inside the deck editor: the versions of a card of a higher
    /// tier than the one the player clicked; choosing one looks for it on the market through the
    /// editor's market view.
    /// </summary>
    public class MakeStoreView : AView
    {
        public GameObject contentGo;
        public GameObject itemGo;
        public Button closeBtn;

        private Action<Card> buyReturn;
        private List<GameObject> itemList = new List<GameObject>();

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            contentGo = FindChild("Scroll View/Viewport/Content");
            itemGo = FindChild("cardItem");
            closeBtn = FindChild<Button>("closeBtn");
            // The template stays hidden and is only cloned, so it never shows as an empty tile.
            itemGo.SetActive(false);
            closeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                IsShow = false;
            });
        }

        public void OpenPreDeck(Card card, Action<Card> ac)
        {
            buyReturn = ac;
            // Tiles from the previous card are destroyed before new ones are built, so opening the
            // view again never stacks lists.
            foreach (var go in itemList)
            {
                GameObject.Destroy(go);
            }
            itemList.Clear();
            // Type must be an integer string, because int.Parse throws otherwise. For example, a
            // clicked card of Type "2" lists only entries with the same Cpid and Type 3 or above.
            int tier = int.Parse(card.Type);
            foreach (var other in GameStaticData.GetCardBaseList())
            {
                if (other.Cpid != card.Cpid || int.Parse(other.Type) <= tier)
                {
                    continue;
                }
                // Each tile's lambda captures its own version, so tapping a tile buys that tile's
                // card.
                Card version = other;
                GameObject go = GameObject.Instantiate(itemGo, contentGo.transform);
                go.SetActive(true);
                go.transform.Find("icon").GetComponent<Image>().sprite = CardDataTool.GetCardIcon<Sprite>(version.Cversion, version.Icon);
                go.GetComponent<Button>().onClick.AddListener(() =>
                {
                    AudioDeviceData.PalyAudioEffect("1", "3");
                    IsShow = false;
                    // This needs MakeCardGroupController_phone.Instance to be live. The callback
                    // given to OpenPreDeck is forwarded unchanged.
                    MakeCardGroupController_phone.Instance.transactionView.SetBuyCardView(version, buyReturn);
                });
                itemList.Add(go);
            }
            // The view opens even when no higher version exists, and then shows an empty list.
            IsShow = true;
        }
    }
}
