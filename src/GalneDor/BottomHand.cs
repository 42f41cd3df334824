/*
 * Holds private Transform slots for a player header (hand images, gold and silver amounts with
 * icons, friend content, ID text), next to the PopupOnce, PopupAll, BindEvent, Hide and Close
 * methods the panels here also expose.
 */
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public class BottomHand
    {
        private Transform HandBGImg;
        private Transform HandRollImg;
        private Transform HandImg;
        private Transform GoldNumTxt;
        private Transform GoldIconImg;
        private Transform SilverNumTxt;
        private Transform SilverIconImg;
        private Transform FriendHandContent;
        private Transform IDtxt;
        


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
