/*
 * Shows the player's own exchange rows, read out of a GetUserGroundingRes reply. InitJiaoYiView
 * destroys the old items, decodes the rows with ReadRows and builds one FourItemNew per row. Each
 * item reports its index back so the card id can be looked up. The panel slides in from the right
 * as the rows arrive and slides out on StartHideView, which calls CloseAc first.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 交易所 "我的交易" tab: the player's own listings and bids (GetUserGroundingRes, MyGodsVo
    /// rows). Choosing a row shows its card on the left.
    /// </summary>
    public class TransaMyJiaoView : AView
    {
        public Action CloseAc;
        public Action<int> ShowCardAc;
        public Action<CardProperty, string> detailAc;
        public Action closeDetailAc;

        public RectTransform thisRect;
        public GameObject contentGo;
        public RectTransform scrollRect;

        /// <summary>
        /// Replaced on each load. The click handlers read this field at click time, so it must stay
        /// the list the current items were built from.
        /// </summary>
        private List<MyGodsVo> voList = new List<MyGodsVo>();
        private List<FourItemNew> itemList = new List<FourItemNew>();
        private Vector3 thisRectVec;
        private Sequence quenceAni;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            thisRect = FindChild<RectTransform>("bg");
            contentGo = FindChild("bg/Scroll View/Viewport/Content");
            scrollRect = FindChild<RectTransform>("bg/Scroll View");
            // The rest position, taken before any slide. StartShowView and StartHideView move the
            // panel 1400 units off it and back.
            thisRectVec = thisRect.anchoredPosition3D;
        }

        /// <summary>
        /// The reply declares no fields; its MyGodsVo rows (field 1) are kept by protobuf as
        /// unknown fields and read from the message's bytes.
        /// </summary>
        private static List<MyGodsVo> ReadRows(IMessage res)
        {
            List<MyGodsVo> list = new List<MyGodsVo>();
            // The message is serialised to bytes and read back field by field.
            CodedInputStream input = new CodedInputStream(res.ToByteArray());
            uint tag;
            // ReadTag returns 0 at the end of the bytes, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), the length-prefixed form an
                // embedded MyGodsVo uses. Each one is read as a byte block and parsed on its own.
                if (tag == 10)
                {
                    list.Add(MyGodsVo.Parser.ParseFrom(input.ReadBytes()));
                }
                else
                {
                    // Any other field is skipped whole, so extra fields in the reply are ignored.
                    input.SkipLastField();
                }
            }
            return list;
        }

        public void InitJiaoYiView(GetUserGroundingRes res)
        {
            foreach (var item in itemList)
            {
                item.OnDestroyGO();
                GameObject.Destroy(item.gameObject);
            }
            itemList.Clear();
            voList = ReadRows(res);
            for (int i = 0; i < voList.Count; i++)
            {
                FourItemNew item = CreatElementWithGameObject<FourItemNew>(GameObject.Instantiate(TransactionControllerNew.Instance.fourItemGo));
                item.SetParent(contentGo);
                item.SetItemWidth(scrollRect.rect.size.x);
                item.SetJiaoYiData(voList[i], i);
                // The handler reads voList when clicked and casts the row's Cid to int. An index
                // stays correct only as long as voList and the items are replaced together, as
                // they are here.
                item.Ac = (index) => { ShowCardAc?.Invoke((int)voList[index].Cid); };
                item.detailAc = detailAc;
                item.closeDetailAc = closeDetailAc;
                itemList.Add(item);
            }
            StartShowView();
        }

        public void StartShowView()
        {
            // Killing the previous sequence stops a hide's pending callback from hiding the panel
            // after it has been shown again.
            if (quenceAni != null)
                quenceAni.Kill();
            IsShow = true;
            thisRect.anchoredPosition3D = new Vector3(thisRectVec.x + 1400, thisRectVec.y, thisRectVec.z);
            quenceAni = DOTween.Sequence();
            quenceAni.Join(thisRect.DOAnchorPos3DX(thisRectVec.x, 0.4f));
            quenceAni.Play();
        }

        public void StartHideView()
        {
            if (quenceAni != null)
                quenceAni.Kill();
            CloseAc?.Invoke();
            quenceAni = DOTween.Sequence();
            quenceAni.Join(thisRect.DOAnchorPos3DX(thisRectVec.x + 1400, 0.4f));
            quenceAni.AppendCallback(() => { IsShow = false; });
            quenceAni.Play();
        }
    }
}
