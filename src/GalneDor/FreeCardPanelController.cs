/*
 * Shows the week's free-to-play heroes as tiles inside a panel that fades in and out. On its first
 * enable, the view loads the phone or desktop prefab, finds its child widgets and hides the tile
 * template. InitRewardData then clones that template once for every free card that the local card
 * table knows. StartShowViewAni and StartHideViewAni each kill both running sequences before
 * starting, so only the latest animation can change IsShow. OnDestroyGO clears the loaded flag, so
 * the next enable builds the panel again.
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
    /// 周免英雄界面: the heroes that are free to play this week (GameStaticData.weekFreeCardInfo),
    /// one tile per card.
    /// </summary>
    public class FreeCardPanelController : AView
    {
        public static FreeCardPanelController Instance;

        public CanvasGroup AniBgCanvas;
        public GameObject cardContent;
        public GameObject cardItemGo;
        public Text titleTxt;
        public Text emptyTxt;

        private List<freeCardItem> itemList = new List<freeCardItem>();
        private Sequence quenceShowAni, quenceHideAni;
        private bool isLoaded;

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            // Loading happens once per built view; re-enabling keeps the elements already found.
            if (!isLoaded)
            {
                LoadResources();
                FindElement();
                isLoaded = true;
            }
        }

        public override void LoadResources()
        {
            base.LoadResources();
            // isPhoneShow picks the phone prefab; both prefabs come from the same bundle.
            string prefab = GameStaticData.configvo.isPhoneShow ? "FreeCardPanel_phone.prefab" : "FreeCardPanel.prefab";
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", prefab));
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            cardContent = FindChild("cardScroll/Viewport/Content");
            cardItemGo = FindChild("cardItem");
            titleTxt = FindChild<Text>("titleTxt");
            emptyTxt = FindChild<Text>("emptyTxt");
            // The template stays hidden and is only cloned, so it never appears as a tile itself.
            cardItemGo.SetActive(false);
        }

        /// <summary>
        /// Builds one tile per free card of the week; the list is empty once the week is over.
        /// </summary>
        public void InitRewardData()
        {
            // Old tiles are destroyed first, so repeated calls rebuild the list instead of adding
            // to it.
            foreach (var item in itemList)
            {
                item.OnDestroyGO();
                GameObject.Destroy(item.gameObject);
            }
            itemList.Clear();

            bool haveFree = GameStaticData.weekFreeCardInfo != null;
            if (haveFree)
            {
                foreach (var free in GameStaticData.weekFreeCardInfo.WeekFreeCards)
                {
                    Card card = GameStaticData.GetCardBase(free.Cid);
                    // A free card missing from the local card table gets no tile and is skipped
                    // without notice.
                    if (card == null)
                    {
                        continue;
                    }
                    GameObject go = GameObject.Instantiate(cardItemGo, cardContent.transform);
                    go.SetActive(true);
                    freeCardItem item = CreatElementWithGameObject<freeCardItem>(go);
                    // Each tile shows the card's property data together with that card's own icon.
                    item.SetCardBaseData(GameStaticData.GetCardProperty(card.Cpid), card.Icon);
                    itemList.Add(item);
                }
            }
            // The empty text shows whenever no tile was made: when there is no free-card info at
            // all, or when none of its cards were found locally.
            emptyTxt.gameObject.SetActive(itemList.Count == 0);
        }

        public void StartShowViewAni()
        {
            // Killing both sequences keeps an unfinished hide from running its callback later and
            // setting IsShow back to false.
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            transform.SetAsLastSibling();
            AniBgCanvas.gameObject.SetActive(true);
            // The cover starts opaque and fades to clear over 0.5 s to reveal the panel, and is
            // then switched off.
            AniBgCanvas.alpha = 1;
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.AppendCallback(() => { AniBgCanvas.gameObject.SetActive(false); });
            quenceShowAni.Play();
        }

        /// <summary>
        /// Fades out; with haveAc the main hall brings the lobby back afterwards.
        /// </summary>
        public void StartHideViewAni(bool haveAc)
        {
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            quenceHideAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            // This reverses the show: the cover fades in over 0.3 s, and only after that is the
            // panel hidden, so the panel is covered before it disappears.
            AniBgCanvas.alpha = 0;
            quenceHideAni.Join(AniBgCanvas.DOFade(1, 0.3f));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
                // The hall is only called when haveAc asks for it and the hall instance exists.
                if (haveAc && MainHallPanelController.Instance != null)
                {
                    MainHallPanelController.Instance.OtherViewToCollView();
                }
            });
            quenceHideAni.Play();
        }

        public override void OnDestroyGO()
        {
            IsNeedUpdate = false;
            base.OnDestroyGO();
            DestoryGameObject();
            // Resetting the flag makes a later enable load the prefab and find the elements again.
            isLoaded = false;
        }
    }
}
