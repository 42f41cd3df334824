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
    /// 交易所单卡界面: every offer of one card (GetGroundingDetailRes, GodsVo rows) with price and
    /// count. Choosing an offer hands it to clickAc, which opens the buy / bid popup.
    /// </summary>
    public class TransaDanKaView : AView
    {
        public Action<GodsVo> clickAc;
        public Action closeAc;

        public RectTransform thisRect;
        public GameObject contentGo;
        public RectTransform scrollRect;
        public Text bidTxt;

        private GodsVo cardVo;
        private List<GodsVo> voList = new List<GodsVo>();
        private List<FourItemNew> itemList = new List<FourItemNew>();
        private FourItemNew choiceItem;
        private Vector3 thisRectVec;
        private Sequence quenceAni;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            thisRect = FindChild<RectTransform>("bg");
            contentGo = FindChild("bg/Scroll View/Viewport/Content");
            scrollRect = FindChild<RectTransform>("bg/Scroll View");
            bidTxt = FindChild<Text>("bg/bidTxt");
            thisRectVec = thisRect.anchoredPosition3D;
        }

        /// <summary>
        /// The reply declares no fields; its GodsVo rows (field 1) are kept by protobuf as unknown
        /// fields and read from the message's bytes.
        /// </summary>
        private static List<GodsVo> ReadRows(IMessage res)
        {
            List<GodsVo> list = new List<GodsVo>();
            CodedInputStream input = new CodedInputStream(res.ToByteArray());
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if (tag == 10)
                {
                    list.Add(GodsVo.Parser.ParseFrom(input.ReadBytes()));
                }
                else
                {
                    input.SkipLastField();
                }
            }
            return list;
        }

        /// <summary>
        /// Lists the offers of the card the player chose (vo); with no offer in the reply the
        /// chosen entry itself is the one offer.
        /// </summary>
        public void InitDanKaView(GetGroundingDetailRes res, GodsVo vo, GetUserGroundingRes userGround)
        {
            cardVo = vo;
            foreach (var item in itemList)
            {
                item.OnDestroyGO();
                GameObject.Destroy(item.gameObject);
            }
            itemList.Clear();
            choiceItem = null;
            bidTxt.text = "";
            voList = ReadRows(res);
            if (voList.Count == 0)
            {
                voList.Add(vo);
            }
            for (int i = 0; i < voList.Count; i++)
            {
                FourItemNew item = CreatElementWithGameObject<FourItemNew>(GameObject.Instantiate(TransactionControllerNew.Instance.fourItemGo));
                item.SetParent(contentGo);
                item.SetItemWidth(scrollRect.rect.size.x);
                item.SetDanKaData(voList[i], i);
                item.Ac = (index) =>
                {
                    choiceItem = itemList[index];
                    clickAc?.Invoke(voList[index]);
                };
                itemList.Add(item);
            }
            StartShowView();
        }

        /// <summary> num copies of the chosen offer were bought. </summary>
        public void SetCardNum(int num)
        {
            if (choiceItem != null)
            {
                choiceItem.SetCardNum(num);
            }
        }

        /// <summary> The player's bid on the chosen offer was accepted at price. </summary>
        public void SetCardBidReturn(string price)
        {
            bidTxt.text = price;
        }

        /// <summary> Small drop of the chosen row after a bid. </summary>
        public void StartCardDownAni()
        {
            if (choiceItem == null)
            {
                return;
            }
            Transform tran = choiceItem.transform;
            tran.DOComplete();
            float y = tran.localPosition.y;
            Sequence down = DOTween.Sequence();
            down.Append(tran.DOLocalMoveY(y - 10, 0.15f));
            down.Append(tran.DOLocalMoveY(y, 0.15f));
            down.Play();
        }

        public void StartShowView()
        {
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
            closeAc?.Invoke();
            quenceAni = DOTween.Sequence();
            quenceAni.Join(thisRect.DOAnchorPos3DX(thisRectVec.x + 1400, 0.4f));
            quenceAni.AppendCallback(() => { IsShow = false; });
            quenceAni.Play();
        }
    }
}
