/*
 * Shows a sliding list of the user's badges so one can be picked for a badge slot.
 * SetUserBadgeData rebuilds one toggle item per badge from the server response, locks badges
 * already worn in the other two slots, and preselects the current one. Toggling reports through
 * SynbadgeAc, and the confirm button reports the chosen item id through badgeAc and slides the
 * panel away. badgeIndex is the shared selection, and each of the two DOTween sequences kills the
 * other before starting.
 */
using DG.Tweening;
using Google.Protobuf.Collections;
using Lorlania;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class UserBadgePanel : AView
    {
        public RectTransform badgeBgRect;
        public RectTransform badgeScrollRect;
        public Vector2 badgeBgRectVec;
        public Vector2 badgeScrollRectVec;
        public Button sureBtn;
        public GameObject badgeContentGo;
        public GameObject badgeItem;
        /// <summary>
        /// SetUserBadgeData replaces this whole list; badgeIndex indexes into it.
        /// </summary>
        public RepeatedField<PropVo> badgeList = new RepeatedField<PropVo>();

        /// <summary>
        /// -1 means nothing is picked. It is set by the preselect step and by each item's toggle
        /// listener.
        /// </summary>
        public int badgeIndex = -1;
        public Action<int> badgeAc;
        public Action<int> SynbadgeAc;
        Sequence quenceShowAni;
        Sequence quenceHideAni;

        // Once: each showing first moves the panel off-screen, where its resting place would be read again.
        protected override void OnInit(object data)
        {
            // FindElement must run before ElementInit, which reads the rects and the button that
            // FindElement finds.
            base.OnInit(data);
            FindElement();
            ElementInit();
        }
        #region 元素查询
        public void FindElement()
        {
            sureBtn = FindChild<Button>("BadgeBg/sureBtn");
            badgeContentGo = FindChild("BadgeBg/Scroll View/Viewport/Content");
            badgeItem = FindChild("BadgeBg/badgeItem");
            badgeBgRect = FindChild<RectTransform>("BadgeBg");
            badgeScrollRect = FindChild<RectTransform>("BadgeBg/Scroll View");
        }
        #endregion

        #region 元素初始化
        public void ElementInit()
        {
            // StartShowBadgeAni slides back to these x values, and the y values are kept when the
            // panel is moved off-screen.
            badgeBgRectVec = new Vector2(badgeBgRect.anchoredPosition.x, badgeBgRect.anchoredPosition.y);
            badgeScrollRectVec = new Vector2(badgeScrollRect.anchoredPosition.x, badgeScrollRect.anchoredPosition.y);
            sureBtn.onClick.AddListener(() =>
            {
                // badgeAc fires only when a badge is selected and has a config entry. The panel
                // still closes and amendBtn reappears either way, so confirming with nothing
                // picked just closes the panel.
                if (badgeIndex != -1 && badgeAc != null && badgeList != null &&
                    badgeList.Count > 0 && badgeList[badgeIndex] != null &&
                    GameStaticData.propItemConfigDic[(int)badgeList[badgeIndex].ItemId] != null)
                {
                    badgeAc((int)badgeList[badgeIndex].ItemId);
                }
                StartHideBadgeAni();
                UserInfoController.Instance.amendBtn.gameObject.SetActive(true);
            });
        }
        #endregion
        //徽章item list
        public void SetUserBadgeData(int clickindex, GetUserBadgeRes NewuserbadgeRes, int itemId, GetUserAllBadgeRes userbadgeRes)
        {
            //赋值list
            badgeList = userbadgeRes.List;
            // Clearing also resets badgeIndex to -1, so a list with no badge matching itemId ends
            // with no selection.
            ClearHeads();
            for (int i = 0; i < badgeList.Count; i++)
            {
                // A copy of i for the listener. A for loop shares one i across all iterations, so
                // without this copy every toggle would read the final value.
                int j = i;
                GameObject item = GameObject.Instantiate(badgeItem);
                item.SetActive(true);
                item.transform.SetParent(badgeContentGo.transform);
                item.transform.localScale = Vector3.one;
                int badgeId = (int)badgeList[i].ItemId;
                // Item layout: child 0 holds the Toggle and child 1 holds the icon Image.
                Image iconImage = item.transform.GetChild(1).GetComponent<Image>();
                iconImage.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badgeId].icon + ".png");
                bool istrue = false;
                // clickindex is 1-based, so the k equal to clickindex − 1 is the slot being edited
                // and is skipped. For example, clickindex 2 with Badge1 "105" and Badge2 "107"
                // locks 105 while 107 stays selectable.
                for (int k = 0; k < 3; k++)
                {
                    if (clickindex -1 != k)
                    {
                        if (k == 0 && !String.IsNullOrEmpty(NewuserbadgeRes.Obj.Badge1) && int.Parse(NewuserbadgeRes.Obj.Badge1) == badgeId)
                        {
                            istrue = true;
                            break;
                        }
                        if (k == 1 && !String.IsNullOrEmpty(NewuserbadgeRes.Obj.Badge2) && int.Parse(NewuserbadgeRes.Obj.Badge2) == badgeId)
                        {
                            istrue = true;
                            break;
                        }
                        if (k == 2 && !String.IsNullOrEmpty(NewuserbadgeRes.Obj.Badge3) && int.Parse(NewuserbadgeRes.Obj.Badge3) == badgeId)
                        {
                            istrue = true;
                            break;
                        }
                    }
                }
                // A badge worn in another slot is locked: its toggle is turned off and disabled,
                // the toggle's first child is hidden, the icon drops to 0.2 alpha, and it gets no
                // listener, so it can never become badgeIndex.
                if (istrue)
                {
                    
                    Toggle toggle1 = item.transform.GetChild(0).GetComponent<Toggle>();
                    toggle1.isOn = false;
                    toggle1.enabled = false;
                    item.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
                    iconImage.color = new Color(iconImage.color.r, iconImage.color.g,
                        iconImage.color.b, 0.2f);
                }
                else
                {
                    Toggle toggle = item.transform.GetChild(0).GetComponent<Toggle>();
                    toggle.isOn = false;
                    // The preselect runs before AddListener, so setting isOn here does not call
                    // SynbadgeAc.
                    if (itemId == badgeId)
                    {
                        badgeIndex = i;
                        toggle.isOn = true;
                    }
                    toggle.onValueChanged.AddListener((var) =>
                    {
                        if (var)
                        {
                            badgeIndex = j;
                            if (SynbadgeAc != null)
                            {
                                SynbadgeAc((int)badgeList[badgeIndex].ItemId);
                            }
                        }
                    });
                }
            }
        }

        public void ClearHeads()
        {
            badgeIndex = -1;
            // Destroy waits until the end of the frame, so the old items still count as children
            // of the content until then.
            for (int i = badgeContentGo.transform.childCount - 1; i >= 0; i--)
            {
                GameObject.Destroy(badgeContentGo.transform.GetChild(i).gameObject);
            }
        }

        public void StartShowBadgeAni()
        {
            // Killing both sequences stops a half-finished show or hide from fighting the new
            // tweens. A killed hide also never runs its IsShow = false callback.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceShowAni = DOTween.Sequence();
            // Snaps both parts off-screen to the right. The background then slides in over 0.5 s
            // from the start and the scroll view over 0.3 s starting at 0.3 s, ending at 0.6 s.
            badgeBgRect.anchoredPosition = new Vector2(1600, badgeBgRectVec.y);
            badgeScrollRect.anchoredPosition = new Vector2(1200, badgeScrollRectVec.y);
            // IsShow becomes true at once, while hiding clears it only after the slide-out.
            IsShow = true;
            quenceShowAni.Join(badgeBgRect.DOAnchorPosX(badgeBgRectVec.x, 0.5f));
            quenceShowAni.Insert(0.3f, badgeScrollRect.DOAnchorPosX(badgeScrollRectVec.x, 0.3f));
            quenceShowAni.Play();
        }
        public void StartHideBadgeAni()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceHideAni = DOTween.Sequence();
            // Runs in reverse order: the scroll view leaves over 0–0.5 s and the background over
            // 0.3–0.8 s, then the callback clears IsShow at 0.8 s.
            quenceHideAni.Join(badgeScrollRect.DOAnchorPosX(1200, 0.5f));
            quenceHideAni.Insert(0.3f, badgeBgRect.DOAnchorPosX(1600, 0.5f));
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;
            });
            quenceHideAni.Play();
        }

        #region Unity 删除元素时回调两个方法
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
        #endregion

    }
}
