/*
 * A single leaf entry in the outline tree. SetData stores a WorldoutlineNod, shows the Title of
 * its first dataList item, and wires the button to a caller-supplied callback. Enable and Disable
 * switch the whole object on or off, as the parent header does. OnSelect and OnDeselect only show
 * or hide the Select highlight child.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class TreeNod : AView
    {
        public WorldoutlineNod data;
        TextMeshProUGUI Name;
        public Button button;
        GameObject Select;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Name = FindChild<TextMeshProUGUI>("Name");
            button = FindChild<Button>("Button");
            Select = FindChild("Select");
        }

        public void SetData(WorldoutlineNod newData, Action ac = null)
        {
            data = newData;
            // dataList must have at least one item, since index 0 is read without a check.
            Name.SetText(data.dataList[0].Title);
            // Each SetData call adds another listener without removing earlier ones, so one click
            // then invokes every callback passed so far.
            button.onClick.AddListener(() =>
            {
                ac?.Invoke();
            });
        }

        public void Disable()
        {
            gameObject.SetActive(false);
        }

        public void OnSelect()
        {
            Select.SetActive(true);
        }

        public void OnDeselect()
        {
            Select.SetActive(false);
        }

        public void Enable()
        {
            gameObject.SetActive(true);
        }
    }

}
