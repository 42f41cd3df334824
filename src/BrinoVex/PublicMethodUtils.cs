using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GalneDor;

namespace BrinoVex
{
    /// <summary>
    /// Shared helpers: the popup window and the option lists of the settings screen.
    /// </summary>
    public class PublicMethodUtils
    {
        public static PublicMethodUtils Instance { get; } = new PublicMethodUtils();

        /// <summary>Screen resolutions, "width*height"; SystemSetting.Resolving is an index.</summary>
        public static List<string> powerList = new List<string> { "1920*1080", "1600*900", "1366*768", "1280*720" };
        /// <summary>Window modes; SystemSetting.WindowSize is an index, 0 = full screen.</summary>
        public static List<string> sizeList = new List<string> { "全屏", "窗口" };
        /// <summary>Picture qualities, the engine's quality levels 0 to 5.</summary>
        public static List<string> picList = new List<string> { "极低", "低", "中", "高", "极高", "超高" };
        /// <summary>Show choices; SystemSetting.Show is an index.</summary>
        public static List<string> keepList = new List<string> { "显示", "隐藏" };

        public PopupWindowsController popupController;

        /// <summary>
        /// 弹出提示框
        /// </summary>
        /// <param name="butNum">1 中间一个按钮，2 左右两个按钮</param>
        /// <param name="content">内容</param>
        /// <param name="leftFun">一个按钮时为中间按钮的方法，两个按钮时为左按钮（取消）的方法</param>
        /// <param name="rightFun">右按钮（确定）的方法</param>
        /// <param name="title">标题，空则不显示</param>
        /// <param name="colliderType">提示类型 1:报错 2:警告 3:询问 4:通知</param>
        /// <param name="isBgClick">点击背景是否关闭</param>
        public void SetPopupWindows(int butNum, string content, Action leftFun = null, Action rightFun = null, string title = "", int colliderType = 4, bool isBgClick = false)
        {
            if (popupController == null)
            {
                popupController = GameUIMgr.GetSingleController<PopupWindowsController>();
            }
            popupController.SetSelfButNum(butNum);
            if (butNum == 2)
            {
                popupController.middleButFun = null;
                popupController.leftButFun = leftFun;
                popupController.reightButFun = rightFun;
            }
            else
            {
                popupController.middleButFun = leftFun;
                popupController.leftButFun = null;
                popupController.reightButFun = null;
            }
            popupController.SetTipType(colliderType);
            popupController.SetBgButtonCanClick(isBgClick);
            popupController.transform.SetAsLastSibling();
            popupController.SetContent(content, title);
        }

        /// <summary>
        /// 是否为整数
        /// </summary>
        public bool IsIntgerger(string str)
        {
            return str != null && Regex.IsMatch(str, "^-?[0-9]+$");
        }
    }
}
