/*
 * Checks shared game data in GameStaticData: level lookup from experience, word and picture text
 * by language from SQLite tables, the two-button popup and the gzip share code. xUnit makes a new
 * instance for each test, so the field initialisers snapshot the level table, total experience and
 * language before each test. Dispose puts them back and drops the popup after each test. Tests
 * that need text call Tables first.
 */
using BrinoVex;
using GalneDor;
using Lorlania;
using SQLite;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ModelRulesTests : System.IDisposable
{
    /// <summary>
    /// new(...) copies the entries, so clearing the shared dictionary in a test leaves this
    /// snapshot whole.
    /// </summary>
    readonly System.Collections.Generic.Dictionary<int, LevelExpConfig> levels = new(GameStaticData.levelExpConfigDic);
    readonly int allExp = GameStaticData.CareerLevelAllExp;
    readonly LanguageENUM language = GameStaticData.language;

    // Leaves the shared statics as a booted game had them.
    public void Dispose()
    {
        GameStaticData.db = null;
        GameStaticData.levelExpConfigDic.Clear();
        foreach (var kv in levels) GameStaticData.levelExpConfigDic.Add(kv.Key, kv.Value);
        GameStaticData.CareerLevelAllExp = allExp;
        GameStaticData.language = language;
        // Hiding and forgetting both the popup and the PopupWindowsController singleton makes the
        // next SetPopupWindows build a new popup on the tables that are current then.
        PublicMethodUtils.Instance.popupController?.SetActive(false);
        PublicMethodUtils.Instance.popupController = null;
        SingletonController<PopupWindowsController>.Instance = null;
    }

    static void Tables()
    {
        // An in-memory connection holds only what this method inserts, one word row and one
        // picture row, with values bound through ? parameters.
        var db = new SQLiteConnection(":memory:");
        db.Execute("CREATE TABLE word (Id INTEGER, WordCN TEXT, WordEN TEXT)");
        db.Execute("CREATE TABLE picture (Id INTEGER, PicCN TEXT, PicEN TEXT)");
        db.Execute("INSERT INTO word VALUES (?, ?, ?)", WordID.WORD_40015, "取消", "Cancel");
        db.Execute("INSERT INTO picture VALUES (?, ?, ?)", 2, "logo_cn", "logo_en");
        GameStaticData.db = db;
        GameStaticData.language = LanguageENUM.CH;
    }

    [Fact]
    public void LevelFromExperienceWrapsEachRoundAndCountsExpInsideTheLevel()
    {
        GameStaticData.levelExpConfigDic.Clear();
        int sum = 0;
        // Levels 1 to 3 need 100, 200 and 300 exp, so SumExp is 100, 300 and 600, and a full round
        // is 600.
        for (int lv = 1; lv <= 3; lv++)
        {
            sum += lv * 100;
            var row = new LevelExpConfig();
            row.SetConfigData(new LevelExpReward { Id = 10 + lv, Level = lv, Exp = lv * 100, SumExp = sum });
            GameStaticData.levelExpConfigDic.Add(row.id, row);
        }
        GameStaticData.CareerLevelAllExp = sum;
        // 250 is past level 1's 100, so it gives level 2 with 150 inside it. 650 is 50 past one
        // full round of 600, so it wraps to level 1 with 50.
        Assert.Equal(2, UserInfoModel.Instance.GetLevelByExp(250, out int inLevel).level);
        Assert.Equal(150, inLevel);
        Assert.Equal(1, UserInfoModel.Instance.GetLevelByExp(650, out inLevel).level);
        Assert.Equal(50, inLevel);
        Assert.Equal(600, UserInfoModel.GetLevelData(3).sumExp);
    }

    [Fact]
    public void WordsAndPicturesFollowTheLanguageAndMissingIdsReadEmpty()
    {
        Tables();
        Assert.Equal("取消", GameStaticData.GetWordValue(WordID.WORD_40015));
        Assert.Equal("logo_cn", GameStaticData.GetPicValue(2));
        GameStaticData.language = LanguageENUM.EN;
        Assert.Equal("Cancel", GameStaticData.GetWordValue(WordID.WORD_40015));
        Assert.Equal("logo_en", GameStaticData.GetPicValue(2));
        // Word id 1 has no row, and the lookup returns an empty string.
        Assert.Equal("", GameStaticData.GetWordValue(1));
    }

    [Fact]
    public void TwoButtonPopupShowsLeftAndRightAndRightRunsTheConfirm()
    {
        // The popup is built afresh on this test's tables, not taken over from a game that ran before.
        Dispose();
        Tables();
        // A UIPanelMgr is made only when none exists, so a manager from an earlier test is reused.
        if (UIPanelMgr.Ins == null) AView.CreatElementWithGameObject<UIPanelMgr>(new GameObject("UIPanel"));
        bool ok = false, cancel = false;
        PublicMethodUtils.Instance.SetPopupWindows(2, "sure?", () => cancel = true, () => ok = true, "title", 3);
        var popup = PublicMethodUtils.Instance.popupController;
        // The middle button stays hidden. The left label comes from WORD_40015 in the Chinese
        // column, because Tables chose CH.
        Assert.False(popup.FindChild("MiddleBut").activeSelf);
        Assert.Equal("取消", EventSystem.TextOf(popup.FindChild("LeftBut/leftTxt")));
        Assert.Equal("sure?", EventSystem.TextOf(popup.FindChild("ContentTxt")));
        EventSystem.Click(popup.FindChild("ReightBut"));
        Assert.True(ok);
        Assert.False(cancel);
    }

    [Fact]
    public void DeckShareCodeReadsBackTheSameText()
    {
        // The deck text holds non-ASCII characters, so the round trip also covers the string
        // encoding.
        string deck = "{\"name\":\"卡组 1\",\"cards\":[1,2,3]}";
        string code = PublicGizpUtils.Instance.GZipCompressString(deck);
        Assert.NotEqual(deck, code);
        Assert.Equal(deck, PublicGizpUtils.Instance.GetStringByString(code));
    }
}
