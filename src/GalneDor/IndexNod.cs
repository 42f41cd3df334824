/*
 * Drives one entry of a world-outline list. On init it looks up its child button, label and
 * selection marker by path and hides the marker. It also hooks the background button to play a
 * click sound and, when the phone layout flag is on, register this entry as the Basic of the
 * mobile controller's selected tree node. OnSelected and DeSelected show or hide the marker and
 * tint the B0 icon and the label white or grey, and SetButtonType picks the icon sprite by
 * category string.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Object = System.Object;

namespace GalneDor
{
    public class IndexNod : BrinoVex.AView
    {
        private Button B0;

        private Button B3;
        public Button BackGround;
        private TextMeshProUGUI ButtonText;
        private Image Selected;
        private WorldoutlineNod thisModel;
        private static readonly string defaultColor = "#9A9A9A";
        private static readonly string selectedColor = "#FFFFFF";

        /// <summary>
        /// Resolves children by path under this view; OnSelected and DeSelected read B0, ButtonText
        /// and Selected, so this must run before either is called.
        /// </summary>
        private void InitUIElenment()
        {
            B0 = this.FindChild<Button>("BackGround/B0");
            ButtonText = this.FindChild<TextMeshProUGUI>("BackGround/B3/Text (TMP)");
            BackGround = this.FindChild<Button>("BackGround");
            Selected = this.FindChild<Image>("BackGround/selected");

            BackGround.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (GameStaticData.configvo.isPhoneShow)
                {
                    WorldoutlineControllerMobile.Self.selectedTreeNod.Basic = this;
                }
            });
        }


        /// <summary>
        /// Runs the lookups before hiding the marker, so every entry starts unselected.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            InitUIElenment();
            Selected.gameObject.SetActive(false);
        }

        /// <summary>
        /// Maps a category to an icon, e.g. "Geography" loads img_worldview_listicon01.png; any
        /// other string hides B0 rather than keeping its old sprite.
        /// </summary>
        private void SetButtonType(string sort)
        {
            switch (sort)
            {
                case "Hero":
                    B0.image.sprite = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline.ab","img_worldview_listicon03.png");
                    break;
                case "Geography":
                    B0.image.sprite = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline.ab", "img_worldview_listicon01.png");
                    break;
                case "Event":
                    B0.image.sprite = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline.ab", "img_worldview_listicon06.png");
                    break;
                case "Mankind":
                    B0.image.sprite = ResMgr.Ins.Load<Sprite>("ui_art/worldoutline.ab", "img_worldview_listicon07.png");
                    break;
                default:
                    B0.gameObject.SetActive(false);
                    break;
            }
        }

        public bool SortBySort(string sort)
        {
            var model = thisModel;
            return false;
        }

        public bool SortByName(string name)
        {
            var model = thisModel;
            return false;
        }

        public void OnSelected()
        {
            Selected.gameObject.SetActive(true);
            // The hex string is parsed on every call; if parsing failed, the marker would still
            // show but the colors would stay unchanged.
            if (ColorUtility.TryParseHtmlString(selectedColor, out var color))
            {
                B0.GetComponent<Image>().color = color;
                ButtonText.color = color;
            }
        }

        public void DeSelected()
        {
            Selected.gameObject.SetActive(false);
            if (ColorUtility.TryParseHtmlString(defaultColor, out var color))
            {
                B0.GetComponent<Image>().color = color;
                ButtonText.color = color;
            }
        }
    }
}
