/*
 * Fills a type-2 keyword card using legacy UI Text rather than TextMeshPro. SetData skips keywords
 * whose Type is not 2 and loads the icon from the style-two bundle.
 */
using GalneDor;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class TypeTwoController : AView
    {
        Image ShowImage;
        Text Title;
        Text Content;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            ShowImage = FindChild<Image>("Icon");
            Title = FindChild<Text>("Title");
            Content = FindChild<Text>("Content");
        }

        public void SetData(GameStaticData.Keyword keyword)
        {
            if (keyword.Type == 2)
            {
                if (!string.IsNullOrEmpty(keyword.Image))
                {
                    ShowImage.overrideSprite = ResMgr.Ins.Load<Sprite>($"ui_art/worldoutline/keywords/styletwoicon.ab", keyword.Image + ".png");
                }
                // An empty TitleOne hides the title object; a non-empty one sets the text but does
                // not change whether the object is active.
                if (!string.IsNullOrEmpty(keyword.TitleOne))
                {
                    Title.text = keyword.TitleOne;
                }
                else
                {
                    Title.gameObject.SetActive(false);
                }
                // An empty ContentOne keeps the current content text.
                if (!string.IsNullOrEmpty(keyword.ContentOne))
                {
                    Content.text = keyword.ContentOne;
                }
            }
        }
    }
}
