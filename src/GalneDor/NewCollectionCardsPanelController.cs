/*
 * Shows the player's card collection as one tile per card, with all owned versions grouped on that
 * tile, and the total number of copies. The prefab is loaded, found and wired once on the first
 * OnEnable. SetCardData rebuilds the tiles from a pack-detail reply. The show and hide methods
 * fade a cover image, AniBg, over the panel. Opening another view uses the same fade but leaves
 * the panel open. OnDestroyGO clears the loaded flag so the next OnEnable loads everything again.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 卡牌收藏界面: the player's card collection from GetUserPackDetailRes, one tile
    /// (NewCollCardItemPar) per card with the count owned; a tile opens the card's details.
    /// </summary>
    public class NewCollectionCardsPanelController : AView
    {
        /// <summary>
        /// Set on every OnEnable, so it points to the most recently enabled panel.
        /// </summary>
        public static NewCollectionCardsPanelController Instance;

        public CanvasGroup AniBgCanvas;
        public GameObject cardContent;
        public Text cardNumTxt;
        public Button makeGroupBtn;

        private GameObject cardItemPrefab;
        private List<NewCollCardItemPar> itemList = new List<NewCollCardItemPar>();
        private Sequence quenceShowAni, quenceHideAni;
        private bool isLoaded;

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            // Setup runs once per load. Without the guard, each re-enable would instantiate the
            // prefab again and add another button listener.
            if (!isLoaded)
            {
                LoadResources();
                FindElement();
                ElementInit();
                isLoaded = true;
                // The panel starts hidden until StartShowView.
                IsShow = false;
            }
        }

        public override void LoadResources()
        {
            base.LoadResources();
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/collectionpanelnew.ab", "NewCollectionCardsPanel_phone.prefab"));
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            cardContent = FindChild("cardScroll/Viewport/Content");
            cardNumTxt = FindChild<Text>("cardNumTxt");
            makeGroupBtn = FindChild<Button>("makeGroupBtn");
            // The tile prefab is loaded here but not instantiated; SetCardData clones it.
            cardItemPrefab = ResMgr.Ins.Load<GameObject>("ui_prefab/collectionpanelnew.ab", "NewColCardParent.prefab");
        }

        public void ElementInit()
        {
            makeGroupBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // The deck button asks MainHallPanelController for the user's card groups.
                MainHallPanelController.Instance.SendGetUserCardGroup(3);
            });
        }

        /// <summary>
        /// Groups the owned cards by card (all versions of one card on one tile) and builds the
        /// tiles in card order.
        /// </summary>
        public void SetCardData(GetUserPackDetailRes packDetail)
        {
            foreach (var item in itemList)
            {
                item.OnDestroyGO();
                GameObject.Destroy(item.gameObject);
            }
            itemList.Clear();

            // Keying by Cpid puts all versions of a card on one tile, and SortedDictionary orders
            // the tiles by ascending Cpid. For example, rows Cid 101 (Cpid 5, Num 2), Cid 102
            // (Cpid 5, Num 1) and Cid 201 (Cpid 3, Num 0) give two tiles, Cpid 3 then Cpid 5, and
            // a total of 3.
            SortedDictionary<int, List<CardBackPackVo>> groups = new SortedDictionary<int, List<CardBackPackVo>>();
            int total = 0;
            foreach (var vo in packDetail.List)
            {
                Card card = GameStaticData.GetCardBase((int)vo.Cid);
                // Rows whose Cid has no static card data get no tile and are not counted.
                if (card == null)
                {
                    continue;
                }
                if (!groups.ContainsKey(card.Cpid))
                {
                    groups[card.Cpid] = new List<CardBackPackVo>();
                }
                groups[card.Cpid].Add(vo);
                // Zero or negative counts are left out of the total, but the row still joins its
                // group.
                if (vo.Num > 0)
                {
                    total += vo.Num;
                }
            }
            foreach (var kv in groups)
            {
                GameObject go = GameObject.Instantiate(cardItemPrefab, cardContent.transform);
                go.SetActive(true);
                NewCollCardItemPar item = CreatElementWithGameObject<NewCollCardItemPar>(go);
                item.SetCardData(kv.Value, null, null, MainHallPanelController.Instance.OpenCardDetailsView);
                itemList.Add(item);
            }
            cardNumTxt.text = total.ToString();
        }

        public void StartShowView()
        {
            // Both tweens are killed so that a pending hide callback cannot set IsShow to false
            // after the panel is shown again.
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            // The cover starts opaque and fades out over 0.5 s, revealing the panel. Then it is
            // deactivated so it stops blocking input.
            AniBgCanvas.alpha = 1;
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.AppendCallback(() => { AniBgCanvas.gameObject.SetActive(false); });
            quenceShowAni.Play();
        }

        public void StartHideView(Action ac = null)
        {
            HideAni(ac, 0.5f, true);
        }

        /// <summary>
        /// Fades to another view (e.g. the deck editor) and runs ac; the collection stays open
        /// beneath it.
        /// </summary>
        public void OpenOtherView(Action ac = null)
        {
            HideAni(ac, 0.5f, false);
        }

        private void HideAni(Action ac, float time, bool isHide)
        {
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            quenceHideAni = DOTween.Sequence();
            // The cover fades in from transparent. The callback runs only once the panel is fully
            // covered.
            AniBgCanvas.alpha = 0;
            AniBgCanvas.gameObject.SetActive(true);
            quenceHideAni.Join(AniBgCanvas.DOFade(1, time));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                // With isHide false, the callback still runs but the panel stays shown beneath the
                // next view.
                if (isHide)
                {
                    IsShow = false;
                }
                ac?.Invoke();
            });
            quenceHideAni.Play();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
            // Resetting the flag makes the next OnEnable rebuild the panel from the prefab.
            isLoaded = false;
        }
    }
}
