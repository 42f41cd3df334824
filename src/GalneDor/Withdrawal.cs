/*
 * Drives the withdrawal panel in the main hall. On each enable it loads and parents the prefab,
 * looks up its child widgets, wires the buttons and input field, and registers the network
 * handlers, in that order. A withdraw-info response fills the panel through SetData and fades it
 * in. The input field only accepts amounts with up to two decimals, capped at the balance minus
 * the fee. The shared waiting flag makes all three buttons ignore clicks while a fade or a
 * withdraw request is in progress; the show or hide callback or the withdraw response clears it.
 */
using Lorlania;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;
using TMPro;
using Zero;
using Lorlania;
using Google.Protobuf;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class Withdrawal : AView
    {
        /// <summary>
        /// Reassigned on every enable, so it refers to the most recently enabled panel.
        /// </summary>
        public static Withdrawal Instance;

        public CanvasGroup canvasBg;
        public Image img;
        public TextMeshProUGUI leftTitle;
        public TextMeshProUGUI title;
        public TextMeshProUGUI describe;
        public TMP_InputField num;
        public TextMeshProUGUI nowTxt;
        public TextMeshProUGUI money;
        public TextMeshProUGUI txt1;
        public TextMeshProUGUI txt2;
        public TextMeshProUGUI btnTxt1;
        public TextMeshProUGUI btnTxt2;
        public Image moneyImg;
        public Button cancelBtn;
        public Button buyBtn;
        public Button billBtn;
        public GameObject maskObj;
        public GameObject waitBtn;
        public Image rotaImg;

        /// <summary>
        /// Fee string as sent by the server; the input check parses it with the invariant culture.
        /// </summary>
        private string handlingFee;//手续费
        /// <summary>
        /// Currency type from the info response, sent back unchanged in the withdraw request.
        /// </summary>
        private int type; //当前货币类型
        /// <summary>
        /// Chooses which balance is shown and used as the input limit: gold when true, silver
        /// otherwise.
        /// </summary>
        private bool isGold = false;
        /// <summary>
        /// Last accepted input, written back when a new entry fails the format check.
        /// </summary>
        private string lastTxt;
        /// <summary>
        /// True during a fade or while a withdraw request is pending; button clicks return early
        /// while it is set.
        /// </summary>
        private bool waiting;

        /// <summary>
        /// Each sequence is killed before a new one starts so that a show and a hide fade never run
        /// on the canvas group at the same time.
        /// </summary>
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        protected override void OnEnable()
        {
            base.OnEnable();

            Instance = this;
            // The order matters: FindElement searches the instantiated prefab, and ElementInit
            // uses the fields FindElement fills.
            LoadResources();
            FindElement();
            ElementInit();
            ReceiveMessage();
        }

        public override void LoadResources()
        {
            base.LoadResources();
            GameObject bundle = ResMgr.Ins.Load<GameObject>("ui_prefab/mainhall.ab", "Withdrawal.prefab");
            gameObject = Instantiate(bundle);
            SetParent(this, UIPanelMgr.Ins.GetChildGameObject("MainHallPanel_New"));
        }

        public void FindElement()
        {
            // The panel's CanvasGroup, whose alpha both fade sequences animate.
            canvasBg = GetComponent<CanvasGroup>();
            img = FindChild<Image>("BarMain/Left/Model/Img");
            leftTitle = FindChild<TextMeshProUGUI>("BarMain/Detail/MainTitle");
            title = FindChild<TextMeshProUGUI>("BarMain/Detail/Title");
            describe = FindChild<TextMeshProUGUI>("BarMain/Detail/Describe");
            num = FindChild<TMP_InputField>("BarMain/Detail/NumField/InputField (TMP)");
            nowTxt = FindChild<TextMeshProUGUI>("BarMain/Detail/NumField/NowTxt");
            money = FindChild<TextMeshProUGUI>("BarMain/Right/Money");
            maskObj = FindChild("BarMain/Detail/NumField/Mask");
            waitBtn = FindChild("BarMain/Right/Wait");
            rotaImg = FindChild<Image>("BarMain/Right/Wait/Image");

            txt1 = FindChild<TextMeshProUGUI>("BarMain/Detail/NumField/Text");
            txt2 = FindChild<TextMeshProUGUI>("BarMain/Right/Text");
            btnTxt1 = FindChild<TextMeshProUGUI>("BarMain/Right/GoldPurchase/Text (TMP)");
            btnTxt2 = FindChild<TextMeshProUGUI>("BarMain/Right/More/Text (TMP)");

            moneyImg = FindChild<Image>("BarMain/Right/Image");

            cancelBtn = FindChild<Button>("BlackBase");
            buyBtn = FindChild<Button>("BarMain/Right/GoldPurchase");
            billBtn = FindChild<Button>("BarMain/Right/More");
        }

        public void ElementInit()
        {
            title.text = GameStaticData.GetWordValue(737);
            txt1.text = GameStaticData.GetWordValue(738);
            txt2.text = GameStaticData.GetWordValue(740);
            btnTxt1.text = GameStaticData.GetWordValue(741);
            btnTxt2.text = GameStaticData.GetWordValue(753);

            billBtn.onClick.AddListener(() =>
            {
                if (waiting)
                {
                    return;
                }

                // Requests the first page of records: 20 entries starting at index 0.
                GetLlandRecordListRequest request = new GetLlandRecordListRequest();
                request.FromIndex = 0;
                request.Count = 20;
                MainNetController.Ins.SendMessage<GetLlandRecordListRequest>("GetLlandRecordListHandler", request, request.ToByteArray(), "", "");
            });

            buyBtn.onClick.AddListener(() =>
            {
                if (waiting)
                {
                    return;
                }

                // Empty input or a value equal to zero resets the field to "0" and shows a popup
                // instead of sending. Otherwise the amount is sent as the raw input text.
                if (!string.IsNullOrEmpty(num.text) && float.Parse(num.text) != 0)
                {
                    //发送提取请求
                    waiting = true;
                    waitBtn.SetActive(true);
                    maskObj.SetActive(true);
                    // The spinner turns -60 degrees every 0.1 s, relative to its current angle,
                    // and loops without end; the response handler hides it with waitBtn.
                    rotaImg.transform.DORotate(new Vector3(0, 0, -60), 0.1f).SetRelative().SetLoops(-1, LoopType.Incremental);
                    WithdrawCoinRequest request = new WithdrawCoinRequest();
                    request.Type = type;
                    request.Amount = num.text;
                    MainNetController.Ins.SendMessage<WithdrawCoinRequest>("WithdrawCoinHandler", request, request.ToByteArray(), "", "");
                }
                else
                {
                    num.text = "0";
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(762), null, null, GameStaticData.GetWordValue(760), 4, false);
                }
            });

            cancelBtn.onClick.AddListener(() =>
            {
                if (waiting)
                {
                    return;
                }

                StartHideAni();
            });

            num.onValueChanged.AddListener((string inputInfo) =>
            {
                // Empty input returns before lastTxt is updated, so the field can be cleared
                // completely.
                if (string.IsNullOrEmpty(inputInfo))
                {
                    return;
                }

                // Accepts digits, optionally followed by a dot and at most two digits. "12", "12."
                // and "12.5" pass. "12.345", ".5" or text with letters fail, and the field reverts
                // to lastTxt.
                Regex r = new Regex("^(\\d+(\\.\\d{0,2})?)$");
                //判断金额是否合法（两位小数验证）
                if (r.IsMatch(inputInfo))
                {
                    //去掉整数前端的0
                    Regex r1 = new Regex("^0\\d$");

                    if (r1.IsMatch(inputInfo))
                    {
                        inputInfo = float.Parse(inputInfo).ToString();
                    }
                    //刷新余额
                    nowTxt.text = GameStaticData.GetWordValue(739) + (isGold ? UserInfoModel.Instance.goldenMoney : UserInfoModel.Instance.silverMoney);

                    //金额合法 计算手续费 余额-手续费=输入框可输入的最大值
                    float allMoney = float.Parse(isGold ? UserInfoModel.Instance.goldenMoney : UserInfoModel.Instance.silverMoney, CultureInfo.InvariantCulture) - float.Parse(handlingFee, CultureInfo.InvariantCulture);
                    if (allMoney < 0)
                    {
                        allMoney = 0;
                    }

                    if (float.Parse(inputInfo, CultureInfo.InvariantCulture) > allMoney)
                    {
                        num.text = allMoney.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        num.text = inputInfo;
                    }
                    // The value saved here is the one that was finally written to the field, so a
                    // clamped amount becomes the fallback.
                    lastTxt = num.text;
                }
                else
                {
                    num.text = lastTxt;
                }
            });
        }

        public void ReceiveMessage()
        {
            // A State of "1" parses the body and fills the panel. A Msg of "114" shows a popup
            // instead, and any other failure code shows nothing.
            MainNetController.Ins.AddMessage("GetWithdrawInfoHandler", (Lorlania.MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    MemoryStream stream = HASocket.ParseMemory(_msg.MessageBody);
                    GetWithdrawInfoResponse response = GetWithdrawInfoResponse.Parser.ParseFrom(stream);
                    SetData(response);

                    if (!IsShow)
                    {
                        StartShowAni();
                    }
                }
                else if (_msg.Msg == "114")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(765), null, null, GameStaticData.GetWordValue(765), 4, false);
                }
            });

            // Waiting, the spinner and the input mask are cleared before the branch, so every
            // reply unlocks the buttons whatever its code. On success the balance label is
            // refreshed from UserInfoModel. Failure codes not listed below are ignored silently.
            MainNetController.Ins.AddMessage("WithdrawCoinHandler", (Lorlania.MessageResponse _msg) =>
            {
                waiting = false;
                waitBtn.SetActive(false);
                maskObj.SetActive(false);
                if (_msg.State == "1")
                {
                    nowTxt.text = GameStaticData.GetWordValue(739) + (isGold ? UserInfoModel.Instance.goldenMoney : UserInfoModel.Instance.silverMoney);
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(763), null, null, GameStaticData.GetWordValue(763), 3, false);
                }
                else if (_msg.Msg == "2")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(266), null, null, GameStaticData.GetWordValue(340), 4, false);
                }
                else if (_msg.Msg == "73")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(764), null, null, GameStaticData.GetWordValue(760), 4, false);
                }
                else if (_msg.Msg == "114")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(765), null, null, GameStaticData.GetWordValue(340), 4, false);
                }
                else if (_msg.Msg == "115")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(766), null, null, GameStaticData.GetWordValue(340), 4, false);
                }
                else if (_msg.Msg == "116")
                {
                    // Codes 116 and 117 share one message text and differ only in the currency
                    // prefix put in front of it.
                    PublicMethodUtils.Instance.SetPopupWindows(1, "DD " + GameStaticData.GetWordValue(767), null, null, GameStaticData.GetWordValue(760), 4, false);
                }
                else if (_msg.Msg == "117")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "CP " + GameStaticData.GetWordValue(767), null, null, GameStaticData.GetWordValue(760), 4, false);
                }
                else if (_msg.Msg == "667")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(768), null, null, GameStaticData.GetWordValue(760), 4, false);
                }
                else if (_msg.Msg == "668")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(769), null, null, GameStaticData.GetWordValue(760), 4, false);
                }
            });
        }

        private void SetData(GetWithdrawInfoResponse data)
        {
            // A CurrencyType of 1 means gold and gets the "CP" prefix; any other value means
            // silver and gets "DD". The fee icon is chosen separately from FeeType.
            isGold = data.CurrencyType == 1;

            describe.text = data.Lkey;
            leftTitle.text = (isGold ? "CP" : "DD") + GameStaticData.GetWordValue(736);
            nowTxt.text = GameStaticData.GetWordValue(739) + (isGold ? UserInfoModel.Instance.goldenMoney : UserInfoModel.Instance.silverMoney);
            handlingFee = data.HandlingFee;
            money.text = handlingFee;

            img.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", isGold ? "100.png" : "101.png");
            moneyImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", data.FeeType == 1 ? "100.png" : "101.png");

            // The input and its fallback are both cleared, so each time the panel opens it starts
            // empty.
            lastTxt = num.text = "";
            type = data.CurrencyType;

            // The buttons stay locked during the fade-in until the show sequence's callback clears
            // waiting.
            waiting = true;
            waitBtn.SetActive(false);
            maskObj.SetActive(false);
            StartShowAni();
        }

        public void StartShowAni()
        {
            // Both sequences are killed, so a show that starts during a hide takes over from it.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            quenceShowAni = DOTween.Sequence();
            // Alpha is reset to 0 first, so the 0.5 s fade always starts from fully transparent,
            // even if the panel was partly visible.
            canvasBg.alpha = 0;
			quenceShowAni.Join(canvasBg.DOFade(1, 0.5f).SetEase(Ease.InQuart));


            quenceShowAni.AppendCallback(() => {
                waiting = false;
            });

            // IsShow becomes true as the fade starts, while waiting is cleared only when it ends.
            IsShow = true;
            quenceShowAni.Play();
        }

        public void StartHideAni()
        {
            // Waiting is set at once, so the buttons stop responding as soon as the hide begins.
            waiting = true;
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }

            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceHideAni = DOTween.Sequence();			
			quenceHideAni.Join(canvasBg.DOFade(0, 0.5f).SetEase(Ease.InQuart));

            // The panel is only faded to alpha 0 here; the game object stays active, and IsShow
            // turns false only when the fade has finished.
            quenceHideAni.AppendCallback(() => {
                IsShow = false;
                waiting = false;
            });

            quenceHideAni.Play();
        }
    }
}
