/*
 * Shows a sliding panel of the player's sellable cards during a friend trade. The user can narrow
 * it by one tech letter, one rarity string, a search text and a card version, and chosen cards are
 * passed to FriendTradeController. OnInit runs FindElement and then ElementInit, which bind child
 * widgets and wire the buttons; OpenView resets state and SetCardData loads the owned list into
 * AllHaveCards. Each filter change runs SelectCardsOfNeed, which queries card_property through
 * ScreenCardsInAllCards, maps matching properties back to owned cards, optionally keeps one
 * version, and redraws a pool of reused FriendTradeCard items.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using Lorlania;
using GalneDor;
using TMPro;

namespace GalneDor
{
    public class CanBuyCardsView : AView
    {
        /// <summary>
        /// Set in OnEnable, so it points at the most recently enabled instance of this view.
        /// </summary>
        public static CanBuyCardsView Instance;
        public RectTransform ThisRect;
        public  GameObject editionBg;
        public  GameObject editionTxtGo;
        public  Button editionBtn;
        public  Text editionBtnTxt;

        public  Button orderBtn;
        public  Button freeBtn;
        public  Button huangxieBtn;
        public  Button honorBtn;
        public  Button xinyangBtn;
        public  Button mofaBtn;
        public  Button shiBtn;
        public  Button tongBtn;
        public  Button yinBtn;
        public  Button jinBtn;
        public  Button zuanBtn;
        public  TMP_InputField searchInput;
        public  Button searchBtn;
        public  GameObject cardContentGo;
        public  GameObject cardGo;
        public  NewCardItem cardDetailItem;
        public  Button resetBtn;

        public Button pullUpBtn;
        public Button pullDownBtn;

        /// <summary>
        /// Only tracks whether the version dropdown (editionBg) is open; it is not a filter.
        /// </summary>
        bool isedition = false;
        public bool isorder = false;
        public bool isfree = false;
        public bool ishuangxie = false;
        public bool ishonor = false;
        public bool isxinyang = false;
        public bool ismofa = false;
        public bool isshi = false;
        public bool istong = false;
        public bool isyin = false;
        public bool isjin = false;
        public bool iszuan = false;

        /// <summary>
        /// Anchored positions for the slid-in and slid-out panel; only their x values are animated,
        /// and both are set in FindElement.
        /// </summary>
        public Vector2 showVec;
        public Vector2 hideVec;

        private List<GameStaticData.Cversion> editionList = new List<GameStaticData.Cversion>();


        /// <summary>
        /// Selected tech letters; the handlers in ElementInit clear the list before adding, so it
        /// holds at most one entry.
        /// </summary>
        private List<char> choosetech = new List<char>();
        /// <summary>
        /// Selected rarity strings, compared as-is against the reradegree column; the handlers keep
        /// at most one entry.
        /// </summary>
        private List<string> chooseRera = new List<string>();
        /// <summary>
        /// Pool of card widgets, reused across redraws; it only grows, and unused entries are
        /// hidden.
        /// </summary>
        public List<FriendTradeCard> cardItemList = new List<FriendTradeCard>();
        /// <summary>
        /// Every sellable card loaded by SetCardData; filtering builds new lists from it and never
        /// removes from it.
        /// </summary>
        public List<BackpackVo> AllHaveCards = new List<BackpackVo>();
        /// <summary>
        /// Cards currently drawn, in the same order as cardItemList, so an item's index also
        /// indexes this list. After SetCardData or reset it is the same list object as
        /// AllHaveCards.
        /// </summary>
        public List<BackpackVo> currentCards = new List<BackpackVo>();
        /// <summary>
        /// Slide tween for the panel, kept so a new slide can kill a running one.
        /// </summary>
        Sequence enterQuence;

        protected override void OnEnable ()
		{
			base.OnEnable ();
			Instance = this;
		}

        /// <summary>
        /// Must run before ElementInit, which reads every field bound here. A wrong path leaves a
        /// field unset and breaks the listener that uses it.
        /// </summary>
        public void FindElement()
        {
            ThisRect = gameObject.GetComponent<RectTransform>();

            editionBg = FindChild("toppanel/editionBg");
            editionTxtGo = FindChild("toppanel/editionTxt");
            editionBtn = FindChild<Button>("toppanel/editionBtn");
            editionBtnTxt = FindChild<Text>("toppanel/editionBtn/Text");

            orderBtn = FindChild<Button>("toppanel/orderBtn");
            freeBtn = FindChild<Button>("toppanel/freeBtn");
            huangxieBtn = FindChild<Button>("toppanel/huangxieBtn");
            honorBtn = FindChild<Button>("toppanel/honorBtn");
            xinyangBtn = FindChild<Button>("toppanel/xinyangBtn");
            mofaBtn = FindChild<Button>("toppanel/mofaBtn");
            shiBtn = FindChild<Button>("toppanel/shiBtn");
            tongBtn = FindChild<Button>("toppanel/tongBtn");
            yinBtn = FindChild<Button>("toppanel/yinBtn");
            jinBtn = FindChild<Button>("toppanel/jinBtn");
            zuanBtn = FindChild<Button>("toppanel/zuanBtn");
            searchInput = FindChild<TMP_InputField>("toppanel/findInput");
            searchBtn = FindChild<Button>("toppanel/searchBtn");
            // Wraps an existing child object rather than instantiating one; the detail card is
            // shown and hidden, never recreated.
            cardDetailItem = CreatElementWithGameObject<NewCardItem>(FindChild("cardDetailGo/NewCardItem"));
            cardContentGo = FindChild("cardpanel/Scroll View/Viewport/Content");
            resetBtn = FindChild<Button>("resetBtn");

            pullUpBtn = FindChild<Button>("pullUpBtn");
            pullDownBtn = FindChild<Button>("pullDownBtn");

            // Both positions share y = -25, so sliding changes only x, between -325 (shown) and
            // 300 (hidden).
            showVec = new Vector2(-325, -25);
            hideVec = new Vector2(300, -25);
        }

        /// <summary>
        /// Wires listeners and builds the version list, so it must run only once per view; a second
        /// call would add duplicate listeners and duplicate version entries.
        /// </summary>
        public void ElementInit()
        {
            // The card item prefab is loaded once and cloned for every pooled item.
            cardGo = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", "FriendTradeCard.prefab");
            searchBtn.onClick.AddListener(() => {
                SelectCardsOfNeed();
            });

            // Only opens or closes the version dropdown; the filter changes when an entry is
            // clicked, through ChooseVersion.
            editionBtn.onClick.AddListener(() =>
            {
                if (isedition)
                {
                    isedition = false;
                    editionBg.SetActive(false);
                }
                else
                {
                    isedition = true;
                    editionBg.SetActive(true);
                }

            });

            // Each tech button toggles its own letter. Selecting first calls
            // SetTechIsSingleChoice, which clears every tech flag, check mark and letter, so the
            // group acts as a single choice. For example, pressing orderBtn and then freeBtn
            // leaves only 'F'. Child 0 of each button is its selected marker. Every click re-runs
            // the query.
            orderBtn.onClick.AddListener(() =>
            {
                if (isorder)//取消选中
                {
                    isorder = false;
                    orderBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('O');
                }
                else//选中
                {
                    SetTechIsSingleChoice();
                    isorder = true;
                    orderBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('O');
                }

                SelectCardsOfNeed();

            });


            freeBtn.onClick.AddListener(() =>
            {
                if (isfree)//取消选中
                {
                    isfree = false;
                    freeBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('F');
                }
                else//选中
                {
                    SetTechIsSingleChoice();
                    isfree = true;
                    freeBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('F');
                }
                SelectCardsOfNeed();
            });


            huangxieBtn.onClick.AddListener(() =>
            {
                if (ishuangxie)//取消选中
                {
                    ishuangxie = false;
                    huangxieBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('E');
                }
                else//选中
                {
                    SetTechIsSingleChoice();
                    ishuangxie = true;
                    huangxieBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('E');
                }
                SelectCardsOfNeed();
            });


            honorBtn.onClick.AddListener(() =>
            {
                if (ishonor)//取消选中
                {
                    ishonor = false;
                    honorBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('H');
                }
                else//选中
                {
                    SetTechIsSingleChoice();
                    ishonor = true;
                    honorBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('H');
                }

                SelectCardsOfNeed();
            });


            xinyangBtn.onClick.AddListener(() =>
            {
                if (isxinyang)//取消选中
                {
                    isxinyang = false;
                    xinyangBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('B');
                }
                else//选中
                {
                    SetTechIsSingleChoice();
                    isxinyang = true;
                    xinyangBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('B');
                }

                SelectCardsOfNeed();
            });


            mofaBtn.onClick.AddListener(() =>
            {
                if (ismofa)//取消选中
                {
                    ismofa = false;
                    mofaBtn.transform.GetChild(0).gameObject.SetActive(false);
                    choosetech.Remove('M');
                }
                else//选中
                {
                    SetTechIsSingleChoice();
                    ismofa = true;
                    mofaBtn.transform.GetChild(0).gameObject.SetActive(true);
                    choosetech.Add('M');
                }

                SelectCardsOfNeed();
            });


            // Rarity buttons follow the same single-choice pattern as the tech buttons, using
            // SetRareIsSingleChoice and adding one rarity string to chooseRera.
            shiBtn.onClick.AddListener(() =>
            {
                if (isshi)//取消选中
                {
                    isshi = false;
                    chooseRera.Remove("原石");
                    shiBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else//选中
                {
                    SetRareIsSingleChoice();
                    isshi = true;
                    shiBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("原石");
                }
                SelectCardsOfNeed();
            });


            tongBtn.onClick.AddListener(() =>
            {
                if (istong)//取消选中
                {
                    istong = false;
                    chooseRera.Remove("黄铜");
                    tongBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else//选中
                {
                    SetRareIsSingleChoice();
                    istong = true;
                    tongBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("黄铜");
                }
                SelectCardsOfNeed();
            });

            yinBtn.onClick.AddListener(() =>
            {
                if (isyin)//取消选中
                {
                    isyin = false;
                    chooseRera.Remove("铸银");
                    yinBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else//选中
                {
                    SetRareIsSingleChoice();
                    isyin = true;
                    yinBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("铸银");
                }
                SelectCardsOfNeed();
            });



            jinBtn.onClick.AddListener(() =>
            {
                if (isjin)//取消选中
                {
                    isjin = false;
                    chooseRera.Remove("黄金");
                    jinBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else//选中
                {
                    SetRareIsSingleChoice();
                    isjin = true;
                    jinBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("黄金");
                }
                SelectCardsOfNeed();
            });


            zuanBtn.onClick.AddListener(() =>
            {
                if (iszuan)//取消选中
                {
                    iszuan = false;
                    chooseRera.Remove("宝钻");
                    zuanBtn.transform.GetChild(0).gameObject.SetActive(false);
                }
                else//选中
                {
                    SetRareIsSingleChoice();
                    iszuan = true;
                    zuanBtn.transform.GetChild(0).gameObject.SetActive(true);
                    chooseRera.Add("宝钻");
                }

                SelectCardsOfNeed();
            });


            // Clears both button groups, the search text and the version label, then shows every
            // owned card again without querying the database. currentCards becomes an alias of
            // AllHaveCards here.
            resetBtn.onClick.AddListener(() =>
            {
                //清空选中
                SetTechIsSingleChoice();
                SetRareIsSingleChoice();
                searchInput.text = "";

                isedition = false;
                editionBg.SetActive(false);
                editionBtnTxt.text = "全部版本";

                // An alias, not a copy; later filtering assigns a new list, so AllHaveCards is not
                // altered by it.
                currentCards = AllHaveCards;
                InitCardsShowInPanel();
            });


            // The two pull buttons swap visibility, so exactly one of them is shown after each
            // click.
            pullUpBtn.onClick.AddListener(() =>
            {
                pullUpBtn.gameObject.SetActive(false);
                pullDownBtn.gameObject.SetActive(true);
                ShowViewAni();
            });


            pullDownBtn.onClick.AddListener(() =>
            {
                pullUpBtn.gameObject.SetActive(true);
                pullDownBtn.gameObject.SetActive(false);
                HideViewAni();
            });


            //初始化版本列表
            editionList = GameStaticData.GetCardVersion();

            Debug.Log("editionList.Count : " + editionList.Count);
            for (int i = 0; i < editionList.Count; i++)
            {

                GameObject go = GameObject.Instantiate(editionTxtGo);
                go.transform.SetParent(editionBg.transform);
                go.SetActive(true);
                go.name = editionList[i].cversion;
                go.transform.localScale = Vector3.one;
                go.GetComponent<TextMeshProUGUI>().text = GameStaticData.GetCardVersion_CN(go.name);
                // go is declared inside the loop body, so each lambda captures its own clone and
                // passes that clone's version code.
                go.GetComponent<Button>().onClick.AddListener(() =>
                {
                    ChooseVersion(go.name);
                });
            }

            // Leaves the view in its empty default state after wiring.
            ClearData();
        }

        /// <summary>
        /// Clears the whole tech group; tech handlers call it before selecting, and reset calls it
        /// to deselect all.
        /// </summary>
        public void SetTechIsSingleChoice()
        {
            choosetech.Clear();
            isorder = false;
            isfree = false;
            ishuangxie = false;
            ishonor = false;
            isxinyang = false;
            ismofa = false;

            orderBtn.transform.GetChild(0).gameObject.SetActive(false);
            freeBtn.transform.GetChild(0).gameObject.SetActive(false);
            huangxieBtn.transform.GetChild(0).gameObject.SetActive(false);
            honorBtn.transform.GetChild(0).gameObject.SetActive(false);
            xinyangBtn.transform.GetChild(0).gameObject.SetActive(false);
            mofaBtn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Clears the whole rarity group, like SetTechIsSingleChoice does for tech.
        /// </summary>
        public void SetRareIsSingleChoice()
        {
            chooseRera.Clear();
            isshi = false;
            istong = false;
            isyin = false;
            isjin = false;
            iszuan = false;

            shiBtn.transform.GetChild(0).gameObject.SetActive(false);
            tongBtn.transform.GetChild(0).gameObject.SetActive(false);
            yinBtn.transform.GetChild(0).gameObject.SetActive(false);
            jinBtn.transform.GetChild(0).gameObject.SetActive(false);
            zuanBtn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Closes the dropdown first. If the chosen code equals the code mapped back from the
        /// current label, the card list is left as it is; otherwise the label is changed and the
        /// list is filtered by that version.
        /// </summary>
        public void ChooseVersion(string version)
        {
            Debug.Log(" chooseVersion Version index is:  " + version);
            isedition = false;
            editionBg.SetActive(false);

            if (version.Equals(GameStaticData.GetCardCN_Version(editionBtnTxt.text)))
            {
                return;
            }

            editionBtnTxt.text = GameStaticData.GetCardVersion_CN(version);
            SelectCardsOfNeed(version);
        }
        /// <summary>
        /// True only when all six tech flags are set at once.
        /// </summary>
        public bool isAllChooseType()
        {
            if (isorder && isfree && ishuangxie && ishonor && isxinyang && ismofa)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when no rarity flag is set or all five are set.
        /// </summary>
        public bool IsAllChooseGegree()
        {
            if ((!isshi && !istong && !isyin && !isjin && !iszuan) || (isshi && istong && isyin && isjin && iszuan))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 清除数据
        /// </summary>
        public void ClearData()
        {
            isedition = false;
            isorder = false;
            isfree = false;
            ishuangxie = false;
            ishonor = false;
            isxinyang = false;
            ismofa = false;
            isshi = false;
            istong = false;
            isyin = false;
            isjin = false;
            iszuan = false;

            cardDetailItem.IsShow = false;

            editionBg.SetActive(false);
            orderBtn.transform.GetChild(0).gameObject.SetActive(false);
            freeBtn.transform.GetChild(0).gameObject.SetActive(false);
            huangxieBtn.transform.GetChild(0).gameObject.SetActive(false);
            honorBtn.transform.GetChild(0).gameObject.SetActive(false);
            xinyangBtn.transform.GetChild(0).gameObject.SetActive(false);
            mofaBtn.transform.GetChild(0).gameObject.SetActive(false);
            shiBtn.transform.GetChild(0).gameObject.SetActive(false);
            tongBtn.transform.GetChild(0).gameObject.SetActive(false);
            yinBtn.transform.GetChild(0).gameObject.SetActive(false);
            jinBtn.transform.GetChild(0).gameObject.SetActive(false);
            zuanBtn.transform.GetChild(0).gameObject.SetActive(false);
            searchInput.text = "";
            editionBtnTxt.text = "全部版本";
            AllHaveCards.Clear();
            currentCards.Clear();
        }

        /// <summary>
        /// Builds a SELECT on card_property from the current filters and returns the matching rows.
        /// Tech letters are ANDed as LIKE '%x%' tests, rarity strings are ORed as equality tests,
        /// and the search text is a parameterised group. For example, with 'O', the rarity string
        /// "黄铜" and the text "ab", the query is SELECT * FROM card_property WHERE (tech LIKE '%O%')
        /// AND (reradegree='黄铜') AND (NAME LIKE ? OR FEATURE LIKE ?), and args holds "%ab%" twice.
        /// The query grows to three parameters when the text maps to a trait.
        /// </summary>
        public List<CardProperty> ScreenCardsInAllCards()
        {

            string sql = " WHERE";
            List<object> args = new List<object>();
            if (choosetech.Count != 0)
            {
                for (int i = 0; i < choosetech.Count; i++)
                {
                    if (i == 0)
                    {
                        sql += " (tech LIKE '%" + choosetech[i].ToString() + "%'";
                    }
                    else
                    {
                        sql += " AND tech LIKE '%" + choosetech[i].ToString() + "%'";
                    }
                }
                sql += ")";
            }

            // When a tech group is already written, AND joins it to the rarity group.
            if (chooseRera.Count != 0)
            {
                if (choosetech.Count != 0)
                {
                    sql += " AND";
                }
                for (int i = 0; i < chooseRera.Count; i++)
                {
                    if (i == 0)
                    {
                        sql += " (reradegree='" + chooseRera[i] + "'";
                    }
                    else
                    {
                        sql += " OR reradegree='" + chooseRera[i] + "'";
                    }
                }
                sql += ")";
            }

            // Empty text, or text that IsSensitiveWord flags, is not searched. The else branch
            // then clears the field, so the final check below treats it as empty.
            if (!string.IsNullOrEmpty(searchInput.text) && !GameStaticData.IsSensitiveWord(searchInput.text))
            {
                // Whichever earlier groups exist, exactly one AND is added, because the tech and
                // rarity groups are already joined to each other.
                if (choosetech.Count != 0 && chooseRera.Count != 0)
                {
                    sql += " AND";
                }
                else
                {
                    if (choosetech.Count != 0)
                    {
                        sql += " AND";
                    }
                    if (chooseRera.Count != 0)
                    {
                        sql += " AND";
                    }
                }
                sql += " (NAME LIKE ?";
                args.Add("%" + searchInput.text.Trim() + "%");
                sql += " OR FEATURE LIKE ?";
                args.Add("%" + searchInput.text.Trim() + "%");
                Debug.Log("searchInput.text.Trim():" + searchInput.text.Trim());
                // GetTrait returning "0" is treated as no trait match. In that case the group
                // closes without a trait test; otherwise the mapped trait is a third parameter.
                if (GameStaticData.GetTrait(searchInput.text.Trim()) != "0")
                {
                    sql += " OR trait = ?)";
                    args.Add(GameStaticData.GetTrait(searchInput.text.Trim()));
                }
                else
                {
                    sql += ")";
                }

            }
            else
            {
                searchInput.text = "";
            }

            // With no filters at all, the bare " WHERE" is dropped and every row is returned.
            if (choosetech.Count == 0 && chooseRera.Count == 0 && string.IsNullOrEmpty(searchInput.text))
            {
                sql = "";
            }
            sql = "SELECT * FROM card_property" + sql;
            Debug.Log("+++++++++ The Select SQL is:  " + sql);
            return GameStaticData.db.Query<CardProperty>(sql, args.ToArray());
        }

        /// <summary>
        /// An empty version means "use the dropdown label". The label is mapped back to a version
        /// code unless it is still the default "全部版本" text, so button and search changes keep the
        /// chosen version.
        /// </summary>
        public void SelectCardsOfNeed(string version = "")
        {

            if (version == "" && editionBtnTxt.text != "全部版本")
            {
                version = GameStaticData.GetCardCN_Version(editionBtnTxt.text);
            }
            // For each returned property, every owned card whose base Cpid equals the property Id
            // is added. The result follows query order, and each owned card is added once per
            // matching property. The cost is properties × owned cards.
            List<CardProperty> cardProperties = ScreenCardsInAllCards();
            // A fresh list, so filtering never shrinks AllHaveCards even when currentCards aliased
            // it.
            currentCards = new List<BackpackVo>();
            for (int i = 0; i < cardProperties.Count; i++)
            {
                for (int j = 0; j < AllHaveCards.Count; j++)
                {
                    if (GameStaticData.GetCardBase(int.Parse(AllHaveCards[j].Cid)).Cpid == cardProperties[i].Id)
                    {
                        currentCards.Add(AllHaveCards[j]);
                    }
                }
            }

            // Keeps only owned cards whose base Cversion equals the version code, preserving
            // order.
            if (version != "" && version != "全部版本")
            {
                List<BackpackVo> chooseVersionCards = new List<BackpackVo>();
                List<Card> allHaveCards = GameStaticData.GetCardBaseList();

                for (int i = 0; i < currentCards.Count; i++)
                {
                    Card card = GameStaticData.GetCardBase(int.Parse(currentCards[i].Cid));
                    if (card.Cversion.Equals(version))
                    {
                        if (card.Cversion != "999999")//排除万能卡
                        {
                            chooseVersionCards.Add(currentCards[i]);
                        }
                    }
                }

                currentCards = chooseVersionCards;
            }

            Debug.Log("The CurrentCardsIconDic Count is:  " + currentCards.Count);
            InitCardsShowInPanel();
        }

        /// <summary>
        /// Draws currentCards into the pooled items, closing any open detail card first. If the
        /// pool is too small, it grows to exactly the card count and every item is filled.
        /// Otherwise the first count items are filled and the rest are hidden. For example, a pool
        /// of 5 with 8 cards creates 3 items and fills all 8; a pool of 8 with 3 cards fills 3 and
        /// hides 5.
        /// </summary>
        public void InitCardsShowInPanel()
        {
            CloseCardItemDetails();
            int count = currentCards.Count;
            
            if (count > cardItemList.Count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (i >= cardItemList.Count)
                    {
                        GameObject go = GameObject.Instantiate(cardGo);
                        FriendTradeCard element = CreatElementWithGameObject<FriendTradeCard>(go);
                        element.SetParent(cardContentGo);
                        element.IsShow = true;
                        go.transform.transform.localScale = Vector3.one;
                        cardItemList.Add(element);
                    }
                    Card cardBase = GameStaticData.GetCardBase(int.Parse(currentCards[i].Cid));
                    CardProperty cardproperty = GameStaticData.GetCardProperty(cardBase.Cpid);

                    // Index i is passed so the item's callback can report which pooled item and
                    // which currentCards entry was used.
                    cardItemList[i].SetCardBaseData(cardproperty, cardBase.Icon, currentCards[i].Num, i, ClickItemDeleGate);
                    cardItemList[i].IsShow = true;
                }
            }
            else
            {
                for (int i = 0; i < cardItemList.Count; i++)
                {
                    if (i < count)
                    {
                        Card cardBase = GameStaticData.GetCardBase(int.Parse(currentCards[i].Cid));
                        CardProperty cardproperty = GameStaticData.GetCardProperty(cardBase.Cpid);

                        cardItemList[i].tradeAc = ClickItemDeleGate;
                        cardItemList[i].SetCardBaseData(cardproperty, cardBase.Icon, currentCards[i].Num, i, ClickItemDeleGate);
                        cardItemList[i].IsShow = true;
                    }
                    else
                    {
                        Debug.Log("The friendList[i].IsShow is:  ");
                        cardItemList[i].IsShow = false;
                    }
                }
            }
        }

        /// <summary>
        /// Updates only the first pooled item whose icon name matches, passing 0 to
        /// CardNumAddOrDownNum; items are matched whether shown or hidden.
        /// </summary>
        public void RemoveTradeCard(string cardIcon)
        {
            for (int i = 0; i < cardItemList.Count; i++)
            {
                if (cardItemList[i].cardIconName.Equals(cardIcon))
                {
                    cardItemList[i].CardNumAddOrDownNum(0);
                    break;
                }
            }
        }

        /// <summary>
        /// Same match as RemoveTradeCard, but passes the given num to CardNumAddOrDownNum for the
        /// first matching item.
        /// </summary>
        public void AddOrDownMeCardForItem(string cardIcon, int num)
        {
            for (int i = 0; i < cardItemList.Count; i++)
            {
                if (cardItemList[i].cardIconName.Equals(cardIcon))
                {
                    cardItemList[i].CardNumAddOrDownNum(num);
                   break;
                }
            }
        }

        /// <summary>
        /// Snaps the panel to its hidden x without a tween. Because SetCardData appends to
        /// AllHaveCards, the ClearData call here is what stops a previous load from piling up.
        /// </summary>
        public void OpenView()
        {
            IsShow = true;
            ClearData();
            ThisRect.anchoredPosition = hideVec;
        }

        /// <summary>
        /// Item点击代理事件
        /// </summary>
        /// <param name="index">选择当前展示区的卡牌索引 </param>
        /// <param name="state">1代表加号点击事件   2代表放大事件</param>
        public void ClickItemDeleGate(int index, int state)
        {
            if (state == 1)
            {
                if(FriendTradeController.Instance.tradeView.meSure)
                {
                    return;
                }
                // The base card is looked up by property Id and icon name, because several owned
                // cards can share one property.
                Card cardBase = GameStaticData.GetCardBase(cardItemList[index].cardData.Id, cardItemList[index].cardIconName);
                for (int i = 0; i < AllHaveCards.Count; i++)
                {
                    if (int.Parse(AllHaveCards[i].Cid) == cardBase.Id)
                    {
                        FriendTradeController.Instance.ClickCardColToTra(cardItemList[index].cardData, cardItemList[index].cardIconName, AllHaveCards[i].Num);
                        break;
                    }
                }

                // Runs even when no owned entry matched, in which case no card was sent to the
                // controller.
                cardItemList[index].CardNumUpDate(true);
               
            }
            else if (state == 2)
            {
                SetCardItemDetails(cardItemList[index]);
            }
            else
            {
                CloseCardItemDetails();
            }
        }

        /// <summary>
        /// Fills the detail card from the clicked item and starts it at the item's world position.
        /// Near the right edge, the target x moves left. For example, on a 1920-pixel-wide screen,
        /// an item beyond the world x of screen x 1770 targets the world x of screen x 1720;
        /// elsewhere the target is the item's own position.
        /// </summary>
        public void SetCardItemDetails(FriendTradeCard cardItem)
        {
            cardDetailItem.SetCardBaseData(cardItem.cardData, cardItem.cardIconName);
            cardDetailItem.SetEffShowWholeOrPart(true);

            Vector3 targetPosition = new Vector3(cardItem.transform.position.x, cardItem.transform.position.y, cardItem.transform.position.z);
            Debug.Log("The cardItem.transform.position.x is:   " + cardItem.transform.position.x);

            Vector3 rightCorner = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 150, 0, 0)); //右边屏幕边缘位置
            Vector3 rightMovePos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 200, 0, 0)); //右边向左移动的位置
            if (cardItem.transform.position.x > rightCorner.x)
            {
                targetPosition = new Vector3(rightMovePos.x, cardItem.transform.position.y, cardItem.transform.position.z);
                cardDetailItem.SetdetailCardPos(cardItem.transform.position, targetPosition);
            }
            else
            {
                cardDetailItem.SetdetailCardPos(cardItem.transform.position, targetPosition);

            }

            cardDetailItem.IsShow = true;
        }

        public void CloseCardItemDetails()
        {
            cardDetailItem.IsShow = false;
        }

        /// <summary>
        /// Appends the response list to AllHaveCards, shows everything unfiltered and resets the
        /// panel to hidden with the pull-up button showing. It does not clear earlier entries
        /// itself.
        /// </summary>
        public void SetCardData(GetUserCanSellPackDetailRes SellPackRes)
        {
            pullDownBtn.gameObject.SetActive(false);
            pullUpBtn.gameObject.SetActive(true);
            ThisRect.anchoredPosition = hideVec;
            for (int i = 0; i < SellPackRes.List.Count; i++)
            {
                AllHaveCards.Add(SellPackRes.List[i]);
            }
            currentCards = AllHaveCards;
            InitCardsShowInPanel();
        }

        /// <summary>
        /// Kills any running slide so two tweens do not fight over x, then eases x to showVec.x
        /// over 0.5 s.
        /// </summary>
        public  void ShowViewAni()
        {
            if (enterQuence != null)
            {
                enterQuence.Kill();
            }
            enterQuence = DOTween.Sequence();
            enterQuence.Join(ThisRect.DOAnchorPosX(showVec.x, 0.5f).SetEase(Ease.OutQuart));
            enterQuence.Play();
        }

        /// <summary>
        /// Same as ShowViewAni but targets hideVec.x.
        /// </summary>
        public  void HideViewAni()
        {
            if (enterQuence != null)
            {
                enterQuence.Kill();
            }
            enterQuence = DOTween.Sequence();
            enterQuence.Join(ThisRect.DOAnchorPosX(hideVec.x, 0.5f).SetEase(Ease.OutQuart));
            enterQuence.Play();
        }

        /// <summary>
        /// Destroys each pooled item, walking back from the end, before the base teardown.
        /// </summary>
        public override void OnDestroyGO()
        {
            for (int i = cardItemList.Count - 1; i >= 0; i--)
            {
                cardItemList[i].OnDestroyGO();
            }

            base.OnDestroyGO();
        }

        // Once: the panel is shown again with the friends panel and for every trade.
        protected override void OnInit (object data)
		{
			// FindElement must precede ElementInit, because the listeners and ClearData use the
			// bound widgets.
			base.OnInit (data);
			FindElement ();
			ElementInit ();
		}

		protected override void OnDisable ()
		{
			base.OnDisable ();
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
		}
    }
}
