/*
 * Lists the sellable cards from a server reply and keeps them in two lists: allList holds every
 * row, shownList holds the rows of the current filter. SetViewList rebuilds one FourItemNew row
 * per entry, wires its click to ClickItem and passes the detail actions through to the owner. The
 * name and screen filters always start from allList. A listing reported through ShangjiReturnData
 * lowers the chosen row's count and rebuilds the shown rows. The panel slides in from the right
 * when data arrives and slides out again on hide.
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
    /// 交易所 "出售" tab: the player's cards that may be sold (GetUserCanSellPackDetailRes), one
    /// row each with the count owned. Choosing a row shows the card on the left and opens the
    /// listing popup; after a listing the row's count drops.
    /// </summary>
    public class TransaChushouView : AView
    {
        public Action<BackpackVo, int> ShowShangAc;
        public Action<int> ShowCardAc;
        public Action closeAc;
        public Action<CardProperty, string> detailAc;
        public Action closeDetailAc;

        public RectTransform thisRect;
        public GameObject contentGo;
        public RectTransform scrollRect;

        /// <summary>
        /// Both lists hold the same BackpackVo objects, so a count change made through one is seen
        /// in the other.
        /// </summary>
        private List<BackpackVo> allList = new List<BackpackVo>();
        private List<BackpackVo> shownList = new List<BackpackVo>();
        private List<FourItemNew> itemList = new List<FourItemNew>();
        /// <summary>
        /// The row last clicked. It is null after a new load or once its count runs out.
        /// </summary>
        private BackpackVo choiceVo;
        /// <summary>
        /// The panel's rest position, read in OnInit before any slide moves it. Both slides are
        /// measured from it.
        /// </summary>
        private Vector3 thisRectVec;
        private Sequence quenceAni;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            thisRect = FindChild<RectTransform>("bg");
            contentGo = FindChild("bg/Scroll View/Viewport/Content");
            scrollRect = FindChild<RectTransform>("bg/Scroll View");
            thisRectVec = thisRect.anchoredPosition3D;
        }

        public void InitChuShouView(GetUserCanSellPackDetailRes res)
        {
            allList.Clear();
            allList.AddRange(res.List);
            choiceVo = null;
            SetViewList(allList);
            StartShowView();
        }

        private void SetViewList(List<BackpackVo> list)
        {
            foreach (var item in itemList)
            {
                item.OnDestroyGO();
                GameObject.Destroy(item.gameObject);
            }
            itemList.Clear();
            // A new list is taken even when shownList or allList is passed in, so removing from
            // shownList never removes from allList through a shared reference.
            shownList = new List<BackpackVo>(list);
            for (int i = 0; i < shownList.Count; i++)
            {
                BackpackVo vo = shownList[i];
                GodsVo gods = new GodsVo();
                // int.Parse throws on a Cid that is not a whole number, so every row's Cid must be
                // numeric.
                gods.Cid = int.Parse(vo.Cid);
                gods.Count = vo.Num;
                gods.Price = "";
                FourItemNew item = CreatElementWithGameObject<FourItemNew>(GameObject.Instantiate(TransactionControllerNew.Instance.fourItemGo));
                item.SetParent(contentGo);
                // Each row is sized to the scroll view's current width.
                item.SetItemWidth(scrollRect.rect.size.x);
                item.SetViewData(gods, i);
                // The item reports back its index i, which is its position in shownList.
                item.Ac = ClickItem;
                item.detailAc = detailAc;
                item.closeDetailAc = closeDetailAc;
                itemList.Add(item);
            }
        }

        /// <summary>
        /// The index stays valid because every rebuild of shownList also rebuilds the items, so an
        /// item's index always points into the current list.
        /// </summary>
        private void ClickItem(int index)
        {
            choiceVo = shownList[index];
            ShowCardAc?.Invoke(int.Parse(choiceVo.Cid));
            ShowShangAc?.Invoke(choiceVo, 1);
        }

        private static CardProperty PropertyOf(BackpackVo vo)
        {
            // Looks up the card base by cid, then the property by Cpid, and returns null if either
            // is missing. Rows that yield null are dropped by both filters.
            Card card = GameStaticData.GetCardBase(int.Parse(vo.Cid));
            return card == null ? null : GameStaticData.GetCardProperty(card.Cpid);
        }

        /// <summary> Rows whose card name contains cardName. </summary>
        public void SelectCardOfName(int typeSelect, string cardName)
        {
            List<BackpackVo> list = new List<BackpackVo>();
            foreach (var vo in allList)
            {
                CardProperty pro = PropertyOf(vo);
                // string.Contains is case-sensitive, and an empty cardName matches every row that
                // has a property.
                if (pro != null && pro.Name.Contains(cardName))
                {
                    list.Add(vo);
                }
            }
            SetViewList(list);
        }

        public void ResetSelect(int typeSelect)
        {
            // Shows every loaded row again and leaves choiceVo as it is.
            SetViewList(allList);
        }

        /// <summary> Rows whose card is one of the screened cards. </summary>
        public void SelectCardsOfNeed(List<CardProperty> screenCardsList, string version = "", string packver = "")
        {
            // Matching is by property Id, so when a property is screened, every card sharing that
            // property passes.
            HashSet<int> ids = new HashSet<int>();
            foreach (var pro in screenCardsList)
            {
                ids.Add(pro.Id);
            }
            List<BackpackVo> list = new List<BackpackVo>();
            foreach (var vo in allList)
            {
                CardProperty pro = PropertyOf(vo);
                if (pro != null && ids.Contains(pro.Id))
                {
                    list.Add(vo);
                }
            }
            SetViewList(list);
        }

        /// <summary>
        /// num copies of the chosen card were listed: they leave the sellable count.
        /// </summary>
        public void ShangjiReturnData(int num)
        {
            if (choiceVo == null)
            {
                return;
            }
            // With Num 3, listing 1 leaves 2 and the row stays. Listing 3 leaves 0, so the row is
            // removed from both lists, the choice is cleared and closeAc is called.
            choiceVo.Num -= num;
            if (choiceVo.Num <= 0)
            {
                allList.Remove(choiceVo);
                shownList.Remove(choiceVo);
                choiceVo = null;
                closeAc?.Invoke();
            }
            // The shown rows are rebuilt in either case, so the new count or the missing row
            // appears.
            SetViewList(shownList);
        }

        public void StartShowView()
        {
            // The previous sequence is killed first, so a running hide cannot set IsShow to false
            // after this show.
            if (quenceAni != null)
                quenceAni.Kill();
            IsShow = true;
            // The panel starts 1400 units to the right of rest and slides back over 0.4 s.
            thisRect.anchoredPosition3D = new Vector3(thisRectVec.x + 1400, thisRectVec.y, thisRectVec.z);
            quenceAni = DOTween.Sequence();
            quenceAni.Join(thisRect.DOAnchorPos3DX(thisRectVec.x, 0.4f));
            quenceAni.Play();
        }

        public void StartHideView()
        {
            if (quenceAni != null)
                quenceAni.Kill();
            // closeAc runs when the slide starts, while IsShow turns false only when the 0.4 s
            // slide ends.
            closeAc?.Invoke();
            quenceAni = DOTween.Sequence();
            quenceAni.Join(thisRect.DOAnchorPos3DX(thisRectVec.x + 1400, 0.4f));
            quenceAni.AppendCallback(() => { IsShow = false; });
            quenceAni.Play();
        }
    }
}
