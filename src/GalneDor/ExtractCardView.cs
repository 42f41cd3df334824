/*
 * Drives the NFT card extraction panel. SetExtractData resets state, fills the card preview, key,
 * fee and currency icon from a GetNftCardRes, then fades the panel in. A count typed into inputNum
 * or toggled through ClickItemReturn becomes willmakeNum, and the shown fee is derived from it.
 * The confirm button checks the gold or silver balance and warns when the count exceeds allNum
 * minus flashNum. It then sends a WithdrawNftCard request, after which clickExtract blocks repeat
 * sends and closing.
 */
using System.Collections.Generic;
using Google.Protobuf;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using DG.Tweening;

namespace GalneDor
{
    public class ExtractCardView : AView
    {
        public CanvasGroup extractBgGoCanvas;
        public Button extractBgBtn;
        public TextMeshProUGUI keyTxt;
        public TextMeshProUGUI xuanTxt;
        public Text shuiTxt;
        public Image chipImg;
        public TMP_InputField inputNum;
        public Button sureBtn;
        public Button danBtn;
        public TextMeshProUGUI danTxt;

        /// <summary>
        /// Card preview on the left, wrapped from the NewCardItem child in FindElement and refilled
        /// by each SetExtractData.
        /// </summary>
        private NewCardItem cardView;

        public TextMeshProUGUI textTxt;
        public TextMeshProUGUI expTxt;
        public TextMeshProUGUI titleTxt;
        public TextMeshProUGUI lianTxt;
        public TextMeshProUGUI tiexpTxt;
        public Text sureTxt;

        public Card thisCar;
        private CardProperty cardPro;
        private string iconName;

        /// <summary>
        /// ClearList hides each entry rather than removing it; the list may be null.
        /// </summary>
        public List<ExtractItem> extractList;
        /// <summary>
        /// Server data for the card being extracted. HandlingFee is a string holding the per-card
        /// fee, parsed as an int wherever a total is computed. FeeType 1 means gold, and any other
        /// value means silver.
        /// </summary>
        private GetNftCardRes NftCardRes;
        /// <summary>
        /// allNum is the total held and nobindNum caps inputNum. flashNum is subtracted from allNum
        /// to decide whether the flash-film warning appears.
        /// </summary>
        public int allNum;
        public int nobindNum;
        public int flashNum;
        /// <summary>
        /// Set by SendExtractCard; while true, the confirm and background buttons do nothing.
        /// Within this class, only InitData clears it.
        /// </summary>
        public bool clickExtract;

        /// <summary>
        /// Count to extract, shared by the input field handler and ClickItemReturn; both redraw the
        /// fee text from it.
        /// </summary>
        public int willmakeNum;

        /// <summary>
        /// Each open or close kills both sequences first, so only one fade drives the alpha at a
        /// time.
        /// </summary>
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        /// <summary>
        /// Token ids of the selected items, kept in step with willmakeNum by ClickItemReturn.
        /// </summary>
        public List<string> IdList = new List<string> { };

        /// <summary>
        /// Popup title used by both popups below, read once when the view is created.
        /// </summary>
        private string tiStr = GameStaticData.GetWordValue(776);

        public void FindElement()
        {
            // The panel's own CanvasGroup is what the fades animate, and its own Button is the
            // background click that closes it.
            extractBgGoCanvas = gameObject.GetComponent<CanvasGroup>();
            extractBgBtn = gameObject.GetComponent<Button>();
            keyTxt = this.FindChild<TextMeshProUGUI>("bg/right/keytxt");
            xuanTxt = this.FindChild<TextMeshProUGUI>("bg/right/xuantxt");
            shuiTxt = this.FindChild<Text>("bg/right/num");
            chipImg = this.FindChild<Image>("bg/right/chipimg");
            inputNum = this.FindChild<TMP_InputField>("bg/right/InputFieldNum");
            sureBtn = this.FindChild<Button>("bg/right/sureBtn");
            danBtn = this.FindChild<Button>("bg/right/MoreBtn");
            danTxt = this.FindChild<TextMeshProUGUI>("bg/right/MoreBtn/Text (TMP)");

            textTxt = this.FindChild<TextMeshProUGUI>("bg/right/Text");
            expTxt = this.FindChild<TextMeshProUGUI>("bg/left/exp");
            titleTxt = this.FindChild<TextMeshProUGUI>("bg/right/title");
            lianTxt = this.FindChild<TextMeshProUGUI>("bg/right/liantxt");
            tiexpTxt = this.FindChild<TextMeshProUGUI>("bg/right/tiexptxt");
            sureTxt = this.FindChild<Text>("bg/right/sureBtn/Text");


            cardView = AView.CreatElementWithGameObject<NewCardItem>(FindChild("bg/left/NewCardItem"));



        }

        public void ElementInit()
        {
            SetTextLanguage();
            // Requests extraction records starting at index 0, 20 at a time.
            danBtn.onClick.AddListener(() =>
            {
                GetLlandRecordListRequest extractListReq = new GetLlandRecordListRequest();
                extractListReq.FromIndex = 0;
                extractListReq.Count = 20;
                MainNetController.Ins.SendMessage("GetLlandRecordListHandler", extractListReq, extractListReq.ToByteArray(), "", "");
            });
            inputNum.onValueChanged.AddListener(num =>
            {
                // An empty field counts as 0 for willmakeNum and the fee text, but stays empty so
                // a new count can be typed.
                if (string.IsNullOrEmpty(num))
                {
                    willmakeNum = 0;
                    shuiTxt.text = "0";
                    return;
                }
                // Text that is not a number (a lone "-") counts as 0; a long holds counts past an
                // int's range.
                long.TryParse(num, out long count);
                // Clamps the count to 0..nobindNum. With nobindNum 5, typing 8 rewrites the field
                // to 5 and typing -3 rewrites it to 0; with HandlingFee "10" the fee then shows 50
                // or 0.
                if (count > nobindNum)
                {
                    inputNum.text = nobindNum.ToString();
                    willmakeNum = nobindNum;
                }
                else if (count <= 0)
                {
                    inputNum.text = "0";
                    willmakeNum = 0;
                }
                else
                {
                    // The cast cannot overflow, since count is at most nobindNum here.
                    willmakeNum = (int)count;
                }
                shuiTxt.text = (willmakeNum * int.Parse(NftCardRes.HandlingFee)).ToString();
            });
            sureBtn.onClick.AddListener(() =>
            {
                // Blocks a second request while one is out, and skips requests for zero cards.
                if (clickExtract || willmakeNum == 0)
                {
                    return;
                }

                bool isCanExtract = true;
                // Compares the total fee with the balance FeeType selects: 1 uses goldenMoney, any
                // other value silverMoney. Example: 3 cards at fee 10 need a balance of at least
                // 30.
                if (NftCardRes.FeeType == 1)
                {
                    if (willmakeNum * int.Parse(NftCardRes.HandlingFee) > float.Parse(UserInfoModel.Instance.goldenMoney))
                    {
                        isCanExtract = false;
                    }
                }
                else
                {
                    if (willmakeNum * int.Parse(NftCardRes.HandlingFee) > float.Parse(UserInfoModel.Instance.silverMoney))
                    {
                        isCanExtract = false;
                    }
                }

                if (!isCanExtract)
                {
                    string loginTip = GameStaticData.GetWordValue(702);
                    // On a shortfall a message popup is shown and nothing is sent.
                    PublicMethodUtils.Instance.SetPopupWindows(1, loginTip, null, null, tiStr, 4, false); return;
                }

                //当前镀闪卡不够
                if (willmakeNum > (allNum - flashNum))
                {
                    // Example: allNum 10, flashNum 3 and willmakeNum 9 give itemNum 7 and lastNum
                    // 2, so the warning names 2 films.
                    int itemNum = (allNum - flashNum);
                    int lastNum = willmakeNum - itemNum;
                    string str = "";
                    if (GameStaticData.language == LanguageENUM.CH)
                    {
                        str = "当前提取数量会销毁" + lastNum + "张镀闪卡膜，是否继续提取";
                    }
                    else
                    {
                        str = "The current extraction quantity will destroy " + lastNum + " flashcard film, whether to continue extraction";
                    }

                    // The request goes out only from the popup's confirm callback; declining sends
                    // nothing and leaves clickExtract false.
                    PublicMethodUtils.Instance.SetPopupWindows(2, str, null, () =>
                    {
                        SendExtractCard();

                    }, tiStr, 1, false);




                }
                else
                {
                    SendExtractCard();
                }


            });
            extractBgBtn.onClick.AddListener(() =>
            {
                // After a send, background clicks are ignored, so the panel cannot be closed while
                // the request is pending.
                if (clickExtract)
                {
                    return;
                }
                clickExtract = false;
                CloseComposeAni();
            });
        }

        public void SendExtractCard()
        {
            // Set before sending so the guards in both button handlers take effect at once.
            clickExtract = true;
            SendComposeCardNum();
        }

        public void SetTextLanguage()
        {
            textTxt.text = GameStaticData.GetWordValue(738);
            expTxt.text = GameStaticData.GetWordValue(744);
            titleTxt.text = GameStaticData.GetWordValue(745);
            lianTxt.text = GameStaticData.GetWordValue(746) + "：";
            tiexpTxt.text = GameStaticData.GetWordValue(747);
            sureTxt.text = GameStaticData.GetWordValue(748);
            danTxt.text = GameStaticData.GetWordValue(753);
        }

        /// <summary>
        /// Entry point for each extraction. InitData runs before the new counts are stored, so
        /// nothing from an earlier card carries over. The fee text starts at the single-card
        /// HandlingFee until a count is entered, and xuanTxt shows nobindNum as the owned count.
        /// </summary>
        public void SetExtractData(GetNftCardRes NftCardRes, int allNum, int nobindnum, int flashNum)
        {
            // Hidden while it is refilled; OpenComposeAni at the end shows it again.
            IsShow = false;
            InitData();
            this.NftCardRes = NftCardRes;
            this.allNum = allNum;
            this.nobindNum = nobindnum;
            this.flashNum = flashNum;
            // Cid selects the card's base data, whose Cpid and Icon feed the preview.
            thisCar = GameStaticData.GetCardBase((int)NftCardRes.Cid);
            cardPro = GameStaticData.GetCardProperty(thisCar.Cpid);
            iconName = thisCar.Icon;
            cardView.SetCardBaseData(cardPro, iconName);
            keyTxt.text = NftCardRes.Lkey;
            shuiTxt.text = NftCardRes.HandlingFee;



            if (NftCardRes.FeeType == 1)
            {
                chipImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/phone.ab", "btn_top_gold.png");
            }
            else
            {
                chipImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/phone.ab", "btn_top_silv.png");
            }
            if (GameStaticData.language == LanguageENUM.CH)
            {
                xuanTxt.text = "当前拥有卡牌数量：" + nobindNum;
            }
            else
            {
                xuanTxt.text = GameStaticData.GetWordValue(3) + " cards Number: " + nobindNum;
            }

            OpenComposeAni();



        }

        public void InitData()
        {
            // Stops any running fade so it cannot change the alpha after the new data arrives.
            ClearQuence();
            clickExtract = false;
            allNum = 0;
            nobindNum = 0;
            flashNum = 0;
            willmakeNum = 0;
            // An empty field takes the empty branch of the onValueChanged handler, which returns
            // before NftCardRes is read, so clearing it works even before any data is set.
            inputNum.text = "";
            IdList.Clear();
            ClearList();

        }

        public void ClearList()
        {
            // Entries are hidden, not removed, so the same items can be shown again.
            if (extractList != null)
            {
                for (int i = 0; i < extractList.Count; i++)
                {
                    extractList[i].IsShow = false;
                }
            }

        }

        public void ClearQuence()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
        }

        /// <summary>
        /// Callback for ExtractItem clicks. A select adds one to the count and stores the token id;
        /// a deselect subtracts one and removes that id. The fee and selection texts are then
        /// redrawn, so two selected items at fee 10 show 20.
        /// </summary>
        public void ClickItemReturn(bool isSelect, string tokenId)
        {
            if (isSelect)
            {
                willmakeNum++;
                IdList.Add(tokenId);
            }
            else
            {
                willmakeNum--;
                IdList.Remove(tokenId);
            }
            shuiTxt.text = (willmakeNum * int.Parse(NftCardRes.HandlingFee)).ToString();
            if (GameStaticData.language == LanguageENUM.CH)
            {
                xuanTxt.text = "您已选择" + willmakeNum + "张";
            }
            else
            {

                xuanTxt.text = GameStaticData.GetWordValue(749) + " " + willmakeNum + " card";
            }


        }

        /// <summary>
        /// 提取NFT
        /// </summary>
        public void SendComposeCardNum()
        {
            // A zero count sends nothing. TotalNum carries allNum alongside the requested Num.
            if (willmakeNum > 0)
            {
                WithdrawNftCard fren = new WithdrawNftCard
                {
                    Cid = thisCar.Id,
                    Num = willmakeNum,
                    TotalNum = allNum,
                };
                MainNetController.Ins.SendMessage("WithdrawNftCardHandler", fren, fren.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
        }

        /// <summary>
        /// 提取界面开合
        /// </summary>
        public void OpenComposeAni()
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
            // Alpha starts at 0 so the 0.3 s fade always begins from invisible, even if a close
            // fade was cut short.
            extractBgGoCanvas.alpha = 0f;
            IsShow = true;
            quenceShowAni.Join(extractBgGoCanvas.DOFade(1f, 0.3f).SetEase(Ease.InQuart));
            quenceShowAni.Play();
        }

        public void CloseComposeAni()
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
            // IsShow turns false only when the fade finishes, so the panel stays visible while
            // fading out. Killing this sequence from OpenComposeAni skips that callback.
            quenceHideAni.Join(extractBgGoCanvas.DOFade(0f, 0.3f).OnComplete(() =>
            {
                IsShow = false;
            }));
            quenceHideAni.Play();
        }

        // Once: the panel is shown again for every extract.
        protected override void OnInit(object data)
        {
            // FindElement must run before ElementInit, because the listeners are added to the
            // components it finds.
            base.OnInit(data);
            FindElement();
            ElementInit();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
