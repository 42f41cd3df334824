/*
 * Drives a two-tab combat record panel: one tab pages through the player's game log from the
 * server, and the other pages through favourite recordings merged with locally stored ones. OnInit
 * looks up the child widgets, captures their resting positions, wires the buttons and registers
 * the network reply handlers, in that order. A tab button or page arrow sends a request and, on
 * the reply, the grid of record items is faded out, destroyed and rebuilt from prefab instances.
 * The tab flag isOpenBtn1, the page indexes and the RoomId-to-item map are shared between the
 * click handlers and the reply handlers, so a reply only builds items if its tab is still the
 * selected one. The slide and fade show and hide animations move the panels relative to the
 * captured positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DG.Tweening;
using Google.Protobuf;
using GalneDor;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Image = UnityEngine.UI.Image;

public class recordPanelController : AView
{
    /// <summary>
    /// Set in OnEnable, and read by the button handlers and StartShowView to get or set the tab
    /// flag.
    /// </summary>
    public static recordPanelController Instance;

    public RectTransform backBgRect;
    public RectTransform backScrollRect;
    /// <summary>
    /// Resting anchored positions, captured in OnInitData; the show and hide animations offset from
    /// these values, so they must be captured before any animation runs.
    /// </summary>
    public Vector2 backBgRectVec;
    public Vector2 backScrollRectVec;

    public RectTransform leftClickRect;
    public CanvasGroup leftGoCanvas;
    public Vector2 leftClickRectVec;


    /// <summary>
    /// Page size: the game log request asks for this many entries, and both tabs divide their
    /// totals by it to get page counts and slice bounds.
    /// </summary>
    public int Count = 40;

    public Text TotalTimesNum;
    public Text SeasonTimesNum;
    public Text TwentyWinningRateNum;
    public Text SeasonWinningRateNum;

    public Image ico;

    public Button btn1;
    public Button btn2;

    public Transform ShowBtn1;
    public Transform HideBtn1;
    public Transform ShowBtn2;
    public Transform HideBtn2;

    public TextMeshProUGUI btnTxt1;
    public TextMeshProUGUI btnTxt2;
    public TextMeshProUGUI btnTxt3;
    public TextMeshProUGUI btnTxt4;

    public Text txt1;
    public Text txt2;
    public Text txt3;
    public Text txt4;

    public Transform Grid;
    public CanvasGroup gridCanvas;

    public Button leftbtn;
    public Button rightbtn;


    /// <summary>
    /// True while the game log tab is selected, false for the favourite/playback tab; reply
    /// handlers check it before building items.
    /// </summary>
    public bool isOpenBtn1 = true;

    /// <summary>
    /// Zero-based page number on the game log tab; CountIndex is that tab's page count, which is
    /// the upper bound for the right arrow.
    /// </summary>
    public int FromIndex;
    public int CountIndex;

    /// <summary>
    /// Zero-based page number and page count on the playback tab, where paging is done on the
    /// client over gameplaybacklist.
    /// </summary>
    public int FromIndexPlayback;
    public int CountIndexPlayback;

    /// <summary>
    /// Instances currently parented under Grid; an empty list tells the reply handlers to build at
    /// once instead of fading out and destroying first.
    /// </summary>
    private List<GameObject> gridgameObjects = new List<GameObject>();

    private Dictionary<string, recorditemController> recorditems
        = new Dictionary<string, recorditemController>();

    /// <summary>
    /// Favourite logs plus local recordings keyed by RoomId, re-sorted by GameEndTime on each
    /// favourite reply and indexed by position to build one page.
    /// </summary>
    private Dictionary<string, GameLog> gameplaybacklist
        = new Dictionary<string, GameLog>();

    /// <summary>
    /// Kept so that starting either animation can kill whichever one is still running.
    /// </summary>
    private Sequence quenceShowAni;
    private Sequence quenceHideAni;



    // Once: the panel is hidden and shown again each time the record tab is chosen.
    protected override void OnInit(object data)
    {
        base.OnInit(data);
        this.FindElement();
        this.OnInitData();
        this.ReceiveMessage();
    }

    /// <summary>
    /// Instance is reassigned on each enable, so the static always points at the most recently
    /// enabled panel.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        Instance = this;
    }

    #region 界面初始化 相关
    /// <summary>
    /// The paths are fixed child paths in the panel prefab; OnInitData dereferences these results,
    /// so it must run after this method.
    /// </summary>
    public void FindElement()
    {
        backBgRect = this.FindChild<RectTransform>("right/items/back");
        backScrollRect = this.FindChild<RectTransform>("right/items/ScrollView");

        leftClickRect = this.FindChild<RectTransform>("left/clickbg");
        leftGoCanvas = this.FindChild<CanvasGroup>("left/gameobjectBg");
        ico = this.FindChild<Image>("left/headImg");
        TotalTimesNum = this.FindChild<Text>("left/gameobjectBg/TotalTimes/Num");
        SeasonTimesNum = this.FindChild<Text>("left/gameobjectBg/SeasonTimes/Num");
        TwentyWinningRateNum = this.FindChild<Text>("left/gameobjectBg/TwentyWinningRate/Num");
        SeasonWinningRateNum = this.FindChild<Text>("left/gameobjectBg/SeasonWinningRate/Num");

        ShowBtn1 = this.FindChild<Transform>("left/clickbg/btn1/show");
        HideBtn1 = this.FindChild<Transform>("left/clickbg/btn1/hide");
        ShowBtn2 = this.FindChild<Transform>("left/clickbg/btn2/show");
        HideBtn2 = this.FindChild<Transform>("left/clickbg/btn2/hide");

        btn1 = this.FindChild<Button>("left/clickbg/btn1");
        btn2 = this.FindChild<Button>("left/clickbg/btn2");

        Grid = this.FindChild<Transform>("right/items/ScrollView/Viewport/grid");
        gridCanvas = Grid.GetComponent<CanvasGroup>();

        leftbtn = this.FindChild<Button>("right/leftbtn");
        rightbtn = this.FindChild<Button>("right/rightbtn");

        btnTxt1 = this.FindChild<TextMeshProUGUI>("left/clickbg/btn1/show/Text (TMP) (1)");
        btnTxt2 = this.FindChild<TextMeshProUGUI>("left/clickbg/btn1/hide/Text (TMP)");
        btnTxt3 = this.FindChild<TextMeshProUGUI>("left/clickbg/btn2/show/Text (TMP)");
        btnTxt4 = this.FindChild<TextMeshProUGUI>("left/clickbg/btn2/hide/Text (TMP)");

        txt1 = this.FindChild<Text>("left/gameobjectBg/TotalTimes");
        txt2 = this.FindChild<Text>("left/gameobjectBg/SeasonTimes");
        txt3 = this.FindChild<Text>("left/gameobjectBg/TwentyWinningRate");
        txt4 = this.FindChild<Text>("left/gameobjectBg/SeasonWinningRate");
    }

    /// <summary>
    /// Copies the current anchored positions as the resting layout, fills label texts from word
    /// table ids, and adds the click listeners.
    /// </summary>
    public override void OnInitData(object data = null)
    {
        base.OnInitData(data);

        backBgRectVec = new Vector2(backBgRect.anchoredPosition.x, backBgRect.anchoredPosition.y);
        backScrollRectVec = new Vector2(backScrollRect.anchoredPosition.x, backScrollRect.anchoredPosition.y);
        leftClickRectVec = new Vector2(leftClickRect.anchoredPosition.x, leftClickRect.anchoredPosition.y);

        btnTxt1.text = GameStaticData.GetWordValue(95);
        btnTxt2.text = GameStaticData.GetWordValue(95);
        btnTxt3.text = GameStaticData.GetWordValue(96);
        btnTxt4.text = GameStaticData.GetWordValue(96);
        txt1.text = GameStaticData.GetWordValue(97);
        txt2.text = GameStaticData.GetWordValue(98);
        txt3.text = GameStaticData.GetWordValue(99);
        txt4.text = GameStaticData.GetWordValue(100);

        // Ignored when the log tab is already selected; otherwise resets to the first page and
        // reloads that tab.
        btn1.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            if (!Instance.isOpenBtn1)
            {
                FromIndex = 0;
                this.StartShowView();
            }
        });

        // Ignored when the playback tab is already selected; otherwise resets to the first
        // playback page and requests the favourite list.
        btn2.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            if (Instance.isOpenBtn1)
            {
                FromIndexPlayback = 0;
                this.StartShowView(false);
            }
        });

        // Previous page: on page 0 nothing is sent. Otherwise the page index drops by one, a
        // request goes out, and the grid starts fading; the reply handler then rebuilds the items.
        leftbtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");

            if (isOpenBtn1)
            {
                if (FromIndex - 1 < 0)
                {
                    FromIndex = 0;
                    return;
                }
                FromIndex -= 1;
                SendMessage_GetUserGameLog();

                gridCanvas.DOFade(0, 0.8f);
            }
            else
            {
                if (FromIndexPlayback - 1 < 0)
                {
                    FromIndexPlayback = 0;
                    return;
                }
                FromIndexPlayback -= 1;
                SendMessage_GetUserFavouriteGameLog();
                gridCanvas.DOFade(0, 0.8f);
            }
        });

        // Next page, clamped to the last page index CountIndex - 1: with 3 pages and FromIndex 2,
        // 3 > 2 so FromIndex stays 2 and nothing is sent.
        rightbtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");

            if (isOpenBtn1)
            {
                if (FromIndex + 1 > CountIndex - 1)
                {
                    FromIndex = CountIndex - 1;
                    return;
                }
                FromIndex += 1;
                SendMessage_GetUserGameLog();

                gridCanvas.DOFade(0, 0.8f);
            }
            else
            {
                // Same clamp against the playback page count; the favourite request is sent again
                // and the new page is sliced out of its reply.
                if (FromIndexPlayback + 1 > CountIndexPlayback - 1)
                {
                    FromIndexPlayback = CountIndexPlayback - 1;
                    return;
                }
                FromIndexPlayback += 1;
                SendMessage_GetUserFavouriteGameLog();
                gridCanvas.DOFade(0, 0.8f);
            }
        });
    }




    #endregion

    #region 消息监听 处理
    /// <summary>
    /// Registers one handler per reply name with MainNetController; a State of "1" means success,
    /// and each body is parsed from the raw bytes of MessageBody with the matching protobuf parser.
    /// </summary>
    public void ReceiveMessage()
    {
        MainNetController.Ins.AddMessage("GetUserGameDataHandler", (Lorlania.MessageResponse _msg) =>
        {
            if (_msg.State == "1")
            {
                byte[] buff;
                buff = _msg.MessageBody.ToByteArray();
                MemoryStream ms = new MemoryStream(buff, 0, buff.Length);
                var info = GetUserGameDataResponse.Parser.ParseFrom(ms);


                Debug.Log("GetUserGameDataHandler:  " + info.ToString());

                // SeasonTimesNum shows WinGames, TwentyWinningRateNum shows TotalWinRate and
                // SeasonWinningRateNum shows RecentWinRate, each as its default ToString.
                TotalTimesNum.text = info.TotalGames.ToString();
                SeasonTimesNum.text = info.WinGames.ToString();
                TwentyWinningRateNum.text = info.TotalWinRate.ToString();
                SeasonWinningRateNum.text = info.RecentWinRate.ToString();

            }
            else
            {
                Debug.Log("++++++++++++  GetUserGameDataHandler  is error +++++++++");

            }

        });



        MainNetController.Ins.AddMessage("GetUserGameLogHandler", (Lorlania.MessageResponse _msg) =>
        {

            // recorditems is keyed by RoomId and is what the favourite toggle reply looks up; it
            // is refilled from this game log reply and when the playback tab builds its items.
            recorditems.Clear();

            if (_msg.State == "1")
            {
                // With an empty grid, items are built straight away at alpha 0 and then faded in.
                // Otherwise the old items fade out first and are rebuilt in the tween's
                // OnComplete, so the old page stays visible while it fades.
                if (gridgameObjects.Count == 0)
                {
                    gridgameObjects.Clear();
                    gridCanvas.alpha = 0;
                    // A reply that arrives after the user switched to the playback tab builds
                    // nothing.
                    if (isOpenBtn1)
                    {
                        byte[] buff;
                        buff = _msg.MessageBody.ToByteArray();
                        MemoryStream ms = new MemoryStream(buff, 0, buff.Length);
                        var info = GetUserGameLogResponse.Parser.ParseFrom(ms);

                        // Page count is the ceiling of GameLogCnt / Count: 85 logs with Count 40
                        // give 2 with remainder 5, so 3 pages.
                        CountIndex = info.GameLogCnt / Count;
                        if (info.GameLogCnt % Count != 0)
                        {
                            CountIndex += 1;
                        }

                        Debug.Log("GetUserGameLogHandler:  " + info.ToString());

                        gridCanvas.DOFade(1, 0.4f);
                        foreach (var item in info.List)
                        {
                            // The prefab is loaded from the asset bundle and instantiated for each
                            // entry; both scale branches set the same unit scale.
                            var cardgo = Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/combatrecord.ab", "recorditem.prefab"));
                            cardgo.transform.parent = this.Grid;
                            if (GameStaticData.configvo.isPhoneShow)
                            {
                                cardgo.transform.localScale = Vector3.one;
                            }
                            else
                            {
                                cardgo.transform.localScale = Vector3.one;
                            }
                            gridgameObjects.Add(cardgo);
                            recorditemController element = CreatElementWithGameObject<recorditemController>(cardgo);
                            element.IninData(item);
                            // Dictionary.Add throws if one reply holds two entries with the same
                            // RoomId.
                            recorditems.Add(item.RoomId, element);
                        }
                    }
                }
                else
                {
                    // The reply is parsed inside the completion callback, so isOpenBtn1 is checked
                    // when the fade ends, not when the reply arrived.
                    gridCanvas.DOFade(0, 0.4f).OnComplete(() =>
                    {
                        foreach (var item in gridgameObjects)
                        {
                            UnityEngine.Object.Destroy(item);
                        }
                        gridgameObjects.Clear();
                        if (isOpenBtn1)
                        {
                            byte[] buff;
                            buff = _msg.MessageBody.ToByteArray();
                            MemoryStream ms = new MemoryStream(buff, 0, buff.Length);
                            var info = GetUserGameLogResponse.Parser.ParseFrom(ms);

                            CountIndex = info.GameLogCnt / Count;
                            if (info.GameLogCnt % Count != 0)
                            {
                                CountIndex += 1;
                            }

                            Debug.Log("GetUserGameLogHandler:  " + info.ToString());

                            gridCanvas.DOFade(1, 0.4f);
                            foreach (var item in info.List)
                            {
                                var cardgo = Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/combatrecord.ab", "recorditem.prefab"));
                                cardgo.transform.parent = this.Grid;
                                if (GameStaticData.configvo.isPhoneShow)
                                {
                                    cardgo.transform.localScale = Vector3.one;
                                }
                                else
                                {
                                    cardgo.transform.localScale = Vector3.one;
                                }
                                gridgameObjects.Add(cardgo);
                                recorditemController element = CreatElementWithGameObject<recorditemController>(cardgo);
                                element.IninData(item);
                                recorditems.Add(item.RoomId, element);
                            }
                        }
                    });
                }
            }
            else
            {
                Debug.Log("++++++++++++  GetUserGameLogHandler  is error +++++++++");

            }

        });



        // The request carries no paging fields, so each reply holds the whole favourite list and
        // the page is cut out locally from FromIndexPlayback. A reply whose State is not "1" is
        // ignored without a log.
        MainNetController.Ins.AddMessage("GetUserFavouriteGameLogHandler", (Lorlania.MessageResponse _msg) =>
        {
            if (_msg.State == "1")
            {

                if (gridgameObjects.Count == 0)
                {
                    gridgameObjects.Clear();
                    gridCanvas.alpha = 0;

                    // If the log tab is selected when this reply lands, the method logs and
                    // returns with the grid left at alpha 0.
                    if (!isOpenBtn1)
                    {
                        byte[] buff;
                        buff = _msg.MessageBody.ToByteArray();
                        MemoryStream ms = new MemoryStream(buff, 0, buff.Length);
                        var info1 = GetUserFavouriteGameLogResponse.Parser.ParseFrom(ms);

                        CountIndex = info1.GameLogCnt / Count;
                        if (info1.GameLogCnt % Count != 0)
                        {
                            CountIndex += 1;
                        }

                        // Server favourites go in first; Add throws on a RoomId repeated within
                        // the reply.
                        gameplaybacklist.Clear();
                        foreach (var item in info1.List)
                        {
                            gameplaybacklist.Add(item.RoomId, item);
                        }

                        // Recordings from WatchVideoProtoTools.GetDirsZip whose RoomId is not
                        // already a favourite are added with IsFavourite set to 2, so favourites
                        // win on a shared RoomId.
                        var dirszips = WatchVideoProtoTools.GetDirsZip().Values.ToList();
                        foreach (var item in dirszips)
                        {
                            if (!gameplaybacklist.ContainsKey(item.RoomId))
                            {
                                item.IsFavourite = 2;
                                gameplaybacklist.Add(item.RoomId, item);
                            }
                        }

                        // Playback page count uses the merged total, not GameLogCnt: 30 favourites
                        // plus 55 local recordings give 85, so 3 pages of 40.
                        CountIndexPlayback = gameplaybacklist.Count / Count;
                        if (gameplaybacklist.Count % Count != 0)
                        {
                            CountIndexPlayback += 1;
                        }

                        // Rebuilt as a new dictionary in newest-first GameEndTime order; the loop
                        // below picks entries by position in its Values.
                        gameplaybacklist = gameplaybacklist.OrderByDescending(x => x.Value.GameEndTime)
                            .ToDictionary(x => x.Key, x => x.Value);
                    }
                    else
                    {
                        Debug.Log("++++++++++++  GetUserGameLogHandler  is error +++++++++");
                        return;
                    }

                    // Slice end is min(total, (page + 1) * Count): with 85 entries on page 2 the
                    // loop runs from 80 to 85, building 5 items; on page 0 it runs from 0 to 40.
                    int num = gameplaybacklist.Count;
                    if (num >= (FromIndexPlayback + 1) * Count)
                    {
                        num = (FromIndexPlayback + 1) * Count;
                    }

                    gridCanvas.DOFade(1, 0.4f);
                    recorditems.Clear();
                    for (int i = FromIndexPlayback * Count; i < num; i++)
                    {
                        var cardgo = Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/combatrecord.ab", "recorditem.prefab"));
                        cardgo.transform.parent = this.Grid;
                        if (GameStaticData.configvo.isPhoneShow)
                        {
                            cardgo.transform.localScale = Vector3.one;
                        }
                        else
                        {
                            cardgo.transform.localScale = Vector3.one;
                        }
                        gridgameObjects.Add(cardgo);
                        recorditemController element = CreatElementWithGameObject<recorditemController>(cardgo);
                        // Values.ToList() is evaluated again for each index, copying the whole
                        // dictionary's values each time.
                        element.IninData(gameplaybacklist.Values.ToList()[i]);
                        // The indexer assigns instead of Add, so a RoomId already in recorditems
                        // is overwritten rather than throwing.
                        recorditems[gameplaybacklist.Values.ToList()[i].RoomId] = element;
                    }

                }
                else
                {

                    // Same rebuild as the empty-grid branch, run only after the old items have
                    // faded out and been destroyed.
                    gridCanvas.DOFade(0, 0.4f).OnComplete(() =>
                    {
                        foreach (var item in gridgameObjects)
                        {
                            UnityEngine.Object.Destroy(item);
                        }
                        gridgameObjects.Clear();
                        if (!isOpenBtn1)
                        {
                            byte[] buff;
                            buff = _msg.MessageBody.ToByteArray();
                            MemoryStream ms = new MemoryStream(buff, 0, buff.Length);
                            var info1 = GetUserFavouriteGameLogResponse.Parser.ParseFrom(ms);

                            CountIndex = info1.GameLogCnt / Count;
                            if (info1.GameLogCnt % Count != 0)
                            {
                                CountIndex += 1;
                            }

                            gameplaybacklist.Clear();
                            foreach (var item in info1.List)
                            {
                                gameplaybacklist.Add(item.RoomId, item);
                            }

                            var dirszips = WatchVideoProtoTools.GetDirsZip().Values.ToList();
                            foreach (var item in dirszips)
                            {
                                if (!gameplaybacklist.ContainsKey(item.RoomId))
                                {
                                    item.IsFavourite = 2;
                                    gameplaybacklist.Add(item.RoomId, item);
                                }
                            }

                            CountIndexPlayback = gameplaybacklist.Count / Count;
                            if (gameplaybacklist.Count % Count != 0)
                            {
                                CountIndexPlayback += 1;
                            }

                            gameplaybacklist = gameplaybacklist.OrderByDescending(x => x.Value.GameEndTime)
                                .ToDictionary(x => x.Key, x => x.Value);
                        }
                        else
                        {
                            Debug.Log("++++++++++++  GetUserGameLogHandler  is error +++++++++");
                            return;
                        }

                        int num = gameplaybacklist.Count;
                        if (num >= (FromIndexPlayback + 1) * Count)
                        {
                            num = (FromIndexPlayback + 1) * Count;
                        }
                        gridCanvas.DOFade(1, 0.4f);
                        recorditems.Clear();
                        for (int i = FromIndexPlayback * Count; i < num; i++)
                        {
                            var cardgo = Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/combatrecord.ab", "recorditem.prefab"));
                            cardgo.transform.parent = this.Grid;
                            if (GameStaticData.configvo.isPhoneShow)
                            {
                                cardgo.transform.localScale = Vector3.one;
                            }
                            else
                            {
                                cardgo.transform.localScale = Vector3.one;
                            }
                            gridgameObjects.Add(cardgo);
                            recorditemController element = CreatElementWithGameObject<recorditemController>(cardgo);
                            element.IninData(gameplaybacklist.Values.ToList()[i]);
                            recorditems[gameplaybacklist.Values.ToList()[i].RoomId] = element;
                        }
                    });
                }
            }

        });



        // Reply to a favourite toggle: Type "0" lowers and Type "1" raises the user's favourite
        // count; any other Type leaves the count unchanged.
        MainNetController.Ins.AddMessage("UserFavouriteVideoHandler", (Lorlania.MessageResponse _msg) =>
        {
            if (_msg.State == "1")
            {

                byte[] buff;
                buff = _msg.MessageBody.ToByteArray();
                MemoryStream ms = new MemoryStream(buff, 0, buff.Length);
                var info = UserFavouriteVideoResponse.Parser.ParseFrom(ms);

                if (info.Type == "0")
                {
                    UserInfoModel.Instance.userFavouriteCnt -= 1;
                }
                else if (info.Type == "1")
                {
                    UserInfoModel.Instance.userFavouriteCnt += 1;
                }
                // Only a room with an item on the current page is updated; Type 0
                // or 1 is passed on as the new mark.
                recorditemController favItem;
                if (recorditems.TryGetValue(info.RoomId, out favItem))
                {
                    // int.Parse throws FormatException if Type is not numeric; this is reached for
                    // any Type whose room has an item on the current page.
                    favItem.setFavouriteIco(int.Parse(info.Type));
                }
            }
            else
            {
                // State "27" shows a popup window (type 1) with a fixed message about the
                // favourite limit, then falls through to the same error log as other failures.
                if (_msg.State == "27")
                {
                    // 加个提示
                    PublicMethodUtils.Instance.SetPopupWindows(1, "你的收藏录像已经达到上限");
                }
                Debug.Log("++++++++++++  UserFavouriteVideoHandler  is error +++++++++");

            }

        });

    }

    #endregion

    #region 界面UI 通用逻辑处理
    /// <summary>
    /// The parameter hides the field of the same name, so the field is written through Instance and
    /// the local value selects the request and the button states below.
    /// </summary>
    public void StartShowView(bool isOpenBtn1 = true)
    {
        Instance.isOpenBtn1 = isOpenBtn1;

        // If CardDataTool finds no icon for the head picture, the default sprite from the same
        // bundle is used; otherwise the sprite named after headPicture is loaded from that bundle.
        if (CardDataTool.GetCardIcon<Sprite>(GameStaticData.GetCardIconCversion(UserInfoModel.Instance.headPicture),
            UserInfoModel.Instance.headPicture) == null)
        {
            ico.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", "100002.png");
        }
        else
        {
            ico.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab",
                UserInfoModel.Instance.headPicture + ".png");
        }



        if (isOpenBtn1)
        {
            // Stats texts are blanked so the previous values are not shown while the
            // GetUserGameData reply is pending.
            TotalTimesNum.text = "";
            SeasonTimesNum.text = "";
            TwentyWinningRateNum.text = "";
            SeasonWinningRateNum.text = "";

            SendMessage_GetUserGameData();
            SendMessage_GetUserGameLog();
        }
        else
        {
            SendMessage_GetUserFavouriteGameLog();
        }




        // Each button has show and hide children; the selected tab shows its highlighted child and
        // the other tab shows its plain one.
        if (isOpenBtn1)
        {
            ShowBtn1.gameObject.SetActive(true);
            HideBtn1.gameObject.SetActive(false);
            ShowBtn2.gameObject.SetActive(false);
            HideBtn2.gameObject.SetActive(true);
        }
        else
        {
            ShowBtn1.gameObject.SetActive(false);
            HideBtn1.gameObject.SetActive(true);
            ShowBtn2.gameObject.SetActive(true);
            HideBtn2.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys the grid instances and empties the list, so the next reply takes the empty-grid
    /// path; recorditems is left as it is.
    /// </summary>
    public void ClearGridGame()
    {
        foreach (var item in gridgameObjects)
        {
            UnityEngine.Object.Destroy(item);
        }
        gridgameObjects.Clear();
    }

    #endregion

    #region  消息发送
    /// <summary>
    /// An empty Message is sent as the body; the server identifies the player from the uid and user
    /// name passed alongside it.
    /// </summary>
    public void SendMessage_GetUserGameData()
    {
        var vo = new Message();
        MainNetController.Ins.SendMessage("GetUserGameDataHandler", vo,
            vo.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    public void SendMessage_GetUserGameLog()
    {
        var vo = new GetUserGameLogRequest();
        vo.MatchType = "0";
        // The offset is an entry count, not a page number: page 2 with Count 40 asks for entries
        // from 80.
        vo.FromIndex = FromIndex * Count;
        vo.Count = Count;
        MainNetController.Ins.SendMessage("GetUserGameLogHandler", vo,
            vo.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    /// <summary>
    /// The body is empty, so the whole favourite list comes back on every page change and the
    /// favourite reply handler does the paging.
    /// </summary>
    public void SendMessage_GetUserFavouriteGameLog()
    {
        var vo = new Message();
        MainNetController.Ins.SendMessage("GetUserFavouriteGameLogHandler", vo,
            vo.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }
    #endregion

    #region  动画效果
    /// <summary>
    /// Moves the right-hand panels 1100 and 1200 units right of their resting x and the left
    /// buttons 235 units left, with the left stats hidden; these are the start points for
    /// StartShowViewAni.
    /// </summary>
    public void InitAniState()
    {
        backBgRect.anchoredPosition = new Vector2(backBgRectVec.x + 1100, backBgRectVec.y);
        backScrollRect.anchoredPosition = new Vector2(backScrollRectVec.x + 1200, backScrollRectVec.y);
        leftClickRect.anchoredPosition = new Vector2(leftClickRectVec.x - 235, leftClickRectVec.y);
        leftGoCanvas.alpha = 0;
    }

    /// <summary>
    /// Snaps everything to the captured resting layout with no tween.
    /// </summary>
    public void InitShowState()
    {
        backBgRect.anchoredPosition = new Vector2(backBgRectVec.x, backBgRectVec.y);
        backScrollRect.anchoredPosition = new Vector2(backScrollRectVec.x, backScrollRectVec.y);
        leftClickRect.anchoredPosition = new Vector2(leftClickRectVec.x, leftClickRectVec.y);
        leftGoCanvas.alpha = 1;
    }



    /// <summary>
    /// Both sequences are killed first so an unfinished hide cannot pull the panels back out. The
    /// panels snap to the offset state and all four tweens run together: 0.4 s on the right and 0.3
    /// s on the left. IsShow is set at the start, not when the tweens end.
    /// </summary>
    public void StartShowViewAni()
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

        InitAniState();
        IsShow = true;

        quenceShowAni.Join(backBgRect.DOAnchorPosX(backBgRectVec.x, 0.4f));
        quenceShowAni.Join(backScrollRect.DOAnchorPosX(backScrollRectVec.x, 0.4f));
        quenceShowAni.Join(leftClickRect.DOAnchorPosX(leftClickRectVec.x, 0.3f));
        quenceShowAni.Join(leftGoCanvas.DOFade(1, 0.3f));
        quenceShowAni.Play();
    }

    /// <summary>
    /// Reverses StartShowViewAni's tweens. The appended callback runs only after the joined tweens
    /// finish (0.4 s), clearing IsShow and then invoking ac. If a later StartShowViewAni kills this
    /// sequence, neither runs.
    /// </summary>
    public void StartHideViewAni(Action ac = null)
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

        quenceHideAni.Join(backBgRect.DOAnchorPosX(backBgRectVec.x + 1100, 0.4f));
        quenceHideAni.Join(backScrollRect.DOAnchorPosX(backScrollRectVec.x + 1200, 0.4f));
        quenceHideAni.Join(leftClickRect.DOAnchorPosX(leftClickRectVec.x - 235, 0.3f));
        quenceHideAni.Join(leftGoCanvas.DOFade(0, 0.3f));

        quenceHideAni.AppendCallback(() =>
        {
            IsShow = false;
            ac?.Invoke();
        });

        quenceHideAni.Play();
    }

    /// <summary>
    /// Clears IsShow at once, with no animation and no callback.
    /// </summary>
    public void Hide()
    {
        IsShow = false;
    }

    #endregion

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
