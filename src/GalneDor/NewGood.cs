/*
 * Item cell view: on every enable it takes the Image on its own GameObject as the icon and finds
 * the child Text named "Text".
 */
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class NewGood : AView
    {
        // 物品图标
        public Image NewGoodImage;
        // 物品文本
        public Text Text;


        protected override void OnEnable()
        {
            base.OnEnable();
            LoadResources();
        }

        public override void LoadResources()
        {
            // 物品图标
            NewGoodImage = gameObject.GetComponent<Image>();

            Text = FindChild<Text>("Text");
        }
    }
}
