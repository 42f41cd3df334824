/*
 * Shows a popup where the player picks between the plain and the flash version of one card.
 * SetFlashData builds a two-entry list from counts supplied by NewCardDetailsPanelController. It
 * reuses pooled ChoiceCardItem objects, clones the cardItem template when the pool is short, then
 * fades the panel in. Picking an item runs ClickCardReturn, which fades the panel out and passes
 * the card id and flash flag to the callback stored by SetFlashData. The cancel and background
 * buttons close the panel without calling that callback, and every fade kills any running show or
 * hide sequence first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using Lorlania;
using BrinoVex;

namespace GalneDor
{
    public class ChoiceCardView : AView
    {
        public CanvasGroup CardBgGoCanvas;

        public Button CardBgBtn;

        public ScrollRect scroll;

        public GameObject contentGo;

        public GameObject cardItem;

        public Button cancelBtn;

        /// <summary>
        /// Pool of item views kept across calls; SetFlashData hides them all and reactivates only
        /// as many as it has entries.
        /// </summary>
        public List<ChoiceCardItem> choiceCardList = new List<ChoiceCardItem>();

        /// <summary>
        /// Callback from the latest SetFlashData call; ClickCardReturn invokes it with the chosen
        /// card id and flash flag.
        /// </summary>
        private System.Action<int,bool > returnAc;

        private Sequence quenceShowAni;

        private Sequence quenceHideAni;
    

        protected override void OnEnable()
        {
            base.OnEnable();
            // Components are looked up first because ElementInit adds its listeners to the buttons
            // found here.
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            CardBgGoCanvas = gameObject.GetComponent<CanvasGroup>();
            CardBgBtn = gameObject.GetComponent<Button>();
            scroll = this.FindChild<ScrollRect>("bg/Scroll View");
            contentGo = FindChild("bg/Scroll View/Viewport/Content");
            cardItem = FindChild("bg/cardItem");
            cancelBtn = this.FindChild<Button>("bg/cancelBtn");
        }

        public void ElementInit()
        {
            cancelBtn.onClick.AddListener(() =>
            {
                CloseChoiceAni();
            });
            CardBgBtn.onClick.AddListener(() =>
            {
                CloseChoiceAni();
            });
        }

        //设置数据
        public void SetFlashData(Card showcar, bool showFlash, System.Action<int,bool> clickAc)
        {
            // The panel is marked hidden while the list is rebuilt; OpenChoiceAni at the end sets
            // it back to shown.
            IsShow = false;

            //初始化数据
            InitData();
            returnAc = clickAc;
            List<choiceCardPro> thisData = new List<choiceCardPro> ();
            int thisC= NewCardDetailsPanelController.Instance.GetCardAllNum(showcar.Id);
            int showC= NewCardDetailsPanelController.Instance.GetCardFlashNum();

            choiceCardPro pro = new choiceCardPro();
            pro.car = showcar;
            pro.num = thisC;
            pro.isFlash = false;
            thisData.Add(pro);

            choiceCardPro pro2 = new choiceCardPro();
            pro2.car = showcar;
            pro2.num = showC;
            pro2.isFlash = true;
            // The flash entry goes first when flash copies are owned or no plain copies are. For
            // example, thisC 3 and showC 0 keeps plain first, while thisC 0 and showC 0 puts flash
            // first.
            if(showC>0|| thisC <= 0)
            {
                thisData.Insert(0, pro2);
            }
            else
            {
                thisData.Add(pro2);
            }
   

            // Every pooled item is hidden so only the entries filled below stay visible.
            for (int i = 0; i < choiceCardList.Count; i++)
            {
                choiceCardList[i].gameObject.SetActive(false);
            }
            // thisData always holds two entries, so this branch runs once the pool has at least
            // two items; otherwise the pool is filled and then extended by cloning.
            if (choiceCardList.Count >= thisData.Count)
            {
                for (int i = 0; i < thisData.Count; i++)
                {
                    choiceCardList[i].gameObject.SetActive(true);
                    // Both entries share showcar, so the id test always passes and sideL marks the
                    // single entry whose flash flag matches showFlash; with showFlash true only
                    // the flash entry gets it.
                    bool sideL = false;
                    if (showcar.Id == thisData[i].car.Id)
                    {
                        if (showFlash && thisData[i].isFlash)
                        {
                            sideL = true;
                        }
                        else if (!showFlash && !thisData[i].isFlash)
                        {
                            sideL = true;
                        }
                    }
                    choiceCardList[i].SetCardData(thisData[i].num, thisData[i].car, ClickCardReturn, thisData[i].isFlash,sideL);
                }
            }
            else
            {
                for(int i=0;i< choiceCardList.Count; i++)
                {
                    choiceCardList[i].gameObject.SetActive(true);
                    bool sideL = false;
                    if (showcar.Id == thisData[i].car.Id)
                    {
                        if (showFlash && thisData[i].isFlash)
                        {
                            sideL = true;
                        }
                        else if (!showFlash && !thisData[i].isFlash)
                        {
                            sideL = true;
                        }
                    }
                    choiceCardList[i].SetCardData(thisData[i].num, thisData[i].car, ClickCardReturn, thisData[i].isFlash, sideL);
                }
                
                // Clones the template under the scroll content for each entry the pool lacks and
                // adds the clone to the pool, so the next call reuses it.
                for(int i= choiceCardList.Count; i< thisData.Count; i++)
                {
                    GameObject childCard = GameObject.Instantiate(cardItem, contentGo.transform);
                    childCard.SetActive(true);
                    childCard.transform.localScale = Vector3.one;
                    ChoiceCardItem item = AView.CreatElementWithGameObject<ChoiceCardItem>(childCard);
                    bool sideL = false;
                    if (showcar.Id == thisData[i].car.Id)
                    {
                        if (showFlash && thisData[i].isFlash)
                        {
                            sideL = true;
                        }
                        else if (!showFlash && !thisData[i].isFlash)
                        {
                            sideL = true;
                        }
                    }
                    item.SetCardData(thisData[i].num, thisData[i].car, ClickCardReturn, thisData[i].isFlash, sideL);
                    choiceCardList.Add(item);
                }
            }
      
            OpenChoiceAni();
        }

        /// <summary>
        /// One row of the choice list: the card, the count shown for it and whether it is the flash
        /// version.
        /// </summary>
        protected class choiceCardPro
        {
            public Card car;

            public int num;

            public bool isFlash;
        }

        /// <summary>
        /// Given to each item as its click handler; the fade-out starts before the caller's
        /// callback runs.
        /// </summary>
        public void ClickCardReturn(int cid, bool isFlash)
        {
            CloseChoiceAni();
            returnAc(cid, isFlash);
        }

        //初始化数据
        public void InitData()
        {
            // Stops any fade still running from an earlier open or close before new data is shown.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
        }

        //打开展示动画
        public void OpenChoiceAni()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceShowAni = DOTween.Sequence();
            // Alpha is forced to zero so a reopen during a hide starts from transparent, then
            // rises to 1 over 0.3 seconds.
            CardBgGoCanvas.alpha = 0;
            IsShow = true;
            quenceShowAni.Join(CardBgGoCanvas.DOFade(1, 0.3f).SetEase(Ease.Linear));
            quenceShowAni.Play();
        }

        //关闭展示动画
        public void CloseChoiceAni()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            quenceHideAni = DOTween.Sequence();

            for (int i = 0; i < choiceCardList.Count; i++)
            {
                // Each item is reset as soon as the close starts, before the fade runs.
                choiceCardList[i].InitData();
            }

            //隐藏整个容器
            quenceHideAni.Join(CardBgGoCanvas.DOFade(0, 0.3f));

            // Appended after the fade, so IsShow turns false only once the panel is fully
            // transparent; a kill before then skips it.
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;
            });


            quenceHideAni.Play();

        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
