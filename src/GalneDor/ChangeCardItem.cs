/*
 * Shows one card offered in a friend trade and lets the player change how many copies are offered.
 * OnInit finds the child widgets and binds their listeners. InitData then fills the item for a
 * card, and it may run again when a hidden item is reused. Every change to the amount is written
 * to both the label and the input field and reported to FriendTradeView.Instance by icon name.
 * Removal is reported the same way, then the item moves to the end of its siblings and is hidden.
 * The player's own cards start at one copy and get hover controls; other cards show their full
 * count.
 */
using Lorlania;
using System;
using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class ChangeCardItem : AView
    {
        public GameObject cardBg;
        public Button removeBtn;
        public Text nameTxt;
        public GameObject degreeGo;
        public Text numTxt;
        public InputField numInput;
        public Button upBtn;
        public Button downBtn;
        public Image cardIcon;
        public Image cardBgIcon;
        public GameObject qualTypeGo;

        public CardProperty cardData;
        public string cardIconName = "";
        /// <summary>
        /// Copies the player holds, the upper limit for changeNum.
        /// </summary>
        public int haveCardNum;
        /// <summary>
        /// Copies currently offered; the buttons and the input keep it between 1 and haveCardNum,
        /// and going lower removes the item instead.
        /// </summary>
        public int changeNum;
        public EventTrigger eventTrigger;
        /// <summary>
        /// Paths are relative to this item: the removal and amount widgets sit under cardbg, and
        /// qualType is a template cloned once for each degree badge.
        /// </summary>
        public void FindElement()
        {
            cardBg = FindChild("cardbg");
            removeBtn = this.FindChild<Button>("cardbg/removeBtn");
            nameTxt =  this.FindChild<Text>("cardbg/nameTxt");
            degreeGo = FindChild("cardbg/degree");
            numTxt =  this.FindChild<Text>("cardbg/numTxt");
            numInput = this.FindChild<InputField>("cardbg/numInput");
            upBtn = this.FindChild<Button>("cardbg/upBtn");
            downBtn = this.FindChild<Button>("cardbg/downBtn");
            cardIcon= this.FindChild<Image>("cardbg/cardicon");
            cardBgIcon = this.FindChild<Image>("cardbg/cardicon/cardbg");
            qualTypeGo = FindChild("qualType");
        }
        public void ElementInit()
        {
            // These same three steps (report, move to last sibling, hide) also run when the down
            // button is pressed at one copy and when the input receives zero or less.
            removeBtn.onClick.AddListener(()=> {
                FriendTradeView.Instance.RemoveMeCardForItem(cardIconName);
                this.transform.SetAsLastSibling();
                IsShow = false;
            });
            upBtn.onClick.AddListener(()=> {
                // Stops at haveCardNum: with 3 held and 3 offered, a press does nothing and
                // nothing is reported.
                if(changeNum < haveCardNum)
                {
                    changeNum += 1;
                    numTxt.text = changeNum.ToString();
                    numInput.text = changeNum.ToString();
                    FriendTradeView.Instance.AddOrDownMeCardForItem(cardIconName, changeNum);
                }
            });
            downBtn.onClick.AddListener(()=> {
                // At one copy a press removes the card rather than offering zero. For example, 2
                // goes to 1, and a further press removes the item.
                if(changeNum > 1)
                {
                    changeNum -= 1;
                    numTxt.text = changeNum.ToString();
                    numInput.text = changeNum.ToString();
                    FriendTradeView.Instance.AddOrDownMeCardForItem(cardIconName, changeNum);
                }
                else
                {
                    FriendTradeView.Instance.RemoveMeCardForItem(cardIconName);
                    this.transform.SetAsLastSibling();
                    IsShow = false;
                }
            });
            // Text that is not a whole number, such as an emptied field, keeps the amount offered.
            numInput.onEndEdit.AddListener((string name)=> {
                name = int.TryParse(name, out _) ? name : changeNum.ToString();
                // With 5 held, typing 9 sets 5, typing 3 sets 3, and typing 0 or -2 removes the
                // item. A number too large for int fails TryParse and so keeps the current amount.
                if(int.Parse(name) <= 0)
                {
                    FriendTradeView.Instance.RemoveMeCardForItem(cardIconName);
                    this.transform.SetAsLastSibling();
                    IsShow = false;
                    return;
                }
                if(int.Parse(name) >= haveCardNum)
                {
                    changeNum = haveCardNum;
                    numTxt.text = changeNum.ToString();
                    numInput.text = changeNum.ToString();
                    FriendTradeView.Instance.AddOrDownMeCardForItem(cardIconName, changeNum);

                }
                else
                {
                    changeNum = int.Parse(name);
                    numTxt.text = changeNum.ToString();
                    numInput.text = changeNum.ToString();
                    FriendTradeView.Instance.AddOrDownMeCardForItem(cardIconName, changeNum);
                }
            });
        }
        public void AddEventTrigger()
        {
            // Called only from InitData when cardbg has no EventTrigger yet, so the hover
            // listeners are attached at most once however often the item is reused.
            eventTrigger = cardBg.AddComponent<EventTrigger>();
            EventTrigger.Entry PointerEnter = new EventTrigger.Entry();
            PointerEnter.eventID = EventTriggerType.PointerEnter;
            PointerEnter.callback.AddListener((data) => {
                // While FriendTradeView.Instance.meSure is set, hovering leaves the controls
                // hidden; leaving the card hides them in every case.
                if (!FriendTradeView.Instance.meSure)
                {
                    ShowOrHideBtn(true);
                }
            });
            eventTrigger.triggers.Add(PointerEnter);

            EventTrigger.Entry PointerExit = new EventTrigger.Entry();
            PointerExit.eventID = EventTriggerType.PointerExit;
            PointerExit.callback.AddListener((data) => {
                ShowOrHideBtn(false);
            });
            eventTrigger.triggers.Add(PointerExit);
        }
        /// <summary>
        /// Toggles the remove, up and down buttons and the input field together; the label numTxt
        /// stays visible either way.
        /// </summary>
        public void ShowOrHideBtn(bool isShow)
        {
            if (isShow)
            {
                removeBtn.gameObject.SetActive(true);
                upBtn.gameObject.SetActive(true);
                downBtn.gameObject.SetActive(true);
                numInput.gameObject.SetActive(true);
            }
            else
            {
                removeBtn.gameObject.SetActive(false);
                upBtn.gameObject.SetActive(false);
                downBtn.gameObject.SetActive(false);
                numInput.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Destroy is deferred to the end of the frame, so childCount does not change during the
        /// loop and every old badge is removed. The controls are also hidden so that a reused item
        /// starts closed.
        /// </summary>
        public void ClearItem()
        {
            for (int i = 0; i < degreeGo.transform.childCount; i++)
            {
                GameObject.Destroy(degreeGo.transform.GetChild(i).gameObject);
            }
            ShowOrHideBtn(false);
        }
        public void InitData(CardProperty cardPro,string iconName, int num,bool isMine)
        {
            ClearItem();
            // The trigger is added only for the player's own cards, and only when cardbg does not
            // already carry one.
            if(cardBg.GetComponent<EventTrigger>() == null && isMine)
            {
                AddEventTrigger();
            }
            cardData = cardPro;
            cardIconName = iconName;
            haveCardNum = num;
            // The player's own card starts by offering one copy; another side's card shows the
            // whole count it was given.
            if (isMine)
            {
                changeNum = 1;
                numTxt.text = "1";
                numInput.text = "1";
            }
            else
            {
                changeNum = num;
                numTxt.text = num.ToString();
                numInput.text = num.ToString();
            }
            nameTxt.text = cardData.Name;
            SetCardDegree();
            Lorlania.Card cardBase = GameStaticData.GetCardBase(cardData.Id, iconName);
            cardIcon.sprite = CardDataTool.GetCardIcon<Sprite>(GameStaticData.GetCardBase(cardData.Id, cardIconName).Cversion, cardIconName,0);
            // The frame sprite comes from card/kuang.ab, named by the box id CardDataTool returns
            // for this card base plus .png.
            cardBgIcon.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/kuang.ab", CardDataTool.GetCardBoxID(cardBase) + ".png");
            IsShow = true;
        }
        /// <summary>
        /// Unlike the up button, this does not check haveCardNum and does not report to
        /// FriendTradeView.
        /// </summary>
        public void AddNum()
        {
            changeNum++;
            numTxt.text = changeNum.ToString();
            numInput.text = changeNum.ToString();
        }
        /// <summary>
        /// Adds up to two badges under degreeGo: one for the card base type unless it is "1", and
        /// one for a non-empty ReraDegree. The local degreeGo hides the field, so this.degreeGo is
        /// the parent.
        /// </summary>
        public void SetCardDegree()
        {
            Lorlania.Card cardBase = GameStaticData.GetCardBase(cardData.Id, cardIconName);
            if (!cardBase.Type.Equals("1"))
            {
                GameObject degreeGo = GameObject.Instantiate(qualTypeGo);
                degreeGo.SetActive(true);
                degreeGo.transform.SetParent(this.degreeGo.transform, false);
                SetDegreeSprite(degreeGo.GetComponent<Image>(), cardBase.Type);
            }
            if (!string.IsNullOrEmpty(cardData.ReraDegree))
            {
                GameObject degreeGo = GameObject.Instantiate(qualTypeGo);
                degreeGo.SetActive(true);
                degreeGo.transform.SetParent(this.degreeGo.transform, false);
                SetDegreeSprite(degreeGo.GetComponent<Image>(), cardData.ReraDegree);
            }
        }
        /// <summary>
        /// Type "2" and any value not listed both use img_qualtext_0. The five named degrees use
        /// img_qualtext_1 to img_qualtext_5, in the order they are tested.
        /// </summary>
        public void SetDegreeSprite(Image img, string degree)
        {
            string des = "";
            if (degree.Equals("2"))
            {
                des = "img_qualtext_0.png";
            }
            else if (degree.Equals("原石"))
            {
                des = "img_qualtext_1.png";
            }
            else if (degree.Equals("黄铜"))
            {
                des = "img_qualtext_2.png";
            }
            else if (degree.Equals("铸银"))
            {
                des = "img_qualtext_3.png";
            }
            else if (degree.Equals("黄金"))
            {
                des = "img_qualtext_4.png";
            }
            else if (degree.Equals("宝钻"))
            {
                des = "img_qualtext_5.png";
            }
            else
            {
                des = "img_qualtext_0.png";
            }
            img.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/transaction.ab", des);
        }
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
        // Once: a removed item is hidden and shown again when it is reused for another card.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // FindElement must run before ElementInit, because ElementInit adds listeners to the
            // buttons and input it finds.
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
