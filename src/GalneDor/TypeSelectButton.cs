/*
 * A selectable type tab. OnInit finds the Select highlight and takes the Button on the tab's own
 * object. SetButtonAction installs the click handler, and OnSelect and OnDeselect show or hide the
 * highlight.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    class TypeSelectButton : AView
    {
        GameObject Select;
        TextMeshProUGUI text;
        public Button button;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Select = FindChild("Select");
            text = this.FindChild<TextMeshProUGUI>("Text (TMP)");
            button = gameObject.GetComponent<Button>();
        }
        public void SetButtonAction(Action ac)
        {
            // Clearing first means repeated calls leave exactly one handler. A null action makes
            // clicks do nothing.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() => ac?.Invoke());
        }

        public void OnSelect()
        {
            Select.SetActive(true);
        }

        public void OnDeselect()
        {
            Select.SetActive(false);
        }
    }
}
