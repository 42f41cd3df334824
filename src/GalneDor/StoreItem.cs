/*
 * Drives one store tile. OnInit looks up the child widgets by path and then wires the hover fade,
 * the buy button and a detail popup. Refresh fills the tile from an InGameItem and keeps that
 * item. Buy sends a purchase request for the kept item. If Refresh has not run first, Buy only
 * logs an error.
 */
using System;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class StoreItem : AView
    {
        public Button buyBtn;
        public Button FlagButton;
        public Image model;
        public Image FlagBlackShow;
        public Image bg;
        public Image Limited;
        private TextMeshProUGUI priceText;
        private InGameItem item;
        public Image clockImg;
        public TextMeshProUGUI titleTxt;
        private readonly float animeTime = 0.2f;
        private GameObject styleGo;

        /// <summary>
        /// Order matters here. InitUI must run before Init, because Init subscribes to buyBtn and
        /// FlagButton and reads FlagBlackShow, which InitUI assigns.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            LoadResources();
            InitUI();
            Init();
        }

        #region 资源加载

        public override void LoadResources()
        {
            base.LoadResources();
        }

        #endregion
        #region UI初始化

        private void InitUI()
        {
            buyBtn = FindChild<Button>("Button/BuyButton");
            FlagButton = FindChild<Button>("Button");
            model = FindChild<Image>("model");
            FlagBlackShow = FindChild<Image>("FlagShow");
            bg = FindChild<Image>("Bg");
            Limited = FindChild<Image>("LimitCover");
            priceText = FindChild<TextMeshProUGUI>("Button/BuyButton/price");
            clockImg = FindChild<Image>("LimitCover/Image");
            titleTxt = FindChild<TextMeshProUGUI>("Text (TMP)");
        }

        private void Init()
        {
            clockImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_public.ab", GameStaticData.GetPicValue(5) + ".png");
            SuperButton superButton = FlagButton.GetComponent<SuperButton>();
            // Hovering fades the overlay to alpha 0 over animeTime, and leaving restores it to
            // 0.2. DOComplete first finishes any running tween so two fades never compete.
            superButton.AddPointerEnterAc(() =>
            {
                if (FlagBlackShow != null)
                {
                    FlagBlackShow.DOComplete();
                    FlagBlackShow.DOFade(0, animeTime);
                }
            });

            superButton.AddPointerExitAc(() =>
            {
                if (FlagBlackShow != null)
                {
                    FlagBlackShow.DOComplete();
                    FlagBlackShow.DOFade(0.2f, animeTime);
                }
            });

            buyBtn.onClick.AddListener(() =>
            {
                Buy(1);
            });
            FlagButton.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                // The detail panel gets the current item, and its callback sends the chosen
                // quantity to Buy. The tile's own buy button always buys one.
                ItemDetailViewMobile.Self.ShowPanelWithData(item, (num) =>
                {
                    Buy(num);
                });
            });
        }

        #endregion

        public void Refresh(InGameItem _item)
        {
            item = _item;
            name = "Shop_" + item.Id;
            gameObject.SetActive(true);
            // Id and Code are turned into text and parsed back to int, so int.Parse throws if that
            // text is not a whole number.
            titleTxt.text = GameStaticData.GetInGameItem(int.Parse(item.Id.ToString())).GetName();
            // The icon changes only when Code has a config entry. Otherwise the model keeps
            // whatever sprite a previous Refresh set on this reused tile.
            if (GameStaticData.propItemConfigDic.ContainsKey(int.Parse(item.Code.ToString())))
            {
                model.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[int.Parse(item.Code.ToString())].icon + ".png");
            }

            // The previous special art is destroyed first, so a reused tile never keeps art for an
            // item it no longer shows.
            if (styleGo != null)
            {
                GameObject.Destroy(styleGo);
                styleGo = null;
            }

            if (item.Sort == 2) //特殊商品 
            {
                GameObject goPrefab = null;
                // Only items with Sort 2 get special art, loaded by id. Each call to Refresh
                // replaces the previous copy under this tile.
                goPrefab = ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone.ab", "top_" + item.Id + ".prefab");
                if (goPrefab != null)
                {
                    styleGo = GameObject.Instantiate(goPrefab, transform);
                    // Sibling index 4 fixes where the art sits among the tile's children, which
                    // sets its draw order against them.
                    styleGo.transform.SetSiblingIndex(4);
                    goPrefab = null;
                }
            }

            bg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack.ab", "bg_" + item.Id + ".png");
            priceText.SetText(item.CurrencyPrice);
            // Exactly one of the buy button and the limited cover is shown: limited items get the
            // cover, and others get the button.
            buyBtn.gameObject.SetActive(!item.Limited);
            Limited.gameObject.SetActive(item.Limited);
        }

        public void Buy(int num)
        {
            if (item != null)
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                Debug.Log("Buy Item: " + item.ItemName);
                InGamePurchaseRequest request = new InGamePurchaseRequest();
                // uint.Parse throws on non-numeric or negative text. The unchecked cast of num
                // turns a negative quantity into a very large uint.
                request.CurrencyType = uint.Parse(item.CurrencyType);
                request.ItemNum = (uint)num;
                request.ItemId = item.Id;
                // Only the local date is sent, in the current culture's short format, with no time
                // of day.
                request.TimeStamp = DateTime.Now.ToShortDateString();
                MainNetController.Ins.SendMessage(ServiceEnum.InGamePurchaseHandler, request, "");
            }
            else
            {
                Debug.LogError("商品丢失");
            }
        }
    }
}
