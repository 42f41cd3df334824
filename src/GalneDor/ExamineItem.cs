/*
 * Shows one incoming friend request as a row with the requester's head icon and name, plus agree
 * and refuse buttons. OnEnable finds the child widgets by path and wires the buttons. SetData must
 * run before a click, because both handlers read user.Username at click time. Each handler then
 * sends an UpdateAddFriendRequest to the server, with Type 1 for agree and 0 for refuse.
 */
using Zero;
using UnityEngine.UI;
using Google.Protobuf;
using Lorlania;
using BrinoVex;
namespace GalneDor
{
    public class ExamineItem :AView
    {
        public User user;
        public CircleImage icon;
        public Text name;
        public Button agreeBtn;
        public Button refuseBtn;
        public Text txt;
        public Text agreeBtnTxt;
        public Text refuseBtnTxt;
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            icon = FindChild<CircleImage>("Icon");
            name = FindChild<Text>("Name");
            agreeBtn = FindChild<Button>("Agree");
            refuseBtn = FindChild<Button>("Refuse");
            txt = FindChild<Text>("Text");
            agreeBtnTxt = FindChild<Text>("Agree/Text");
            refuseBtnTxt = FindChild<Text>("Refuse/Text");
        }

        public void ElementInit()
        {
            txt.text = GameStaticData.GetWordValue(725);
            agreeBtnTxt.text = GameStaticData.GetWordValue(78);
            refuseBtnTxt.text = GameStaticData.GetWordValue(79);
            // OnEnable runs on every enable, so the old listeners are cleared first. Without this,
            // each re-show would add another handler and one click would send the request several
            // times.
            agreeBtn.onClick.RemoveAllListeners();
            refuseBtn.onClick.RemoveAllListeners();
            agreeBtn.onClick.AddListener((() =>
            {
                UpdateAddFriendRequest req = new UpdateAddFriendRequest();
                req.Type = 1;
                req.UserName = user.Username;
                MainNetController.Ins.SendMessage("UpdateAddFriendHandler", req, req.ToByteArray());
            }));
            refuseBtn.onClick.AddListener((() =>
            {
                UpdateAddFriendRequest req = new UpdateAddFriendRequest();
                req.Type = 0;
                req.UserName = user.Username;
                MainNetController.Ins.SendMessage("UpdateAddFriendHandler", req, req.ToByteArray());
            }));
        }

        public void SetData(User _user)
        {
            user = _user;
            // The icon file name is the user's Bz value followed by .png, loaded from the small
            // head-icon bundle.
            icon.sprite = ResMgr.Ins.Load<UnityEngine.Sprite>("ui_art/headsmallcoin.ab", user.Bz + ".png");
            name.text = user.Name;
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            user = null;
            DestoryGameObject();
        }
    }
}
