/*
 * Drives a badge-choosing panel. OnInit finds the child widgets, records where the background and
 * scroll view rest, and wires the confirm and cancel buttons. SetUserBadgeData rebuilds the list
 * as a leading "none" row followed by one row per badge, and pre-selects the row whose id equals
 * the given item id. Turning a row on updates badgeIndex and reports the choice through
 * SynbadgeAc. Confirm reports the final choice through badgeAc, while cancel reports -10, and both
 * fade the panel out. ElementInit must run before StartShowBadgeAni, because the show animation
 * slides back to the positions it records.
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
    //勋章页面
    public class UserBadgePanel_phone : AView
    {
        public CanvasGroup thisCanvas;          //本页面
        public RectTransform badgeBgRect;       //本页面展示的背景
        public RectTransform badgeScrollRect;   //滚动页面
        /// <summary>
        /// Resting anchored positions, captured once in ElementInit; each show starts offset from
        /// these and animates back to them.
        /// </summary>
        public Vector2 badgeBgRectVec;          //背景坐标点
        public Vector2 badgeScrollRectVec;      //滚动页面坐标点

        public Button sureBtn;          //确认按钮
        public Button cancelBtn;        //取消按钮
        public GameObject badgeContentGo;//Content下的物体
        public GameObject badgeItem;    //每一个勋章

        public Text sureBtnTxt;
        public Text cancelBtnTxt;

        public GameObject cardbackPanel;     //弹出展示详情窗口的位置

        /// <summary>
        /// Replaced by SetUserBadgeData with the server list; list entries sit one row lower in the
        /// UI, because row 0 is the none entry.
        /// </summary>
        public RepeatedField<PropVo> badgeList = new RepeatedField<PropVo>();     //勋章列表
        /// <summary>
        /// -1 selects the none row; any other value is a position in badgeList, not an item id.
        /// ClearHeads resets it to -1.
        /// </summary>
        public int badgeIndex = -1;

        /// <summary>
        /// Receives an item id on confirm, -1 when confirm is pressed with the none row chosen, and
        /// -10 when the panel is closed through CloseBadgePanel.
        /// </summary>
        public Action<int> badgeAc;            //佩戴的勋章id不改变
        /// <summary>
        /// Called each time a row is turned on, before any confirm; the code checks it for null.
        /// </summary>
        public Action<int> SynbadgeAc;      //修改后同步的勋章信息

        /// <summary>
        /// Both sequences are kept so each animation can kill the other before starting, which
        /// stops a slide-in and a fade-out from running at once.
        /// </summary>
        private Sequence quenceShowAni=null;    //展示页面动画
        private Sequence quenceHideAni=null;    //隐藏页面动画

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // FindElement must come first, because ElementInit reads the rects, texts and buttons
            // it fills in.
            FindElement();
            ElementInit();
        }

        //自身元素查找
        public void FindElement() {
            thisCanvas = gameObject.GetComponent<CanvasGroup>();

            cardbackPanel = FindChild("cardbackPanel");

            sureBtn = this.FindChild<Button>("BadgeBg/sureBtn");
            cancelBtn = this.FindChild<Button>("BadgeBg/cancelBtn");
            badgeContentGo = FindChild("Scroll View/Viewport/Content");
            badgeItem = FindChild("BadgeBg/badgeItem");
            sureBtnTxt = this.FindChild<Text>("BadgeBg/sureBtn/Text");
            cancelBtnTxt = this.FindChild<Text>("BadgeBg/cancelBtn/Text");
            badgeBgRect = this.FindChild<RectTransform>("BadgeBg");
            badgeScrollRect = this.FindChild<RectTransform>("Scroll View");
        }

        //自身元素初始化
        public void ElementInit() {
            // The detail window starts hidden on every init.
            cardbackPanel.SetActive(false);
            //勋章界面坐标
            //背景坐标
            badgeBgRectVec = new Vector2(badgeBgRect.anchoredPosition.x, badgeBgRect.anchoredPosition.y);
            //滚动页面坐标
            badgeScrollRectVec = new Vector2(badgeScrollRect.anchoredPosition.x, badgeScrollRect.anchoredPosition.y);

            //按钮文本
            sureBtnTxt.text = GameStaticData.GetWordValue(16);
            cancelBtnTxt.text = GameStaticData.GetWordValue(15);

            //绑定确认按钮
            sureBtn.onClick.AddListener(() =>
            {
                // -1 means the none row is selected, so the caller is told to wear nothing.
                if (badgeIndex == -1)
                {
                    badgeAc(-1);
                }
                else
                {
                    //判断是否存在该物体
                    if (badgeAc != null
                        && badgeList != null
                        && badgeList.Count>0
                        && badgeList[badgeIndex] != null
                        && GameStaticData.propItemConfigDic[(int)badgeList[badgeIndex].ItemId] != null)
                    {
                        // The && chain stops at the first false test, so badgeList[badgeIndex] is
                        // only read once the list is known to be non-empty.
                        badgeAc((int)badgeList[badgeIndex].ItemId);
                    }
                }
                
                //播放声音
                AudioDeviceData.PalyAudioEffect("1", "3");

                // Confirm only fades out; unlike cancel it does not send -10.
                StartHideBadgeAni();
            });

            //绑定取消按钮
            cancelBtn.onClick.AddListener(() =>
            {
                //播放声音
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Cancel goes through CloseBadgePanel so the caller receives -10 rather than a
                // choice.
                CloseBadgePanel();
            });
        }

        //关闭勋章窗口
        public void CloseBadgePanel()
        {
            // -10 is kept apart from -1, so the caller can tell a cancel from a choice of no
            // badge.
            badgeAc(-10);
            StartHideBadgeAni();
        }

        /// <summary>
        /// Same report as CloseBadgePanel(), but it slides the background out in 0.2s instead of
        /// fading, and runs Ac once the panel is hidden.
        /// </summary>
        public void CloseBadgePanel(Action Ac)
        {
            badgeAc(-10);
            StartHideBadgeAniHaveAc(Ac);
        }

        /// <summary>
        /// 设置用户勋章数据
        /// </summary>
        public void SetUserBadgeData(int clickindex, GetUserBadgeRes NewuserbadgeRes, int itemId, GetUserAllBadgeRes userbadgeRes)
        {
            // The list reference is kept, so later toggles and confirm index into this same
            // collection.
            badgeList = userbadgeRes.List;

            // Clears the old rows and resets badgeIndex to -1 before rebuilding; a row that
            // matches itemId below sets it again.
            ClearHeads();

            // Builds one more row than there are badges. With 3 badges, rows 0 to 3 are built, and
            // row i shows badgeList[i-1].
            for (int i = 0; i < badgeList.Count + 1; i++)
            {
                // Copies i so each toggle's closure keeps its own row number; a C# for-loop
                // variable is shared across iterations.
                int index = i;
                GameObject headItemClones = Instantiate(badgeItem);
                headItemClones.SetActive(true);
                headItemClones.transform.SetParent(badgeContentGo.transform);
                headItemClones.transform.localScale = Vector3.one;
                
                //获取名称
                Text txt = headItemClones.transform.GetChild(3).GetComponent<Text>();

                // Stays -1 for the none row, so passing itemId -1 pre-selects that row.
                int id = -1;
                if (index == 0)
                {
                    headItemClones.transform.GetChild(2).gameObject.SetActive(false);
                    txt.text = GameStaticData.GetWordValue(597);
                    // Unselected name colour (155, 134, 98); the selected colour below is (200,
                    // 198, 147).
                    txt.color = new Color(155f / 255, 134f / 255, 98f / 255, 255f / 255);
                }
                else {
                    headItemClones.transform.GetChild(2).gameObject.SetActive(true);
                    id = (int)badgeList[index - 1].ItemId;
                    // The icon sprite is loaded from the prop icon bundle by the config's icon
                    // name plus ".png".
                    headItemClones.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[id].icon + ".png");
                    //获取名称
                    txt.text = GameStaticData.language == LanguageENUM.EN ? GameStaticData.GetPropItem(id).TitleEN : GameStaticData.propItemConfigDic[id].title;
                    txt.color = new Color(155f / 255, 134f / 255, 98f / 255, 255f / 255);
                }

                Toggle tog = headItemClones.transform.GetChild(0).GetComponent<Toggle>();
                // isOn is set before the listener is attached, so this initial selection plays no
                // sound and does not call SynbadgeAc.
                tog.isOn = false;

                // For example, if itemId equals badgeList[1].ItemId, row 2 matches and badgeIndex
                // becomes 1. If no row matches, badgeIndex stays -1 from ClearHeads.
                if (itemId == id)
                {
                    badgeIndex = index - 1;
                    tog.isOn = true;
                    txt.color = new Color(200f / 255, 198f / 255, 147f / 255, 255f / 255);
                }

                //绑定相关事件
                tog.onValueChanged.AddListener((bool b) =>
                {
                    if (b)
                    {
                        //播放声音
                        AudioDeviceData.PalyAudioEffect("1", "3");
                        //意味着绑定
                        badgeIndex = index - 1;
                        txt.color = new Color(200f / 255, 198f / 255, 147f / 255, 255f / 255);
                        if (SynbadgeAc != null)
                        {
                            if (badgeIndex == -1)
                            {
                                SynbadgeAc(-1);
                            }
                            else
                            {
                                SynbadgeAc((int)badgeList[badgeIndex].ItemId);
                            }
                        }
                    }
                    else {
                        // Turning off only restores the unselected colour; badgeIndex is left to
                        // whichever row turns on.
                        txt.color = new Color(155f / 255, 134f / 255, 98f / 255, 255f / 255);
                    }
                });
            }
        }

        public void ClearHeads()
        {
            // Reset here so a list rebuilt without a match falls back to the none row.
            badgeIndex = -1;
            // Iterates from the last child down so indices stay valid while children are removed.
            for (int i = badgeContentGo.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(badgeContentGo.transform.GetChild(i).gameObject);
            }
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
            // The background starts 1100 units and the scroll view 1200 units right of their
            // resting x. Join starts both together, so they slide back over the same 0.4s.
            badgeBgRect.anchoredPosition= new Vector2(badgeBgRectVec.x + 1100, badgeBgRectVec.y);
            badgeScrollRect.anchoredPosition = new Vector2(badgeScrollRectVec.x + 1200, badgeScrollRectVec.y);
            // Set at the start of the slide-in, whereas hiding clears it only after its animation
            // ends.
            IsShow = true;
            //进入动画
            quenceShowAni.Join(
                badgeBgRect.DOAnchorPosX(badgeBgRectVec.x, 0.4f)
            );
            quenceShowAni.Join(
                badgeScrollRect.DOAnchorPosX(badgeScrollRectVec.x, 0.4f)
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
        /// 退出勋章面板
        /// </summary>
        public void StartHideBadgeAniHaveAc(Action haveAni)
        {
            float time = 0.2f;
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
                badgeBgRect.DOAnchorPosX(1600, time)
                );
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;
                // Ac may be null, in which case the panel only hides.
                if(haveAni != null)
                {
                    haveAni();
                }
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
