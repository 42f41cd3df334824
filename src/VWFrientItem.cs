/*
 * Shows one friend entry with avatar, name and level. On a tap it plays a sound and asks the
 * server for that friend's details, keyed by the friend's Uid and the current user's uid and name.
 */
using UnityEngine;
using UnityEngine.UI;
using GalneDor;
using Zero;
using BrinoVex;
using Google.Protobuf;
using Lorlania;
using System.Text.RegularExpressions;
public class VWFrientItem : AView
{
    public Button friendBtn;
    public Image handImg;
    public Text nameTxt;
    public Text levelTxt;

    FriendVo friendVo;
    // Once: the pass's friend list hides and shows its items again on every refresh.
    protected override void OnInit(object data)
    {
        base.OnInit(data);
        FindElement();
        ElementInit();
    }

    public void FindElement()
    {
        friendBtn = this.FindChild<Button>("bg");
        handImg = this.FindChild<Image>("bg/handImg");
        nameTxt = this.FindChild<Text>("bg/nameTxt");
        levelTxt = this.FindChild<Text>("bg/levelTxt");
    }
    public void ElementInit()
    {
        friendBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            SendFriendInfoMessage();
        });
    }
    public void SendFriendInfoMessage()
    {
        GetFriendInfo getFriendInfo = new GetFriendInfo()
        {
            Fuid = friendVo.Uid
        };
        MainNetController.Ins.SendMessage("GetFriendInfoHandler", getFriendInfo, getFriendInfo.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }
    public void InitFriendData(FriendVo friendVo)
    {
        this.friendVo = friendVo;
        // Any avatar id that holds a non-digit or is shorter than six characters falls back to
        // 100080; an empty string passes the digit pattern but fails the length test. The fallback
        // is written back into the passed FriendVo.
        if (!IsIntgerger(friendVo.HeadPicture) || friendVo.HeadPicture.Length < 6)
        {
            friendVo.HeadPicture = "100080";
        }
        handImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", friendVo.HeadPicture + ".png");
        nameTxt.text = friendVo.NickName;
        // The shown level is FighbraroTrop divided by the fight_order_level_exp global value.
        levelTxt.text = (friendVo.FighbraroTrop / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp]).ToString();
    }
    public bool IsIntgerger(string str)
    {
        // Matches only strings made entirely of digits, including the empty string.
        string patten = @"^\d*$";
        return Regex.IsMatch(str, patten);
    }
    public override void OnDestroyGO()
    {
        IsNeedUpdate = false;
        base.OnDestroyGO();
        DestoryGameObject();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
