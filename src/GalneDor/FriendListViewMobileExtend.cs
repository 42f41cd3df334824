/*
 * Finds the MobileExtra header widgets (avatar, nickname, level) under any AView and fills them
 * from UserInfoModel, doing the same work as FriendListView.UpdateInfo. Create it after the view's
 * children exist; UpdateInfo can then be called repeatedly.
 */
using BrinoVex;
using TMPro;
using UnityEngine;

namespace GalneDor
{
public class FriendListViewMobileExtend
{

    private CircleImage       HeadIcon;
    private TextMeshProUGUI   nickname;
    private TextMeshProUGUI   Level;
    //抽取代码添加  无法继承
    public FriendListViewMobileExtend(AView view)
    {
        // Paths are relative to the view passed in.
        HeadIcon = view.FindChild<CircleImage>("MobileExtra/head");
        nickname = view.FindChild<TextMeshProUGUI>("MobileExtra/UserName");
        Level = view.FindChild<TextMeshProUGUI>("MobileExtra/Level/Text (TMP)");
    }
    
    public void UpdateInfo()
    {
        var Handleticker = Zero.ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab",
            UserInfoModel.Instance.headPicture + ".png");

        // If the sprite fails to load, the avatar keeps its previous sprite.
        if (Handleticker != null)
        {
            HeadIcon.sprite = Handleticker;
        }
        nickname.SetText(UserInfoModel.Instance.nickname);
        
        LevelExpConfig levelExpConfig = UserInfoModel.Instance.GetLevelByExp();
        // A null level lookup falls back to a default LevelExpConfig.
        if (levelExpConfig == null)
            levelExpConfig = new LevelExpConfig();
        Level.SetText(levelExpConfig.level.ToString());
    }


}
}
