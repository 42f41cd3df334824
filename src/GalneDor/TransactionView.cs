/*
 * Drives a scrolling list of card goods with two data sources, a grounding (listing) response and
 * a favourites response, and stateIndex records which one is active. Each Init/Updata method drops
 * the old cells, stores the new response, and rebuilds the list through SetViewList and
 * SetItemCell. The Init methods also play a slide-in tween. The name filter, the condition filter
 * and the reset rebuild the list from the stored response. Sorting reorders only the goods
 * currently shown, kept in currentGodsList. A cell click passes its list position back through
 * ClickFourItem, which looks the goods up in gouOrcolList and raises Ac.
 */
using DG.Tweening;
using Google.Protobuf.Collections;
using Lorlania;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class TransactionView : AView
    {
        /// <summary>
        /// Only 1 and 4 are ever assigned here, and it stays -1 until a view is first filled.
        /// SelectCardsOfNeed reads the grounding list when it is 1 and the favourites list for any
        /// other value.
        /// </summary>
        public int stateIndex = -1;        //状态 1.购卖 4.收藏 
        public RectTransform thisRect;
        public RectTransform bgRect;
        public CanvasGroup thisCanvas;
        public Button nameSortBtn;
        public Image nameSortBg;
        public Image degreeSortBg;
        public Button degreeSortBtn;
        public ScrollRect gouScroll;
        public RectTransform scrollRect;
        public GameObject gouContentGo;
        public GameObject nameSortGo;
        public GameObject degreeSortGo;
        public bool isNameRise = true;
        public bool isDegreeRise = true;
        public Text mingTxt, hanTxt, zaiTxt, zuiTxt;

        /// <summary>
        /// This is a position in gouOrcolList, not in the response list. It is reset to -1 whenever
        /// the cells are rebuilt.
        /// </summary>
        public int choiceIndex = -1;     //选中卡牌的索引 

        public GetGroundingRes groundRes;
        public GetFavouriteRes favouriteRes;
        /// <summary>
        /// Holds the list passed to the last SetViewList call, which may be a filtered copy.
        /// CardListSort works on this list, so a sort keeps the current filter.
        /// </summary>
        RepeatedField<GodsVo> currentGodsList;

        /// <summary>
        /// Cells are kept in display order, so each cell's index equals its position here.
        /// ClickFourItem depends on that.
        /// </summary>
        public List<FourItemNew> gouOrcolList = new List<FourItemNew>();
        public Action<GodsVo> Ac;

        /// <summary>
        /// The resting position of the "bg" rect, captured once in ElementInit. Both slide tweens
        /// use its x for thisRect and for bgRect.
        /// </summary>
        public Vector3 thisRectVec;

        //选中交易查看卡牌详情
        public Action<CardProperty, string> detailAc;
        public Action closeDetailAc;

        #region 基础功能 获取组件系列 控制状态系列
        // Once: the panel is made with the market and hidden and shown again by each tab.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            thisRect = FindChild<RectTransform>("bg");
            bgRect = FindChild<RectTransform>("Image");
            thisCanvas = gameObject.GetComponent<CanvasGroup>();
            nameSortBtn = FindChild<Button>("bg/Image1");
            degreeSortBtn = FindChild<Button>("bg/Image2");

            nameSortBg = FindChild<Image>("bg/Image1");
            degreeSortBg = FindChild<Image>("bg/Image2");
            gouScroll = FindChild<ScrollRect>("bg/Scroll View");
            scrollRect = gouScroll.gameObject.GetComponent<RectTransform>();
            gouContentGo = FindChild("bg/Scroll View/Viewport/Content");
            nameSortGo = FindChild("bg/Image1/nameSortBtn");
            degreeSortGo = FindChild("bg/Image2/degreeSortBtn");
            mingTxt = FindChild<Text>("bg/Image1/Text");
            hanTxt = FindChild<Text>("bg/Image2/Text (1)");
            zaiTxt = FindChild<Text>("bg/Image3/Text (1)");
            zuiTxt = FindChild<Text>("bg/Image4/Text (1)");
        }

        public void SetTextLanguage()
        {
            mingTxt.text = GameStaticData.GetWordValue(WordID.MINGCARD);
            hanTxt.text = GameStaticData.GetWordValue(WordID.HANGCARD);
            zaiTxt.text = GameStaticData.GetWordValue(WordID.ZAIMAI);
            zuiTxt.text = GameStaticData.GetWordValue(WordID.ZHUIJIA);
        }

        public void ElementInit()
        {
            SetTextLanguage();
            // This must run before any show or hide tween moves thisRect, otherwise the 1400
            // offset would be captured as the home position.
            thisRectVec = new Vector3(thisRect.anchoredPosition3D.x, thisRect.anchoredPosition3D.y, thisRect.anchoredPosition3D.z);

            //名字排序
            nameSortBtn.onClick.AddListener(() =>
            {
                // The flag is toggled before it is tested, and it starts true, so the first click
                // sorts descending. For example, true becomes false, which selects sprite 1, flips
                // the arrow and calls CardListSort(2).
                isNameRise = !isNameRise;
                if (isNameRise)
                {
                    nameSortBg.sprite = TransactionControllerNew.Instance.sortSpriteList[0];
                    nameSortGo.transform.localScale = Vector3.one;

                    CardListSort(1);
                }
                else
                {
                    nameSortBg.sprite = TransactionControllerNew.Instance.sortSpriteList[1];
                    // A y scale of -1 mirrors the arrow icon so that it points the other way.
                    nameSortGo.transform.localScale = new Vector3(1, -1, 1);

                    CardListSort(2);
                }
            });


            //品质排序
            degreeSortBtn.onClick.AddListener(() =>
            {
                isDegreeRise = !isDegreeRise;
                if (isDegreeRise)
                {
                    degreeSortBg.sprite = TransactionControllerNew.Instance.sortSpriteList[0];
                    degreeSortGo.transform.localScale = Vector3.one;

                    CardListSort(3);

                }
                else
                {
                    degreeSortBg.sprite = TransactionControllerNew.Instance.sortSpriteList[1];
                    degreeSortGo.transform.localScale = new Vector3(1, -1, 1);

                    CardListSort(4);

                }
            });
        }

        public void InitTransactionView()
        {
            // Every rebuild path calls this before adding cells, which restarts cell indices at 0.
            // It also shows both sort buttons as ascending again.
            choiceIndex = -1;

            ClearcellList();
            isNameRise = true;
            isDegreeRise = true;
            nameSortBg.sprite = TransactionControllerNew.Instance.sortSpriteList[0];
            degreeSortBg.sprite = TransactionControllerNew.Instance.sortSpriteList[0];
            nameSortGo.transform.localScale = Vector3.one;
            degreeSortGo.transform.localScale = Vector3.one;
        }


        public void ClearcellList()
        {
            // The count is read once and element 0 is removed on each pass, so each cell leaves
            // the list before it is destroyed.
            int count = gouOrcolList.Count;
            for (int i = 0; i < count; i++)
            {
                FourItemNew go = gouOrcolList[0];
                gouOrcolList.RemoveAt(0);
                go.OnDestroyGO();
            }
            gouOrcolList.Clear();
        }

        #endregion

        #region 交易界面管理系列
        /// <summary>
        /// 初始化购买界面->用来添加初始化显示Cell的方法
        /// </summary>
        /// <param name="checkRes"></param>
        public void InitGouMaiView(GetGroundingRes checkRes)
        {
            // The old responses are cleared first so that only the one matching the new stateIndex
            // is held.
            groundRes = null;
            favouriteRes = null;
            InitTransactionView();
            groundRes = checkRes;
            stateIndex = 1;
            SetViewList(groundRes.List);
            StartShowView();
        }

        /// <summary>
        /// Does the same as InitGouMaiView but without the slide-in, for refreshing data while the
        /// panel is already shown.
        /// </summary>
        public void UpdataGouMaiView(GetGroundingRes checkRes)
        {
            groundRes = null;
            favouriteRes = null;
            InitTransactionView();
            groundRes = checkRes;
            stateIndex = 1;
            SetViewList(groundRes.List);
        }

        /// <summary>
        /// 初始化收藏界面 
        /// </summary>
        public void InitShouCangView(GetFavouriteRes favouriteRes)
        {
            groundRes = null;
            this.favouriteRes = null;
            InitTransactionView();
            this.favouriteRes = favouriteRes;
            stateIndex = 4;
            SetViewList(favouriteRes.List);
            StartShowView();
        }

        /// <summary>
        /// Does the same as InitShouCangView without replaying the slide-in tween.
        /// </summary>
        public void UpdataShouCangView(GetFavouriteRes favouriteRes)
        {
            groundRes = null;
            this.favouriteRes = null;
            InitTransactionView();
            this.favouriteRes = favouriteRes;
            stateIndex = 4;
            SetViewList(favouriteRes.List);
        }
        #endregion

        #region 添加Cell显示系列 返回Cell添加卡牌的方法
        /// <summary>
        /// 表格添加数据 
        /// </summary>
        public void SetViewList(RepeatedField<GodsVo> groundList)
        {
            int count = groundList.Count;
            // This keeps a reference to the caller's list and does not copy it. The Init/Updata
            // paths therefore point it at the response's own List.
            currentGodsList = groundList;
            for (int i = 0; i < count; i++)
            {
                GodsVo vo = groundList[i];
                SetItemCell(vo, i);
            }
        }

        public void SetItemCell(GodsVo vo, int index)
        {
            // Each cell is a new instance of the controller's prefab. Its width is set from the
            // scroll view's current rect, so the layout must be sized before cells are added.
            FourItemNew item = AView.CreatElementWithGameObject<FourItemNew>(UnityEngine.GameObject.Instantiate(TransactionControllerNew.Instance.fourItemGo));
            item.SetParent(gouContentGo);
            item.SetItemWidth(scrollRect.rect.size.x);
            item.SetViewData(vo, index);
            // The cell's own click goes to ClickFourItem. The detail callbacks are passed straight
            // through to the cell without being wrapped.
            item.Ac = ClickFourItem;
            item.detailAc = detailAc;
            item.closeDetailAc = closeDetailAc;
            gouOrcolList.Add(item);
        }

        public void ClickFourItem(int index)
        {
            choiceIndex = index;
            // The index is used directly on gouOrcolList, so it must come from a cell made after
            // the last rebuild.
            GodsVo vo = gouOrcolList[index].godsVo;
            this.Ac?.Invoke(vo);
        }
        #endregion

        #region 筛选功能系列
        public bool IsIntgerger(string str)
        {
            // The pattern also matches an empty string, so "" returns true. In .NET, \d also
            // accepts Unicode digits and not only 0–9.
            string pattern = @"^\d*$";    //判断字符串是否全为数字
            return Regex.IsMatch(str, pattern);
        }

        /// <summary>
        /// 卡牌点击查找卡牌
        /// </summary>
        /// <param name="cardName"></param>
        public void SelectCardOfName(int typeSelect, string cardName)
        {
            // A typeSelect of 1 searches the grounding list using the localized Name and NameEn.
            // Any other value searches favourites using the base card's CardName only. Both checks
            // are case-sensitive substring tests.
            if (typeSelect == 1)
            {
                // The search always starts from the full stored response, not from the current
                // filter, so searches do not stack.
                InitTransactionView();
                RepeatedField<GodsVo> namesameList = new RepeatedField<GodsVo>();
                for (int i = 0; i < groundRes.List.Count; i++)
                {
                    var cardPorperty = GameStaticData.GetCardPropertyLanguage(GameStaticData.GetCardBase((int)(groundRes.List[i].Cid)).Cpid);
                    if (cardPorperty.Name.Contains(cardName) || cardPorperty.NameEn.Contains(cardName))
                    {
                        namesameList.Add(groundRes.List[i]);
                    }
                }
                SetViewList(namesameList);

            }
            else
            {
                InitTransactionView();
                RepeatedField<GodsVo> namesameList = new RepeatedField<GodsVo>();
                for (int i = 0; i < favouriteRes.List.Count; i++)
                {
                    if (GameStaticData.GetCardBase((int)(favouriteRes.List[i].Cid)).CardName.Contains(cardName))
                    {
                        namesameList.Add(favouriteRes.List[i]);
                    }
                }
                SetViewList(namesameList);
            }
        }

        /// <summary>
        /// 重置筛选列表
        /// </summary>
        /// <param name="typeSelect"></param>
        public void ResetSelect(int typeSelect)
        {
            if (typeSelect == 1)
            {
                InitTransactionView();

                SetViewList(groundRes.List);
            }
            else
            {
                InitTransactionView();
                SetViewList(favouriteRes.List);
            }

        }

        /// <summary>
        /// 条件卡牌筛选
        /// </summary>
        public void SelectCardsOfNeed(List<CardProperty> screenCardsList, string version = "", string packver = "")
        {
            // Dictionary.Add throws if screenCardsList contains the same Id twice. Card.Cpid is
            // then matched against these Ids.
            Dictionary<int, CardProperty> dic = new Dictionary<int, CardProperty>();
            for (int i = 0; i < screenCardsList.Count; i++)
            {
                dic.Add(screenCardsList[i].Id, screenCardsList[i]);
            }

            RepeatedField<GodsVo> _Res = new RepeatedField<GodsVo>();

            RepeatedField<GodsVo> godsListData = new RepeatedField<GodsVo>();
            if (stateIndex == 1)
            {
                godsListData = groundRes.List;
            }
            else
            {
                godsListData = favouriteRes.List;
            }


            // A null, empty or exactly "全部版本" version skips the version test. Otherwise Cversion
            // must start with the given prefix and must not be the literal "999999".
            if (!string.IsNullOrEmpty(version) && !version.Equals("全部版本"))
            {
                for (int i = 0; i < godsListData.Count; i++)
                {
                    Card baseCard = GameStaticData.GetCardBase((int)godsListData[i].Cid);
                    if (dic.ContainsKey(baseCard.Cpid) && baseCard.Cversion.StartsWith(version) && baseCard.Cversion != "999999")
                    {
                        if (!string.IsNullOrEmpty(packver) && !packver.Equals("全部类型"))
                        {
                            if (baseCard.Cversion.Split(new char[] { '.' })[3].Equals(packver))
                            {
                                _Res.Add(godsListData[i]);
                            }
                        }
                        else
                        {
                            _Res.Add(godsListData[i]);
                        }


                    }
                }
            }
            else
            {
                // With no version filter, only membership in the Id set and the optional pack test
                // apply.
                for (int i = 0; i < godsListData.Count; i++)
                {
                    Card baseCard = GameStaticData.GetCardBase((int)godsListData[i].Cid);
                    if (dic.ContainsKey(baseCard.Cpid))
                    {
                        if (!string.IsNullOrEmpty(packver) && !packver.Equals("全部类型"))
                        {
                            if (baseCard.Cversion.Split(new char[] { '.' })[3].Equals(packver))
                            {
                                _Res.Add(godsListData[i]);
                            }
                        }
                        else
                        {
                            _Res.Add(godsListData[i]);
                        }
                    }
                }
            }


            // Clearing happens after filtering, so the stored response stays intact for
            // ResetSelect and later filters.
            InitTransactionView();
            SetViewList(_Res);
        }

        public void CardListSort(int sortType)
        {
            List<CardProperty> list = new List<CardProperty>();
            // This is the distinct set of card properties in the current list, in first-seen
            // order.
            list = FindCardList();

            IEnumerable<CardProperty> sortCardProper = null;
            if (sortType == 1)           //名称正序
            {
                sortCardProper = list.OrderBy(items => items.Name);
            }
            else if (sortType == 2)     //名称倒序
            {
                sortCardProper = list.OrderByDescending(items => items.Name);
            }
            else if (sortType == 3)     //品质正序
            {
                sortCardProper = list.OrderBy(items => CardDataTool.GetQualityID(items.ReraDegree));
            }
            else if (sortType == 4)     //品质倒序
            {
                sortCardProper = list.OrderByDescending(items => CardDataTool.GetQualityID(items.ReraDegree));
            }

            // The cells are destroyed, but currentGodsList is left unchanged so that it can be
            // read back in the new order.
            ClearcellList();
            int index = 0;
            // Goods are grouped by property in the sorted order, and goods that share a property
            // keep their order from currentGodsList. For example, if the goods are A(prop 5),
            // B(prop 3) and C(prop 5) and prop 3's name sorts first, the result is B=0, A=1, C=2.
            foreach (CardProperty proper in sortCardProper)
            {
                for (int i = 0; i < currentGodsList.Count; i++)
                {
                    GodsVo goods = currentGodsList[i];

                    CardProperty own = GameStaticData.GetCardProperty(GameStaticData.GetCardBase((int)goods.Cid).Cpid);

                    if (proper.Id == own.Id)
                    {
                        SetItemCell(goods, index);
                        index++;
                    }

                }
            }
        }

        public List<CardProperty> FindCardList()
        {
            List<CardProperty> CardProperList = new List<CardProperty>();
            for (int i = 0; i < currentGodsList.Count; i++)
            {
                GodsVo goods = currentGodsList[i];
                CardProperty own = GameStaticData.GetCardProperty(GameStaticData.GetCardBase((int)goods.Cid).Cpid);

                int listCount = CardProperList.Count;
                bool isSearch = false;
                // A linear scan removes duplicate property Ids. This costs time proportional to
                // the list length times the number of distinct cards.
                for (int j = 0; j < listCount; j++)
                {
                    if (CardProperList[j].Id == own.Id)
                    {
                        isSearch = true;
                        break;
                    }
                }
                if (!isSearch)
                {
                    CardProperList.Add(own);
                }
            }
            return CardProperList;
        }
        #endregion

        #region 动画方法
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        public void StartShowView()
        {
            // Both sequences are killed first so that a show started during a hide, or a hide
            // during a show, cannot leave two tweens fighting over the same rects.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            quenceShowAni = DOTween.Sequence();

            thisCanvas.alpha = 1;
            // Both rects jump 1400 units to the right of the stored x and then slide back in
            // together over 0.4 seconds. bgRect also uses thisRect's stored x.
            thisRect.anchoredPosition3D = new Vector3(thisRectVec.x + 1400, thisRectVec.y, thisRectVec.z);
            bgRect.anchoredPosition3D = new Vector3(thisRectVec.x + 1400, thisRectVec.y, thisRectVec.z);
            // The view counts as shown as soon as the slide starts, not when it ends.
            IsShow = true;
            quenceShowAni.Join(thisRect.DOAnchorPos3DX(thisRectVec.x, 0.4f));
            quenceShowAni.Join(bgRect.DOAnchorPos3DX(thisRectVec.x, 0.4f));

            quenceShowAni.Play();
        }

        public void StartHideView(Action ac = null)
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

            quenceHideAni.Join(thisRect.DOAnchorPos3DX(thisRectVec.x + 1400, 0.4f));
            quenceHideAni.Join(bgRect.DOAnchorPos3DX(thisRectVec.x + 1400, 0.4f));

            // IsShow is cleared only after both slides finish, so a hide that is killed midway
            // leaves IsShow true.
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;
            });

            quenceHideAni.Play();
        }
        #endregion


        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Adds nothing beyond the base call.
        /// </summary>
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }

    }
}
