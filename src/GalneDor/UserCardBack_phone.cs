/*
 * Drives a card-back picker built on the same pattern as the badge panel. OnInit finds the widgets
 * and records the resting positions of the background, the scroll view and the detail panel.
 * SetUserCardData fills the list from the logged-in user's prop list, keeping items whose config
 * baseType fits the tab, and fills the detail panel from choiseCard, or with fixed text and image
 * for tab 2. Turning a row on stores its item id in backIndex, reports it through SynbadgeAc and
 * refreshes the detail panel. Confirm passes backIndex to badgeAc and cancel passes -1; both fade
 * the panel out and then call closeAc if it is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Google.Protobuf.Collections;
using Lorlania;
using Zero;
using BrinoVex;

namespace GalneDor
{
    //卡背页面
    public class UserCardBack_phone : AView
    {
        public CanvasGroup thisCanvas;          //本页面
        public RectTransform backBgRect;       //本页面展示的背景
        public RectTransform backScrollRect;   //滚动页面
        public Vector2 backBgRectVec;          //背景坐标点
        public Vector2 backScrollRectVec;      //滚动页面坐标点

        public Button sureBtn;          //确认按钮
        public Button cancelBtn;        //取消按钮
        public GameObject backContentGo;//Content下的物体
        public GameObject backItem;    //每一个卡背
        /// <summary>
        /// The detail panel, which slides down from above on each show.
        /// </summary>
        public RectTransform cardbackPanelRect;     //展示的区域
        public Image type_img;                  //展示的图片
        public Text titleTxt;
        public Text explainTxt;

        public Text sureBtnTxt;
        public Text cancelBtnTxt;
        /// <summary>
        /// The detail panel's resting position, including z, recorded in ElementInit.
        /// </summary>
        public Vector3 cardbackPanelVec;

        public RepeatedField<PropVo> badgeList = new RepeatedField<PropVo>();     //勋章列表
        /// <summary>
        /// Holds a config item id, not a row position. It starts at 0 and changes only when a row
        /// matching choiseCard is built or a row is turned on; ClearHeads leaves it alone, so it
        /// keeps its value across rebuilds.
        /// </summary>
        public int backIndex = 0;

        /// <summary>
        /// Receives backIndex on confirm and -1 on cancel.
        /// </summary>
        public Action<int> badgeAc;            //佩戴的勋章id不改变
        public Action<int> SynbadgeAc;      //修改后同步的勋章信息
        /// <summary>
        /// Called by both buttons right after the hide starts, not once it finishes.
        /// </summary>
        public Action closeAc;

        private Sequence quenceShowAni = null;    //展示页面动画
        private Sequence quenceHideAni = null;    //隐藏页面动画

        // Once: the panel is hidden and shown again for every pick, and its show moves it off its place first.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
            ElementInit();
        }

        //自身元素查找
        public void FindElement()
        {
            thisCanvas = gameObject.GetComponent<CanvasGroup>();
            sureBtn = this.FindChild<Button>("BadgeBg/sureBtn");
            cancelBtn = this.FindChild<Button>("BadgeBg/cancelBtn");
            backContentGo = FindChild("Scroll View/Viewport/Content");
            backItem = FindChild("BadgeBg/backItem");
            sureBtnTxt = this.FindChild<Text>("BadgeBg/sureBtn/Text");
            cancelBtnTxt = this.FindChild<Text>("BadgeBg/cancelBtn/Text");
            cardbackPanelRect = FindChild("cardbackPanel").GetComponent<RectTransform>();
            type_img = this.FindChild<Image>("cardbackPanel/type_img");

            titleTxt = this.FindChild<Text>("cardbackPanel/Image/title");
            explainTxt = this.FindChild<Text>("cardbackPanel/explainTxt");
            backBgRect = this.FindChild<RectTransform>("BadgeBg");
            backScrollRect = this.FindChild<RectTransform>("Scroll View");
        }

        //自身元素初始化
        public void ElementInit()
        {
           
            //勋章界面坐标
            //背景坐标
            backBgRectVec = new Vector2(backBgRect.anchoredPosition.x, backBgRect.anchoredPosition.y);
            //滚动页面坐标
            backScrollRectVec = new Vector2(backScrollRect.anchoredPosition.x, backScrollRect.anchoredPosition.y);

            // Captures z as well, so the show can put the panel back at its full 3D position.
            cardbackPanelVec = new Vector3(cardbackPanelRect.anchoredPosition3D.x, cardbackPanelRect.anchoredPosition3D.y, cardbackPanelRect.anchoredPosition3D.z);

            //按钮文本
            sureBtnTxt.text = GameStaticData.GetWordValue(16);
            cancelBtnTxt.text = GameStaticData.GetWordValue(15);
            //绑定确认按钮
            sureBtn.onClick.AddListener(() =>
            {
                //播放声音
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Sends backIndex as it stands, meaning the last item id that was matched or
                // turned on.
                badgeAc(backIndex);
                StartHideBadgeAni();
                // Runs at once; the 0.3s fade is still playing when closeAc is called.
                if(closeAc != null)
                {
                    closeAc();
                }
            });

            //绑定取消按钮
            cancelBtn.onClick.AddListener(() =>
            {
                //播放声音
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Routed through CloseBadgePanel, so the caller receives -1 instead of a card id.
                CloseBadgePanel();
                if (closeAc != null)
                {
                    closeAc();
                }
            });
        }

        //关闭勋章窗口
        public void CloseBadgePanel()
        {
            // Here -1 marks a cancel, unlike the badge panel, which uses -10.
            badgeAc(-1);
            StartHideBadgeAni();
        }

        /// <summary>
        /// 设置用户勋章数据  0：其余品种的卡背  1：玩过的卡背  2：新手书
        /// </summary>
        public void SetUserCardData(int clickindex = 0, int choiseCard = 0)
        {
            ClearHeads();

            // Iterates over every prop the logged-in user owns, as held by
            // LoginRegisterPanelControler.
            for (int i=0;i< LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count; i++)
            {
                PropVo itemProp= LoginRegisterPanelControler.Instance.getUserPropResponse.List[i];
                // Every prop is looked up in the config table, including those the tab filter then
                // skips.
                PropItemConfig item = GameStaticData.propItemConfigDic[(int)itemProp.ItemId];
                // clickindex 0 keeps baseType 501000 and 1 keeps 503000. With 2 no prop passes, so
                // the list stays empty and only the fixed content below shows.
                if ((clickindex == 0 && item.baseType == 501000) || (clickindex == 1 && item.baseType == 503000))
                {
                    GameObject backItemClone = Instantiate(backItem);
                    backItemClone.SetActive(true);
                    backItemClone.transform.SetParent(backContentGo.transform);
                    backItemClone.transform.localScale = Vector3.one;
                    // The icon holder is child 2 and the name text child 3, the same layout as the
                    // badge item template.
                    backItemClone.transform.GetChild(2).gameObject.SetActive(true);
                    //获取名称
                    Text txt = backItemClone.transform.GetChild(3).GetComponent<Text>();
                    // The name is wrapped in a rich-text colour tag. #9B8662 is the unselected
                    // (155, 134, 98) and #c8c693 the selected (200, 198, 147), the same colours
                    // the badge panel sets through Text.color.
                    txt.text = GameStaticData.language == LanguageENUM.EN ? "<color=#9B8662>" + GameStaticData.GetPropItem(item.id).TitleEN + "</color>" : "<color=#9B8662>" + GameStaticData.GetPropItem(item.id).Title + "</color>";
                    string iconStr = item.icon + ".png";
                    // List rows use the small prop icon bundle; the detail panel loads from the
                    // big bundle in SetCardBackData.
                    backItemClone.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", iconStr);

                    Toggle tog = backItemClone.transform.GetChild(0).GetComponent<Toggle>();
                    // Set before the listener is attached, so this and the match below trigger
                    // neither sound nor SynbadgeAc.
                    tog.isOn = false;

                    if (item.id == choiseCard)
                    {
                        // Pre-selects the row the caller passed in and records its id as the
                        // current choice.
                        backIndex = item.id;
                        tog.isOn = true;
                        txt.text = GameStaticData.language == LanguageENUM.EN ? "<color=#c8c693>" + GameStaticData.GetPropItem(item.id).TitleEN + "</color>" : "<color=#c8c693>" + GameStaticData.GetPropItem(item.id).Title + "</color>";
                    }
                    //绑定相关事件
                    tog.onValueChanged.AddListener((bool b) =>
                    {
                        // Turning a row on stores its id, reports it, refreshes the detail panel
                        // and recolours the name; turning it off only recolours.
                        if (b)
                        {
                            //播放声音
                            AudioDeviceData.PalyAudioEffect("1", "3");
                            //意味着绑定
                            backIndex = item.id;
                            if (SynbadgeAc != null)
                            {
                                SynbadgeAc(backIndex);
                            }
                            // The detail panel follows the row just chosen.
                            SetCardBackData(backIndex);
                            txt.text = GameStaticData.language == LanguageENUM.EN ? "<color=#c8c693>" + GameStaticData.GetPropItem(item.id).TitleEN + "</color>" : "<color=#c8c693>" + GameStaticData.GetPropItem(item.id).Title + "</color>";
                        }
                        else
                        {
                            txt.text = GameStaticData.language == LanguageENUM.EN ? "<color=#9B8662>" + GameStaticData.GetPropItem(item.id).TitleEN + "</color>" : "<color=#9B8662>" + GameStaticData.GetPropItem(item.id).Title + "</color>";
                        }
                    });
                }
            }

            // For tab 2 the detail panel shows word-table text 89 and 93 and a fixed image from
            // the user info bundle.
            if (clickindex == 2)
            {
                //这里要展示的应该为新手书
                titleTxt.text= GameStaticData.GetWordValue(89);
                explainTxt.text = GameStaticData.GetWordValue(93);
                type_img.sprite = ResMgr.Ins.Load<Sprite>("ui_art/userinfoart_phone.ab", "bookbg.png");
            }
            else {
                // The detail panel shows choiseCard even when no row in the list matched it.
                SetCardBackData(choiseCard);
            }
            // Resizes the image to the new sprite's pixel size, since the book image and the big
            // card icons come from different bundles.
            type_img.SetNativeSize();
        }

        public void ClearHeads()
        {
            // Iterates from the last child down so indices stay valid while children are removed.
            for (int i = backContentGo.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(backContentGo.transform.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// Fills the detail panel from the item's title, description and big icon, choosing the
        /// English or default fields by GameStaticData.language.
        /// </summary>
        public void SetCardBackData(int itemID) {

            PropItemConfig itemCon= GameStaticData.propItemConfigDic[itemID];
            titleTxt.text = GameStaticData.language == LanguageENUM.EN ? GameStaticData.GetPropItem(itemID).TitleEN : GameStaticData.GetPropItem(itemID).Title;
            explainTxt.text = GameStaticData.language == LanguageENUM.EN ? GameStaticData.GetPropItem(itemID).DescriptEN : GameStaticData.GetPropItem(itemID).Descript;
            string iconStr = itemCon.icon + ".png";
            type_img.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon/big.ab", iconStr);
        }
        /// <summary>
        /// 展示勋章面板
        /// </summary>
        public void StartShowBadgeAni()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceShowAni = DOTween.Sequence();

            // Alpha is restored, because the hide animation fades it to 0.
            thisCanvas.alpha = 1;
            backBgRect.anchoredPosition = new Vector2(backBgRectVec.x + 1100, backBgRectVec.y);
            backScrollRect.anchoredPosition = new Vector2(backScrollRectVec.x + 1200, backScrollRectVec.y);
            // anchoredPosition takes only x and y, so Unity's implicit Vector3-to-Vector2
            // conversion drops z. The panel starts 1080 units above its resting y.
            cardbackPanelRect.anchoredPosition = new Vector3(cardbackPanelVec.x, cardbackPanelVec.y + 1080, cardbackPanelVec.z);
            IsShow = true;
            //进入动画
            quenceShowAni.Join(
                cardbackPanelRect.DOAnchorPos3DY(cardbackPanelVec.y, 0.4f)
            );
            quenceShowAni.Join(
                backBgRect.DOAnchorPosX(backBgRectVec.x, 0.4f)
            );
            quenceShowAni.Join(
                backScrollRect.DOAnchorPosX(backScrollRectVec.x, 0.4f)
            );
            quenceShowAni.Play();
        }

        /// <summary>
        /// 退出勋章面板
        /// </summary>
        public void StartHideBadgeAni()
        {
            float time = 0.3f;
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceHideAni = DOTween.Sequence();
            //退出动画
            quenceHideAni.Join(
                thisCanvas.DOFade(0, time)
                );
            // Appended after the fade, so IsShow stays true for the whole 0.3s fade-out.
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;
            });
            quenceHideAni.Play();
        }
        /// <summary>
        /// Both destroy hooks only defer to AView.
        /// </summary>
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
