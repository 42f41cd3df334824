/*
 * Runs a modal panel that lets the player spend two currencies to flash copies of one card. OnInit
 * looks up every widget by child path and wires the buttons once. Each later SetFlashData call
 * resets the shared state, reads per-rarity costs from GameStaticData.breakDownDic, fills the
 * panel and fades it in. The add and subtract buttons move willflashNum between 1 and xianzhiNum
 * and reprice it as willflashNum times unitYin and unitJin. Confirm checks the balances and asks
 * through a popup, and only that popup's callback sends a UserFlashingCardRequest; cancel or a
 * background click resets the panel and fades it out.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Lorlania;
using Google.Protobuf;

namespace GalneDor
{
    /// <summary>
    /// IsShow follows the fades: it turns true when the open fade starts and false only when the
    /// close fade finishes.
    /// </summary>
    public class PlatFlashView : BrinoVex.AView
    {
        /// <summary>
        /// FindElement takes both from this GameObject itself, so the whole backdrop fades as one
        /// and a click on it closes the panel.
        /// </summary>
        public CanvasGroup flashBgGoCanvas;//镀闪面板BG
        public Button flashBgBtn;//镀闪面板返回按钮

        public CanvasGroup flashItemCanvas;//镀闪BG
        public Image imgIcon;//显示卡牌
        public Image imgIconKuang;
        /// <summary>
        /// Shows flashNum over the card's NumLimit, e.g. "3/10".
        /// </summary>
        public Text haveflashNum;//已镀闪次数

        /// <summary>
        /// InitFlashData shows the "have" branch of this pair and hides the "no have" branch.
        /// </summary>
        public GameObject flashItemNoHaveGo;//没有玻璃镀闪硬币显示
        public GameObject flashItemHaveGo;//有玻璃镀闪硬币显示

        public Image flashItemNohaveImg;
        public Text flashItemNohavetitle;
        public Image flashItemhaveImg;//玻璃图标
        public Text flashItmehaveNum;//镀闪次数
        public Button flashItemAddBtn;//增加
        public Button flashItemDownBtn;//减少
        /// <summary>
        /// Total of the first cost, willflashNum * unitYin; it is refreshed on each add or subtract
        /// click.
        /// </summary>
        public Text flashUseYinTxt;
        /// <summary>
        /// Total of the second cost, willflashNum * unitJin; its parent useJinGo is hidden for each
        /// of the five known rarities.
        /// </summary>
        public Text flashUseJinTxt;
        public GameObject useJinGo;

        public Button flashCancelBtn;//取消按钮
        public Button flashSureBtn;//确认按钮

        public CanvasGroup yuanbgCan;//原石BG
        public Text yuanTxt;//原石数量
        public CanvasGroup tongbgCan;//铜币BG
        public Text tongTxt;//铜币数量
        public CanvasGroup yinbgCan;//银币BG
        public Text yinTxt;//银币数量
        public Text yinhaoTxt;//镀银消耗
        public CanvasGroup jinbgCan;//金币BG
        public Text jinTxt;//金币数量
        public Text jinhaoTxt;//镀金消耗
        public CanvasGroup zuanbgCan;//钻石BG
        public Text zuanTxt;//钻石数量
        public Text zuanhaoTxt;//镀钻消耗

        public CanvasGroup winyuanCan;//原石获得BG
        public CanvasGroup wintongCan;//铜币获得BG
        public CanvasGroup winyinCan;//银币获得BG
        public CanvasGroup winjinCan;//金币获得BG
        public CanvasGroup winzuanCan;//钻石获得BG
        public Text winshiTxt;//原石获得数量
        public Text wintongTxt;//铜币获得数量
        public Text winyinTxt;//银币获得数量
        public Text winjinTxt;//金币获得数量
        public Text winzuanTxt;//钻石获得数量

        //结构
        public Text shanTxt;//镀闪文字
        public Text moTxt;//面板文字
        public Text xiTxt;//消耗文字
        public Text haoTxt;//耗玻璃文字
        public Text shengTxt;
        public Text nohaveTxt;//你没有镀闪面板文字
        public Text xiaodaoTxt;//消耗文字
        public Text queTxt;//确定


        //卡牌Data
        private Card thisCar;
        /// <summary>
        /// thisCar comes from GameStaticData.GetCardBase and supplies Id, Cversion and the flash
        /// style; cardPro supplies NumLimit and ReraDegree.
        /// </summary>
        private CardProperty cardPro;
        private string iconName;

        /// <summary>
        /// Upper bound for willflashNum: NumLimit minus haveflashNum, capped at allnum in
        /// SetFlashData.
        /// </summary>
        public int xianzhiNum = 0;//限制卡牌数量
        //碎片下降值
        public int unitYin = 0;
        public int unitJin = 0;

        /// <summary>
        /// Set to true by ClickSendFlash; while it is true, add, subtract and confirm clicks do
        /// nothing until InitData or InitFlashData clears it.
        /// </summary>
        public bool clickFlashCard = false;
        public int willflashNum = 0;//要镀闪是数量
        /// <summary>
        /// Flashes already done, as passed to SetFlashData; -1 after a reset.
        /// </summary>
        public int flashNum = -1;
        public int flashType = 1;//镀闪类型//1碎片镀闪//2道具镀闪
        /// <summary>
        /// Effect prefab instance for flash style "1", parented under imgIcon; it is destroyed
        /// before a new one is made, so at most one exists.
        /// </summary>
        private GameObject flashGo;

        /// <summary>
        /// ClearQuence kills both before either is rebuilt, so an open fade and a close fade never
        /// drive the alpha at the same time.
        /// </summary>
        Sequence quenceShowAni;
        Sequence quenceHideAni;

        #region UIKit
        /// <summary>
        /// Must run before ElementInit and before any data call, since every other method
        /// dereferences these fields. nohaveTxt and flashItemNohavetitle use the same path, so both
        /// fields point at the same Text.
        /// </summary>
        public void FindElement()
        {
            //获得组件
            this.flashBgGoCanvas = this.gameObject.GetComponent<CanvasGroup>();
            this.flashBgBtn = this.gameObject.GetComponent<Button>();

            this.flashItemCanvas = this.FindChild<CanvasGroup>("bg/flashItemBg");
            this.imgIcon = this.FindChild<Image>("bg/Image/tran_img_coin");
            this.imgIconKuang = this.FindChild<Image>("bg/Image/tran_img_kuang");
            this.haveflashNum = this.FindChild<Text>("bg/Image/haveNum");

            this.flashItemNoHaveGo = this.FindChild("bg/flashItemBg/nohavebbg");
            this.flashItemHaveGo = this.FindChild("bg/flashItemBg/havebg");
            this.flashItemNohaveImg = this.FindChild<Image>("bg/flashItemBg/nohavebbg/Image");
            this.flashItemNohavetitle = this.FindChild<Text>("bg/flashItemBg/nohavebbg/Text");
            this.flashItemhaveImg = this.FindChild<Image>("bg/flashItemBg/havebg/Image");
            this.flashItmehaveNum = this.FindChild<Text>("bg/flashItemBg/havebg/Text");
            this.flashItemAddBtn = this.FindChild<Button>("bg/flashItemBg/havebg/addBtn");
            this.flashItemDownBtn = this.FindChild<Button>("bg/flashItemBg/havebg/downBtn");
            this.flashUseYinTxt = this.FindChild<Text>("bg/haoyinNum");
            this.flashUseJinTxt = this.FindChild<Text>("bg/flashchipimg/haojinNum");
            this.useJinGo = this.FindChild("bg/flashchipimg");

            this.flashCancelBtn = this.FindChild<Button>("bg/cancelBtn");
            this.flashSureBtn = this.FindChild<Button>("bg/sureBtn");

            //已获得
            this.yuanbgCan = this.FindChild<CanvasGroup>("bg/expbg/yuanshibg");
            this.yuanTxt = this.FindChild<Text>("bg/expbg/yuanshibg/xiaohao");
            this.tongbgCan = this.FindChild<CanvasGroup>("bg/expbg/huangtongbg");
            this.tongTxt = this.FindChild<Text>("bg/expbg/huangtongbg/xiaohao");
            this.yinbgCan = this.FindChild<CanvasGroup>("bg/expbg/zhuyinbg");
            this.yinTxt = this.FindChild<Text>("bg/expbg/zhuyinbg/xiaohao");
            this.jinbgCan = this.FindChild<CanvasGroup>("bg/expbg/huangjinbg");
            this.jinTxt = this.FindChild<Text>("bg/expbg/huangjinbg/xiaohao");
            this.zuanbgCan = this.FindChild<CanvasGroup>("bg/expbg/baozuanbg");
            this.zuanTxt = this.FindChild<Text>("bg/expbg/baozuanbg/xiaohao");
            this.yinhaoTxt = this.FindChild<Text>("bg/expbg/zhuyinbg/haojin");
            this.jinhaoTxt = this.FindChild<Text>("bg/expbg/huangjinbg/haojin");
            this.zuanhaoTxt = this.FindChild<Text>("bg/expbg/baozuanbg/haojin");

            //镀闪可获得
            this.winyuanCan = this.FindChild<CanvasGroup>("bg/winobtainbg/yuanshibg");
            this.wintongCan = this.FindChild<CanvasGroup>("bg/winobtainbg/huangtongbg");
            this.winyinCan = this.FindChild<CanvasGroup>("bg/winobtainbg/zhuyinbg");
            this.winjinCan = this.FindChild<CanvasGroup>("bg/winobtainbg/huangjinbg");
            this.winzuanCan = this.FindChild<CanvasGroup>("bg/winobtainbg/baozuanbg");
            this.winshiTxt = this.FindChild<Text>("bg/winobtainbg/yuanshibg/xiaohao");
            this.wintongTxt = this.FindChild<Text>("bg/winobtainbg/huangtongbg/xiaohao");
            this.winyinTxt = this.FindChild<Text>("bg/winobtainbg/zhuyinbg/xiaohao");
            this.winjinTxt = this.FindChild<Text>("bg/winobtainbg/huangjinbg/xiaohao");
            this.winzuanTxt = this.FindChild<Text>("bg/winobtainbg/baozuanbg/xiaohao");

            //镀闪文字数据
            this.shanTxt = this.FindChild<Text>("bg/Text");
            this.moTxt = this.FindChild<Text>("bg/Image/Text");
            this.xiTxt = this.FindChild<Text>("bg/expbg/Text");
            this.haoTxt = this.FindChild<Text>("bg/expbg/Text (1)");
            this.shengTxt = this.FindChild<Text>("bg/winobtainbg/Text");
            this.nohaveTxt = this.FindChild<Text>("bg/flashItemBg/nohavebbg/Text");
            this.xiaodaoTxt = this.FindChild<Text>("bg/haotxt");
            this.queTxt = this.FindChild<Text>("bg/sureBtn/Text");
        }
        /// <summary>
        /// Runs once from OnInit; calling it again would stack duplicate listeners, and one click
        /// would then change willflashNum more than once.
        /// </summary>
        public void ElementInit()
        {
            SetTextLanguage();
            //增加镀闪
            this.flashItemAddBtn.onClick.AddListener(() =>
            {
                //设计的是超出限制数量无法增加
                if (this.willflashNum + 1 > this.xianzhiNum)
                {
                    return;
                }
                if (clickFlashCard)
                {
                    return;
                }
                willflashNum++;
                // Chinese builds the label inline; other languages use word entry 442 followed by
                // the number.
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    flashItmehaveNum.text = "镀闪" + willflashNum + "张";
                }
                else
                {
                    flashItmehaveNum.text = GameStaticData.GetWordValue(442) + " " + willflashNum.ToString();
                }
                // Example: willflashNum 3 and unitYin 20 show 60.
                this.flashUseYinTxt.text = (willflashNum * unitYin).ToString();
                this.flashUseJinTxt.text = (willflashNum * unitJin).ToString();
            });
            //减少镀闪
            this.flashItemDownBtn.onClick.AddListener(() =>
            {
                //设计的是低于1无法减少
                if (willflashNum == 1)
                {
                    return;
                }
                if (clickFlashCard)
                {
                    return;
                }
                willflashNum--;
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    flashItmehaveNum.text = "镀闪" + willflashNum + "张";
                }
                else
                {
                    flashItmehaveNum.text = GameStaticData.GetWordValue(442) + " " + willflashNum.ToString();
                }
                this.flashUseYinTxt.text = (willflashNum * unitYin).ToString();
                this.flashUseJinTxt.text = (willflashNum * unitJin).ToString();
            });
            //取消按钮
            this.flashCancelBtn.onClick.AddListener(() =>
            {
                // Clears the pending state; CloseFlashAni then calls InitData, which resets
                // everything again.
                clickFlashCard = false;
                willflashNum = 0;
                //取消镀闪
                flashType = -1;

                CloseFlashAni();
            });

            // The root's own button acts exactly like cancel.
            this.flashBgBtn.onClick.AddListener(() =>
            {
                clickFlashCard = false;
                willflashNum = 0;
                flashType = -1;
                CloseFlashAni();
            });
            //确认按钮
            this.flashSureBtn.onClick.AddListener(() =>
            {
                // Ignored while a send is in flight, so repeated taps cannot queue a second
                // request.
                if (clickFlashCard)
                {
                    return;
                }
                if (willflashNum == 0)
                {
                    return;
                }
                // Balances are strings on UserInfoModel and are parsed with float.Parse on each
                // check. Example: 3 cards at 20 each need a silverMoney of at least 60.
                if ((willflashNum * unitYin) > float.Parse(BrinoVex.UserInfoModel.Instance.silverMoney) || (willflashNum * unitJin) >
                    float.Parse(BrinoVex.UserInfoModel.Instance.goldenMoney))
                {
                    string txt = GameStaticData.GetWordValue(702);
                    // Type-1 popup with no callbacks: a plain notice, after which nothing is sent.
                    BrinoVex.PublicMethodUtils.Instance.SetPopupWindows(1, txt, null, null, GameStaticData.GetWordValue(515), 4);
                    return;

                }
                string contentTxt = "";
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    contentTxt = "是否消耗 " + (willflashNum * unitYin) + " DD " + "和 " + (willflashNum * unitJin) + " CP " + "镀闪" + willflashNum + "张卡";
                }
                else
                {
                    contentTxt = "Does it consume " + (willflashNum * unitYin) + " DD " + "and " + (willflashNum * unitJin) + " CP flash " + willflashNum + " cards";
                }
                // Type-2 popup with ClickSendFlash as its callback; the request leaves only
                // through that callback, not from this handler.
                BrinoVex.PublicMethodUtils.Instance.SetPopupWindows(2, contentTxt, null, ClickSendFlash, GameStaticData.GetWordValue(515), 4);
            });
        }
        /// <summary>
        /// Sets the in-flight flag before sending so the buttons lock at once; only the reset
        /// methods clear it again.
        /// </summary>
        public void ClickSendFlash()
        {
            clickFlashCard = true;
            SendUserFlashCardMessage();
        }
        /// <summary>
        /// Fills the fixed labels from the word table; ElementInit calls it once, before the
        /// listeners are wired.
        /// </summary>
        public void SetTextLanguage()
        {
            //镀闪
            shanTxt.text = GameStaticData.GetWordValue(450);
            //面板
            moTxt.text = GameStaticData.GetWordValue(449);
            //消耗
            xiTxt.text = GameStaticData.GetWordValue(31);
            //耗玻璃
            haoTxt.text = GameStaticData.GetWordValue(451);
            //确定
            queTxt.text = GameStaticData.GetWordValue(16);
            //已获得
            shengTxt.text = GameStaticData.GetWordValue(732);
            // nohaveTxt is the same Text as flashItemNohavetitle, so this is the only text that
            // object gets.
            nohaveTxt.text = GameStaticData.GetWordValue(733);
            //消耗道具
            xiaodaoTxt.text = GameStaticData.GetWordValue(607);
        }
        #endregion
        #region 镀闪数据
        /// <summary>
        /// 卡牌镀闪赋值
        /// </summary>
        /// <param name="haveflashNum">已镀闪次数</param>
        /// <param name="cardData">卡牌数据</param>
        /// <param name="iconName">卡牌ICON</param>
        public void SetFlashData(int haveflashNum, int allnum, CardProperty cardData, string iconName)
        {
            // Order matters: cardPro must be set before GetDebris reads its ReraDegree, and
            // GetDebris must run before InitFlashData, which prints unitYin and unitJin. IsShow
            // drops here and OpenFlashAni raises it again at the end.
            IsShow = false;
            InitData();
            thisCar = GameStaticData.GetCardBase(cardData.Id, iconName);
            cardPro = cardData;
            this.iconName = iconName;
            flashNum = haveflashNum;
            // Example: NumLimit 10, haveflashNum 3 and allnum 5 give 7, which is then capped to 5.
            xianzhiNum = (cardData.NumLimit - haveflashNum);
            if (xianzhiNum > allnum)
            {
                xianzhiNum = allnum;
            }
            GetDebris();//获得碎片数据
            InitFlashData();
            OpenFlashAni();
        }
        /// <summary>
        /// Shared reset used by SetFlashData and CloseFlashAni: kills both fades, zeroes the
        /// counters and costs, and removes any flash effect from the card image.
        /// </summary>
        public void InitData()
        {
            ClearQuence();
            flashNum = -1;
            xianzhiNum = 0;
            unitYin = 0;
            unitJin = 0;
            clickFlashCard = false;
            willflashNum = 0;
            //碎片镀闪
            flashType = 1;
            if (flashGo != null)
            {
                GameObject.Destroy(flashGo);
            }
            imgIcon.material = null;

        }
        /// <summary>
        /// 设置镀闪数据
        /// </summary>
        public void InitFlashData()
        {
            // Repaints the panel for thisCar and starts the count at 1.
            clickFlashCard = false;
            willflashNum = 0;
            //碎片镀闪
            flashType = 1;
            imgIcon.sprite = CardDataTool.GetCardIcon<Sprite>(thisCar.Cversion, iconName);
            imgIconKuang.sprite = Zero.ResMgr.Ins.Load<Sprite>("card/kuang.ab", CardDataTool.GetCardBoxID(thisCar) + ".png");
            SetCardFlash();
            haveflashNum.text = this.flashNum.ToString() + "/" + cardPro.NumLimit.ToString();
            useJinGo.SetActive(true);
            // Each known rarity loads its own prop icon into both item images and hides the
            // second-cost row; any other value keeps the previous sprites and leaves that row
            // shown.
            if (cardPro.ReraDegree == "原石")
            {
                flashItemhaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1045.png");
                flashItemNohaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1045.png");
                useJinGo.SetActive(false);
            }
            else if (cardPro.ReraDegree == "黄铜")
            {
                flashItemhaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1011.png");
                flashItemNohaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1011.png");
                useJinGo.SetActive(false);
            }
            else if (cardPro.ReraDegree == "铸银")
            {
                flashItemhaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1012.png");
                flashItemNohaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1012.png");
                useJinGo.SetActive(false);
            }
            else if (cardPro.ReraDegree == "黄金")
            {
                flashItemhaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1013.png");
                flashItemNohaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1013.png");
                useJinGo.SetActive(false);
            }
            else if (cardPro.ReraDegree == "宝钻")
            {
                flashItemhaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1014.png");
                flashItemNohaveImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1014.png");
                useJinGo.SetActive(false);
            }
            flashItemNoHaveGo.SetActive(false);
            flashItemHaveGo.SetActive(true);
            if (GameStaticData.language == LanguageENUM.CH)
            {
                flashItmehaveNum.text = "镀闪1张";
            }
            else
            {
                flashItmehaveNum.text = GameStaticData.GetWordValue(442) + " 1";
            }
            this.flashUseYinTxt.text = unitYin.ToString();
            this.flashUseJinTxt.text = unitJin.ToString();
            // Set last, after the labels already show 1 and the single-card costs.
            willflashNum = 1;
        }
        /// <summary>
        /// 设置卡牌镀闪样式
        /// </summary>
        public void SetCardFlash()
        {
            // Two styles: "1" instantiates a prefab named by Flashplatingicon under the card
            // image, and "2" swaps the image material; any other value leaves the plain image.
            if (flashGo != null)
            {
                GameObject.Destroy(flashGo);
            }
            imgIcon.material = null;
            if (thisCar.Flashplatingtype == "1")
            {
                GameObject go = Zero.ResMgr.Ins.Load<GameObject>("flashcard.ab", thisCar.Flashplatingicon);
                flashGo = GameObject.Instantiate(go);
                flashGo.transform.parent = imgIcon.transform;
                // Setting transform.parent keeps the world placement, so the prefab's own local
                // position and scale are copied back to place it relative to imgIcon.
                flashGo.transform.localPosition = go.transform.localPosition;
                flashGo.transform.localScale = go.transform.localScale;
            }
            else if (thisCar.Flashplatingtype == "2")
            {
                imgIcon.material = Zero.ResMgr.Ins.Load<Material>("ui_art/resolvecard/flashcardeffect.ab", "GreatCard.mat");
            }
            // The renderers of the instantiated effect move to the "UI" sorting layer at order
            // 103.
            if (flashGo != null)
            {
                foreach (var render in flashGo.GetComponentsInChildren<Renderer>())
                {
                    render.sortingLayerName = "UI";
                    render.sortingOrder = 103;
                }
            }
        }
        #endregion
        /// <summary>
        /// Kill(false) stops a tween without completing it, so a pending close fade's OnComplete
        /// never runs and cannot set IsShow to false after a reopen.
        /// </summary>
        public void ClearQuence()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
        }
        #region 镀闪对数据
        /// <summary>
        /// 碎片数据
        /// </summary>
        public void GetDebris()
        {
            // Dims all five rarity columns to half alpha and fills every column from breakDownDic
            // rows 4, 5 and 6. It then lights up only the card's rarity and takes its unit costs
            // from rows 4 and 5.
            yuanbgCan.alpha = 0.5f;
            tongbgCan.alpha = 0.5f;
            yinbgCan.alpha = 0.5f;
            jinbgCan.alpha = 0.5f;
            zuanbgCan.alpha = 0.5f;

            winyuanCan.alpha = 0.5f;
            wintongCan.alpha = 0.5f;
            winyinCan.alpha = 0.5f;
            winjinCan.alpha = 0.5f;
            winzuanCan.alpha = 0.5f;

            yuanTxt.text = (GameStaticData.breakDownDic[4].Stone).ToString();
            tongTxt.text = (GameStaticData.breakDownDic[4].Copper).ToString();
            yinTxt.text = (GameStaticData.breakDownDic[4].Silver).ToString();
            jinTxt.text = (GameStaticData.breakDownDic[4].Gold).ToString();
            zuanTxt.text = (GameStaticData.breakDownDic[4].Diamond).ToString();

            yinhaoTxt.text = (GameStaticData.breakDownDic[5].Silver).ToString();
            jinhaoTxt.text = (GameStaticData.breakDownDic[5].Gold).ToString();
            zuanhaoTxt.text = (GameStaticData.breakDownDic[5].Diamond).ToString();

            // Row 6 values are divided by 100 and shown with two decimals, e.g. 250 becomes
            // "2.50".
            winshiTxt.text = ((float)GameStaticData.breakDownDic[6].Stone / 100).ToString("F2");
            wintongTxt.text = ((float)GameStaticData.breakDownDic[6].Copper / 100).ToString("F2");
            winyinTxt.text = ((float)GameStaticData.breakDownDic[6].Silver / 100).ToString("F2");
            winjinTxt.text = ((float)GameStaticData.breakDownDic[6].Gold / 100).ToString("F2");
            winzuanTxt.text = ((float)GameStaticData.breakDownDic[6].Diamond / 100).ToString("F2");
            if (cardPro.ReraDegree == "原石")
            {
                unitYin = GameStaticData.breakDownDic[4].Stone;
                // Row 5's Stone and Copper fields have no text of their own on the panel, since
                // row 5 fills only the silver, gold and diamond texts.
                unitJin = GameStaticData.breakDownDic[5].Stone;
                yuanbgCan.alpha = 1f;
                winyuanCan.alpha = 1f;
            }
            else if (cardPro.ReraDegree == "黄铜")
            {
                unitYin = GameStaticData.breakDownDic[4].Copper;
                unitJin = GameStaticData.breakDownDic[5].Copper;
                tongbgCan.alpha = 1f;
                wintongCan.alpha = 1f;
            }
            else if (cardPro.ReraDegree == "铸银")
            {
                unitYin = GameStaticData.breakDownDic[4].Silver;
                unitJin = GameStaticData.breakDownDic[5].Silver;
                yinbgCan.alpha = 1f;
                winyinCan.alpha = 1f;
            }
            else if (cardPro.ReraDegree == "黄金")
            {
                unitYin = GameStaticData.breakDownDic[4].Gold;
                unitJin = GameStaticData.breakDownDic[5].Gold;
                jinbgCan.alpha = 1f;
                winjinCan.alpha = 1f;
            }
            else if (cardPro.ReraDegree == "宝钻")
            {
                unitYin = GameStaticData.breakDownDic[4].Diamond;
                unitJin = GameStaticData.breakDownDic[5].Diamond;
                zuanbgCan.alpha = 1f;
                winzuanCan.alpha = 1f;
            }
        }
        /// <summary>
        /// 用户镀闪卡牌发送镀闪协议
        /// </summary>
        public void SendUserFlashCardMessage()
        {
            // Builds the request from thisCar.Id and willflashNum, serializes it with ToByteArray,
            // and hands it to MainNetController with the user's uid and name under the handler
            // name shown.
            if (willflashNum > 0)
            {
                UserFlashingCardRequest user = new UserFlashingCardRequest();
                user.Cid = this.thisCar.Id;
                user.Type = 0;//默认为0不参与比拼0：卡牌1：道
                user.Num = willflashNum;//镀闪数量
                BrinoVex.ASingleton<MainNetController>.Ins.SendMessage("UserFlashingCardHandler", user, user.ToByteArray(), BrinoVex.UserInfoModel.Instance.uid, BrinoVex.UserInfoModel.Instance.userName);
            }
            else
            {
                // With no count chosen, shows a notice instead of sending.
                string txt = GameStaticData.GetWordValue(522);
                string txt2 = GameStaticData.GetWordValue(515);
                BrinoVex.PublicMethodUtils.Instance.SetPopupWindows(1, txt, null, null, txt2, 4);
            }
        }
        #endregion

        public void OpenFlashAni()
        {
            // Sets alpha to 0 and IsShow to true before the 0.3 second fade to 1, so the view
            // counts as shown during the fade.
            ClearQuence();
            quenceShowAni = DOTween.Sequence();
            flashBgGoCanvas.alpha = 0;
            IsShow = true;
            quenceShowAni.Join(flashBgGoCanvas.DOFade(1, 0.3f).SetEase(Ease.InQuart));
            quenceShowAni.Play();
        }
        public void CloseFlashAni()
        {
            ClearQuence();
            quenceHideAni = DOTween.Sequence();
            // State is reset before the fade starts, so the panel fades out already cleared;
            // IsShow stays true until the OnComplete below.
            InitData();
            quenceHideAni.Join(flashBgGoCanvas.DOFade(0, 0.3f).OnComplete(() =>
            {
                IsShow = false;
            }));
            quenceHideAni.Play();
        }
        // Once: the panel is shown again for every flash.
        protected override void OnInit(object data)
        {
            // FindElement runs before ElementInit because the listeners and labels use the widgets
            // it finds.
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
