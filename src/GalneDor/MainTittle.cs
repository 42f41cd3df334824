/*
 * Shows a title string in a TextMeshPro label found under Image once OnInit has run.
 */
using TMPro;
using BrinoVex;
namespace GalneDor
{
    public class MainTittle : AView
    {
        private TextMeshProUGUI title;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            title = this.FindChild<TextMeshProUGUI>("Image/Text (TMP)");
        }
        public void SetText(string str)
        {
            title.SetText(str);
        }
    }
}
