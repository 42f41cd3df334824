/*
 * Declares Transform slots for a friend list with search, a group dropdown and edit buttons, a
 * chat box with message and input scroll views, and a header with gold and silver counts. It also
 * declares the PopupOnce, PopupAll, BindEvent, Hide and Close methods shared by the panels here.
 * Unlike the AView panels, it has no OnInit step that turns these Transforms into components.
 */
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public class FriendChatPanel
    {
        private Transform FriendListImg;
        private Transform SeekFriend;
        private Transform FirendScrollView;
        private Transform FirendScrollViewport;
        /// <summary>
        /// FirendScrollViewContent, ChatBoxImg and ChatViewContent are public, unlike the other
        /// slots, so outside code can reach the friend list content, the chat box and the chat
        /// message content directly.
        /// </summary>
        public Transform FirendScrollViewContent;
        private Transform DropParentCotrol;
        private Transform FriendGroupDrop;
        private Transform FriendGroupLabel;
        private Transform FriendGroupArrow;
        private Transform FriendTxt;
        private Transform AmendBut;
        private Transform FriendLine;
        private Transform MaxViewScrollbar;
        private Transform SeekPlayerBut;
        private Transform FriendAdministratorBut;
        private Transform FinshAmentBut;
        private Transform CancelAmentBut;
        private Transform AddFriendList;
        public Transform ChatBoxImg;
        private Transform ChatMainScrollView;
        private Transform Viewport;
        public Transform ChatViewContent;
        private Transform ChatMainScrollbar;
        private Transform ChatInputScrollView;
        private Transform ChatInputScrollbar;
        private Transform ConterTxt;
        private Transform SendMessage;
        private Transform OffToBottomBut;
        private Transform HandBGImg;
        private Transform HandRollImg;
        private Transform HandImg;
        private Transform GoldNumTxt;
        private Transform SilverNumTxt;
        private Transform FriendHandContent;
        private Transform ChatNameTxt;
        private Transform InviteFightBut;
        private Transform RefreshBut;

        public void PopupOnce() {
        }
        
        public void PopupAll()
        {
        }
        
        public void BindEvent()
        {

        }
        
        public void Hide()
        {
        }
        
        public void Close()
        {
        }
        
    }
}
