/*
 * A collapsible group header for the tree sidebar. Clicking its button flips the observable
 * isExpand flag, and the registered handler then shows or hides every TreeNodPhone collected
 * through AddNod. SetData only sets the header text from a sort entry, so children must be added
 * separately.
 */
using System.Collections.Generic;
using GalneDor;
using TMPro;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class TreeTitle : AView
    {
        public List<TreeNodPhone> childList = new List<TreeNodPhone>() ;
        public BasicListenerUtils<bool> isExpand = new BasicListenerUtils<bool>();
        TextMeshProUGUI Name;
        Button button;


        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Name = FindChild<TextMeshProUGUI>("Name");
            button = FindChild<Button>("Button");
            button.onClick.AddListener(() =>
            {
              isExpand.Basic = !isExpand.Basic;
            });
            isExpand.AddAction(OnExpandedStateChanged);

        }
        /// <summary>
        /// 添加一个子节点 
        /// </summary>
        /// <param name="treeNod"></param>
        public void AddNod(TreeNodPhone treeNod)
        {
            // Adding a child does not change its visibility; it only follows the header on the
            // next change of isExpand.
            childList.Add(treeNod);
        }
        /// <summary>
        /// 设置数据 
        /// </summary>
        /// <param name="sort"></param>
        public void SetData(WorldoutlineControllerMobile.KeywordSort sort)
        {
            Name.SetText(sort.name);
            
        }
        /// <summary>
        /// 设置显示状态 
        /// </summary>
        /// <param name="before"></param>
        /// <param name="after"></param>
        void OnExpandedStateChanged(bool before, bool after)
        {
            // Only the new value matters here: true enables each child and false disables it,
            // while an empty list does nothing.
            for (int i = 0; i < childList.Count; i++)
            {
                if (after)   
                    childList[i].Enable();
                else
                    childList[i].Disable();
            }
        }
    }
}
