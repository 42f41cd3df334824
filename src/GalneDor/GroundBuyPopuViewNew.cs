using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 交易所购买弹框: buying copies of an offer at its price, or, for an auction offer (type 2),
    /// bidding a price. The answer (BuyCardHandler / BidCardHandler) is handled by
    /// TransactionControllerNew, which reads buyNum / bidPrice and closes the popup.
    /// </summary>
    public class GroundBuyPopuViewNew : AView
    {
        /// <summary> Copies asked for in the last buy. </summary>
        public int buyNum = 1;
        /// <summary> Price offered in the last bid. </summary>
        public string bidPrice = "";

        public Text titleTxt;
        public Text priceTxt;
        public InputField numInput;
        public InputField bidInput;
        public Button confirmBtn;
        public Button cancelBtn;

        private GodsVo godsVo;
        private int popuType;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            titleTxt = FindChild<Text>("popuBg/titleTxt");
            priceTxt = FindChild<Text>("popuBg/priceTxt");
            numInput = FindChild<InputField>("popuBg/numInput");
            bidInput = FindChild<InputField>("popuBg/bidInput");
            confirmBtn = FindChild<Button>("popuBg/confirmBtn");
            cancelBtn = FindChild<Button>("popuBg/cancelBtn");

            confirmBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                SendBuy();
            });
            cancelBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                StartHideView();
            });
        }

        /// <summary>
        /// Opens the popup on an offer; type 2 is an auction (bid), anything else a sale.
        /// </summary>
        public void SetPopuWindows(int type, GodsVo vo, GetUserGroundingRes userGround)
        {
            popuType = type;
            godsVo = vo;
            IsShow = true;
            transform.SetAsLastSibling();
            Card card = GameStaticData.GetCardBase(vo.Cid);
            CardProperty pro = card == null ? null : GameStaticData.GetCardProperty(card.Cpid);
            titleTxt.text = pro != null ? pro.Name : vo.Cid.ToString();
            priceTxt.text = vo.Price;
            numInput.text = "1";
            bidInput.text = vo.Price;
            bool isBid = type == 2;
            numInput.gameObject.SetActive(!isBid);
            bidInput.gameObject.SetActive(isBid);
            InitClickState();
        }

        private void SendBuy()
        {
            if (godsVo == null)
            {
                return;
            }
            GodsVo req = new GodsVo();
            req.Cid = godsVo.Cid;
            req.Type = godsVo.Type;
            if (popuType == 2)
            {
                bidPrice = bidInput.text.Trim();
                int price;
                if (!int.TryParse(bidPrice, out price) || price <= 0)
                {
                    return;
                }
                req.Price = bidPrice;
                req.Count = 1;
                confirmBtn.interactable = false;
                MainNetController.Ins.SendMessage("BidCardHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
            else
            {
                int num;
                if (!int.TryParse(numInput.text.Trim(), out num) || num <= 0 || num > godsVo.Count)
                {
                    return;
                }
                buyNum = num;
                req.Price = godsVo.Price;
                req.Count = num;
                confirmBtn.interactable = false;
                MainNetController.Ins.SendMessage("BuyCardHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
        }

        /// <summary> Makes the popup answer clicks again after a refused request. </summary>
        public void InitClickState()
        {
            confirmBtn.interactable = true;
            cancelBtn.interactable = true;
        }

        public void StartHideView()
        {
            IsShow = false;
        }
    }
}
