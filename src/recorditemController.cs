/*
 * Each instance drives one row of a replay list, showing one game log. OnInit finds the child
 * nodes and then wires the buttons, in that order. IninData later fills the row from a GameLog and
 * stores roomId and videoUrl, which the button handlers read. Download and play both go through
 * WatchVideoProtoTools. The star buttons send a favourite request over MainNetController. Head
 * sprites are resolved through a per-row cache that falls back to the shared grey sprite.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Google.Protobuf;
using Zero;
using BrinoVex;
using Lorlania;
using GalneDor;
using static GalneDor.GameStaticData;

/// <summary>
/// 录制回放 "5"玩家录制回放
/// </summary>
public class recorditemController : AView
{
    public string roomId;   //房间号
    public string videoUrl;   //文件下载地址
    public Transform matching;	//对战显示器
    public Transform ranking;   //排位显示器
    public Transform matchingresults_win;	//对战显示器 胜利
    public Transform matchingresults_fail;	//对战显示器 失败
    public Transform rankingresults_win;    //排位显示器 胜利
    public Transform rankingresults_fail;    //排位显示器 失败
    public Text matchingtype;   //对战类型
    public Text rankingtype;    //排位类型
    public Image head1; //头像1
    public Image head2; //头像2
    public Text date;   //日期
    public Button down; //下载
    public Button play; //播放
    public Button star_no;  //收藏图标没有亮
    public Button star_yes; //收藏图标亮
    public Text txt1;   //胜利
    public Text txt2;   //失败
    // 头像置灰
    public Sprite sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", "100080.png");
    // 玩家头像字典
    public Dictionary<string, Sprite> UserHeadPictureDic = new Dictionary<string, Sprite>();

    // Once: a record kept in the grid is shown again when its tab is chosen again.
    protected override void OnInit(object data)
    {
        // FindElement must run before OnInitData, because OnInitData adds listeners to the buttons
        // that FindElement assigns.
        base.OnInit(data);
        this.FindElement();
        this.OnInitData(null);
    }
    /// <summary>
    /// 得到节点
    /// </summary>
    public void FindElement()
    {
        matching = this.FindChild<Transform>("matching");
        ranking = this.FindChild<Transform>("ranking");
        matchingresults_win =this.FindChild<Transform>("matching/matchingresults/win");
        matchingresults_fail = this.FindChild<Transform>("matching/matchingresults/fail");
        rankingresults_win = this.FindChild<Transform>("ranking/rankingresults/win");
        rankingresults_fail = this.FindChild<Transform>("ranking/rankingresults/fail");
        matchingtype = this.FindChild<Text>("matching/matchingtype");
        rankingtype = this.FindChild<Text>("ranking/rankingtype");
        head1 = this.FindChild<Image>("heads/head1");
        head2 = this.FindChild<Image>("heads/head2");
        date = this.FindChild<Text>("date");
        down = this.FindChild<Button>("btn/down");
        play = this.FindChild<Button>("btn/play");
        star_no = this.FindChild<Button>("btn/star_no");
        star_yes = this.FindChild<Button>("btn/star_yes");
        txt1 = this.FindChild<Text>("matching/matchingresults/win/Text");
        txt2 = this.FindChild<Text>("matching/matchingresults/fail/Text");
        // Only the matching result labels get localized text here; the ranking result nodes keep
        // whatever text they already carry.
        txt1.text = GameStaticData.GetWordValue(720);
        txt2.text = GameStaticData.GetWordValue(716);
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="data">Data.</param>
    public override void OnInitData(object data = null)
    {
        base.OnInitData(data);
        // 下载完成后显示回放
        down.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            if (!string.IsNullOrEmpty(roomId)) {
                // CheckIsDownFile is passed as the callback, so the row can swap the download
                // button for play once the file is present; play passes no callback.
                WatchVideoProtoTools.WatchVideo(roomId, videoUrl, false,CheckIsDownFile);
            } else {
                // An empty roomId means IninData has not yet supplied a record, so a popup is
                // shown instead of a request.
                PublicMethodUtils.Instance.SetPopupWindows(1, GetWordValue(366), null, null, "", 1, false);
            }
        });
        play.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            if (!string.IsNullOrEmpty(roomId)) {
                WatchVideoProtoTools.WatchVideo(roomId, videoUrl, false, null);
            } else {
                PublicMethodUtils.Instance.SetPopupWindows(1, GetWordValue(366), null, null, "", 1, false);
            }
        });
        star_no.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // "1" asks to favourite and "0" asks to cancel; the row's star icons are not switched
            // here, which leaves that to setFavouriteIco.
            this.SendMessage_UserFavouriteVideo("1");
        });
        star_yes.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            this.SendMessage_UserFavouriteVideo("0");
        });
    }
    // 点击收藏按钮
    public void SendMessage_UserFavouriteVideo(string type)
    {
        // 0取消1收藏
        if (type == "1" && UserInfoModel.Instance.userFavouriteMaxCnt <= UserInfoModel.Instance.userFavouriteCnt) {
            // Only adding is capped: with max 10 and count 10, type "1" shows a popup and sends
            // nothing, while type "0" is always sent.
            PublicMethodUtils.Instance.SetPopupWindows(1, GetWordValue(367), null, null, "", 1, false);
            return;
        }
        UserFavouriteVideoRequest t = new UserFavouriteVideoRequest();
        t.RoomId = roomId;
        t.Type = type;
        // The request is serialized with ToByteArray and sent with the player's uid and name; the
        // handler name selects the server endpoint.
        ASingleton<MainNetController>.Ins.SendMessage<UserFavouriteVideoRequest>("UserFavouriteVideoHandler", t, t.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    // 查询是否下载
    public void CheckIsDownFile(bool t_f=true)
    {
        // Exactly one of the two buttons is active after this call, chosen by whether a file for
        // roomId already exists.
        if (WatchVideoProtoTools.CheckIsDownFile(roomId)) {
            down.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        } else {
            down.gameObject.SetActive(true);
            play.gameObject.SetActive(false);
        }
    }

    //初始化
    /// <summary>
    /// 初始化
    /// </summary>
    public void IninData(GameLog gameLog)
    {
        roomId = gameLog.RoomId;
        videoUrl = gameLog.VideoUrl;
        date.text = gameLog.GameEndTime;
        // This is a static field, so it always holds the URL of whichever row was filled last.
        WatchVideoProtoTools.videoUrl = gameLog.VideoUrl;
        bool win = false;
        PlayerData PD = null;
        List<PlayerData> UIDX = new List<PlayerData>();
        // Splits the players into the local user (PD) and everyone else (UIDX), keeping UIDX in
        // list order.
        for (int i = 0; i < gameLog.List.Count; i++) {
            if (gameLog.List[i].Uid.Equals(UserInfoModel.Instance.uid)) {
                //自己
                PD = gameLog.List[i];
                if (gameLog.WinUserId == PD.Uid) {
                    win = true;
                }
            } else {
                UIDX.Add(gameLog.List[i]);
            }
        }
        // A null PD means the local user was not a player in this game and is viewing it as a
        // spectator; the result is then judged for the first other player.
        if (PD == null) {
            //说明自己是观看人员
            if (gameLog.WinUserId == UIDX[0].Uid) {
                //播放录像的 是房间内胜利的 玩家1
                win = true;
            }
        }
        // "1" selects the ranking layout, and every other value uses the matching layout. All four
        // result nodes are switched off first, so a reused row never shows a stale result.
        if (gameLog.MatchType == "1") {
            //排位赛  显示排位相关节点
            matching.gameObject.SetActive(false);
            ranking.gameObject.SetActive(true);
            //先全部关闭
            matchingresults_win.gameObject.SetActive(false);
            matchingresults_fail.gameObject.SetActive(false);
            rankingresults_win.gameObject.SetActive(false);
            rankingresults_fail.gameObject.SetActive(false);
            //再开指定的
            if (win) {
                rankingresults_win.gameObject.SetActive(true);
            } else {
                rankingresults_fail.gameObject.SetActive(true);
            }
        } else {
            //对战赛  显示对战节点
            matching.gameObject.SetActive(true);
            ranking.gameObject.SetActive(false);
            //先全部关闭
            matchingresults_win.gameObject.SetActive(false);
            matchingresults_fail.gameObject.SetActive(false);
            rankingresults_win.gameObject.SetActive(false);
            rankingresults_fail.gameObject.SetActive(false);
            //再开指定的
            if (win) {
                matchingresults_win.gameObject.SetActive(true);
            } else {
                matchingresults_fail.gameObject.SetActive(true);
            }
            // Only these four codes change the type label; any other code leaves the previous text
            // in place. Codes "0" and "9" share the same word.
            switch (gameLog.MatchType) {
                case "0":
                    //开黑房
                    matchingtype.text = GameStaticData.GetWordValue(717);
                    break;
                case "8":
                    //排位赛
                    matchingtype.text = GameStaticData.GetWordValue(718);
                    break;
                case "9":
                    //快速匹配
                    matchingtype.text = GameStaticData.GetWordValue(717);
                    break;
                case "19":
                    //经典思考赛
                    matchingtype.text = GameStaticData.GetWordValue(719);
                    break;
            }
        }
        // As a player, the user's own head goes left and the opponent's head goes right. As a
        // spectator, the two other players fill the slots in list order.
        if (PD != null) {
            //自己是player   图1 = 自己的头像
            head1.sprite = GetUserHeadSprite(PD.UserHeadPicture);
            if (UIDX.Count > 0) {
                head2.sprite = GetUserHeadSprite(UIDX[0].UserHeadPicture);//对手的头像
            }
        } else {
            if (UIDX.Count > 0) {
                //自己是观战的  为了看房内那两个玩家谁赢了  图1= player  图2=player2
                head1.sprite = GetUserHeadSprite(UIDX[0].UserHeadPicture);
                head2.sprite = GetUserHeadSprite(UIDX[1].UserHeadPicture);
            }
        }
        // Values other than 0, 1 or 2 leave both stars as they were.
        if (gameLog.IsFavourite == 0) {
            //没有点过 可以点赞收藏
            star_no.gameObject.SetActive(true);
            star_yes.gameObject.SetActive(false);
        } else if (gameLog.IsFavourite == 1) {
            //以收藏
            star_no.gameObject.SetActive(false);
            star_yes.gameObject.SetActive(true);
        } else if (gameLog.IsFavourite == 2) {
            //本人收藏同房间内的录像列表  不能再收藏
            star_no.gameObject.SetActive(false);
            star_yes.gameObject.SetActive(false);
        }
        // 修改下载或播放按钮显示
        this.CheckIsDownFile();
    }
    /// <summary>
    /// Uses the same 0/1/2 mapping as IninData, so the stars can be updated without refilling the
    /// whole row.
    /// </summary>
    public void setFavouriteIco(int IsFavourite)
    {
        if (IsFavourite == 0) {
            //没有点过 可以点赞收藏
            star_no.gameObject.SetActive(true);
            star_yes.gameObject.SetActive(false);
        } else if (IsFavourite == 1) {
            //以收藏
            star_no.gameObject.SetActive(false);
            star_yes.gameObject.SetActive(true);
        } else if (IsFavourite == 2) {
            //本人收藏同房间内的录像列表  不能再收藏
            star_no.gameObject.SetActive(false);
            star_yes.gameObject.SetActive(false);
        }
    }
    // 根据头像地址获取头像
    public Sprite GetUserHeadSprite(string UserHeadPicture)
    {
        // An empty or null string goes straight to the grey sprite and is never cached.
        if (string.IsNullOrEmpty(UserHeadPicture)) {
            return sprite;
        }
        // 如果在字典中
        if (UserHeadPictureDic.ContainsKey(UserHeadPicture)) {
            // 置灰了
            if (UserHeadPictureDic[UserHeadPicture] == null) {
                UserHeadPictureDic[UserHeadPicture] = sprite;
            }
        } else {
            // The string loads as an asset name only if it is all digits and at least six long.
            // For example, "100123" tries "100123.png", while "12345" or "abc" map to the grey
            // sprite. A failed load is cached as grey too, so it is not retried.
            if (IsIntgerger(UserHeadPicture) && UserHeadPicture.Length >= 6) {
                Sprite headPictureSprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", UserHeadPicture + ".png");
                if (headPictureSprite == null)
                {
                    UserHeadPictureDic.Add(UserHeadPicture, sprite);
                }
                else
                {
                    UserHeadPictureDic.Add(UserHeadPicture, headPictureSprite);
                }
            }
            else
            {
                UserHeadPictureDic.Add(UserHeadPicture, sprite);
            }
        }
        return UserHeadPictureDic[UserHeadPicture];
    }
    // 是否整数
    public bool IsIntgerger(string str)
    {
        // This pattern also matches the empty string, but GetUserHeadSprite rules that case out
        // before calling here.
        string pattern = @"^\d*$";
        return System.Text.RegularExpressions.Regex.IsMatch(str, pattern);
    }
    //隐藏
    public void Hide()
    {
        // Only clears the IsShow flag; the row's data and listeners stay in place.
        this.IsShow = false;
    }
    //销毁
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
