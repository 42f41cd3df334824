/*
 * Shows a level detail panel. OnInit binds the image, title and description widgets. InitData then
 * loads a sprite named after the image name and also uses that name as the title text.
 */
using UnityEngine;
using BrinoVex;
using UnityEngine.UI;
using Zero;

namespace GalneDor
{
    public class LevelDetail: AView
    {
        private Image Show;

        private Text describe;

        private Text Title;
    
        #region FindElement

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
        }
        
        protected void FindElement()
        {
            Show = this.FindChild<Image>("Show");
            describe = this.FindChild<Text>("Describe");
            Title = this.FindChild<Text>("Title");
        }
        
        #endregion

        public void InitData(string imageName,string describe)
        {
            Sprite icon = ResMgr.Ins.Load<Sprite>("ui_art/adventure/describeicon.ab",
                imageName+".png");
            // A failed load keeps the previous sprite, and a null description keeps the previous
            // text.
            if (icon != null)
            {
                Show.sprite = icon;
            }
            Title.text = imageName;
            if (describe != null)
            {
                // The parameter shadows the field, so this.describe is the Text widget.
                this.describe.text = describe;
            }
        }
    }
}
