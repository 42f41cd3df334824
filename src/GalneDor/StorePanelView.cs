/*
 * Runs the store panel. Init loads the draw and store prefabs, caches the sub-page objects and
 * child views in static fields, registers handlers for the store-item, in-game purchase, card-pack
 * purchase and Steam purchase replies, and then requests the item list. The item-list reply fills
 * StoreData and shows the main page. A card-pack purchase reply is split into packs, or boxes of
 * packs, on a worker task, shuffled with the shared random generator and handed to
 * DrawMainController. Show and hide transitions fade a background canvas with DOTween sequences,
 * and pages are switched by toggling their GameObjects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BrinoVex;
using System.Text;

namespace GalneDor
{
    public class StorePanelView : AView
    {
        /// <summary>
        /// Assigned in Init, so it refers to the instance that was initialized most recently.
        /// </summary>
        public static StorePanelView Self;

        #region 视图

        private GameObject thisGo;
        /// <summary>
        /// These page and view fields are static, so every instance shares them. Init reassigns the
        /// page objects on each run, but it creates each child view only while its field is still
        /// null.
        /// </summary>
        public static GameObject storeMain;//主页面
        public static GameObject preDeck;//套卡购买
        public static GameObject itemDetail;//道具商城
        public static GameObject goldStore;//金币商城
        public static GameObject package;//包裹
        public static GameObject giftPack;//礼包
        public static StoreMainView storeMainView;//商城主页面
        public static PreDeckView preDeckView;// 预创建套卡页面
        public static MainPackView mainPackView;// 道具商城页面
        public static GoldStoreView goldStoreView;// 金币商城页面
        public static PackageView packageView;// 包裹页面
        public static OpenPackView openPackView;//开包视图页面
        public static ResultCardsPanelControllerMobile resultPackController;//开包结果展示页面
        public static PrePackDetailView prePackDetailView;//卡包预览和购买页面
        public static GiftPackView giftPackView;//礼包页面
        public StoreOpenPackDetailController storeOpenPackDetail;//开包结果分类拆分页面
        public CanvasGroup AniBgCanvas;//带过场动画的背景 
        public static StoreUIFxView storeUIFxView;
        #endregion
        
        
        /// <summary>
        /// Set to the panel root at the end of Init.
        /// </summary>
        public static GameObject nowPanel;//当前页面

        public static PackDetailView packDetailView;
        /// <summary>
        /// One generator is shared by ShuffleList and both separation methods.
        /// </summary>
        private System.Random random = new System.Random();

        private Text Debugtext;
        private GameObject DetailBar;
        protected override void OnEnable()
        {
            base.OnEnable();
            // Init runs on every enable, so each enable loads both prefabs again and calls
            // AddMessage for all four handlers again.
            Init();
        }

        public void Init()
        {
            // Must run first, because it instantiates the panel into thisGo, which is later
            // assigned as this view's gameObject.
            LoadResources();
            
            Self = this;
            IsShow = false;
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            storeMain = FindChild<RectTransform>("StoreMain").gameObject;
            
            preDeck = FindChild<RectTransform>("PreDeck").gameObject;
            itemDetail = FindChild<RectTransform>("ItemDetail").gameObject;
            goldStore = FindChild<RectTransform>("GoldStore").gameObject;
            package = FindChild<RectTransform>("Package").gameObject;
            DetailBar = FindChild<RectTransform>("DetailBar").gameObject;
            giftPack = FindChild("GiftPack");
            
            Debugtext = FindChild<Text>("DebugText");
            // Starts hidden. M_Update toggles it with the Tab key.
            Debugtext.gameObject.SetActive(false);
            // The handler is registered before the request is sent, so the reply has a receiver.
            MainNetController.Ins.AddMessage(ServiceEnum.GetStoreItemHandler.ToString(), Call_GetStoreItemHandler);
            MainNetController.Ins.SendMessage<Message>(ServiceEnum.GetStoreItemHandler, null, "");
            
            MainNetController.Ins.AddMessage(ServiceEnum.InGamePurchaseHandler.ToString(), Call_PurchaseResult);
            MainNetController.Ins.AddMessage(ServiceEnum.PurchaseCardPackHandler.ToString(), Call_PurchaseCardPack);
            MainNetController.Ins.AddMessage(ServiceEnum.SteamPurchaseHandler.ToString(), Call_SteamPurchaseHandler);
            
            
            if (storeMainView == null)
            {
                storeMainView = CreateChildView<StoreMainView>("StoreMain");
            }
            if (preDeckView == null)
            {
                preDeckView = CreateChildView<PreDeckView>("PreDeck");
            }
            if(mainPackView == null)
            {
                mainPackView = CreateChildView<MainPackView>("ItemDetail");
            }
            if(goldStoreView == null)
            {
                goldStoreView = CreateChildView<GoldStoreView>("GoldStore");

            }
            if(packageView == null)
            {
                packageView = CreateChildView<PackageView>("Package");
            }

            if (storeUIFxView == null)
            {
                storeUIFxView = CreateChildView<StoreUIFxView>(this.gameObject);
            }
            if (packDetailView == null)
            {
                packDetailView = CreateChildView<PackDetailView>(DetailBar);
            }
            
            if (prePackDetailView == null)
            {
                prePackDetailView = CreateChildView<PrePackDetailView>("DetailShowBar");
            }
            if (giftPackView == null)
            {
                giftPackView = CreateChildView<GiftPackView>(giftPack);
            }
            // Unlike the views above, this controller is created anew on every Init.
            resultPackController = CreatElementWithGameObject<ResultCardsPanelControllerMobile>(FindChild("ResultCardsPanel_phone"));

            // Points the view at the panel instance created in LoadResources, so nowPanel on the
            // next line is that instance.
            gameObject = thisGo;
            
            nowPanel = this.gameObject;
            
            // All five pages start hidden. The item-list reply later activates storeMain.
            CloseAllPanel();
            IsNeedUpdate = true;
        }

        /// <summary>
        /// 打开分类牌详情
        /// </summary>
        /// <param name="currentCardsIconDic"></param>
        /// <param name="currentCardsNumDic"></param>
        /// <param name="cardData"></param>
        /// <param name="cardIcon"></param>
        public void OpenCardDetailsView(Dictionary<int, List<string>> currentCardsIconDic,
            Dictionary<int, List<int>> currentCardsNumDic, CardProperty cardData, string cardIcon)
        {
            // Created on first use only. Later calls reuse the same controller and pass it the new
            // card data and icon.
            if (storeOpenPackDetail == null)
            {
                storeOpenPackDetail = CreateChildView<StoreOpenPackDetailController>("OpenPackCardDetailsPanel");
            }
            storeOpenPackDetail.InitCardsData(cardData, cardIcon);
        }

        
        private void Call_SteamPurchaseHandler(MessageResponse obj)
        {
            // Only state "1" is handled, which refreshes the wallet text, shows a popup built from
            // word 408 plus the reply description, and plays a sound. Other states do nothing.
            if (obj.State == "1")
            {
                var parseMemory = HASocket.ParseMemory(obj.MessageBody);
                var _root = SteamPurchaseResponse.Parser.ParseFrom(parseMemory);
                MainBottomPanelView.Instance.SetTextByWallet(_root.UserWallet);
                PublicMethodUtils.Instance.SetPopupWindows(1, $"{GameStaticData.GetWordValue(408)}{_root.Description}", null, null, "", 3, false);
                AudioDeviceData.PalyAudioEffect("11","3");
                
            }
        }
        
        /// <summary>
        /// This buffer and the four counters below are never reset in this class, so they
        /// accumulate over every pack purchase handled by this instance.
        /// </summary>
        private StringBuilder diaList = new StringBuilder();

        private int goldnum = 0;
        private int silvernum = 0;
        private int bronzenum = 0;
        private int stonenum = 0;
        //开卡包调用接口
        private async void Call_PurchaseCardPack(MessageResponse obj)
        {
            // The body is parsed before the state is checked, so the parse also runs for failed
            // replies.
            var parseMemory = HASocket.ParseMemory(obj.MessageBody);
            var _root = PurchaseCardPackResponse.Parser.ParseFrom(parseMemory);
            
            UnityEngine.Debug.Log(obj.State);
            if (obj.State == "1")
            {
                // Diamond cards contribute their ids to the debug list, and the other tiers
                // contribute their counts.
                foreach(OpenPackResult temp  in _root.ResultPackage.NewDiamondCards)
                {
                    diaList.Append(temp.Cid).Append(",");
                }
                foreach(OpenPackResult goldcard in _root.ResultPackage.NewGoldCards)
                {
                    goldnum += (int)goldcard.Num;
                }
                foreach(OpenPackResult silvercard in _root.ResultPackage.NewSilverCards)
                {
                    silvernum += (int)silvercard.Num;
                }
                foreach(OpenPackResult bronzecard in _root.ResultPackage.NewBronzeCards)
                {
                    bronzenum += (int)bronzecard.Num;
                }
                foreach(OpenPackResult stonecard in _root.ResultPackage.NewStoneCards)
                {
                    stonenum += (int)stonecard.Num;
                }
                Debugtext.text = string.Format("本次游戏内金卡开出{0}张,银卡开出{1}张,铜卡开出{2}张,原石开出{3}张,宝钻开出的cid为{4}",goldnum,silvernum,bronzenum,stonenum,diaList);
                
                // Packtype 1 produces loose packs and Packtype 2 produces boxes. Any other value
                // builds nothing.
                if (_root.ResultPackage.Packtype==1)
                {
                    // Bronze, silver and gold entries go into LowerCard. Stone entries, plus one
                    // placeholder standing for all diamonds, go into HigherCard.
                    List<OpenPackResult> LowerCard = new List<OpenPackResult>();
                    LowerCard.AddRange(_root.ResultPackage.NewBronzeCards);
                    LowerCard.AddRange(_root.ResultPackage.NewSilverCards);
                    LowerCard.AddRange(_root.ResultPackage.NewGoldCards);
                    List<OpenPackResult> HigherCard = new List<OpenPackResult>();
                    HigherCard.AddRange(_root.ResultPackage.NewStoneCards);
                    
                    // The placeholder has Cid 0 and a Num equal to the total diamond count. For
                    // example, diamonds cid 11 with Num 1 and cid 12 with Num 2 give a placeholder
                    // Num of 3. Each time the placeholder is drawn, a real diamond is picked from
                    // NewDiamondCards.
                    OpenPackResult extra = new OpenPackResult();
                    extra.Cid = 0;
                    extra.Num = 0;
                    foreach (OpenPackResult VARIABLE in _root.ResultPackage.NewDiamondCards)
                    {
                        extra.Num += VARIABLE.Num;
                    }

                    // No placeholder is added when there are no diamonds, so a zero-count entry
                    // never enters the list.
                    if (extra.Num != 0)
                    {
                        HigherCard.Add(extra);
                    }
                    // HigherCard is passed as the method's first list, which RandomNum draws up to
                    // five entries from and which can hold the placeholder. LowerCard is passed as
                    // the third list, which supplies one random card per pack.
                    List<CardPackLocal> CardPackList = await SeprateCardPacksAsync(HigherCard,_root.ResultPackage, LowerCard );
                    
                    // Shuffles the order of the finished packs. The cards inside each pack were
                    // already shuffled during separation.
                    ShuffleList<CardPackLocal>(ref CardPackList);

                    DrawMainController.Self.SetPack(CardPackList);
                }else if (_root.ResultPackage.Packtype == 2)
                {
                    List<OpenPackResult> LowerCard = new List<OpenPackResult>();
                    LowerCard.AddRange(_root.ResultPackage.NewBronzeCards);
                    LowerCard.AddRange(_root.ResultPackage.NewSilverCards);
                    LowerCard.AddRange(_root.ResultPackage.NewGoldCards);
                    List<OpenPackResult> HigherCard = new List<OpenPackResult>();
                    HigherCard.AddRange(_root.ResultPackage.NewStoneCards);
                    
                    OpenPackResult extra = new OpenPackResult();
                    extra.Cid = 0;
                    extra.Num = 0;
                    foreach (OpenPackResult VARIABLE in _root.ResultPackage.NewDiamondCards)
                    {
                        extra.Num += VARIABLE.Num;
                    }

                    if (extra.Num != 0)
                    {
                        HigherCard.Add(extra);
                    }
                    // Uses the same lists and argument order as the Packtype 1 branch, but groups
                    // the packs into boxes.
                    List<CardBoxLocal> CardBoxList = await SeprateCardBoxAsync(HigherCard, _root.ResultPackage, LowerCard );
                    
                    ShuffleList<CardBoxLocal>(ref CardBoxList);
                    
                    DrawMainController.Self.SetBox(CardBoxList);
                    
                    Debug.Log(CardBoxList.Count);
                }
                
            }

            else if (obj.State == "0")
            {
                // State "0" shows the failure popup for word 410.
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(410), null, null, "", 4, false);
            }


        }
        //用于辅助随机数的"列表"
        private List<int> RandomNum(ref List<OpenPackResult> ipen, int num ,bool skipDiamond=false)
        {
            // Returns indices into ipen for one pack. It picks at most five real entries (Cid not
            // 0) from the largest remaining Num downward. If the placeholder is present and not
            // skipped, it takes the fifth slot, or is appended when fewer than five were found.
            // The num argument is used only for the size check. For example, with entries cid 7
            // Num 3, cid 0 Num 1 and cid 9 Num 2 and num 1, sorting gives cid7, cid9, cid0, and
            // the result is indices 0, 1, 2.
            List<int> rt = new List<int>();
            // Compares the number of entries, not the number of cards. With num 5, a list of four
            // entries with large counts still returns null.
            if (ipen.Count<num)
            {
                return null;
            }
            // Sorts the caller's list in place, largest Num first. The indices returned afterwards
            // refer to this new order, so the caller must index the list only after the call.
            ipen.Sort((OpenPackResult left, OpenPackResult right) =>
            {
                return (int)(right.Num-left.Num);
            });
            for (int i = 0; i < ipen.Count; i++)
            {
                if (ipen[i].Cid != 0)
                {
                    rt.Add(i);
                    if (rt.Count == 5)
                    {
                        break;
                    }
                }
    
            }

            
            int extraIndex = -1;
            for (int i = 0; i < ipen.Count; i++)
            {
                if (ipen[i].Cid == 0)
                {
                    extraIndex = i;
                    break;
                }
            }

            // The placeholder replaces the fifth real pick, so the result never holds more than
            // five indices.
            if (skipDiamond == false)
            {
                if (extraIndex != -1)
                {
                    if (rt.Count == 5)
                    {
                        rt.RemoveAt(4);
                    }
                    rt.Add(extraIndex);
                }
            }
            
            

            return rt;
        }
        //异步函数用于分离并且生成卡包
        public async Task<List<CardPackLocal>> SeprateCardPacksAsync(List<OpenPackResult> LowerCard, OpenPackResultPackage ResultPackage, List<OpenPackResult> HigherCard)
        {
            // The work runs on the thread pool. It consumes its inputs: it decrements Num on the
            // entries of both lists, removes exhausted entries, and removes exhausted diamonds
            // from ResultPackage.NewDiamondCards.
            return await  Task.Run(() =>
            {
                
                List<CardPackLocal> cardPacks = new List<CardPackLocal>();
                            int totalNum = LowerCard.Count + HigherCard.Count;

                        
                            // Stops only when both lists are empty. Each pass makes one pack and
                            // recounts the entries at the end.
                            while (totalNum!=0)
                            {
                                
                                CardPackLocal cardPack = new CardPackLocal();


                                // Asks for five entries while the third list still has cards, and
                                // otherwise for one. A null result means this pack gets nothing
                                // from the first list.
                                List<int> randomNumList = RandomNum(ref LowerCard, HigherCard.Count > 0 ? 5 : 1);
                                if (randomNumList != null)
                                {
                                    // Exhausted entries are removed only after all picks are
                                    // processed, because removing them inside the loop would shift
                                    // the remaining indices in randomNumList.
                                    List<OpenPackResult> Removed =new List<OpenPackResult>();
                                    foreach (var VARIABLE in randomNumList)
                                    {
                                        if (LowerCard[VARIABLE].Cid != 0)
                                        {
                                            cardPack.cards.Add(LowerCard[VARIABLE].Cid.ToString());
                                        }
                                        else
                                        {
                                            // A placeholder pick becomes a random real diamond.
                                            // That diamond's count drops by one and it is removed
                                            // at zero, while the placeholder's own Num is
                                            // decremented below like any other entry.
                                            int extraIndex = random.Next(0, ResultPackage.NewDiamondCards.Count);
                                            cardPack.cards.Add(ResultPackage.NewDiamondCards[extraIndex].Cid.ToString());
                                            ResultPackage.NewDiamondCards[extraIndex].Num--;
                                            if (ResultPackage.NewDiamondCards[extraIndex].Num==0)
                                            {
                                                ResultPackage.NewDiamondCards.RemoveAt(extraIndex);
                                            }
                                        }
                                        LowerCard[VARIABLE].Num--;
                                        if (LowerCard[VARIABLE].Num == 0)
                                        {
                                            Removed.Add(LowerCard[VARIABLE]);
                                        }
                                        
                                    
                                    }
                                    foreach (OpenPackResult VARIABLE in Removed)
                                    {
                                        LowerCard.Remove(VARIABLE);
                                    }
                                }


                                // One random card from the second list goes into every pack while it has any.
                                if (HigherCard.Count > 0)
                                {
                                    int index = random.Next(0, HigherCard.Count);
                                    UnityEngine.Debug.Log("Index at:" + index + "     length is:" + HigherCard.Count);
                                    cardPack.cards.Add(HigherCard[index].Cid.ToString());
                                    // Each card taken lowers the entry's count, and an entry is
                                    // removed when its count reaches zero, so the loop condition
                                    // can eventually reach zero.
                                    HigherCard[index].Num--;
                                    if (HigherCard[index].Num==0)
                                    {
                                        HigherCard.RemoveAt(index);
                                    }
                                }

                            

                                // Mixes the third-list card in among the others, so its position
                                // in the pack is random.
                                ShuffleList<string>(ref cardPack.cards);
                                cardPacks.Add(cardPack);
                                totalNum = LowerCard.Count + HigherCard.Count;
                                UnityEngine.Debug.Log("TotalNum:"+totalNum);

                            }
                            return cardPacks;
            });

        }
        
        //异步函数用于分离并且生成卡箱
        public async Task<List<CardBoxLocal>> SeprateCardBoxAsync(List<OpenPackResult> LowerCard, OpenPackResultPackage ResultPackage, List<OpenPackResult> HigherCard)
        {
            // Works like SeprateCardPacksAsync but groups up to 15 packs into each box. It also
            // runs on the thread pool and consumes the same inputs.
            return await Task.Run(() =>
            {
                List<CardBoxLocal> cardBoxes = new List<CardBoxLocal>();
                            while (LowerCard.Count+ HigherCard.Count!=0)
                            {
                                List<CardPackLocal> cardPacks = new List<CardPackLocal>();

                                // Reset for each box. Once a box has used the placeholder,
                                // RandomNum skips it for the rest of that box, so each box gets at
                                // most one diamond.
                                bool skipDiamond = false;

                                // A box holds at most 15 packs. It ends early when a pack comes
                                // out empty.
                                for (int i = 0; i < 15; i++)
                                {
                                    
                                    CardPackLocal cardPack = new CardPackLocal();

                                    List<int> randomNumList = RandomNum(ref LowerCard, HigherCard.Count > 0 ? 5 : 1,skipDiamond);
                                    if (randomNumList != null)
                                    {
                                        List<OpenPackResult> Removed =new List<OpenPackResult>();
                                        foreach (var VARIABLE in randomNumList)
                                        {
                                            if (LowerCard[VARIABLE].Cid != 0)
                                            {
                                                cardPack.cards.Add(LowerCard[VARIABLE].Cid.ToString());
                                            }
                                            else
                                            {
                                                // Marks the diamond as used for this box before
                                                // drawing the actual card.
                                                skipDiamond = true;
                                                int extraIndex = random.Next(0, ResultPackage.NewDiamondCards.Count);
                                                cardPack.cards.Add(ResultPackage.NewDiamondCards[extraIndex].Cid.ToString());
                                                ResultPackage.NewDiamondCards[extraIndex].Num--;
                                                if (ResultPackage.NewDiamondCards[extraIndex].Num==0)
                                                {
                                                    ResultPackage.NewDiamondCards.RemoveAt(extraIndex);
                                                }
                                            }
                                            LowerCard[VARIABLE].Num--;
                                            if (LowerCard[VARIABLE].Num == 0)
                                            {
                                                Removed.Add(LowerCard[VARIABLE]);
                                            }
                                            
                                        
                                        }
                                        foreach (OpenPackResult VARIABLE in Removed)
                                        {
                                            LowerCard.Remove(VARIABLE);
                                        }
                                    }


                                    if (HigherCard.Count > 0)
                                    {
                                        int index = random.Next(0, HigherCard.Count);
                                        cardPack.cards.Add(HigherCard[index].Cid.ToString());
                                        HigherCard[index].Num--;
                                        if (HigherCard[index].Num==0)
                                        {
                                            HigherCard.RemoveAt(index);
                                        }
                                    }
                                    // An empty pack means neither list could supply a card, so the
                                    // box is closed without adding it.
                                    if (cardPack.cards.Count == 0)
                                    {
                                        break;
                                    }

                                

                                    ShuffleList<string>(ref cardPack.cards);
                                    cardPacks.Add(cardPack);

                                }
                           
                                // The pack order inside the box is shuffled before the box is
                                // stored.
                                CardBoxLocal boxLocal = new CardBoxLocal();
                                boxLocal.cardPacks = cardPacks;
                                ShuffleList<CardPackLocal>(ref boxLocal.cardPacks);
                                cardBoxes.Add(boxLocal);
                            }

                            return cardBoxes;
            });
        }
        //内购接口
        private void Call_PurchaseResult(MessageResponse obj)
        {
            // Parsed before the state check, like the pack purchase reply.
            var parseMemory = HASocket.ParseMemory(obj.MessageBody);
            var _root = InGamePurchaseResponse.Parser.ParseFrom(parseMemory);
            UnityEngine.Debug.Log(obj.State);
            
            if (obj.State == "1")
            {
                AudioDeviceData.PalyAudioEffect("14","3");
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(411), null, null, "", 3, false);
                AudioDeviceData.PalyAudioEffect("14","3");

                // Replaces the matching cached store item with the updated one returned by the
                // server, and refreshes the page that shows it.
                if (_root.Neoitem!=null)
                {
                    UpdateStoreItem(_root.Neoitem);
                }
            }

            // This check is separate from the chain below, so state "12" shows its popup and the
            // later checks still run, although they cannot match.
            if (obj.State == "12")
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(363), null, null, "", 4, false);
            }

            if (obj.State == "13")
            {
                 PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(362), null, null, "", 1, false);
            }
            else if (obj.State == "0")
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(410), null, null, "", 4, false);
            }

            
        }
        /// <summary>
        ///另一种卡包购买方式 使用另一个接口
        /// </summary>
        public void Not4Use()
        {
            // Shows the popup for word 412 and performs no purchase.
            PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(412), null, null, "", 1, false);
        }
        /// <summary>
        /// 加载预制体
        /// </summary>
        public override void LoadResources()
        {
            base.LoadResources();
            // The draw view is placed under ILContent's transform rather than under the store
            // panel, so it is a separate object from thisGo.
            var draw =  UnityEngine.Object.Instantiate (Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab.ab", "DrawMain.prefab"), ILContent.Self.gameObject.transform);
            CreateChildView<DrawMainController>(draw);
            var obj = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab.ab", "StorePanel.prefab");
            thisGo = Instantiate(obj);
            // Attaches this view under the MainHallPanel_New child returned by UIPanelMgr.
            SetParent(this, UIPanelMgr.Ins.GetChildGameObject("MainHallPanel_New"));
        }

        #region 接受调用
        
        ///获取商城物品信息
        private void Call_GetStoreItemHandler(MessageResponse obj)
        {
            var parseMemory = HASocket.ParseMemory(obj.MessageBody);
            var _root = GetStoreItem.Parser.ParseFrom(parseMemory);
            // A fresh list is built from the reply items before being passed to StoreData.
            StoreData.GetSingleton().UpdateData(new List<InGameItem>(_root.Items));
            // Shows the main page once the item data has arrived. Other pages are not hidden here.
            ShowPanel(storeMain);
        }

        public void Enable()
        {
            // Calls the base OnEnable directly, which skips this class's override and so does not
            // run Init again. It only requests a fresh item list.
            base.OnEnable();
            MainNetController.Ins.SendMessage<Message>(ServiceEnum.GetStoreItemHandler, null, "");
        }
        public void Disable()
        {
            // Hides four pages and leaves package as it is, while CloseAllPanel also hides
            // package.
            base.OnDisable();
            List<GameObject> childPanel = new List<GameObject>();
            childPanel.Add(storeMain);
            childPanel.Add(preDeck);
            childPanel.Add(itemDetail);
            childPanel.Add(goldStore);
            foreach (var gameObject in childPanel)
            {
                gameObject.SetActive(false);
            }
        }
        #endregion

        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        public void StartShowView()
        {
            if (quenceShowAni != null)
            {
                // Kill(false) stops a running sequence where it is without jumping to its end, so
                // a new transition can start from the current alpha.
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            // IsShow becomes true at the start of the show animation, whereas StartHideView clears
            // it only after its fade ends.
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            // Fades the background from opaque to clear over 0.5 seconds and then deactivates it.
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
            });
            quenceShowAni.Play();
            AudioDeviceData.PlayBackBGM_Store(false);
        }
        public void StartHideView(System.Action ac = null)
        {
            
            float duration = 0.5f;
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();

            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;
            // Fades the background from clear to opaque. The optional callback runs only after the
            // fade completes and the background is deactivated.
            quenceHideAni.Join(AniBgCanvas.DOFade(1, duration));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
                if(ac != null)
                    ac();
            });
            quenceHideAni.Play();
            // The background music switches at the start of the hide, not when the fade ends.
            AudioDeviceData.StopStoreBackActionBGM();
            AudioDeviceData.PlayBackBGM(false);
        }
        
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// 关闭所有分页
        /// </summary>
        public static void CloseAllPanel()
        {
            // Covers the same five pages that ShowPanel accepts. giftPack is not in this list.
            List<GameObject> childPanel = new List<GameObject>();
            childPanel.Add(storeMain);
            childPanel.Add(preDeck);
            childPanel.Add(itemDetail);
            childPanel.Add(goldStore);
            childPanel.Add(package);
            foreach (var gameObject in childPanel)
            {
                gameObject.SetActive(false);
            }
        }
        
        public static bool ShowPanel(GameObject obj)
        {
            List<GameObject> childPanel = new List<GameObject>();
            childPanel.Add(storeMain);
            childPanel.Add(preDeck);
            childPanel.Add(itemDetail);
            childPanel.Add(goldStore);
            childPanel.Add(package);

            // Only activates the requested page and does not hide the others. It returns false,
            // and changes nothing, for any object outside the five pages, such as giftPack or
            // null.
            if (childPanel.Contains(obj))
            {
                obj.SetActive(true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 更新商城道具信息
        /// </summary>
        /// <param name="neoItem"></param>
        private void UpdateStoreItem(InGameItem neoItem)
        {
            // The loop keeps going after a match, so every cached item with the same Id is
            // replaced.
            for (int i = 0; i < StoreData.GetSingleton().items.Count; i++)
            {
                if (StoreData.GetSingleton().items[i].Id == neoItem.Id)
                {
                    StoreData.GetSingleton().items[i] = neoItem;
                    
                    Debug.Log("neoItem.Sort :" + neoItem.Sort);

                    // Sort 1 refreshes the item store page and Sort 2 refreshes the deck page. Any
                    // other value only updates the cached data.
                    switch(neoItem.Sort){
                        case 1:
                            mainPackView.UpdateItems();
                            break;             
                        case 2:
                            preDeckView.UpdateData();          
                            break;
                        case 3:
                        case 4:
                        default:
                            break;
                        case 5:
                            break;
                    }
                }
            }
        }

        private void ShuffleList<T> (ref List<T> list)
        {
             // Copies the list, clears it, and refills it by taking random elements from the copy
             // until the copy is empty. For example, for [a, b, c], it might pick b, then a, then
             // c.
             List<T> tempList = new List<T>(list);
             list.Clear();
                
                
             while (tempList.Count>0)
             {
                 T val = tempList[random.Next(0, tempList.Count)];
                 list.Add(val);
                 // Remove takes out the first equal element rather than the one picked. With
                 // duplicate card ids this is harmless, because the removed copy has the same
                 // value, so the contents are kept and only their order changes.
                 tempList.Remove(val);
             }
        }

        public override void M_Update()
        {
            base.M_Update();
            
            // The Tab key toggles the debug line that shows the accumulated pack totals.
            if (Input.GetKeyDown(KeyCode.Tab))
            {
                Debugtext.gameObject.SetActive(!Debugtext.gameObject.activeSelf);
            }
        }
    }


    /// <summary>
    /// Holds the packs of one box, up to 15, as built by SeprateCardBoxAsync and handed to
    /// DrawMainController.SetBox.
    /// </summary>
    public class CardBoxLocal
    {
        public List<CardPackLocal> cardPacks = new List<CardPackLocal>();
        
    }
}
