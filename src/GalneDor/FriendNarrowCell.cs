/*
 * Shows a compact friend avatar button with a stored copy of that friend's identity. Clicking the
 * avatar calls FriendBottomView.ClickNarrowCell with false, and clicking the OffImg child calls it
 * with true. The three SetData overloads take ImHismsg, FriendData or FriendVo. Each checks the
 * head picture, loads the avatar and copies the user name, nickname and head picture into
 * friendData.
 */
using System;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Object = UnityEngine.Object;

namespace GalneDor
{
/// <summary>
/// 初始化数据更改
/// </summary>
public class FriendNarrowCell : AView
{
    /// <summary>
    /// This cell's own FriendData instance, sent along with both button clicks.
    /// </summary>
    public FriendData friendData = new FriendData();

    public Button openChatBtn;

    public CircleImage HandImg;
    public Button closeBtn;

    public Action<string,bool>    ac;
    
    protected override void OnEnable()
    {
        base.OnEnable();
        Init();
    }

    public void Init()
    {
        // The open button and the avatar image are components on this cell's own GameObject.
        openChatBtn  = gameObject.GetComponent<Button>();
        HandImg      = gameObject.GetComponent<CircleImage>();
        closeBtn = FindChild<Button>("OffImg");
        ElementInit();
    }

    public void ElementInit()
    {
        //组物体添加好友条目
        openChatBtn.onClick.AddListener(() =>
        {
            // false means open the chat.
            FriendBottomView.Instance.ClickNarrowCell(friendData,false);
         
        });

        closeBtn.onClick.AddListener(() =>
        {
            Debug.Log("关闭聊天框");
            // true means close this chat cell.
            FriendBottomView.Instance.ClickNarrowCell(friendData,true);
        });
       
    }
    //初始化工作
    public void SetData(ImHismsg Hismsg)
    {
        // A photo value that IsIntgerger rejects, or that is shorter than 6 characters, is
        // replaced with a default id. The replacement is written back into the passed message
        // itself.
        if (!PublicMethodUtils.Instance.IsIntgerger(Hismsg.Photo) || Hismsg.Photo.Length < 6)
        {
            Hismsg.Photo = "100080";
        }

        HandImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", Hismsg.Photo + ".png");
        // The fields are copied into the existing friendData, so FriendData must allow field
        // writes.
        SetFriendData(Hismsg, ref friendData);
    }

    public void SetData(FriendData fdData)
    {
        // Same fallback as above, written back into the passed FriendData.
        if (!PublicMethodUtils.Instance.IsIntgerger(fdData.headPicture) || fdData.headPicture.Length < 6)
        {
            fdData.headPicture = "100080";
        }

        HandImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", fdData.headPicture + ".png");
        // Fields are copied one by one, so later changes to fdData do not reach this cell.
        friendData.UserName    = fdData.UserName;
        friendData.NickName    = fdData.NickName;
        friendData.headPicture = fdData.headPicture;
    }
    public void SetData(FriendVo frivo)
    {
        // Same fallback, written back into the passed FriendVo.
        if (!PublicMethodUtils.Instance.IsIntgerger(frivo.HeadPicture) || frivo.HeadPicture.Length < 6)
        {
            frivo.HeadPicture = "100080";
        }

        HandImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", frivo.HeadPicture + ".png");
        SetFriendData(frivo, ref friendData);
    }
    public void SetFriendData(FriendVo fdvo, ref FriendData friend)
    {
        friend.UserName        = fdvo.UserName;
        friend.NickName        = fdvo.NickName;
        friend.headPicture = fdvo.HeadPicture;
    }

    public void SetFriendData(ImHismsg fdvo, ref FriendData friend)
    {
        // ImHismsg's field names differ: Username becomes UserName, Name becomes NickName and
        // Photo becomes headPicture.
        friend.UserName        = fdvo.Username;
        friend.NickName        = fdvo.Name;
        friend.headPicture = fdvo.Photo;
    }
  
    public override void OnDestroyGO()
    {
        base.OnDestroyGO();
        // Removes the base view first, then destroys this cell's GameObject.
        DestoryGameObject();
    }

    protected override void OnInit(object data)
    {
        base.OnInit(data);
       
    }

    protected override void OnDisable()
    {
        base.OnDisable();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
}
