using System.IO;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Player card popup of the older login family (PersonInterfacePanel): shows the player
    /// whose GetUserHandler answer it is handed.
    /// </summary>
    public class SeekFriendPoPu : AView
    {
        public static SeekFriendPoPu Instance;

        public GetUserResponse userResponse;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        public void CallBackFriendUserMessage(MessageResponse _msg)
        {
            byte[] bytes = _msg.MessageBody.ToByteArray();
            userResponse = GetUserResponse.Parser.ParseFrom(new MemoryStream(bytes, 0, bytes.Length));
            IsShow = true;
        }
    }
}
