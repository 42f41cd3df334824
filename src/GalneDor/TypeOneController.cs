/*
 * Fills a type-1 keyword card. OnInit finds the icon, title and content elements. SetData ignores
 * any keyword whose Type is not 1, loads the icon from the style-one asset bundle, and copies
 * TitleOne and ContentOne into the text fields.
 */
using GalneDor;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class TypeOneController : AView
    {
        Image Show;
        TextMeshProUGUI title;
        TextMeshProUGUI content;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Show = FindChild<Image>("Icon");
            title = FindChild<TextMeshProUGUI>("Title");
            content = FindChild<TextMeshProUGUI>("Content");
        }

        public void SetData(GameStaticData.Keyword keyword)
        {
            if (keyword.Type == 1)
            {
                // With an empty Image name the current sprite is kept; otherwise the name plus
                // ".png" is loaded from the bundle.
                if (!string.IsNullOrEmpty(keyword.Image))
                {
                    Show.overrideSprite = ResMgr.Ins.Load<Sprite>($"ui_art/worldoutline/keywords/styleoneicon.ab", keyword.Image + ".png");
                }
                if (!string.IsNullOrEmpty(keyword.TitleOne))
                {
                    title.text = keyword.TitleOne;
                }
                else
                {
                    title.gameObject.SetActive(false);
                }

                // Runs after the branch above, so the title is shown only when TitleOne has
                // text.
                title.gameObject.SetActive(!string.IsNullOrEmpty(keyword.TitleOne));

                // An empty ContentOne leaves the existing text as it is.
                if (!string.IsNullOrEmpty(keyword.ContentOne))
                {
                    content.text = keyword.ContentOne;
                }
            }
        }
    }
}
