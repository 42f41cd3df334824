using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 交易所上架弹框: listing copies of one of the player's cards for sale at a price. Confirming
    /// first asks the server to check the listing (GroundingCheckHandler); TransactionControllerNew
    /// then calls SendGroundCard, with 1 when the listing may replace cards in the player's decks.
    /// </summary>
    public class PoPuShangJiaViewNew : AView
    {
        /// <summary> Copies being listed. </summary>
        public int shangNum = 1;

        public Text titleTxt;
        public Text haveTxt;
        public InputField numInput;
        public InputField priceInput;
        public Button confirmBtn;
        public Button cancelBtn;

        private BackpackVo backpackVo;
        private int popuType;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            titleTxt = FindChild<Text>("popuBg/titleTxt");
            haveTxt = FindChild<Text>("popuBg/haveTxt");
            numInput = FindChild<InputField>("popuBg/numInput");
            priceInput = FindChild<InputField>("popuBg/priceInput");
            confirmBtn = FindChild<Button>("popuBg/confirmBtn");
            cancelBtn = FindChild<Button>("popuBg/cancelBtn");

            confirmBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                SendGroundCheck();
            });
            cancelBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                StartHideView();
            });
        }

        public void SetPopuWindows(int type, BackpackVo vo)
        {
            popuType = type;
            backpackVo = vo;
            IsShow = true;
            transform.SetAsLastSibling();
            Card card = GameStaticData.GetCardBase(int.Parse(vo.Cid));
            CardProperty pro = card == null ? null : GameStaticData.GetCardProperty(card.Cpid);
            titleTxt.text = pro != null ? pro.Name : vo.Cid;
            haveTxt.text = vo.Num.ToString();
            numInput.text = "1";
            priceInput.text = "";
            InitClickState();
        }

        /// <summary>
        /// The listing the popup holds: card, price, count; the type field carries the
        /// replace choice (0 keep decks as they are, 1 replace).
        /// </summary>
        private GodsVo MakeOrder(int isReplace)
        {
            GodsVo req = new GodsVo();
            req.Cid = int.Parse(backpackVo.Cid);
            req.Price = priceInput.text.Trim();
            req.Count = shangNum;
            req.Type = isReplace;
            return req;
        }

        private void SendGroundCheck()
        {
            if (backpackVo == null)
            {
                return;
            }
            int num, price;
            if (!int.TryParse(numInput.text.Trim(), out num) || num <= 0 || num > backpackVo.Num)
            {
                return;
            }
            if (!int.TryParse(priceInput.text.Trim(), out price) || price <= 0)
            {
                return;
            }
            shangNum = num;
            confirmBtn.interactable = false;
            GodsVo req = MakeOrder(0);
            MainNetController.Ins.SendMessage("GroundingCheckHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// Lists the card; isReplace 1 lets the server replace the listed copies in the player's
        /// decks.
        /// </summary>
        public void SendGroundCard(int isReplace)
        {
            if (backpackVo == null)
            {
                return;
            }
            GodsVo req = MakeOrder(isReplace);
            MainNetController.Ins.SendMessage("GroundingHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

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
