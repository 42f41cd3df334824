/*
 * Builds a mobile panel that browses two trees: world-outline entries grouped by their Parent
 * value, and keyword entries grouped by their Sort value. Both trees are built once from the
 * GameStaticData lists during OnInit, after which the panel hides itself. OnEnable resets
 * selection and expands every group, and StartShowView fades the overlay away and clicks the
 * world-outline tab, which in turn clicks the first tree node. Clicking any node records it in a
 * BasicListenerUtils holder, fades out whichever content pane is active, rebuilds content through
 * RefreshUI or RefreshByKeyword, and fades in that tree's own pane. The handlers registered on
 * each holder receive the previous and the new value, and deselect or select the matching views.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Zero;
using BrinoVex;
using Lorlania;

namespace GalneDor
{
    public class WorldoutlineControllerMobile : AView
    {
        /// <summary>
        /// Static reference assigned in OnInit, so it points at whichever instance ran OnInit last.
        /// </summary>
        public static WorldoutlineControllerMobile Self;
        /// <summary>
        /// Full-screen overlay used by HideAni, ChangeUIFX and StartShowView. It is public, but
        /// CombineButton reassigns it from the child "AniBg" during OnInit.
        /// </summary>
        public CanvasGroup AniBgCanvas;
        private GameObject MainContent;
        private TextMeshProUGUI chapterTitle;
        private TextMeshProUGUI nameTitle;
        private Image mainImage;
        private Image sortImage;
        /// <summary>
        /// Candidate sprites for the main image, rebuilt on every RefreshUI call. Only index 0 is
        /// ever displayed.
        /// </summary>
        private List<Sprite> mainImgList = new List<Sprite>();

        /// <summary>
        /// Pane that holds world-outline content. kwCG is the CanvasGroup on the keyword content
        /// scroll. A node click fades out whichever pane is active and then shows the pane that
        /// belongs to its own tree.
        /// </summary>
        private CanvasGroup woCG;
        private CanvasGroup kwCG;
        /// <summary>
        /// Keyword chips for the entry on screen. They are destroyed at the start of each RefreshUI
        /// and padded with empty chips up to five.
        /// </summary>
        private List<KeyWordNod> keyWordList = new List<KeyWordNod>();

        /// <summary>
        /// World-outline groups keyed by each entry's Parent value, filled in DealData.
        /// </summary>
        private Dictionary<string, WorldoutlineSort> woSortDic = new Dictionary<string, WorldoutlineSort>();
        /// <summary>
        /// Maps the small sort icons and, in the next dictionary, the large card icons. The keys
        /// are the Sort values RefreshUI expects; the fifth key maps to null in both.
        /// </summary>
        private Dictionary<string, Sprite> sort2typeDic = new Dictionary<string, Sprite>();
        private Dictionary<string, Sprite> sort2typeBigDic = new Dictionary<string, Sprite>();

        /// <summary>
        /// Every world-outline tree node in creation order. Index 0 is clicked when the
        /// world-outline tab is chosen, and ClickRefreshByName searches this list by title.
        /// </summary>
        private List<TreeNod> GeneratedNod = new List<TreeNod>();
        /// <summary>
        /// Public holder whose change handler is OnSelectedChange, which calls DeSelected on the
        /// old IndexNod and OnSelected on the new one.
        /// </summary>
        public BasicListenerUtils<IndexNod> selectedTreeNod = new BasicListenerUtils<IndexNod>();

        private GameObject WorldOutlook;
        private GameObject Keyword;

        private ScrollRect WorldOutlookScroll;
        private ScrollRect WorldOutlookConentScroll;
        private ScrollRect KeywordRect;
        private ScrollRect KeyContentRect;

        /// <summary>
        /// Keyword groups keyed by Sort. KeywordDataAnalyse replaces this dictionary with one
        /// rebuilt in SortOrder order, and CreateKeywordTreeNod lays out the titles by enumerating
        /// it.
        /// </summary>
        private Dictionary<string, KeywordSort> keywordSorts = new Dictionary<string, KeywordSort>();
        /// <summary>
        /// Content controllers for the keyword on screen. RefreshByKeyword destroys them before it
        /// builds new ones.
        /// </summary>
        private List<AView> childContentList = new List<AView>();

        /// <summary>
        /// Three holders: the selected tab, the selected keyword node and the selected
        /// world-outline node. A node click in one tree sets the other tree's holder to null.
        /// </summary>
        private BasicListenerUtils<TypeSelectButton> typeButton = new BasicListenerUtils<TypeSelectButton>();
        private BasicListenerUtils<TreeNodPhone> treeNod = new BasicListenerUtils<TreeNodPhone>();
        private BasicListenerUtils<TreeNod> treeWONod = new BasicListenerUtils<TreeNod>();

        public Action EnableAc;
        /// <summary>
        /// Kept as a field because StartShowView clicks this button to open the default tab.
        /// </summary>
        private TypeSelectButton woBtn ;

        /// <summary>
        /// Group headers of both trees. OnEnable sets them all back to expanded, and the keyword
        /// tab clicks the first child of the first header here.
        /// </summary>
        private List<SortNod> initSortList = new List<SortNod>();
        private List<TreeTitle> initTreeTitleList = new List<TreeTitle>();
        /// <summary>
        /// Order matters. CombineButton runs first so the cached views exist. DealData and
        /// KeywordDataAnalyse build the data before CreateKeywordTreeNod, which reads the reordered
        /// keywordSorts. The panel and both panes are hidden only after everything is built.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            CombineButton();
            Self = this;
            selectedTreeNod.AddAction(OnSelectedChange);
            KeywordRect = FindChild<ScrollRect>("GameObject/KeywordTree/Scroll View");
            KeyContentRect = FindChild<ScrollRect>("KeyContent");
            WorldOutlookConentScroll = FindChild<ScrollRect>("WOContent/Scroll View");
            WorldOutlookScroll = FindChild<ScrollRect>("GameObject/WorldoutlookTree/Scroll View");
            
            // A Sort value that is not one of these keys makes the dictionary lookups in RefreshUI
            // throw. The fifth key leaves the entry with no icon.
            sort2typeDic.Add("Hero", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/new/img_worldview_typeicon04.png"));
            sort2typeDic.Add("Mankind", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/new/img_worldview_typeicon02.png"));
            sort2typeDic.Add("Event", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/new/img_worldview_typeicon01.png"));
            sort2typeDic.Add("Geography", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/new/img_worldview_typeicon03.png"));
            sort2typeDic.Add("至高城", null);

            sort2typeBigDic.Add("Hero", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/img_worldview_cardicon04.png"));
            sort2typeBigDic.Add("Mankind", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/img_worldview_cardicon01.png"));
            sort2typeBigDic.Add("Event", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/img_worldview_cardicon02.png"));
            sort2typeBigDic.Add("Geography", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/img_worldview_cardicon03.png"));
            sort2typeBigDic.Add("至高城", null);

            WorldOutlook = FindChild("SortPanel/WorldOutlook");
            Keyword = FindChild("SortPanel/Keyword");

            // kwCG sits on the keyword content scroll's own object, so deactivating kwCG also
            // hides that scroll.
            kwCG = KeyContentRect.GetComponent<CanvasGroup>();
            woCG = FindChild<CanvasGroup>("WOContent");

            // The tab action shows the world-outline tree, hides the keyword tree, records the tab
            // and clicks the first generated node. It needs at least one world-outline entry,
            // because GeneratedNod[0] is indexed directly.
            woBtn = CreateChildView<TypeSelectButton>(WorldOutlook);
            woBtn.SetButtonAction(() =>
            {
                WorldOutlookScroll.transform.parent.gameObject.SetActive(true);
                KeywordRect.transform.parent.gameObject.SetActive(false);
                typeButton.Basic = woBtn;
                GeneratedNod[0].button.onClick.Invoke();
            });
            // Both tab buttons start in the deselected look until a tab is chosen.
            woBtn.OnDeselect();

            TypeSelectButton kwBtn = CreateChildView<TypeSelectButton>(Keyword);
            kwBtn.SetButtonAction(() =>
            {
                WorldOutlookScroll.transform.parent.gameObject.SetActive(false);
                KeywordRect.transform.parent.gameObject.SetActive(true);
                typeButton.Basic = kwBtn;
                // Opens the first keyword of the first keyword group. This needs at least one
                // keyword with a non-empty Sort.
                initTreeTitleList[0].childList[0].button.onClick.Invoke();
            });
            kwBtn.OnDeselect();

            // Neither tree is visible until one of the two tab actions runs.
            WorldOutlookScroll.transform.parent.gameObject.SetActive(false);
            KeywordRect.transform.parent.gameObject.SetActive(false);

            typeButton.AddAction(OnTypeChanged);
            DealData();
            KeywordDataAnalyse();
            CreateKeywordTreeNod();
            treeNod.AddAction(OnNodCHanged);
            treeWONod.AddAction(OnWoNodChange);
            // The panel starts hidden. StartShowView is what later reveals the default tab.
            gameObject.SetActive(false);
            kwCG.gameObject.SetActive(false);
            woCG.gameObject.SetActive(false);
        }

        /// <summary>
        /// Nothing happens when the same tab is set again. A null side is skipped, so setting the
        /// holder to null, as OnEnable does, only deselects the old tab.
        /// </summary>
        private void OnTypeChanged(TypeSelectButton before, TypeSelectButton after)
        {
            if(after!=before)
            {
                if (before != null)
                    before.OnDeselect();
                if (after != null)
                    after.OnSelect();
            }
        }
        /// <summary>
        /// Same swap for keyword nodes: the old node is deselected first, then the new one is
        /// selected.
        /// </summary>
        private void OnNodCHanged(TreeNodPhone before, TreeNodPhone after)
        {
            if (before != after)
            {
                if (before != null)
                    before.OnDeselect();
                if (after != null)
                    after.OnSelect();
            }

        }
        /// <summary>
        /// Puts the panel back into a neutral state on each enable. Both panes are hidden, both
        /// node holders are cleared, all groups are expanded, both trees scroll to the top and are
        /// hidden, and the tab selection is cleared until a tab is clicked again.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            kwCG.gameObject.SetActive(false);
            woCG.gameObject.SetActive(false);
            treeWONod.Basic  = null;
            treeNod.Basic = null;
            for (int i = 0; i < initSortList.Count; i++)
            {
                initSortList[i].isExpand.Basic = true;
            }
            for (int j = 0; j < initTreeTitleList.Count; j++)
            {
                initTreeTitleList[j].isExpand.Basic = true;
            }

            // For a vertical ScrollRect scrollbar, a value of 1 is the top of the list.
            KeywordRect.verticalScrollbar.value = 1;
            WorldOutlookScroll.verticalScrollbar.value = 1;
            WorldOutlookScroll.transform.parent.gameObject.SetActive(false);
            KeywordRect.transform.parent.gameObject.SetActive(false);
            typeButton.Basic = null;
        }
        /// <summary>
        /// Caches child views by their hierarchy path. The paths must match the prefab, or the
        /// later uses of these fields will fail.
        /// </summary>
        private void CombineButton()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            MainContent = FindChild("MainStory/Viewport/Content");
            chapterTitle = FindChild<TextMeshProUGUI>("WOContent/SubTitle");
            nameTitle = FindChild<TextMeshProUGUI>("WOContent/MainTitle");
            mainImage = FindChild<Image>("WOContent/MainImage");
            sortImage = FindChild<Image>("MainStory/Viewport/Content/MainTitleBar/SortImg");
        }
        /// <summary>
        /// Requires nod.dataList to be non-empty. Its first entry supplies the title, chapter,
        /// images, keyword chips and sort icon, and every entry in the list gets its own content
        /// block.
        /// </summary>
        public void RefreshUI(WorldoutlineNod nod)
        {
            foreach (var item in keyWordList)
            {
                item.Destroy();
            }
            keyWordList.Clear();

            // Unity's Destroy takes effect after the current frame, so childCount and the indices
            // stay stable while this loop runs.
            for (int i = 0; i < WorldOutlookConentScroll.content.childCount; i++)
            {
                Destroy(WorldOutlookConentScroll.content.GetChild(i).gameObject);
            }
            nameTitle.text = nod.dataList[0].Title;
            if (!string.IsNullOrEmpty(nod.dataList[0].Chaptertitle))
            {
                chapterTitle.text= nod.dataList[0].Chaptertitle;
            }
            else
            {
                chapterTitle.text = "";
            }

            mainImgList.Clear();
            // Every card whose name equals the entry title adds its icon, so card art comes before
            // the entry's own Mainimage in the list.
            List<Card> list = GameStaticData.db.Query<Card>($"SELECT * FROM card WHERE ({CardColumn.cardname} = ?);", nod.dataList[0].Title);
            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    Sprite sp = CardDataTool.GetCardIcon<Sprite>(list[i].Cversion, list[i].Icon, 0);
                    if (sp != null)
                    {
                        mainImgList.Add(sp);
                    }
                }
            }

            // The extended image is loaded by asset name from the world-outline bundle and added
            // after any card icons, so it is shown only when no card icon was found.
            if(!string.IsNullOrEmpty(nod.dataList[0].Mainimage))
            {
                Sprite sp = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/extendedimage.ab", nod.dataList[0].Mainimage);
                if (sp != null)
                {
                    mainImgList.Add(sp);
                }
            }

            // Fallback to the large sort icon. For example, an "Event" entry with no matching card
            // and an empty Mainimage shows the Event card icon. For the fifth sort key, null is
            // added and the image ends up with no sprite.
            if(mainImgList.Count==0)
            {
                mainImgList.Add(sort2typeBigDic[nod.dataList[0].Sort]);
            }
            // After the fallback the list always holds at least one item, so this branch always
            // runs.
            if(mainImgList.Count>0)
            {
                mainImage.sprite = mainImgList[0];
            }

            // 玩家界面刷新
            GameObject obj = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/worldoutline_content.prefab");
            // One content block per data entry, instantiated in list order under the content
            // scroll.
            for (int i = 0; i < nod.dataList.Count; i++)
            {
                var vobj = GameObject.Instantiate(obj, WorldOutlookConentScroll.content);
                CreateChildView<Worldoutline_content>(vobj).SetData(nod.dataList[i]);
            }

            // Keywords holds entries separated by '|'. Each entry is
            // "type:showName:spriteName:targetTitle", and entries that do not split into exactly
            // four parts are skipped.
            if (!string.IsNullOrEmpty(nod.dataList[0].Keywords))
            {
                GameObject keyObj = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods/worldoutline_word.prefab");
                keyObj = GameObject.Instantiate(keyObj, WorldOutlookConentScroll.content);
                Worldoutline_word view = CreateChildView<Worldoutline_word>(keyObj);

                List<string> list2 = new List<string>(nod.dataList[0].Keywords.Split('|'));
                foreach (var item in list2)
                {
                    string[] splited = item.Split(':');
                    // Example: "HeroNod:A:B:C" becomes InitKeyNod("HeroNod", "A", "B", view.rect,
                    // ...), and clicking that chip calls ClickRefreshByName("C"). Because splited
                    // is declared inside the loop, each lambda keeps its own array.
                    if (splited.Length == 4)
                        InitKeyNod(splited[0], splited[1], splited[2], view.rect, () => { ClickRefreshByName(splited[3]); });
                }
                // Pads the chip row to exactly five. For example, two valid keywords get three
                // EmptyNod chips. A row that already has five or more chips is left as it is.
                if (keyWordList.Count < 5)
                {
                    while (keyWordList.Count < 5)
                    {
                        GameObject emptyObj = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods/EmptyNod.prefab");
                        if (emptyObj != null)
                        {
                            emptyObj = GameObject.Instantiate(emptyObj, view.rect.content);
                            KeyWordNod eNod = CreateChildView<KeyWordNod>(emptyObj);
                            eNod.SetData("", null, null);
                            keyWordList.Add(eNod);
                        }
                    }
                }
            }

            // Throws if the first entry's Sort is not one of the keys registered in OnInit.
            sortImage.sprite = sort2typeDic[nod.dataList[0].Sort];
        }
        // 初始化信息流
        private void DealData()
        {
            // Groups world-outline entries by Parent. The first entry with a given Parent creates
            // the WorldoutlineSort, and later entries with that Parent are passed to its AddNod.
            for (int i = 0; i < GameStaticData.worldoutlineList.Count; i++)
            {
                WorldoutlineSort sort;
                if (woSortDic.TryGetValue(GameStaticData.worldoutlineList[i].Parent, out sort))
                {
                    sort.AddNod(GameStaticData.worldoutlineList[i]);
                }
                else
                {
                    woSortDic.Add(GameStaticData.worldoutlineList[i].Parent, new WorldoutlineSort(new WorldoutlineNod(GameStaticData.worldoutlineList[i])));
                }
            }
            GameObject titleObj = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/treenods/TreeTitle.prefab");
            GameObject nodObj = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/treenods/TreeNod_newphone.prefab");

            // Each group's title and its nodes are all instantiated directly under the same scroll
            // content, so the tree is a flat sibling list: a header followed by its nodes.
            foreach (var item in woSortDic)
            {
                GameObject titleVObj = GameObject.Instantiate(titleObj, WorldOutlookScroll.content);
                SortNod sortNod = CreateChildView<SortNod>(titleVObj);
                initSortList.Add(sortNod);
                sortNod.SetData(item.Value);

                for (int i = 0; i < item.Value.childNods.Count; i++)
                {
                    GameObject nodVobj = GameObject.Instantiate(nodObj, WorldOutlookScroll.content);
                    TreeNod treeNod = CreateChildView<TreeNod>(nodVobj);
                    // Node click: select this node, clear the keyword selection, fade out the
                    // active pane (woCG if it is active, otherwise kwCG), then rebuild with
                    // RefreshUI and fade in woCG.
                    treeNod.SetData(item.Value.childNods[i], () =>
                    {
                        treeWONod.Basic = treeNod;
                        this.treeNod.Basic = null;

                        CanvasGroup cg = null;
                        if (woCG.gameObject.activeSelf)
                        {
                            cg = woCG;
                        }
                        else
                        {
                            cg = kwCG;
                        }

                        ImageAndTextFade(cg, () =>
                        {
                            RefreshUI(treeNod.data);
                            ImageAndTextShow(woCG);
                        });
                    }
                    );

                    sortNod.AddNod(treeNod);
                    GeneratedNod.Add(treeNod);
                    treeNod.OnDeselect();
                }
                // Groups start expanded, which OnEnable restores each time.
                sortNod.isExpand.Basic = true;
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one selects the new node before deselecting the old one.
        /// </summary>
        private void OnWoNodChange(TreeNod before,TreeNod after)
        {
                if(after!=before)
                {
                    if (after != null)
                        after.OnSelect();
                    if (before != null)
                        before.OnDeselect();
                }
            
        }

        /// <summary>
        /// Clicks the first world-outline node whose first entry title equals str, which runs the
        /// full fade-and-refresh path. If no node matches, nothing happens.
        /// </summary>
        private void ClickRefreshByName(string str)
        {
            GeneratedNod.Find(p => p.data?.dataList[0].Title == str)?.button.onClick.Invoke();
        }

        /// <summary>
        /// Groups keyword rows by Sort and skips rows whose Sort is empty. Inside a group,
        /// KeywordSort.AddNod merges rows that share a Name.
        /// </summary>
        private void KeywordDataAnalyse()
        {
            for (int i = 0; i < GameStaticData.keywordList.Count; i++)
            { 
                if(!string.IsNullOrEmpty(GameStaticData.keywordList[i].Sort))
                {
                    if (!keywordSorts.ContainsKey(GameStaticData.keywordList[i].Sort))
                    {
                        keywordSorts.Add(GameStaticData.keywordList[i].Sort, new KeywordSort(new KeywordNod(GameStaticData.keywordList[i])));
                    }
                    else
                    {
                        keywordSorts[GameStaticData.keywordList[i].Sort].AddNod(GameStaticData.keywordList[i]);
                    }
                }
            }

            // 对字典进行排序
            var dictSortKey = keywordSorts.OrderBy(objDic => { var kv = objDic; return kv.Value.keywordNods[0].keywords[0].SortOrder; });
            // The groups are reordered by the SortOrder of the first row of their first node.
            // OrderBy is stable, so groups with equal SortOrder keep their original order. For
            // example, groups with SortOrder 3 and 1 come out as the 1 group, then the 3 group.
            Dictionary<string, KeywordSort> sortDict = new Dictionary<string, KeywordSort>();
            foreach (var item in dictSortKey)
            {
                sortDict.Add(item.Key, item.Value);
            }
            keywordSorts = sortDict;
        }

        /// <summary>
        /// Sorts the keyword's rows by ParaOrder in place, so the stored list stays sorted.
        /// List.Sort is not stable, so rows with equal ParaOrder may swap.
        /// </summary>
        private void RefreshByKeyword(KeywordNod nod)
        {
            GameObject typeOne = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/contenttype/TypeOne.prefab");
            GameObject typeTwo = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/contenttype/TypeTwo.prefab");
            GameObject typeThree = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/contenttype/TypeThree.prefab");

            nod.keywords.Sort((p1, p2) => { return p1.ParaOrder.CompareTo(p2.ParaOrder); });

            // Clears the previous keyword's content before building the new content.
            for (int i = 0; i < childContentList.Count; i++)
            {
                childContentList[i].Destroy();
            }
            childContentList.Clear();
            for (int i = 0; i < nod.keywords.Count; i++)
            {
                int type = nod.keywords[i].Type;
                // Type 1, 2 and 3 each pick a prefab and controller. A row with any other type
                // adds no content.
                switch (type)
                {
                    case 1:
                        GameObject objOne = GameObject.Instantiate(typeOne, KeyContentRect.content);
                        TypeOneController one = CreateChildView<TypeOneController>(objOne);
                        one.SetData(nod.keywords[i]);
                        childContentList.Add(one);
                        break;
                    case 2:

                        GameObject objTwo = GameObject.Instantiate(typeTwo, KeyContentRect.content);
                        TypeTwoController two = CreateChildView<TypeTwoController>(objTwo);
                        two.SetData(nod.keywords[i]);
                        childContentList.Add(two);
                        break;
                    case 3:

                        GameObject objThree = GameObject.Instantiate(typeThree, KeyContentRect.content);
                        TypeThreeController three = CreateChildView<TypeThreeController>(objThree);
                        three.SetData(nod.keywords[i]);
                        childContentList.Add(three);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Adds one chip for four known types. Hero and Mankind chips look up a card by showName
        /// and use its icon on a custom chip. Geography and Event chips load spriteName + ".png"
        /// from the extended image bundle. Without a sprite, each type falls back to the prefab
        /// named after the type, with no image. Any other type adds no chip.
        /// </summary>
        private void InitKeyNod(string type, string showName, string spriteName, ScrollRect parent, Action ac)
        {
            switch (type)
            {
                case "HeroNod":
                    //根据名称查询立绘
                    List<Card> list1 = GameStaticData.db.Query<Card>($"SELECT * FROM card WHERE ({CardColumn.cardname} = ?);", showName);
                    if (list1.Count > 0)
                    {
                        Sprite sp = CardDataTool.GetCardIcon<Sprite>(list1[0].Cversion, list1[0].Icon, 0);
                        if (sp != null)
                        {
                            GameObject obj2 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods/CustomNod.prefab");
                            obj2 = GameObject.Instantiate(obj2, parent.content);
                            var view2 = CreateChildView<KeyWordNod>(obj2);
                            view2.SetData(showName, ac, sp);
                            keyWordList.Add(view2);
                            // Breaking here leaves the switch, so the plain fallback chip below is
                            // not created as well.
                            break;
                        }
                    }

                    // Reached when no card matches showName or the matching card has no icon.
                    GameObject obj = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods.ab", type + ".prefab");
                    if (obj != null)
                    {
                        obj = GameObject.Instantiate(obj, parent.content);
                        var view = CreateChildView<KeyWordNod>(obj);
                        view.SetData(showName, ac);
                        keyWordList.Add(view);
                    }

                    break;
                case "GeographyNod":
                    // 重新加载地理sprite
                    Sprite sp2 = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/extendedimage.ab", spriteName + ".png");
                    if (sp2 != null)
                    {
                        GameObject obj4 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods.ab", "CustomNod.prefab");
                        obj4 = GameObject.Instantiate(obj4, parent.content);
                        var view4 = CreateChildView<KeyWordNod>(obj4);
                        view4.SetData(showName, ac, sp2);
                        keyWordList.Add(view4);
                        break;
                    }

                    GameObject obj3 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods.ab", type + ".prefab");
                    if (obj3 != null)
                    {
                        obj3 = GameObject.Instantiate(obj3, parent.content);
                        var view3 = CreateChildView<KeyWordNod>(obj3);
                        view3.SetData(showName, ac);
                        keyWordList.Add(view3);
                    }
                    break;
                case "EventNod":
                    Sprite sp3 = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/extendedimage.ab", spriteName + ".png");
                    if (sp3 != null)
                    {
                        GameObject obj6 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods.ab", "CustomNod.prefab");
                        obj6 = GameObject.Instantiate(obj6, parent.content);
                        var view6 = CreateChildView<KeyWordNod>(obj6);
                        view6.SetData(showName, ac, sp3);
                        keyWordList.Add(view6);
                        break;
                    }

                    GameObject obj5 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods.ab", type + ".prefab");
                    if (obj5 != null)
                    {
                        obj5 = GameObject.Instantiate(obj5, parent.content);
                        var view5 = CreateChildView<KeyWordNod>(obj5);
                        view5.SetData(showName, ac);
                        keyWordList.Add(view5);
                    }
                    break;
                case "MankindNod":
                    //根据名称查询立绘
                    List<Card> list = GameStaticData.db.Query<Card>($"SELECT * FROM card WHERE ({CardColumn.cardname} = ?);", showName);
                    if (list.Count > 0)
                    {
                        Sprite sp = CardDataTool.GetCardIcon<Sprite>(list[0].Cversion, list[0].Icon, 0);
                        if (sp != null)
                        {
                            GameObject obj2 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods.ab", "CustomNod.prefab");
                            obj2 = GameObject.Instantiate(obj2, parent.content);
                            var view2 = CreateChildView<KeyWordNod>(obj2);
                            view2.SetData(showName, ac, sp);
                            keyWordList.Add(view2);
                            break;
                        }
                    }

                    GameObject obj1 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/keywordnods.ab", type + ".prefab");
                    if (obj1 != null)
                    {
                        obj1 = GameObject.Instantiate(obj1, parent.content);
                        var view1 = CreateChildView<KeyWordNod>(obj1);
                        view1.SetData(showName, ac);
                        keyWordList.Add(view1);
                    }

                    break;
            }
        }


        /// <summary>
        /// Kills both running sequences so two fades never drive the overlay at once. It then fades
        /// the overlay from clear to opaque over Anitime (instant by default), hides the overlay,
        /// sets IsShow to false when isHide is set, and invokes ac.
        /// </summary>
        public void HideAni(Action ac = null, float Anitime = 0, bool isHide = false)
        {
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
            quenceHideAni.Join(AniBgCanvas.DOFade(1f, Anitime));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                if (isHide)
                    IsShow = false;
                ac?.Invoke();
            });
            quenceHideAni.Play();
        }
        /// <summary>
        /// These two sequences are shared by HideAni, ChangeUIFX and StartShowView, and each of
        /// those kills both before starting its own.
        /// </summary>
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        /// <summary>
        /// Same reveal as StartShowView but over 0.3 seconds, with no guide check and no tab click.
        /// </summary>
        private void ChangeUIFX()
        {

            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }

            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;

            quenceShowAni.Join(AniBgCanvas.DOFade(0f, 0.3f));
            quenceShowAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
            });
            quenceShowAni.Play();
        }
        
        /// <summary>
        /// DOComplete jumps any running tween on this group to its end, so the new fade starts from
        /// a settled alpha. An inactive pane fades in 0 seconds. For example, on the first click
        /// with both panes hidden, the rebuild runs almost at once.
        /// </summary>
        private void ImageAndTextFade(CanvasGroup canvasGroup, Action ac = null)
        {
            canvasGroup.DOComplete();
            canvasGroup.DOFade(0, canvasGroup.gameObject.activeSelf ? 0.2f : 0f).SetEase(Ease.InOutQuart).onComplete += () =>
            {
                canvasGroup.gameObject.SetActive(false);
                ac?.Invoke();
            };
        }

        /// <summary>
        /// Activates the pane, resets alpha to 0 and fades to fully visible over 0.2 seconds.
        /// </summary>
        private void ImageAndTextShow(CanvasGroup canvasGroup)
        {
            canvasGroup.DOComplete();
            canvasGroup.gameObject.SetActive(true);
            canvasGroup.alpha = 0;

            canvasGroup.DOFade(1, 0.2f).SetEase(Ease.InOutQuart);
        }

        /// <summary>
        /// Fades the opaque overlay away over 0.5 seconds. When the fade ends, guide 8 is opened
        /// once if it is not yet in PlayGuideDic and strpid is at least 10086; it is then recorded
        /// locally and reported as complete. The tab click at the end runs at once, while the
        /// overlay is still fading.
        /// </summary>
        public void StartShowView()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }

            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;

            quenceShowAni.Join(AniBgCanvas.DOFade(0f, 0.5f));
            quenceShowAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                //如果没有引导
                if (!GameStaticData.PlayGuideDic.ContainsKey(8) && GameStaticData.strpid >= 10086)
                {
                    MainHallPanelController.Instance.OpenFunctionGuideView(8);
                    GameStaticData.PlayGuideDic.Add(8, 1);
                    LoginRegisterPanelControler.Instance.SendCompleteGuide(8);
                }
            });
            quenceShowAni.Play();
            woBtn.button.onClick.Invoke();
        }
        //将内容填充进nod
        private void CreateKeywordTreeNod()
        {
            // Lays out the keyword tree the same way DealData lays out the world-outline tree:
            // each group title is followed by its nodes as siblings.
            GameObject titleObj = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/treenods/TreeTitle.prefab");
            GameObject nodObj = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/treenods/TreeNod_newphone.prefab");


            foreach (var item in keywordSorts)
            {
                GameObject titleVObj = GameObject.Instantiate(titleObj, KeywordRect.content);
                TreeTitle treeTitle = CreateChildView<TreeTitle>(titleVObj);
                initTreeTitleList.Add(treeTitle);
                treeTitle.SetData(item.Value);

                for (int i = 0; i < item.Value.keywordNods.Count; i++)
                {
                    GameObject nodVobj = GameObject.Instantiate(nodObj, KeywordRect.content);
                    TreeNodPhone treeNod = CreateChildView<TreeNodPhone>(nodVobj);
                    // Mirror of the world-outline click. It selects this keyword node, clears the
                    // world-outline selection, fades out the active pane, rebuilds with
                    // RefreshByKeyword and fades in kwCG.
                    treeNod.SetData(item.Value.keywordNods[i], () =>
                    {
                        this.treeNod .Basic = treeNod;
                        treeWONod.Basic = null;
                        CanvasGroup cg = null;
                        if (kwCG.gameObject.activeSelf)
                        {
                            cg = kwCG;
                        }
                        else
                        {
                            cg = woCG;
                        }
                        ImageAndTextFade(cg, () =>
                        {
                            RefreshByKeyword(treeNod.data);
                            ImageAndTextShow(kwCG);
                        });

                    }
                    );

                    treeTitle.AddNod(treeNod);
                    treeNod.OnDeselect();
                }
                // Keyword groups also start expanded.
                treeTitle.isExpand .Basic = true;
            }
        }

        /// <summary>
        /// Closes with a 0.5 second fade to opaque, sets IsShow to false, then invokes ac.
        /// </summary>
        public void CloseTab(Action ac = null)
        {
            HideAni(ac, 0.5f, true);
        }

        /// <summary>
        /// Handler for selectedTreeNod. It calls DeSelected on the old node and OnSelected on the
        /// new one, skipping either side when it is null.
        /// </summary>
        private void OnSelectedChange(IndexNod before, IndexNod after)
        {
            if (before != null)
            {
                before.DeSelected();
            }
            if (after != null)
            {
                after.OnSelected();
            }
        }

        /// <summary>
        /// One keyword group: all nodes that share a Sort value. name is taken from the first row
        /// of the node that created the group.
        /// </summary>
        public class KeywordSort
        {
            public string name;
            public List<KeywordNod> keywordNods = new List<KeywordNod>();

            public KeywordSort(KeywordNod nod)
            {
                name = nod.keywords[0].Sort;
                keywordNods.Add(nod);
            }

            /// <summary>
            /// Merges by Name. For example, two rows named the same within one Sort become a single
            /// tree node whose keywords list holds both rows as paragraphs.
            /// </summary>
            public void AddNod(GameStaticData.Keyword keyword)
            {
                KeywordNod nod = keywordNods.Find(p => p.keywords[0].Name == keyword.Name);
                if (nod != null)
                {
                    nod.keywords.Add(keyword);
                }
                else
                {
                    keywordNods.Add(new KeywordNod(keyword));
                }
            }

        }

        /// <summary>
        /// All keyword rows with the same Name in one group. Its first row supplies the group's
        /// name and the SortOrder used for ordering.
        /// </summary>
        public class KeywordNod
        {
            public List<GameStaticData.Keyword> keywords = new List<GameStaticData.Keyword>();
            public KeywordNod(GameStaticData.Keyword keyword)
            {
                keywords.Add(keyword);
            }
        }
    }
}
