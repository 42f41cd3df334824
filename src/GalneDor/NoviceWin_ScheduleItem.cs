/*
 * One row of the tutorial checklist: a name label and a status icon. NoviceWin_Schedule creates
 * each row as a child view, calls SetName, and calls SetItemState whenever the task's progress
 * changes.
 */
using UnityEngine;
using Zero;
using BrinoVex;
using UnityEngine.UI;
namespace GalneDor
{
    public class NoviceWin_ScheduleItem : AView
    {
        #region 窗口控件
        private Transform tran_img_back;
        private Transform tran_text_name;

        private Image img_back;
        private Text text_name;
        #endregion 

        #region 窗口初始化
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            text_name = tran_text_name.GetComponent<Text>();
            img_back = tran_img_back.GetComponent<Image>();
        }
        #endregion
        public string itemName = "";
        /// <summary>
        /// Keeps the name in itemName and shows it on the label.
        /// </summary>
        public void SetName(string _str)
        { 
            itemName = _str;
            text_name.text = _str;
        }

        /// <summary>
        /// 设置当前状态
        /// </summary>
        /// <param name="_state"></param>
        public void SetItemState(int _state)
        {
            // Values 0, 1 and 2 pick the waiting, in-progress and finished icons; any other value
            // falls back to the waiting icon. When the load returns null, the current sprite is
            // kept.
            string _str = "ico_newtaskwait.png";
            switch (_state)
            {
                case 0: _str = "ico_newtaskwait.png"; break;
                case 1: _str = "ico_newtaskdoing.png"; break;
                case 2: _str = "ico_newtaskover.png"; break;

            }
            Sprite _sprite = Zero.ResMgr.Ins.Load<Sprite>("fight_novice/uitexture.ab", _str);
            if (_sprite != null)
            {
                img_back.sprite = _sprite;
            }

        }

    }
}
