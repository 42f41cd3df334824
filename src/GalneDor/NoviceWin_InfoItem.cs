/*
 * Draws one entry of the info list as either wrapped text or an image, then resizes the entry's
 * RectTransform to fit that content. SetData(string) parses "<type>_<value>" and passes a numeric
 * type to the typed overload; any other string is shown whole as text. Both children start hidden,
 * and only the one that gets filled is switched on.
 */
using System;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class NoviceWin_InfoItem : AView
    {

        private Transform tran_text_infoItem, tran_img_item;
        private RectTransform rectTran;
        private TextMeshProUGUI text_info;
        private Image img_icon;
        private CanvasGroup canvasGroup;
        private float _textSize = 26f;
        protected override void OnInit(object data)
        {
            base.OnInit(data);

            tran_text_infoItem.gameObject.SetActive(false);
            tran_img_item.gameObject.SetActive(false);
            rectTran = transform.GetComponent<RectTransform>();
            text_info = tran_text_infoItem.GetComponent<TextMeshProUGUI>();
            img_icon = tran_img_item.GetComponent<Image>();
            canvasGroup = tran_img_item.GetComponent<CanvasGroup>();
            // The default of 26 is replaced by the text component's real font size, which the
            // height estimate uses.
            _textSize = text_info.fontSize;
        }

        public void SetData(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return;
            }
            var ss = _str.Split('_');
            if (ss.Length > 1)
            {
                // "1_Hello" shows the text "Hello"; "abc_def" and "Hello" are shown whole through
                // SetInfo. Only ss[1] is passed on, so "1_a_b" shows "a".
                if (CardDataTool.IsIntgerger(ss[0]))
                {
                    int _type = int.Parse(ss[0]);
                    SetData(_type, ss[1]);
                }
                else
                {
                    SetInfo(_str);
                }
            }
            else
            {
                SetInfo(_str);
            }

        }

        /// <summary>
        /// Type 1 sizes text the same way as SetInfo. Type 2 loads the sprite "img_newhelp_img" +
        /// value from the CH bundle or the other-language bundle. Any other type fills nothing and
        /// leaves both children hidden.
        /// </summary>
        public void SetData(int _type, string _str)
        {
            if (_type == 1)
            {
                text_info.text = _str;
                // Newlines are counted before the colour tags are stripped.
                int mm = new Regex("\n").Matches(_str, 0).Count;
                _str = _str.Replace("<color=#61F4FD>", "");
                _str = _str.Replace("</color>", "");

                // Estimated lines = ceil(visible chars × font size / 540) + newlines, at 34 units
                // per line, with a minimum of 100. Example: 30 chars at size 26 gives 780/540 =
                // 1.44, rounded up to 2, so 68, which is raised to 100.
                float p2 = _str.Length * _textSize / 540f;
                p2 = Mathf.Ceil(p2) + mm;
                Vector2 vect = rectTran.sizeDelta;
                vect.x = 540;
                vect.y = p2 * 34;
                if (vect.y < 100)
                {
                    vect.y = 100;
                }
                text_info.GetComponent<RectTransform>().sizeDelta = vect;
                rectTran.sizeDelta = vect;

                tran_text_infoItem.gameObject.SetActive(true);
            }
            else if (_type == 2)
            {
                RectTransform rect = tran_img_item.GetComponent<RectTransform>();
                string _imgStr = "img_newhelp_img" + _str;
                Sprite sp = null;
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    sp = ResMgr.Ins.Load<Sprite>("fight_novice/newtetxture.ab", _imgStr);
                }
                else
                {
                    sp = ResMgr.Ins.Load<Sprite>("fight_novice/newtetxtureen.ab", _imgStr);
                }
                if (sp != null)
                {
                    img_icon.sprite = sp;
                    img_icon.SetNativeSize();
                    Vector2 size = rect.sizeDelta;
                    // Pictures taller than 250 are divided by height/250 and then scaled by 1.2,
                    // so they end up 300 high: a height of 500 becomes 300.
                    if (size.y > 250)
                    {
                        float p2 = size.y / 250;
                        size = (size / p2) * 1.2f;
                        rect.sizeDelta = size;
                    }
                }
                // The entry takes the image rect's size; if no sprite loaded, the rect keeps its
                // earlier size.
                rectTran.sizeDelta = rect.sizeDelta;

                tran_img_item.gameObject.SetActive(true);
            }
            else
            {
                Debug.Log("  xianshi kapai ");
            }
        }

        /// <summary>
        /// Used when there is no numeric type prefix: the whole string is shown and measured with
        /// the same line estimate as type 1.
        /// </summary>
        public void SetInfo(string _str)
        {
            text_info.text = _str;
            int mm = new Regex("\n").Matches(_str, 0).Count;
            _str = _str.Replace("<color=#61F4FD>", "");
            _str = _str.Replace("</color>", "");

            float p2 = _str.Length * _textSize / 540f;
            p2 = Mathf.Ceil(p2) + mm;
            Vector2 vect = rectTran.sizeDelta;
            vect.x = 540;
            vect.y = p2 * 34;
            if (vect.y < 100)
            {
                vect.y = 100;
            }
            text_info.GetComponent<RectTransform>().sizeDelta = vect;
            rectTran.sizeDelta = vect;

            tran_text_infoItem.gameObject.SetActive(true);
        }
    }
}
