/*
 * A collapsible category header. SetData shows the category name, and AddNod collects the TreeNod
 * entries that belong under it. Its button flips the isExpand value. The handler registered on
 * isExpand then shows every collected child when the new value is true and hides all of them when
 * it is false. A child added after a toggle keeps its own active state until the next change.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class SortNod : AView
    {
        TextMeshProUGUI Name; // 文本
        Button button;
        List<TreeNod> childList = new List<TreeNod>();
        public BasicListenerUtils<bool> isExpand = new BasicListenerUtils<bool>();
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Name = FindChild<TextMeshProUGUI>("Name");
            button = FindChild<Button>("Button");
            button.onClick.AddListener(() => isExpand.Basic = !isExpand.Basic);
            isExpand.AddAction(OnExpandedStateChanged);
        }

        public void AddNod(TreeNod treeNod)
        {
            childList.Add(treeNod);
        }

        public void SetData(WorldoutlineSort sort)
        {
            Name.SetText(sort.name);
        }

        /// <summary>
        /// Only the new value is used here; the previous value is ignored.
        /// </summary>
        private void OnExpandedStateChanged(bool before, bool after)
        {
            for (int i = 0; i < childList.Count; i++)
            {
                if (after)
                {
                    childList[i].Enable();
                }
                else
                {
                    childList[i].Disable();
                }
            }
        }
    }
}
