/*
 * Shows a message popup with either two or three buttons. Each button hides the popup and then
 * runs the callback that the latest SetPopuWindows call stored for it. OnInit first finds the
 * child widgets by path and then adds one click listener per button. Because the listeners read
 * the callback fields at click time, SetPopuWindows can swap callbacks on each showing without
 * re-adding listeners. The header text is set once from the word table, while the message and
 * button labels are rewritten on every call.
 */
using System;
using TMPro;
using UnityEngine.UI;
using BrinoVex;


namespace GalneDor
{
    public class CheckGroundPopuView : AView
    {
        public Text contentTxt;
        public Button leftBtn;
        public Button middleBtn;
        public Button rightBtn;

        public Text leftBtnTxt;
        public Text middleBtnTxt;
        public Text rightBtnTxt;
        public TextMeshProUGUI headTxt;

        public Action middleButFun;
        public Action leftButFun;
        public Action rightButFun;
        // Once: the popup is made with the market and hidden and shown again for each check.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // FindElement must run before ElementInit, since the listeners are attached to the
            // buttons it assigns; calling ElementInit a second time would add a second listener to
            // each button.
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            contentTxt = FindChild<Text>("ContentTxt");
            leftBtn = FindChild<Button>("leftBtn");
            middleBtn = FindChild<Button>("MiddleBtn");
            rightBtn = FindChild<Button>("rightBtn");
            leftBtnTxt = FindChild<Text>("leftBtn/lefttxt");
            middleBtnTxt = FindChild<Text>("MiddleBtn/MiddleTxt");
            rightBtnTxt = FindChild<Text>("rightBtn/rightTxt");
            headTxt = FindChild<TextMeshProUGUI>("HeadTxt");
            headTxt.text = GameStaticData.GetWordValue(503);
        }

        public void ElementInit()
        {
            leftBtn.onClick.AddListener(() =>
            {
                // IsShow is cleared before the callback runs, so a callback that opens the popup
                // again through SetPopuWindows leaves it shown.
                IsShow = false;
                if (leftButFun != null)
                {
                    leftButFun();
                }
            });
            middleBtn.onClick.AddListener(() =>
            {
                IsShow = false;
                if (middleButFun != null)
                {
                    middleButFun();
                }
            });
            rightBtn.onClick.AddListener(() =>
            {
                IsShow = false;
                if (rightButFun != null)
                {
                    rightButFun();
                }
            });
        }

        /// <param name="num">按钮数量</param>
        /// <param name="title">标题描述</param>
        /// <param name="ac1">左边按钮回调</param>
        /// <param name="ac2">中间按钮回调</param>
        /// <param name="ac3">右边按钮回调</param>
        public void SetPopuWindows(int num, string title, Action ac1 = null, Action ac2 = null,Action ac3 = null)
        {
            IsShow = true;
            contentTxt.text = title;
            // Any num other than 2, such as 1 or 3, takes the three-button layout.
            if (num == 2)
            {
                // In two-button mode ac1 goes to the left button and ac2 to the right one, and ac3
                // is not used; middleButFun keeps whatever it held before, but the middle button
                // is hidden so it cannot be clicked.
                middleBtn.gameObject.SetActive(false);
                leftButFun = ac1;
                rightButFun = ac2;
                // Chinese uses fixed labels written here; every other language reads its labels
                // from the word table by id, and the left label comes from the same id in both
                // layouts.
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    leftBtnTxt.text = "取消";
                    rightBtnTxt.text = "确认";
                }
                else
                {
                    leftBtnTxt.text = GameStaticData.GetWordValue(15);
                    rightBtnTxt.text = GameStaticData.GetWordValue(122);
                }
            }
            else
            {
                middleBtn.gameObject.SetActive(true);
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    leftBtnTxt.text = "取消";
                    middleBtnTxt.text = "不替换";
                    rightBtnTxt.text = "替换";
                }
                else
                {
                    leftBtnTxt.text = GameStaticData.GetWordValue(15);
                    middleBtnTxt.text = GameStaticData.GetWordValue(505);
                    rightBtnTxt.text = GameStaticData.GetWordValue(504);
                }
                // In three-button mode the callbacks map in order, ac1 left, ac2 middle and ac3
                // right; a button whose callback is null only closes the popup.
                leftButFun = ac1;
                middleButFun = ac2;
                rightButFun = ac3;
            }
        }


        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }
}
