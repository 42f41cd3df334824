/*
 * Fills a type-3 keyword card with an image and two content texts. SetData does nothing unless
 * Type is 3, and it loads the sprite from the style-three bundle.
 */
using GalneDor;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class TypeThreeController : AView
    {
        Image Show;
        TextMeshProUGUI content1;
        TextMeshProUGUI content2;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Show = FindChild<Image>("Show");
            content1 = FindChild<TextMeshProUGUI>("Content1");
            content2 = FindChild<TextMeshProUGUI>("Content2");
        }

        public void SetData(GameStaticData.Keyword keyword)
        {
            if (keyword.Type == 3)
            {
                // Each field is applied only when it is non-empty, so an empty value leaves the
                // previous sprite or text in place.
                if (!string.IsNullOrEmpty(keyword.Image))
                {
                    Show.overrideSprite = ResMgr.Ins.Load<Sprite>($"ui_art/worldoutline/keywords/stylethreeicon.ab", keyword.Image + ".png");
                }

                if (!string.IsNullOrEmpty(keyword.ContentOne))
                {
                    content1.text = keyword.ContentOne;
                }

                // ContentTwo goes to the second text and ContentOne to the first; this card has no
                // title.
                if (!string.IsNullOrEmpty(keyword.ContentTwo))
                {
                    content2.text = keyword.ContentTwo;
                }
            }
        }
    }
}
