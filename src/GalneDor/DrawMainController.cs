/*
 * Turns an opened card-pack result into shuffled local packs and hands them to the active pack
 * view. StoreData is a lazily created shared holder of store items and also hosts the static
 * pack-splitting helpers. SeprateCardPackAsync gathers the result lists, SeprateCardPacksAsync
 * builds packs on a worker task using RandomNum to choose entries, and ShuffleList randomizes
 * order. DrawMainController builds either the desktop or the phone pair of child views in OnInit,
 * so OnInit must run before SetPack, SetBox or SetGivePack forward to that pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lorlania;
using BrinoVex;

namespace GalneDor
{
    public class StoreData
    {
        public static StoreData Self;

        public List<InGameItem> items;
        /// <summary>
        /// Refills the existing list rather than replacing it, so code already holding items sees
        /// the new entries.
        /// </summary>
        public void UpdateData(List<InGameItem> neoitems){
           items.Clear();
           items.AddRange(neoitems);
        }
        /// <summary>
        /// The private constructor stores itself in Self, so only the first call allocates and
        /// later calls return that instance.
        /// </summary>
        public static StoreData GetSingleton()
        {
            if (Self != null)
            {
                return Self;
            }
            else
            {
                return new StoreData();
            }
        }

        private StoreData()
        {
            this.items = new List<InGameItem>();
            Self = this;
        }
        /// <summary>
        /// Shared by every pick and shuffle in this class, including those made inside the Task.Run
        /// worker.
        /// </summary>
        private static  System.Random random = new System.Random();
        public static async void SeprateCardPackAsync( OpenPackResultPackage packResult)
        {
            List<OpenPackResult> resultShow = new List<OpenPackResult>();
            // The display list is collected before the split below, because the split lowers Num
            // on, and removes entries from, packResult's own lists.
            if (ResultCardsPanelControllerMobile.Instance != null)
            {
                resultShow.AddRange(new List<OpenPackResult>(packResult.NewDiamondCards.Clone()));//跳转至抽出动画完成进行拆包
                resultShow.AddRange(new List<OpenPackResult>(packResult.NewGoldCards.Clone()));//跳转至抽出动画完成进行拆包
                resultShow.AddRange(new List<OpenPackResult>(packResult.NewSilverCards.Clone()));//跳转至抽出动画完成进行拆包
                resultShow.AddRange(new List<OpenPackResult>(packResult.NewBronzeCards.Clone()));//跳转至抽出动画完成进行拆包
                resultShow.AddRange(new List<OpenPackResult>(packResult.NewStoneCards.Clone()));
            }

            // Only Packtype 1 is split into packs; for any other type the display list is built
            // and nothing else happens.
            if (packResult.Packtype == 1)
            {
                List<OpenPackResult> LowerCard = new List<OpenPackResult>();
                LowerCard.AddRange(packResult.NewBronzeCards);
                LowerCard.AddRange(packResult.NewSilverCards);
                LowerCard.AddRange(packResult.NewGoldCards);
                List<OpenPackResult> HigherCard = new List<OpenPackResult>();
                HigherCard.AddRange(packResult.NewStoneCards);

                // Diamonds fold into one placeholder with Cid 0 whose Num is the diamond total,
                // e.g. entries with Num 1 and 2 give Num 3; the real diamond card is chosen when
                // the placeholder is drawn.
                OpenPackResult opr = new OpenPackResult();
                opr.Cid = 0;
                opr.Num = 0;
                foreach (var item in packResult.NewDiamondCards)
                {
                    opr.Num += item.Num;
                }
                if (opr.Num != 0)//新增钻石跳转
                {
                    HigherCard.Add(opr);
                }

                // The stone list with the diamond placeholder goes in as the method's first
                // argument and bronze, silver and gold as its third, so inside the method the
                // names are reversed from here.
                List<CardPackLocal> pack = await SeprateCardPacksAsync(HigherCard, packResult, LowerCard);
                ShuffleList(ref pack);
                DrawMainController.Self.SetPack(pack);

                ResultCardsPanelControllerMobile.Instance.SetCardData(resultShow);
                MainTopPanelView.Instance.StartUpAni();
                ResultCardsPanelControllerMobile.Instance.IsShow = true;
            }

        }
        /// <summary>
        /// Returns indices, in descending Num order, of up to five entries with nonzero Cid, then
        /// adds the first Cid 0 entry unless skipDiamond is set, dropping the fifth pick to stay at
        /// five. num only sets a minimum entry count; fewer entries give null. Example: 7:Num 3,
        /// 0:Num 2, 9:Num 1 sort to that order and give [0, 2, 1].
        /// </summary>
        private static  List<int> RandomNum(ref List<OpenPackResult> ipen, int num, bool skipDiamond = false)
        {
            var retAry = new List<int>();
            if (ipen.Count < num)
                return null;
            // Sorts the caller's list in place; the returned indices refer to this sorted order,
            // which the caller indexes right after.
            ipen.Sort((left, right) =>
            {
                return (int)right.Num - (int)left.Num;
            });
            for (int i = 0; i < ipen.Count; i++)
            {
                if (ipen[i].Cid != 0)
                {
                    retAry.Add(i);
                    if (retAry.Count == 5)
                    {
                        break;
                    }
                }
            }
            int DiamondSkip = -1;
            for (int i = 0; i < ipen.Count; i++)
            {
                if (ipen[i].Cid == 0)
                {
                    DiamondSkip = i;
                    break;
                }
            }
            if (!skipDiamond)
                if (DiamondSkip != -1)
                {
                    if (retAry.Count == 5)
                    {
                        retAry.RemoveAt(4);
                    }
                    retAry.Add(DiamondSkip);
                }
            return retAry;
        }
        /// <summary>
        /// Runs on a thread-pool task and mutates both lists and ResultPackage.NewDiamondCards as
        /// cards are drawn.
        /// </summary>
        public static  Task<List<CardPackLocal>> SeprateCardPacksAsync(List<OpenPackResult> LowerCard, OpenPackResultPackage ResultPackage, List<OpenPackResult> HigherCard)
        {

            return Task.Run(() =>
            {
                List<CardPackLocal> pack = new List<CardPackLocal>();
                int totalnum = LowerCard.Count + HigherCard.Count;
                // Each pass builds one pack and takes one entry from the second list while it has
                // any. The loop ends only when both lists are empty.
                while (totalnum != 0)
                {
                    CardPackLocal p = new CardPackLocal();

                    // While the third list has entries, the first needs at least five entries
                    // (distinct cards, not total Num) to return picks; with three, rlist is null
                    // and the pack gets just one card from the third list.
                    List<int> rlist = RandomNum(ref LowerCard, HigherCard.Count > 0 ? 5 : 1);
                    if (rlist != null)
                    {
                        List<OpenPackResult> newIpen = new List<OpenPackResult>();
                        foreach (var i in rlist)
                        {
                            if (LowerCard[i].Cid != 0)
                            {
                                p.cards.Add(LowerCard[i].Cid.ToString());
                            }
                            else
                            {
                                // A Cid 0 pick is the diamond placeholder, resolved to a random
                                // diamond entry whose own Num is used up the same way.
                                int index = random.Next(0, ResultPackage.NewDiamondCards.Count);
                                p.cards.Add(ResultPackage.NewDiamondCards[index].Cid.ToString());
                                ResultPackage.NewDiamondCards[index].Num -= 1;
                                if (ResultPackage.NewDiamondCards[index].Num == 0)
                                {
                                    ResultPackage.NewDiamondCards.RemoveAt(index);
                                }
                            }
                            // Emptied entries are removed only after all picks, since removing now
                            // would shift indices still to be read from rlist.
                            LowerCard[i].Num -= 1;
                            if (LowerCard[i].Num == 0)
                            {
                                newIpen.Add(LowerCard[i]);
                            }
                        }
                        foreach (var item in newIpen)
                        {
                            LowerCard.Remove(item);
                        }
                    }

                    if (HigherCard.Count > 0)
                    {
                        int ran2 = random.Next(0, HigherCard.Count);
                        UnityEngine.Debug.Log("Index at:" + ran2 + "     length is:" + HigherCard.Count);
                        p.cards.Add(HigherCard[ran2].Cid.ToString());

                        HigherCard[ran2].Num -= 1;
                        if (HigherCard[ran2].Num == 0)
                        {
                            HigherCard.RemoveAt(ran2);
                        }
                    }



                    ShuffleList(ref p.cards);
                    pack.Add(p);
                    totalnum = LowerCard.Count + HigherCard.Count;
                    UnityEngine.Debug.Log("TotalNum:" + totalnum);
                }
            return pack;
            });
        }
        /// <summary>
        /// Rebuilds the list by repeatedly drawing a random element from a copy; Remove takes the
        /// first equal item, which for duplicate values leaves the same items.
        /// </summary>
        static void ShuffleList<T>(ref List<T> list)
        {
            List<T> tempList = new List<T>(list);
            list.Clear();
            while (tempList.Count > 0)
            {
                T p = tempList[random.Next(0, tempList.Count)];
                list.Add(p);
                tempList.Remove(p);
            }

        }

    }
    public class DrawMainController : AView
    {
        public static DrawMainController Self;
        OpenPackView openPackView;
        DrawMainBoxController boxController;
        public OpenPackViewMobile openPackViewMobile;
        DrawMainBoxControllerMobile drawMainBoxControllerMobile;
        /// <summary>
        /// Only one view pair is created, chosen by isPhoneShow, and both start hidden; the other
        /// pair's fields stay null, so the Set methods rely on the flag reading the same later.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            if (GameStaticData.configvo.isPhoneShow == false)
            {
                openPackView = CreateChildView<OpenPackView>("DrawMain_Pack");
                boxController = CreateChildView<DrawMainBoxController>("DrawMain_Box");
                openPackView.gameObject.SetActive(false);
                boxController.gameObject.SetActive(false);
            }
            else
            {
                openPackViewMobile = CreateChildView<OpenPackViewMobile>("DrawMain_Pack_phone");
                drawMainBoxControllerMobile = CreateChildView<DrawMainBoxControllerMobile>("DrawMain_Box_phone");
                openPackViewMobile.gameObject.SetActive(false);
                drawMainBoxControllerMobile.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 设置卡盒
        /// </summary>
        public void SetBox(List<CardBoxLocal> newBoxes)
        {
            if (GameStaticData.configvo.isPhoneShow == false)
            {
                boxController.SetNewPacksOrBoxes(newBoxes);
            }
            else
            {
                drawMainBoxControllerMobile.SetNewPacksOrBoxes(newBoxes);
            }
        }
        /// <summary>
        /// 设置卡包
        /// </summary>
        public void SetPack(List<CardPackLocal> newPacks)
        {
            if (GameStaticData.configvo.isPhoneShow == false)
            {
                openPackView.SetNewPacksOrBoxes(newPacks);
            }
            else
            {
                openPackViewMobile.SetNewPacksOrBoxes(newPacks);
            }
        }

        /// <summary>
        /// The desktop view is given null packs, while the phone view has its own give-pack entry
        /// point.
        /// </summary>
        public void SetGivePack()
        {
            if (GameStaticData.configvo.isPhoneShow == false)
            {
                openPackView.SetNewPacksOrBoxes(null);
            }
            else
            {
                openPackViewMobile.SetGivePack();
            }

        }
    }
}
