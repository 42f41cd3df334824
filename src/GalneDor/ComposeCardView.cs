/*
 * Drives the card crafting panel: the player chooses how many copies of one card to craft, sees
 * the dust cost and sends the craft request. OnInit finds the child controls and wires the buttons
 * once. SetComposeData must then run for each card to reset state, store the card, pick the
 * per-copy cost from the card's rarity, set the count to one and fade the panel in. The add and
 * down buttons change willmakeNum within the card's NumLimit and the chipMoney balance, and the
 * confirm button sends a UserSynthesisCardRequest. clickCompose locks the count and confirm
 * buttons once a request has been sent.
 */
using UnityEngine;
using System;
using DG.Tweening;
using UnityEngine.UI;
using Lorlania;
using BrinoVex;
using Google.Protobuf;

namespace GalneDor
{
    public class ComposeCardView : AView
    {
        public CanvasGroup composeBgGoCanvas;

        public Button composeBgBtn;

        public Text composeNumTxt;

        public Text haveNumTxt;

        public Button composeAddBtn;

        public Button composeDownBtn;

        public Button composeSureBtn;

        public Button composeCancelBtn;

        public Text composesureTxt;

        private NewCardItem cardView;

        /// <summary>
        /// Copies already owned, set by SetComposeData; InitData sets it to -1 until the next
        /// SetComposeData call.
        /// </summary>
        public int bindNum=-1;

        /// <summary>
        /// While true, the add button stops at the card's NumLimit; SetProceedAddCard sets it false
        /// so later adds skip that check until InitData.
        /// </summary>
        public bool isProceedAdd = true;
        //元石
        public CanvasGroup yuanbgCan;

        public Text yuanTxt;

        //黄铜
        public CanvasGroup tongbgCan;

        public Text tongTxt;

        //铸银
        public CanvasGroup yinbgCan;

        public Text yinTxt;

        //黄金
        public CanvasGroup jinbgCan;

        public Text jinTxt;

        //宝钻
        public CanvasGroup zuanbgCan;

        public Text zuanTxt;

        public Text zhiTxt;

        public Text ziTxt;

        public Text xiTxt;
  
        public Text haoTxt;

        public Text queTxt;

        private Card thisCar;

        private CardProperty cardPro;

        private string iconName;

        /// <summary>
        /// Dust cost of one copy, chosen in GetDebris from the card's rarity.
        /// </summary>
        public int unitDust;

        /// <summary>
        /// Set when a request is sent; blocks add, down and confirm until cancel, a background
        /// click or InitData clears it.
        /// </summary>
        public bool clickCompose=false;

        /// <summary>
        /// Number of copies to craft; InitComposeData starts it at 1 and the down button never
        /// takes it below 1.
        /// </summary>
        public int willmakeNum = 0;
     
        private Sequence quenceShowAni;
  
        private Sequence quenceHideAni;
  
        // Once: the deck editor hides the panel after making it and shows it again for each craft.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Controls must be found before ElementInit, which sets their labels and adds
            // listeners to them.
            FindElement();
            ElementInit();
        }

        //查找
        public void FindElement()
        {
            composeBgGoCanvas = gameObject.GetComponent<CanvasGroup>();
            composeBgBtn = gameObject.GetComponent<Button>();
            haveNumTxt = this.FindChild<Text>("bg/makeBg/clickbg/havenum");

            composeNumTxt = this.FindChild<Text>("bg/makeBg/clickbg/num");

            composeAddBtn = this.FindChild<Button>("bg/makeBg/clickbg/addBtn");

            composeDownBtn=this.FindChild<Button>("bg/makeBg/clickbg/downBtn");

            composeSureBtn = this.FindChild<Button>("bg/sureBtn");

            composeCancelBtn = this.FindChild<Button>("bg/cancelBtn");

            composesureTxt = this.FindChild<Text>("bg/num");

            cardView=AView.CreatElementWithGameObject<NewCardItem>(FindChild("bg/Image/NewCardItem"));

            yuanbgCan=this.FindChild<CanvasGroup>("bg/expbg/yuanshibg");
            yuanTxt=this.FindChild<Text>("bg/expbg/yuanshibg/xiaohao");

            tongbgCan = this.FindChild<CanvasGroup>("bg/expbg/huangtongbg");
            tongTxt = this.FindChild<Text>("bg/expbg/huangtongbg/xiaohao");

            yinbgCan = this.FindChild<CanvasGroup>("bg/expbg/zhuyinbg");
            yinTxt = this.FindChild<Text>("bg/expbg/zhuyinbg/xiaohao");

            jinbgCan = this.FindChild<CanvasGroup>("bg/expbg/huangjinbg");
            jinTxt = this.FindChild<Text>("bg/expbg/huangjinbg/xiaohao");

            zuanbgCan = this.FindChild<CanvasGroup>("bg/expbg/baozuanbg");
            zuanTxt = this.FindChild<Text>("bg/expbg/baozuanbg/xiaohao");

            zhiTxt = this.FindChild<Text>("bg/Text");

            ziTxt = this.FindChild<Text>("bg/makeBg/clickbg/exp");

            xiTxt = this.FindChild<Text>("bg/expbg/Text");

            haoTxt = this.FindChild<Text>("bg/expbg/Text (1)");

            queTxt = this.FindChild<Text>("bg/sureBtn/Text");
        }

        //添加监听
        public void ElementInit()
        {
            SetTextLanguage();
            composeAddBtn.onClick.AddListener(() => {
                if (clickCompose)
                {
                    return;
                }
              
                // Counts owned plus chosen copies: with NumLimit 3, bindNum 2 and willmakeNum 1
                // the sum is 3, so the popup opens with SetProceedAddCard as its callback, which
                // lifts this check for the rest of this craft.
                if (willmakeNum + bindNum >= cardPro.NumLimit&&isProceedAdd)
                {
                    //提示一个弹框 该卡牌超了最大值
                    string textLab =GameStaticData.GetWordValue(382);
                    string rightTxt = GameStaticData.GetWordValue(30); ;
                    PublicMethodUtils.Instance.SetPopupWindows(2, textLab, null, SetProceedAddCard, rightTxt);
                    return;
                }
                else if((willmakeNum + 1)* unitDust> int.Parse(UserInfoModel.Instance.chipMoney))
                {
                    //提示一个弹框 粉尘不足
                    string textLab = GameStaticData.GetWordValue(383);
                    string rightTxt = GameStaticData.GetWordValue(30);
                    PublicMethodUtils.Instance.SetPopupWindows(1, textLab, null, null, rightTxt);
                    return;
                }

                willmakeNum++;

                // Chinese uses hard-coded labels; other languages show the bare count and take the
                // cost label from word entry 452. The cost shown is willmakeNum times unitDust.
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    composeNumTxt.text = willmakeNum + "张";
                    composesureTxt.text = "消耗粉尘：" + (willmakeNum * unitDust).ToString();
                }
                else
                {
                    composeNumTxt.text = willmakeNum.ToString();
                    composesureTxt.text = GameStaticData.GetWordValue(452) + "：" + (willmakeNum * unitDust).ToString();
                }
              

            


            });

            composeDownBtn.onClick.AddListener(() => {
                // Keeps the count at one or more; a count of 0 only occurs between InitData and
                // InitComposeData.
                if (willmakeNum == 1 || clickCompose)
                {
                    return;
                }

                willmakeNum--;

                if (GameStaticData.language == LanguageENUM.CH)
                {
                    composeNumTxt.text = willmakeNum + "张";
                    composesureTxt.text = "消耗粉尘：" + (willmakeNum * unitDust).ToString();
                }
                else
                {
                    composeNumTxt.text = willmakeNum.ToString();
                    composesureTxt.text = GameStaticData.GetWordValue(452) + "：" + (willmakeNum * unitDust).ToString();
                }
           

            });


            //点击合成
            composeSureBtn.onClick.AddListener(() => {
                // clickCompose is set before sending, so further clicks cannot send another
                // request; in this class only cancel, a background click or InitData clears it.
                if (clickCompose||willmakeNum==0)
                {
                    return;
                }
                clickCompose = true;
                //发送合成请求
                SendComposeCardNum();

            });

            // Cancel and a background click both clear the lock and fade out without sending
            // anything.
            composeCancelBtn.onClick.AddListener(() => {
                clickCompose = false;
                CloseComposeAni();
            });

            composeBgBtn.onClick.AddListener(() => {
                clickCompose = false;
                CloseComposeAni();
            });
        }

        /// <summary>
        /// Fills the fixed labels from the word table; ElementInit calls it once from OnInit.
        /// </summary>
        public void SetTextLanguage()
        {
            zhiTxt.text = GameStaticData.GetWordValue(30);
            ziTxt.text = GameStaticData.GetWordValue(453);
            xiTxt.text = GameStaticData.GetWordValue(31);
            haoTxt.text = GameStaticData.GetWordValue(32);
            queTxt.text = GameStaticData.GetWordValue(16);
        }

        /// <summary>
        /// Handed to the limit popup; clearing isProceedAdd lets the add button pass NumLimit for
        /// the current card.
        /// </summary>
        public void SetProceedAddCard()
        {
            isProceedAdd = false;
        }

        public void SetComposeData(int havebindNum, CardProperty cardData,string iconName)
        {
            IsShow = false;

            //初始化数据
            InitData();

            // Order matters here. InitData clears the previous card's state, cardPro must be
            // stored before GetDebris reads its rarity, and GetDebris must set unitDust before
            // InitComposeData prints the cost.
            thisCar = GameStaticData.GetCardBase(cardData.Id, iconName);
            cardPro = cardData;
            this.iconName = iconName;
            cardView.SetCardBaseData(cardData,iconName);
            bindNum = havebindNum;
            //获取材料数量
            GetDebris();

            //初始化合成数据
            InitComposeData();

            OpenComposeAni();
        }

        //初始化数据
        public void InitData()
        {
            // Kills running fades and resets every per-craft value; bindNum -1 and willmakeNum 0
            // hold until SetComposeData fills them.
            ClearQuence();
            bindNum = -1;
            unitDust = 0;
            clickCompose = false;
            willmakeNum = 0;
            isProceedAdd = true;
        }

      
        //初始化数据
        public void InitComposeData()
        {
            //合成数量
            willmakeNum = 1;
      
            // Shows the starting count of one, a cost of one unitDust and the owned count in the
            // current language.
            if(GameStaticData.language == LanguageENUM.CH)
            {
                composeNumTxt.text = willmakeNum + "张";
                haveNumTxt.text = "已拥有" + bindNum;
                composesureTxt.text= "消耗粉尘：" + (willmakeNum * unitDust).ToString();
            }
            else
            {
                composeNumTxt.text = willmakeNum.ToString();
                haveNumTxt.text = GameStaticData.GetWordValue(22) + bindNum.ToString();
                composesureTxt.text = GameStaticData.GetWordValue(452) + "：" + (willmakeNum * unitDust).ToString();
            }
           
                
        }

        //清理动画
        public void ClearQuence()
        {
            //移除所有动画
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();

            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();

            }
        }

        //获取本次消耗的材料数量
        public void GetDebris()
        {
            // All five rarity panels are dimmed to half opacity and show their cost from
            // breakDownDic entry 3; the one matching the card's rarity is raised to full opacity
            // below.
            yuanbgCan.alpha = 0.5f;
            tongbgCan.alpha = 0.5f;
            yinbgCan.alpha = 0.5f;
            jinbgCan.alpha = 0.5f;
            zuanbgCan.alpha = 0.5f;

            yuanTxt.text = GameStaticData.breakDownDic[3].Stone + "";
            tongTxt.text = GameStaticData.breakDownDic[3].Copper + "";
            yinTxt.text = GameStaticData.breakDownDic[3].Silver + "";
            jinTxt.text = GameStaticData.breakDownDic[3].Gold + "";
            zuanTxt.text = GameStaticData.breakDownDic[3].Diamond + "";

            // Rarity is matched on exact strings; if ReraDegree matches none, every panel stays
            // dimmed and unitDust stays 0, so the shown cost is 0.
            if (cardPro.ReraDegree == "原石")
            {
                unitDust = GameStaticData.breakDownDic[3].Stone;
                yuanbgCan.alpha = 1;
  
            }
            else if (cardPro.ReraDegree == "黄铜")
            {
                unitDust = GameStaticData.breakDownDic[3].Copper;
                tongbgCan.alpha = 1;
       
            }
            else if (cardPro.ReraDegree == "铸银")
            {
                unitDust = GameStaticData.breakDownDic[3].Silver;
                yinbgCan.alpha = 1;
 
            }
            else if (cardPro.ReraDegree == "黄金")
            {
                unitDust = GameStaticData.breakDownDic[3].Gold;
                jinbgCan.alpha = 1;
   
            }
            else if (cardPro.ReraDegree == "宝钻")
            {
                unitDust = GameStaticData.breakDownDic[3].Diamond;
                zuanbgCan.alpha = 1;
             
            }
        }

        //发送合成卡牌请求
        public void SendComposeCardNum()
        {
            if (willmakeNum > 0)
            {
                ///发送合成请求
                UserSynthesisCardRequest data = new UserSynthesisCardRequest();
                // The request carries the card id from thisCar, type 0 and the chosen count; it is
                // serialized with protobuf and sent under the user's uid and name.
                data.Cid = thisCar.Id;
                data.Type = 0;
                data.Num = willmakeNum;
                ASingleton<MainNetController>.Ins.SendMessage("UserSynthesisCardHandler", data, data.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }

        }


        //描绘合成动画（打开动画）
        public void OpenComposeAni()
        {
            //移除所有动画
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();

            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();

            }

            //墙面弹出效果
            quenceShowAni = DOTween.Sequence();

            // Alpha is reset to zero so the fade always starts transparent, then rises to 1 over
            // 0.3 seconds.
            composeBgGoCanvas.alpha = 0;
            IsShow = true;
      
            quenceShowAni.Join(composeBgGoCanvas.DOFade(1, 0.3f).SetEase(Ease.Linear));
            quenceShowAni.Play();
        }

        //关闭
        public void CloseComposeAni()
        {

            //移除所有动画
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();

            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();

            }

            quenceHideAni = DOTween.Sequence();

            // IsShow turns false from the tween's completion callback when the 0.3 second fade
            // ends; a reopen before then kills this sequence, so the callback is skipped.
            quenceHideAni.Join(composeBgGoCanvas.DOFade(0, 0.3f).OnComplete(() => {
                IsShow = false;
            }));

            quenceHideAni.Play();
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
