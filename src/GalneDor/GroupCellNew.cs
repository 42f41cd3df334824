/*
 * Shows one deck entry in the left list of the custom deck screen and turns taps on it into a
 * selection callback or, on a quick second tap, a double-click request for that deck. SetGroupData
 * stores the deck, its list index and the callback, and draws the name, tech icon and unfinished
 * marker. The click handler and M_Update share clickCount and delaTime to tell single taps from
 * double taps.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;

/* 自制牌组界面中左边的牌组显示  */
namespace GalneDor
{
    public class GroupCellNew : AView
    {
        public Button groupBtn;//左边牌组按钮
        public Image imgLight;
        public TextMeshProUGUI groupName;
        public Image techIcon;
        public GameObject nofinishGo;
        /// <summary>
        /// Holds the deck last passed to SetGroupData; its Name and Id feed the label,
        /// ReturnGroupName and the double-click request.
        /// </summary>
        private UserCardGroup cardGroup = new UserCardGroup();
        private int clickCount;//牌组双击 每次双击需要变为0
        private float delaTime;//双击计时 双击需要变为0
        private int groupIndex;

        private System.Action<int> action;
        private bool isChooseView;
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement(); 
            ElementInit();
        } 
        #region 查找UI
        /// <summary>
        /// Binds the child widgets by path; OnEnable runs it before ElementInit, and both
        /// ElementInit and SetGroupData use these fields.
        /// </summary>
        public void FindElement()
        {
            groupBtn = this.FindChild<Button>("clickHead");
            imgLight = this.FindChild<Image>("imgLight");
            groupName = this.FindChild<TextMeshProUGUI>("groupName");
            techIcon = this.FindChild<Image>("techIcon");
            nofinishGo = FindChild("nofinish");
        }
        #endregion
        #region 注册事件
        public void ElementInit()
        {
            imgLight.gameObject.SetActive(false);
            // ElementInit runs on every OnEnable, so earlier listeners are cleared first and the
            // handler runs once per tap.
            groupBtn.onClick.RemoveAllListeners();
            groupBtn.onClick.AddListener(delegate ()
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // In choose mode every tap only reports groupIndex, so no double-click detection
                // runs.
                if (isChooseView)
                {
                    if (action != null)
                        action(groupIndex);
                }
                else
                {
                    // For taps at 0 s and 0.3 s, the first sets clickCount to 1 and reports the
                    // index, and the second arrives with clickCount 1 and sends the double-click.
                    // For taps at 0 s and 0.7 s, M_Update has already reset clickCount, so the
                    // second tap counts as a new first tap.
                    if (clickCount == 0)
                    {
                        clickCount = 1;
                        delaTime = 0;
                        IsNeedUpdate = true;
                        if (action != null)
                            action(groupIndex);
                    }
                    else
                    {
                        // Clearing the counter and timer here lets the next tap start a fresh pair
                        // instead of firing another double-click.
                        clickCount = 0;
                        IsNeedUpdate = false;
                        delaTime = 0;
                        if (CardGroupManageController.Instance != null)
                            CardGroupManageController.Instance.isClick = true;
                        Debug.Log("The CardGroup id is:  " + cardGroup.Id);
                        MainHallPanelController.Instance.SendCollectionOfDoubleClick(cardGroup, 5);
                    }
                }
            });
        }

        #endregion
        //每次双击需要重置间间隔
        public override void M_Update()
        {
            base.M_Update();
            // Times the window after a first tap; past 0.5 s the pending tap is dropped and
            // IsNeedUpdate is cleared again.
            delaTime += Time.deltaTime;
            if (delaTime > 0.5f)
            {
                clickCount = 0;
                IsNeedUpdate = false;
                delaTime = 0;
            }
        }

        //显示名称高亮
        public void SetImgListhShow(bool isShow)
        {
            // The two colour tags mark the highlighted and normal name, and the glow image follows
            // the same flag.
            if (isShow)
            {
                groupName.text = "<color=#c8c693>" + cardGroup.Name + "</color>";
            }
            else
            {
                groupName.text = "<color=#9B8662>" + cardGroup.Name + "</color>";
            }
            imgLight.gameObject.SetActive(isShow);
        }
        /// <summary>
        /// 设置图标index
        /// </summary>
        /// <param name="index"></param>
        public void SetGroupIndex(int index)
        {
            // Only changes the index passed to the callback; the shown deck data stays as it was.
            groupIndex = index;
        }

        //设置数据
        public void SetGroupData(UserCardGroup cardGroup, int index, System.Action<int> ac, bool isChoose = false)
        {
            IsShow = true;
            isChooseView = isChoose; 
            action = ac; 
            groupIndex = index;
            // Each new deck starts unhighlighted, with the normal name colour set below.
            imgLight.gameObject.SetActive(false);
            this.cardGroup = cardGroup;
            groupName.text = "<color=#9B8662>" + cardGroup.Name + "</color>";
            techIcon.sprite = ReturnSprite(cardGroup.Tech);
            // A States value of exactly "0" shows the unfinished marker; null, empty or any other
            // value hides it.
            if (!string.IsNullOrEmpty(cardGroup.States) && cardGroup.States.Equals("0"))
            {
                nofinishGo.SetActive(true);
            }
            else
            {
                nofinishGo.SetActive(false);
            }
        }
        //返回牌组名称
        public string ReturnGroupName()
        {
            return cardGroup.Name;
        }

        //返回高亮图片
        public Sprite ReturnLightSprite(string tech)
        {
            // Highlighted icons come from the cardgroupart bundle, e.g. tech "2" gives
            // "img_lightimg2.png".
            string path = "img_lightimg" + tech + ".png";
            return ResMgr.Ins.Load<Sprite>("ui_art/cardgroupart.ab", path);
        }

        //返回非高亮图片
        public Sprite ReturnSprite(string tech)
        {
            // Normal icons come from the makecardgroup bundle under the img_deckimg prefix, as
            // SetGroupData uses for the tech icon.
            string path = "img_deckimg" + tech + ".png";
            return ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", path);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            // Runs the base teardown before removing the object.
            DestoryGameObject();
        }
    }
}
