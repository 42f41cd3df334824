/*
 * Builds a checklist panel of tutorial tasks from one text string and fades it out when done. Init
 * caches the prefab and creates the view. DataInit parses "title|item1,item2,…", clones a template
 * row for each item as a NoviceWin_ScheduleItem child view, and sizes the background to the row
 * count. Calling DataInit again first destroys the rows it built before, so the list is rebuilt
 * rather than appended.
 */
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;
using DG.Tweening;
using TMPro;

namespace GalneDor
{
    public class NoviceWin_Schedule : AView
    {
        //*******************  窗口资源  ***************************/  
        static GameObject objItem;
        //*******************  窗口数据  ***************************/        
        #region 窗口控件
        private Transform tran_text_tipeName;
        private Transform tran_text_tipeLevel;
        private RectTransform tran_img_scheduleBack;
        private RectTransform tran_list_schedule;
        private Transform tran_scheduleItem; 
        private Transform img_back_eff;

        private TextMeshProUGUI text_name;
        private TextMeshProUGUI text_level;
        private CanvasGroup canvasGroup;

        /// <summary>
        /// Starts empty and is never set to null, so DataInit's null check always passes and the
        /// old rows are always cleared.
        /// </summary>
        private List<NoviceWin_ScheduleItem> list_item = new List<NoviceWin_ScheduleItem>() { };
        #endregion

        private string strTitle;
        private string[] strList;
        #region 窗口初始化
        public static NoviceWin_Schedule Init(Transform _parent, object data = null)
        {
            if (objItem == null)
            {
                objItem = Zero.ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_Schedule.prefab");
            }
            return ViewFactory.Create<NoviceWin_Schedule>(objItem, _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            text_name = tran_text_tipeName.GetComponent<TextMeshProUGUI>();
            text_level = tran_text_tipeLevel.GetComponent<TextMeshProUGUI>();
            canvasGroup = transform.GetComponent<CanvasGroup>();
        }

        public void DataInit(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return;
            }
            // Old rows are destroyed before parsing, so a second DataInit call replaces the list
            // instead of adding to it. An empty string returns before this and leaves the old rows
            // in place.
            if (list_item != null)
            {
                for (int i = 0; i < list_item.Count; i++)
                {
                    list_item[i].Destroy();
                }
                list_item.Clear();
            }
            string[] _strList = _str.Split(new char[] { '|' });
            strTitle = _strList[0];
            // A string without '|' has no index 1, and this line throws.
            strList = _strList[1].Split(new char[] { ',' });

            text_name.text = strTitle;

            for (int i = 0; i < strList.Length; i++)
            {
                // Each row is a clone of the tran_scheduleItem template placed under the list
                // container. It is set up in the waiting state (0) and only then activated.
                GameObject _obj = InsObj(tran_scheduleItem, tran_list_schedule);
                NoviceWin_ScheduleItem scheduleItem = CreateChildView<NoviceWin_ScheduleItem>(_obj, this);
                scheduleItem.SetName(strList[i]);
                scheduleItem.SetItemState(0);
                _obj.SetActive(true);
                list_item.Add(scheduleItem);
            }
            // The height grows by 22 per row plus 50 of padding. For three items that is 116, so
            // the panel sits at y = -60 - 58 = -118, keeping its top edge fixed at -60 as rows are
            // added.
            Vector2 _size = new Vector2(200f, list_item.Count * 22 + 50);
            tran_img_scheduleBack.sizeDelta = _size;
            tran_img_scheduleBack.localPosition = new Vector3(180f, -60f - (_size.y * 0.5f), 0f);
        }
        #endregion

        public GameObject InsObj(Transform _tran, Transform _parent)
        {
            GameObject _obj = GameObject.Instantiate<GameObject>(_tran.gameObject, _parent);
            _obj.transform.localPosition = Vector3.zero;
            _obj.transform.localScale = Vector3.one;
            return _obj;
        }

        public void SetMeshBack(bool _isShow)
        {
            if (img_back_eff != null)
            {
                // Moved to the last sibling so the effect draws above the other children of the
                // same parent.
                img_back_eff.SetAsLastSibling();
                img_back_eff.gameObject.SetActive(_isShow);
            }
        }

        public void DesWin()
        {
            if (canvasGroup == null)
            {
                return;
            }
            // Fades out over 0.6 s and destroys the view only when the fade completes; without a
            // CanvasGroup, nothing happens and the view stays.
            canvasGroup.DOFade(0, 0.6f).onComplete = () =>
            {
                this.Destroy();
            };
        }

    }

}
