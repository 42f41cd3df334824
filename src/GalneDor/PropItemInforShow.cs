/*
 * Shows a detail panel for one inventory item and lets the player use it. OnInit runs first:
 * FindElement binds the child widgets, then InitElement wires the buttons. InitInfoData fills in
 * the icon, name, description and type label, and sets the use-button caption and usetype from the
 * item's kind and Flag. The use button later reads curdata and usetype. If forward is "0", it
 * sends a use request for the first unique id; if forward is "1", it opens a popup whose callback
 * runs ForwardCardFlashPanel.
 */
using Google.Protobuf;
using Lorlania;
using System;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class PropItemInforShow : AView
    {
        public static PropItemInforShow Instance;
        public Image propIco;
        public Text propName;
        public Text propType;
        public Text explian;
        public Button closeBtn;
        public Button useBtn;
        public Text usename;

        /// <summary>
        /// Set by InitInfoData; the use button reads its config and ids when clicked.
        /// </summary>
        public PropVo_Num curdata=null;
        /// <summary>
        /// Type code sent as request.Type. Kinds 0 and 1, and kind 2 with Flag 0, give 1; kind 2
        /// with Flag 2 gives 2.
        /// </summary>
        public int usetype;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Instance always points at the most recently created panel.
            Instance = this;
            Init();
        }
        public void Init()
        {
            FindElement();
            InitElement();
        }
        private void InitElement()
        {
            // Closing only deactivates the GameObject; curdata and usetype keep their values.
            closeBtn.onClick.AddListener(() =>
            {
                this.gameObject.SetActive(false);
            });
            useBtn.onClick.AddListener(() =>
            {
                //使用
                if (curdata.propItemConfig.forward=="0")
                {
                    UserUseItemRequest request = new UserUseItemRequest();
                    // Only the first entry of propids is sent, one request per click.
                    request.UniqueId = curdata.propids[0];
                    request.Type = usetype;

                    // The device code comes from configvo.isPhoneShow, not from the runtime
                    // platform.
                    if (GameStaticData.configvo.isPhoneShow)
                    {
                    //设备类型(1:android，2:ios)
                    request.DeviceType = 2;
                    }
                    else
                    {
                    //设备类型(1:android，2:ios)
                    request.DeviceType = 1;
                    }
                    // The serialized request bytes go out under the handler name, together with
                    // the user's uid and name.
                    MainNetController.Ins.SendMessage("UserUseItemHandler", request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
                }
                else if (curdata.propItemConfig.forward == "1")
                {
                    // Forward "1" sends no use request and only shows a popup with
                    // ForwardCardFlashPanel as its callback; any other forward value makes the
                    // click do nothing.
                    PublicMethodUtils.Instance.SetPopupWindows(2, GameStaticData.GetWordValue(400), null, ForwardCardFlashPanel, GameStaticData.GetWordValue(17), 1, false);
                }
            });
        }
        private void ForwardCardFlashPanel()
        {
            // Runs as the popup callback: it closes the prop bag with false, calls
            // SendMessageOfGetCollection with 2, then hides this panel.
            MainHallPanelController.Instance.ClosePropbagView(false);
            MainHallPanelController.Instance.SendMessageOfGetCollection(2);
            this.gameObject.SetActive(false);
        }
        private void FindElement()
        {
            // Paths are relative to this panel; these lookups must finish before InitElement adds
            // listeners to closeBtn and useBtn.
            propIco = this.FindChild<Image>("propIcoBtm/Ico");
            propName = this.FindChild<Text>("btm/propName");
            propType = this.FindChild<Text>("btm/proptype");
            explian = this.FindChild<Text>("btm/propexplian");
            closeBtn = this.FindChild<Button>("closebtn");
            useBtn = this.FindChild<Button>("Usebtn");
            usename = this.FindChild<Text>("Usebtn/Text");
        }
        public void InitInfoData(PropVo_Num data)
        {
            // The panel is shown even for null data; the previous icon and texts then stay
            // visible.
            this.gameObject.SetActive(true);
            curdata = data;
            if (curdata != null)
            {
                PropItemConfig config = curdata.propItemConfig;
                // The sprite is loaded from the icon bundle by the config's icon name plus ".png".
                propIco.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", config.icon + ".png");
                GameStaticData.PropItem item = GameStaticData.GetPropItem(config.id);
                // Chinese reads the config's own title and description; every other language reads
                // the English fields from GameStaticData.GetPropItem.
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    propName.text = config.title.ToString();
                    explian.text = config.description;
                }
                else
                {
                    propName.text = item.TitleEN;
                    explian.text = item.DescriptEN;
                }

                // Kind 0 hides the type label, while kinds 1 and 2 show it with different word
                // entries. Any other kind leaves the labels and usetype from the previous item.
                switch (config.kind)//道具类型
                {
                    case 0:
                        propType.gameObject.SetActive(false);
                        usename.text = GameStaticData.GetWordValue(25);
                        usetype = 1;
                        break;
                    case 1:
                        propType.gameObject.SetActive(true);
                        propType.text = GameStaticData.GetWordValue(22);
                        usename.text = GameStaticData.GetWordValue(25);
                        usetype = 1;
                        break;
                    case 2:
                        propType.gameObject.SetActive(true);
                        propType.text = GameStaticData.GetWordValue(21);
                        // Example: a kind 2 item with Flag 2 gets word 23 and usetype 2. Flag 1
                        // matches neither branch, so the caption and usetype carry over from the
                        // item shown before.
                        if (curdata.propVo.Flag == 0)
                        {
                            usename.text = GameStaticData.GetWordValue(24);
                            usetype = 1;
                        }
                        else if (curdata.propVo.Flag == 2)
                        {
                            usename.text = GameStaticData.GetWordValue(23);
                            usetype = 2;
                        }
                        break;
                }
            }
        }
    }
}
