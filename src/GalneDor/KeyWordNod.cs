/*
 * Shows a single keyword button: SetData sets its label, optional sprite and click action, and the
 * listener added once in OnInit plays a sound and invokes whatever action is stored at click time.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class KeyWordNod :  AView
    {
        private Button button;
        private TextMeshProUGUI showText;
        private Action ac;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            button = this.FindChild<Button>("Button");
            showText = this.FindChild<TextMeshProUGUI>("Button/Text (TMP)");
            button.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ac?.Invoke();
            });
        }
        public void SetData(string showText,Action ac,Sprite sprite=null)
        {
            this.showText.SetText(showText);
            // Replaces the stored action, so calling SetData again retargets the button without
            // adding another listener; a null sprite keeps the current one.
            this.ac = ac;
            if (sprite != null)
            {
                button.image.sprite = sprite;
            }
        }
    }
}
