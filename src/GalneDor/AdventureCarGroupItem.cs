/*
 * Shows one card deck as a clickable entry in a list. Each time the object is enabled it looks up
 * its child widgets and attaches one click listener. SetGroupData then fills in the deck's name,
 * tech icon and unfinished marker, and stores a callback. A click passes the deck's Id to that
 * callback. SetImgListhShow switches the highlight and name colour when the entry is selected or
 * deselected.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;

namespace GalneDor
{
    public class AdventureCarGroupItem : AView
    {
        public Button groupBtn;     //整个预制体的button
        public static string chouseID="";
        public Image imgLight;     //整个预制体的高亮图片
        public Text groupName;      //卡组名称
        public Image techIcon;     //科技图标
        public GameObject nofinishGo;  //未完成推荐图标
        Action<string> action;      //卡组预制体点击后返回卡组的id
        public UserCardGroup cardGroup;   //本地卡组
        bool isChooseView;
        UnityEngine.Events.UnityAction clickHandler;   //按钮点击回调，复用同一实例
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }
        //组件初始化
        void ElementInit()
        {
            imgLight.gameObject.SetActive(false);
            // OnEnable runs on every enable, so the same handler is removed before it is added again.
            if (clickHandler == null)
            {
                // The lambda is built only once, so the RemoveListener call below matches the
                // listener added on the previous enable and clicks never register twice.
                clickHandler = () =>
            {
                // The callback stays null until SetGroupData runs, so a click before then does
                // nothing.
                if (action != null)
                {
                    action(cardGroup.Id);
                }
            };
            }
            groupBtn.onClick.RemoveListener(clickHandler);
            groupBtn.onClick.AddListener(clickHandler);
        }
        //组件的查找
        public void FindElement()
        {
            groupBtn = FindChild<Button>("clickHead");
            imgLight = FindChild<Image>("imgLight");
            groupName = FindChild<Text>("groupName");
            techIcon = FindChild<Image>("techIcon");
            nofinishGo = FindChild("nofinish");
        }

        /// <summary>
        /// FindElement must have run first (OnEnable does this), because every widget used here is
        /// looked up there.
        /// </summary>
        public void SetGroupData(UserCardGroup data, Action<string> ac)
        {
            IsShow = true;
            action = ac;
            imgLight.gameObject.SetActive(false);
            cardGroup = data;
            groupName.text = "<color=#9B8662>" + cardGroup.Name + "</color>";
            techIcon.sprite = ReturnSprite(cardGroup.Tech);
            // Only a States value of exactly "0" shows the unfinished marker; null, empty or any
            // other value hides it.
            if (!string.IsNullOrEmpty(cardGroup.States) && cardGroup.States.Equals("0"))
            {
                nofinishGo.SetActive(true);
            }
            else
            {
                nofinishGo.SetActive(false);
            }
        }
        public string GetID()
        {
            return cardGroup.Id;
        }
        public void SetImgListhShow(bool isShow)
        {
            if (isShow)
            {
                // The selected name uses a brighter colour tag, while the unselected one is the
                // same colour that SetGroupData sets.
                groupName.text = "<color=#c8c693>" + cardGroup.Name + "</color>";
            }
            else
            {
                groupName.text = "<color=#9B8662>" + cardGroup.Name + "</color>";
            }
            imgLight.gameObject.SetActive(isShow);
        }
        public Sprite ReturnLightSprite(string tech)
        {
            string path = "img_lightimg" + tech + ".png";
            return ResMgr.Ins.Load<Sprite>("ui_art/cardgroupart.ab", path);
        }
        public Sprite ReturnSprite(string tech)
        {
            // The asset name is built from the tech value, so tech "2" loads "img_deckimg2.png"
            // from the makecardgroup bundle.
            string path = "img_deckimg" + tech + ".png";
            return ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", path);
        }
    }
}
