/*
 * Drives a world-lore browsing panel. It looks up its widgets by path and wires up the controls:
 * arrow buttons page a keyword strip and a list of main images, while category toggles and a name
 * search filter a list of index nodes. DOTween sequences fade a cover canvas in and out when the
 * panel is shown or closed. OnInit must run first, because the handlers and the animation methods
 * read the fields that CombineButton fills, and OnInit leaves the panel inactive. The current
 * filter lives in the selected holder, and its change callback OnSelectButtonChanged decides which
 * index nodes stay active. WorldoutlineSort and WorldoutlineNod group outline records first by
 * parent name and then by title.
 */
using System.Collections.Generic;
using Lorlania;
using Zero;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using TMPro;
using DG.Tweening;

namespace GalneDor
{
    public class WorldoutlineController : BrinoVex.AView
    {
        /// <summary>
        /// Set to the most recent instance in OnInit, so it stays null until a panel has been
        /// initialised.
        /// </summary>
        public static WorldoutlineController Self;
        private List<MainContentView> mainContentInit = new List<MainContentView>();
        private List<GameObject> keyWordInit = new List<GameObject>();
        private List<Sprite> mainImgList = new List<Sprite>();
        private List<KeyWordNod> keyWordList = new List<KeyWordNod>();
        private List<MainTittle> mainTittleList = new List<MainTittle>();
        /// <summary>
        /// Maps a category name to the icon sprite loaded for it in OnInit; Dictionary.Add throws
        /// on a repeated key, so OnInit can fill it only once per instance.
        /// </summary>
        private Dictionary<string, Sprite> sort2typeDic = new Dictionary<string, Sprite>();
        private List<RelativeCard> relativeCardList = new List<RelativeCard>();
        private List<IndexNod> indexNods = new List<IndexNod>();

        private GameObject MainContent;
        private ScrollRect relativedRect;
        private RectTransform KeyContent;
        private ScrollRect treeRect;
        private Button KeyLeft;
        private Button KeyRight;
        private Button mainLeft;
        private Button mainRight;
        private Text chapterTitle;
        private Text nameTitle;
        private Image mainImage;
        private Image sortImage;
        private Image SelectLight;
        private Button HeroSelect;
        private Button GeographySelect;
        private Button EventSelect;
        private Button MankindSelect;
        private TMP_InputField inputField;
        private Button InputOk;

        private ScrollRect KeyRect;

        /// <summary>
        /// Index into mainImgList of the image now shown; the main arrows keep it within 0 .. Count
        /// - 1 by hiding themselves at each end.
        /// </summary>
        private int spriteIndex = 0;
        public System.Action EnableAc;

        /// <summary>
        /// Holds the active category button, or null when no category filter is on;
        /// OnSelectButtonChanged is registered as its change action.
        /// </summary>
        private BasicListenerUtils<Button> selected = new BasicListenerUtils<Button>();
        private BasicListenerUtils<IndexNod> selectedTreeNod = new BasicListenerUtils<IndexNod>();
        /// <summary>
        /// Maps each of the four category buttons to the category string passed to
        /// IndexNod.SortBySort.
        /// </summary>
        private Dictionary<Button, string> button2str = new Dictionary<Button, string>();
        public CanvasGroup AniBgCanvas;

        /// <summary>
        /// Only one show and one hide sequence exist at a time; each starter kills both before
        /// building its own, so two tweens never drive AniBgCanvas.alpha together.
        /// </summary>
        Sequence quenceShowAni;
        Sequence quenceHideAni;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Must run before anything below, since it fills the button, content and image fields
            // the rest of OnInit reads.
            CombineButton();

            // Both strips start at their first position, so there is nothing to page back to.
            KeyLeft.gameObject.SetActive(false);
            mainLeft.gameObject.SetActive(false);
            Self = this;
            if (mainImgList.Count < 2)
            {
                mainRight.gameObject.SetActive(false);
            }
            // Each keyword slot is 122 units wide and five fit in view, so the right arrow stays
            // only if one step would still lie within the strip. With 5 children at x 0, 0 > -122
            // is true and the arrow hides; with 6 children, -122 > -122 is false and it stays.
            if ((KeyContent.transform.childCount - 5) * (-122) > KeyContent.transform.localPosition.x - 122)
            {
                KeyRight.gameObject.SetActive(false);
            }
            sort2typeDic.Add("Hero", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline.ab", "img_worldview_cardicon04.png"));
            sort2typeDic.Add("Mankind", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline.ab", "img_worldview_cardicon01.png"));
            sort2typeDic.Add("Event", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline.ab", "img_worldview_cardicon02.png"));
            sort2typeDic.Add("Geography", ResMgr.Ins.Load<Sprite>("ui_art/worldoutline.ab", "img_worldview_cardicon03.png"));
            sort2typeDic.Add("至高城", null);
            DealData();
            // The panel is set up but left inactive; StartShowView only animates the cover and
            // does not activate the panel itself.
            gameObject.SetActive(false);
        }
        protected override void OnEnable()
        {
            base.OnEnable();
        }
        private void CombineButton()
        {
            AniBgCanvas = this.FindChild<CanvasGroup>("AniBg");
            MainContent = FindChild("MainStory/Viewport/Content");
            KeyContent = this.FindChild<RectTransform>("MainStory/Viewport/Content/KeyWordBar/KeyWords/Viewport/Content");
            KeyLeft = this.FindChild<Button>("MainStory/Viewport/Content/KeyWordBar/KeyLeft");
            KeyRight = this.FindChild<Button>("MainStory/Viewport/Content/KeyWordBar/KeyRight");

            mainLeft = this.FindChild<Button>("Left");
            mainRight = this.FindChild<Button>("Right");
            chapterTitle = this.FindChild<Text>("MainStory/Viewport/Content/MainTitleBar/chaptertitle");
            nameTitle = this.FindChild<Text>("MainStory/Viewport/Content/MainTitleBar/nametitle");
            mainImage = this.FindChild<Image>("MainImage");
            sortImage = this.FindChild<Image>("MainStory/Viewport/Content/MainTitleBar/SortImg");
            relativedRect = this.FindChild<ScrollRect>("MainStory/Viewport/Content/MainTitleBar/RelativeCards");
            treeRect = this.FindChild<ScrollRect>("TreeList");
            HeroSelect = this.FindChild<Button>("SelectBar/Hero");
            MankindSelect = this.FindChild<Button>("SelectBar/Mankind");
            EventSelect = this.FindChild<Button>("SelectBar/Event");
            GeographySelect = this.FindChild<Button>("SelectBar/Geography");
            inputField = this.FindChild<TMP_InputField>("SelectBar/InputImg/InputField (TMP)");
            InputOk = this.FindChild<Button>("SelectBar/InputOk");
            SelectLight = this.FindChild<Image>("SelectBar/SelectLight");
            KeyRect = this.FindChild<ScrollRect>("MainStory/Viewport/Content/KeyWordBar/KeyWords");

            button2str.Add(HeroSelect, "Hero");
            button2str.Add(MankindSelect, "Mankind");
            button2str.Add(EventSelect, "Event");
            button2str.Add(GeographySelect, "Geography");

            // The highlight appears only after a category is picked in OnSelectButtonChanged.
            SelectLight.gameObject.SetActive(false);
            //点击侧边关键词右按钮
            this.KeyRight.onClick.AddListener(() =>
            {

                AudioDeviceData.PalyAudioEffect("1", "3");
                // Finishes any running slide first, so localPosition is the end of the last step
                // rather than a mid-tween value; otherwise quick clicks would page by uneven
                // amounts.
                KeyContent.transform.DOComplete();
                // Pages only while slots beyond the visible five remain to the right. With 8
                // children the limit is (8-5)*-122 = -366, so from x 0 the strip steps to -122,
                // then -244, then -366.
                if ((KeyContent.transform.childCount - 5) * (-122) <= KeyContent.transform.localPosition.x - 122)
                {
                    KeyContent.transform.DOLocalMoveX(KeyContent.transform.localPosition.x - 122, 0.2f);
                    KeyLeft.gameObject.SetActive(true);

                    // The test uses the x from before the move, hence two steps. At x -244 the
                    // move lands on -366, and -366 > -488 hides the arrow; at x -122 the check
                    // -366 > -366 fails and the arrow stays.
                    if ((KeyContent.transform.childCount - 5) * (-122) > KeyContent.transform.localPosition.x - 122 * 2)
                    {
                        KeyRight.gameObject.SetActive(false);
                    }
                }

            });
            //点击侧边关键词左按钮
            this.KeyLeft.onClick.AddListener(() =>
            {

                AudioDeviceData.PalyAudioEffect("1", "3");
                KeyContent.transform.DOComplete();
                // Pages back while one more step keeps x below 10; the 10-unit margin absorbs
                // float drift around the rest position of 0.
                if (KeyContent.transform.localPosition.x + 122 < 10)
                {
                    KeyContent.transform.DOLocalMoveX(KeyContent.transform.localPosition.x + 122, 0.2f);
                    KeyRight.gameObject.SetActive(true);
                    // Also uses the x from before the move. From -122 the strip returns to 0, and
                    // -122 + 244 = 122 > 10 hides the left arrow; from -244 the sum is 0, which is
                    // not above 10, so the arrow stays.
                    if (KeyContent.transform.localPosition.x + 122 * 2 > 10)
                    {
                        KeyLeft.gameObject.SetActive(false);
                    }
                }


            });
            this.mainRight.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");

                // Stepping forward always leaves an earlier image to return to, so the left arrow
                // is shown again.
                mainLeft.gameObject.SetActive(true);
                spriteIndex += 1;
                mainImage.sprite = mainImgList[spriteIndex];

                // This compares against Count - 1, so the arrow hides on the last image.
                if (spriteIndex == mainImgList.Count - 1) 
                {

                    mainRight.gameObject.SetActive(false);
                }
            });

            //主界面中左侧按钮添加侦听事件
            this.mainLeft.onClick.AddListener(() =>
            {

                AudioDeviceData.PalyAudioEffect("1", "3");


                // Mirrors the right arrow: stepping back leaves a later image to return to, and
                // this arrow hides at index 0 so the index never goes negative.
                mainRight.gameObject.SetActive(true);
                spriteIndex -= 1;
                mainImage.sprite = mainImgList[spriteIndex];

                if (spriteIndex == 0)
                {
                    mainLeft.gameObject.SetActive(false);
                }
            });



            // Each category button below writes selected.Basic; the registered callback receives
            // the old and new button.
            selected.AddAction(OnSelectButtonChanged);
            HeroSelect.onClick.AddListener(() =>
            {

                AudioDeviceData.PalyAudioEffect("1", "3");
                // Acts as a toggle: a first click makes Hero the filter, and clicking it again
                // while it is active sets the filter to null, which lifts it. The other three
                // buttons behave the same way.
                if (selected.Basic != HeroSelect)
                {
                    selected.Basic = HeroSelect;
                }
                else
                {
                    selected.Basic = null;
                }


            });
            MankindSelect.onClick.AddListener(() =>
            {

                AudioDeviceData.PalyAudioEffect("1", "3");
                if (selected.Basic != MankindSelect)
                {
                    selected.Basic = MankindSelect;
                }
                else
                {
                    selected.Basic = null;
                }
            });
            EventSelect.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (selected.Basic != EventSelect)
                {
                    selected.Basic = EventSelect;
                }
                else
                {
                    selected.Basic = null;
                }

            });
            GeographySelect.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (selected.Basic != GeographySelect)
                {
                    selected.Basic = GeographySelect;
                }
                else
                {
                    selected.Basic = null;
                }

            });
            InputOk.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Blank input, including whitespace only, shows every index node; otherwise a node
                // stays active only if SortByName accepts the text.
                if (string.IsNullOrEmpty(inputField.text) || string.IsNullOrWhiteSpace(inputField.text))
                {
                    for (int i = 0; i < indexNods.Count; i++)
                    {
                        indexNods[i].gameObject.SetActive(true);
                    }
                }
                else
                {
                    for (int i = 0; i < indexNods.Count; i++)
                    {
                        if (indexNods[i].SortByName(inputField.text))
                        {
                            indexNods[i].gameObject.SetActive(true);
                        }
                        else
                        {
                            indexNods[i].gameObject.SetActive(false);
                        }
                    }
                }

                // The box is cleared after each search, so pressing OK again without typing
                // restores all nodes.
                inputField.text = string.Empty;
            });
        }
        public void RefreshUI()
        {
        }
        private void DealData()
        {
        }

        /// <summary>
        /// Builds one keyword chip under KeyContent, which raises the child count that the paging
        /// arrows measure. Hero and Mankind nodes use the icon of a card whose cardname equals
        /// showName; Geography and Event nodes use an image named spriteName. When that sprite is
        /// found, the generic CustomNod prefab shows it. Otherwise the type's own prefab (type +
        /// ".prefab") is used without a sprite. Unknown types add nothing.
        /// </summary>
        private void InitKeyNod(string type, string showName, string spriteName, System.Action ac)
        {

            switch (type)
            {
                case "HeroNod":
                    //先在数据库查询有没有该卡牌
                    var indecs = GameStaticData.db.Query<Card>("SELECT * FROM card WHERE (cardname = ?);", showName);

                    // Only the first matching card row is used; zero rows or a null icon fall
                    // through to the plain prefab.
                    if (indecs.Count > 0)
                    {
                        var headIcon = CardDataTool.GetCardIcon<Sprite>(indecs[0].Cversion, indecs[0].Icon);

                        if (headIcon != null)
                        {
                            GameObject Node1 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel/keywordnods.ab", "CustomNod.prefab");

                            Node1 = UnityEngine.Object.Instantiate(Node1, KeyContent.transform);

                            KeyWordNod nod = this.CreateChildView<KeyWordNod>(Node1);
                            nod.SetData(showName, ac, headIcon);
                            keyWordList.Add(nod);
                            // Returns so the fallback prefab below is not created as a second
                            // chip.
                            return;
                        }
                    }

                    GameObject Node2 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel/keywordnods.ab", type + ".prefab");


                    // If the type prefab cannot be loaded, no chip is made and keyWordList is
                    // unchanged.
                    if (Node2 != null)
                    {
                        Node2 = UnityEngine.Object.Instantiate(Node2, KeyContent.transform);

                        KeyWordNod nod = this.CreateChildView<KeyWordNod>(Node2);
                        nod.SetData(showName, ac);
                        keyWordList.Add(nod);
                    }
                    break;
                case "GeographyNod":

                    //临时方块图片
                    Sprite sp2 = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/extendedimage.ab", spriteName + ".png");


                    // With an image found, the generic prefab shows it and the method stops;
                    // otherwise it falls back to GeographyNod.prefab.
                    if (sp2 != null)
                    {
                        GameObject Node1 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel/keywordnods.ab", "CustomNod.prefab");

                        Node1 = UnityEngine.Object.Instantiate(Node1, KeyContent.transform);

                        KeyWordNod nod = this.CreateChildView<KeyWordNod>(Node1);
                        nod.SetData(showName, ac, sp2);
                        keyWordList.Add(nod);
                        return;
                    }

                    GameObject Node3 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel/keywordnods.ab", type + ".prefab");


                    if (Node3 != null)
                    {
                        Node3 = UnityEngine.Object.Instantiate(Node3, KeyContent.transform);

                        KeyWordNod nod = this.CreateChildView<KeyWordNod>(Node3);
                        nod.SetData(showName, ac);
                        keyWordList.Add(nod);
                    }
                    break;
                case "EventNod":

                    //临时方块图片
                    Sprite sp3 = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline/extendedimage.ab", spriteName + ".png");


                    // Same image-or-prefab choice as the geography case, with EventNod.prefab as
                    // the fallback.
                    if (sp3 != null)
                    {
                        GameObject Node1 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel/keywordnods.ab", "CustomNod.prefab");

                        Node1 = UnityEngine.Object.Instantiate(Node1, KeyContent.transform);

                        KeyWordNod nod = this.CreateChildView<KeyWordNod>(Node1);
                        nod.SetData(showName, ac, sp3);
                        keyWordList.Add(nod);
                        return;
                    }

                    GameObject Node4 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel/keywordnods.ab", type + ".prefab");


                    if (Node4 != null)
                    {
                        Node4 = UnityEngine.Object.Instantiate(Node4, KeyContent.transform);

                        KeyWordNod nod = this.CreateChildView<KeyWordNod>(Node4);
                        nod.SetData(showName, ac);
                        keyWordList.Add(nod);
                    }
                    break;
                case "MankindNod":

                    //先在数据库查询有没有该卡牌
                    var indecs2 = GameStaticData.db.Query<Card>("SELECT * FROM card WHERE (cardname = ?);", showName);

                    // Same card lookup as the hero case, falling back to MankindNod.prefab.
                    if (indecs2.Count > 0)
                    {
                        var headIcon = CardDataTool.GetCardIcon<Sprite>(indecs2[0].Cversion, indecs2[0].Icon);

                        if (headIcon != null)
                        {
                            GameObject Node1 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel/keywordnods.ab", "CustomNod.prefab");

                            Node1 = UnityEngine.Object.Instantiate(Node1, KeyContent.transform);

                            KeyWordNod nod = this.CreateChildView<KeyWordNod>(Node1);
                            nod.SetData(showName, ac, headIcon);
                            keyWordList.Add(nod);
                            return;
                        }
                    }

                    GameObject Node5 = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel/keywordnods.ab", type + ".prefab");

                    if (Node5 != null)
                    {
                        Node5 = UnityEngine.Object.Instantiate(Node5, KeyContent.transform);

                        KeyWordNod nod = this.CreateChildView<KeyWordNod>(Node5);
                        nod.SetData(showName, ac);
                        keyWordList.Add(nod);
                    }
                    break;
                default:
                    break;
            }


        }


        /// <summary>
        /// 隐藏动画
        /// </summary>
        public void HideAni(System.Action ac = null, float Anitime = 0, bool isHide = false)
        {
            // Killing both sequences stops a running show fade from fighting this one over the
            // cover's alpha.
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            quenceHideAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            // The cover fades from transparent to opaque over Anitime; with the default of 0 the
            // fade completes at once.
            AniBgCanvas.alpha = 0;
            quenceHideAni.Join(AniBgCanvas.DOFade(1, Anitime));
            // Runs after the fade. It hides the cover and, when isHide is set, deactivates the
            // panel and clears IsShow before calling ac, so ac sees the panel already closed.
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                if (isHide)
                {
                    gameObject.SetActive(false);
                    IsShow = false;
                }

                if (ac != null)
                {
                    ac();
                }
            });
            quenceHideAni.Play();
        }
        /// <summary>
        /// 开始界面
        /// </summary>
        private void ChangeUIFX()
        {
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            quenceShowAni = DOTween.Sequence();

            // Reverse of HideAni: the cover starts opaque and fades out over 0.3 s to uncover the
            // panel, then is switched off.
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.3f));
            quenceShowAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
            });
            quenceShowAni.Play();
        }

        //带图的渐变消失
        private void ImageAndTextFade(System.Action ac = null)
        {
            // Gathers every Image under the related-card list, the keyword strip and the main
            // content, plus the sort icon, the four arrows and the main image. All of them and the
            // TMP texts then fade to alpha 0 over 0.2 s.
            List<Image> ImageList = new List<Image>();
            List<TextMeshProUGUI> TextList = new List<TextMeshProUGUI>();

            ImageList.AddRange(relativedRect.content.GetComponentsInChildren<Image>());
            ImageList.AddRange(KeyContent.GetComponentsInChildren<Image>());
            ImageList.AddRange(MainContent.GetComponentsInChildren<Image>());
            ImageList.Add(sortImage);
            ImageList.Add(KeyLeft.image);
            ImageList.Add(KeyRight.image);
            ImageList.Add(mainLeft.image);
            ImageList.Add(mainRight.image);
            ImageList.Add(mainImage);
            // The two scroll-view background images are taken out, so their frames stay visible
            // while the content fades.
            ImageList.Remove(relativedRect.GetComponent<Image>());
            ImageList.Remove(KeyRect.GetComponent<Image>());

            TextList.AddRange(KeyContent.GetComponentsInChildren<TextMeshProUGUI>());
            TextList.AddRange(MainContent.GetComponentsInChildren<TextMeshProUGUI>());

            for (int i = 0; i < ImageList.Count; i++)
            {
                // DOComplete first jumps any running fade to its end, so a fade started right
                // after ImageAndTextShow begins from full alpha.
                ImageList[i].DOComplete();
                ImageList[i].DOFade(0, 0.2f);
            }
            for (int i = 0; i < TextList.Count; i++)
            {
                TextList[i].DOComplete();
                TextList[i].DOFade(0, 0.2f);
            }

            nameTitle.DOComplete();
            nameTitle.DOFade(0, 0.2f);
            chapterTitle.DOComplete();
            // ac hangs on the chapter title's fade only; every fade here lasts 0.2 s, so it runs
            // as the whole fade ends.
            chapterTitle.DOFade(0, 0.2f).onComplete += () =>
            {
                if (ac != null)
                {
                    ac();
                }
            };
        }

        /// <summary>
        /// Fades the same set of elements as ImageAndTextFade back to alpha 1; nothing is called on
        /// completion.
        /// </summary>
        private void ImageAndTextShow()
        {
            List<Image> ImageList = new List<Image>();
            List<TextMeshProUGUI> TextList = new List<TextMeshProUGUI>();

            ImageList.AddRange(relativedRect.content.GetComponentsInChildren<Image>());
            ImageList.AddRange(KeyContent.GetComponentsInChildren<Image>());
            ImageList.AddRange(MainContent.GetComponentsInChildren<Image>());
            ImageList.Add(sortImage);
            ImageList.Add(KeyLeft.image);
            ImageList.Add(KeyRight.image);
            ImageList.Add(mainLeft.image);
            ImageList.Add(mainRight.image);
            ImageList.Add(mainImage);
            ImageList.Remove(relativedRect.GetComponent<Image>());
            ImageList.Remove(KeyRect.GetComponent<Image>());

            TextList.AddRange(KeyContent.GetComponentsInChildren<TextMeshProUGUI>());
            TextList.AddRange(MainContent.GetComponentsInChildren<TextMeshProUGUI>());

            for (int i = 0; i < ImageList.Count; i++)
            {
                ImageList[i].DOComplete();
                ImageList[i].DOFade(1, 0.2f);
            }
            for (int i = 0; i < TextList.Count; i++)
            {
                TextList[i].DOComplete();
                TextList[i].DOFade(1, 0.2f);
            }

            nameTitle.DOComplete();
            nameTitle.DOFade(1, 0.2f);
            chapterTitle.DOComplete();
            chapterTitle.DOFade(1, 0.2f);
        }

        /// <summary>
        /// Sets IsShow and puts the cover up at full alpha, then fades it out over 0.5 s, slower
        /// than ChangeUIFX.
        /// </summary>
        public void StartShowView()
        {
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.AppendCallback(() => 
            {
                AniBgCanvas.gameObject.SetActive(false);
                // Shows function guide 8 at most once: the id is added to PlayGuideDic and
                // reported as completed, so the ContainsKey test fails on later openings. The
                // guide also requires GameStaticData.strpid to be at least the threshold shown.
                if (!GameStaticData.PlayGuideDic.ContainsKey(8) && GameStaticData.strpid >= 10086)
                {
                    MainHallPanelController.Instance.OpenFunctionGuideView(8);

                    GameStaticData.PlayGuideDic.Add(8, 1);
                    LoginRegisterPanelControler.Instance.SendCompleteGuide(8);
                }
            });
            quenceShowAni.Play();
        }
        /// <summary>
        /// 点击刷新
        /// </summary>
        public void ClickRefresh()
        {
        }

        public void ClickRefreshByName(string name)
        {
        }

        /// <summary>
        /// Gets the previous and the new filter button; only the new one matters here. With null,
        /// every index node is shown and the highlight is hidden. Otherwise the highlight moves to
        /// the button's position, keeping its own rotation, and only nodes that accept the button's
        /// category in SortBySort stay active.
        /// </summary>
        public void OnSelectButtonChanged(Button from, Button to)
        {
            if (to == null)
            {
                SelectLight.gameObject.SetActive(false);
                for (int i = 0; i < indexNods.Count; i++)
                {
                    indexNods[i].gameObject.SetActive(true);
                }
            }
            else
            {
                SelectLight.gameObject.SetActive(true);
                SelectLight.transform.SetPositionAndRotation(to.transform.position, SelectLight.transform.rotation);
                for (int i = 0; i < indexNods.Count; i++)
                {
                    // button2str holds only the four category buttons, and those are the only
                    // buttons the handlers above put into selected.
                    if (indexNods[i].SortBySort(button2str[to]))
                    {
                        indexNods[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        indexNods[i].gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Closing uses the hide sequence with a 0.5 s fade and isHide set, so the panel is
        /// deactivated before ac runs.
        /// </summary>
        public void CloseTab(System.Action ac=null)
        {
            HideAni(ac, 0.5f,true);
        }
    }

    /// <summary>
    /// Groups outline nodes under one parent name, with one WorldoutlineNod for each distinct
    /// title.
    /// </summary>
    public class WorldoutlineSort
    {
        public string name;
        public List<WorldoutlineNod> childNods = new List<WorldoutlineNod>();
        public WorldoutlineSort(WorldoutlineNod childNod)
        {
            // The name comes from the first record's Parent, so childNod must already hold a
            // record; WorldoutlineNod's constructor ensures that.
            name = childNod.dataList[0].Parent;
            childNods.Add(childNod);
        }

        public void AddNod(GameStaticData.Worldoutline outline)
        {
            // Linear search on the title of each node's first record. A matching title appends the
            // record to that node, so records with equal titles share one node; otherwise a new
            // node is started.
            WorldoutlineNod nod = childNods.Find(new System.Predicate<WorldoutlineNod>((WorldoutlineNod p) => { return p.dataList[0].Title == outline.Title; }));
            if (nod != null)
            {
                nod.dataList.Add(outline);
            }
            else
            {
                childNods.Add(new WorldoutlineNod(outline));
            }
        }
    }

    /// <summary>
    /// Holds the outline records that share one title; the constructor seeds it with the first
    /// record, so dataList is never empty when built this way.
    /// </summary>
    public class WorldoutlineNod
    {
        public List<GameStaticData.Worldoutline> dataList = new List<GameStaticData.Worldoutline>();
        public WorldoutlineNod(GameStaticData.Worldoutline outline)
        {
            dataList.Add(outline);
        }
    }
}
