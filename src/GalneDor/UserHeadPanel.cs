/*
 * Drives an avatar picker. OnInit finds the head background, scroll view, item template and
 * confirm button, records their resting positions and wires the confirm button. SetUserHeadData
 * builds one toggle per pack entry, parsing Headid as a config id, and pre-selects the entry whose
 * icon equals the user's current headPicture. Turning a row on stores that id in headIndex and
 * reports its icon through SynheadAc. Confirm sends the chosen icon name through headAc, slides
 * the panel out and shows UserInfoController's amend button again.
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
    public class UserHeadPanel : AView
    {
        public RectTransform headBgRect;           //本页面展示的背景
        public RectTransform headScrollRect;       //滚动页面
        public Vector2 headBgRectVec;              //背景坐标点
        public Vector2 headScrollRectVec;          //滚动页面坐标点
        public Button sureBtn;                     //确认按钮
        public GameObject headContentGo;            //Content下的物体
        public GameObject headItem;                 //每一个头像
        public RepeatedField<TUserheadPack> headList = new RepeatedField<TUserheadPack>();
        /// <summary>
        /// Receives the config icon name, not the item id.
        /// </summary>
        public Action<string> headAc;               //绑定头像
        public Action<string> SynheadAc;            //修改后同步的头像信息
        /// <summary>
        /// A config item id; 0 means no head was matched or picked.
        /// </summary>
        public int headIndex = 0;

        private Sequence quenceShowAni=null;    //展示页面动画
        private Sequence quenceHideAni=null;    //隐藏页面动画

        // Once: each showing first moves the panel off-screen, where its resting place would be read again.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
            ElementInit();
        }

        //自身元素查找
        public void FindElement() {

            sureBtn = this.FindChild<Button>("headBg/sureBtn");
            headContentGo = FindChild("headBg/Scroll View/Viewport/Content");
            headItem = FindChild("headBg/headItem");
            headBgRect = this.FindChild<RectTransform>("headBg");
            headScrollRect = this.FindChild<RectTransform>("headBg/Scroll View");
        }

        //自身元素初始化
        public void ElementInit() {
           
            //头像界面坐标
            //背景坐标
            headBgRectVec = new Vector2(headBgRect.anchoredPosition.x, headBgRect.anchoredPosition.y);
            //滚动页面坐标
            headScrollRectVec = new Vector2(headScrollRect.anchoredPosition.x, headScrollRect.anchoredPosition.y);

            //绑定确认按钮
            sureBtn.onClick.AddListener(() =>
            {
                // With headIndex at 0, confirm skips headAc and only closes the panel.
                if (headAc != null && headIndex != 0)
                {
                    PropItemConfig itemCon= GameStaticData.propItemConfigDic[headIndex];
                    Debug.Log("The Click Choice Head  index is:  "+ headIndex+ "  The head id is:  "+ itemCon.icon);
                    headAc(itemCon.icon);
                }
                StartHideHeadAni();
                // The amend button is shown again whether or not a head was sent.
                UserInfoController.Instance.amendBtn.gameObject.SetActive(true);
            });
        }
        /// <summary>
        /// 设置用户头像数据
        /// </summary>
        public void SetUserHeadData(GetUserHeadPackRes userheadRes)
        {
            // The list reference is kept as the current source.
            headList = userheadRes.List;
            ClearHeads();
            // Reset before rebuilding, so the value only reflects a match in this list.
            headIndex = 0;
            for (int i = 0; i < headList.Count; i++)
            {
                // Headid is a numeric string; int.Parse throws on anything else, which stops the
                // build partway.
                int itemid= int.Parse(headList[i].Headid);
                PropItemConfig item= GameStaticData.propItemConfigDic[itemid];
                GameObject headItemClones = Instantiate(headItem);
                headItemClones.SetActive(true);
                headItemClones.transform.SetParent(headContentGo.transform);
                headItemClones.transform.localScale = Vector3.one;
                GameStaticData.GetCardIconCversion(item.icon);
                // This template differs from the badge item: child 0 is the image and child 1 the
                // toggle.
                headItemClones.transform.GetChild(0).GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("ui_art/headcardcoin.ab", item.icon + ".png");
                Toggle tog = headItemClones.transform.GetChild(1).GetComponent<Toggle>();
                tog.isOn = false;
                // The current head is matched by icon name, so if two items share an icon, the
                // last matching one sets headIndex. If none matches, headIndex stays 0 until a
                // head is picked.
                if (item.icon.Equals(UserInfoModel.Instance.headPicture))
                {
                    headIndex = itemid;
                    tog.isOn = true;
                }
                //绑定相关事件
                tog.onValueChanged.AddListener((bool b) =>
                {
                    // Only the on state is handled; turning a row off changes nothing.
                    if (b)
                    {
                        //意味着绑定
                        headIndex =itemid;
                        if (SynheadAc != null)
                        {
                            SynheadAc(item.icon);
                        }
                    }
                });
            }
        }

        public void ClearHeads()
        {
            for (int i = headContentGo.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(headContentGo.transform.GetChild(i).gameObject);
            }
        }
        /// <summary>
        /// 展示头像面板
        /// </summary>
        public void StartShowHeadAni()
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
            // Starts from absolute x values (1600 and 1200), not offsets from the recorded
            // positions; only y comes from them.
            headBgRect.anchoredPosition = new Vector2(1600, headBgRectVec.y);
            headScrollRect.anchoredPosition = new Vector2(1200, headScrollRectVec.y);
            IsShow = true;
            //进入动画
            quenceShowAni.Join(
                headBgRect.DOAnchorPosX(headBgRectVec.x, 0.5f)
            );
            // The background slides in over 0.5s; the scroll view starts at 0.3s and takes 0.3s,
            // so both land by 0.6s.
            quenceShowAni.Insert(0.3f, headScrollRect.DOAnchorPosX(headScrollRectVec.x, 0.3f));
            quenceShowAni.Play();
        }

        /// <summary>
        /// 退出头像面板
        /// </summary>
        public void StartHideHeadAni()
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
            //退出动画
            quenceHideAni.Join(
                headScrollRect.DOAnchorPosX(1200, 0.5f)
                );
            quenceHideAni.Insert(0.3f, headBgRect.DOAnchorPosX(1600, 0.5f));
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
