/*
 * Shows a purchase panel where the player buys fight-order level packages with gold, and sends the
 * purchase to the server. On enable it loads the prefab, binds the child widgets, wires the
 * buttons and registers the server reply handler. InitExchangeChipData sets one of two modes: a
 * stepper whose left and right buttons change the package count and price, or a fixed count worked
 * out from a level. The shared levelNum field holds the package count that the buy button
 * validates and sends. A successful reply closes the view. The show and hide methods fade an
 * overlay with DOTween sequences.
 */
using DG.Tweening;
using Google.Protobuf;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using GalneDor;
using Zero;

public class BuyLevelPackageController : AView
{
    /// <summary>
    /// Points at the most recently enabled instance, because OnEnable overwrites it each time.
    /// </summary>
    public static BuyLevelPackageController Instance;
    public CanvasGroup AniBgCanvas;

    public GameObject packageBgGo;
    public Button breakBtn;
    public Text curLevel;
    //宝箱
    public GameObject baoBg;
    public Text pgBaoNum;

    public Button leftBtn;
    public Button rightBtn;
    //战令等级
    public GameObject levelBg;
    public Text levelBaoNum;

    public Button closeBtn;
    public Button buyBtn;
    public TextMeshProUGUI goldBuyTxt;

    /// <summary>
    /// Package count to buy, sent as Num. The price is levelNum times
    /// gold_buy_fight_order_level_package. InitExchangeChipData and the left and right buttons set
    /// it.
    /// </summary>
    public int levelNum;

    /// <summary>
    /// Each show or hide call kills both sequences before it builds a new one, so two fades never
    /// run on the overlay at once.
    /// </summary>
    private Sequence panelUpQuence;
    private Sequence panelDownQuence;

    

    /// <summary>
    /// FindElement must run before ElementInit, because ElementInit adds listeners to the buttons
    /// that FindElement assigns.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        Instance = this;
        LoadResources();
        FindElement();
        ElementInit();
        ReceiveMessage();
    }

    public override void LoadResources()
    {
        base.LoadResources();
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
        GameObject go = null;

        // isPhoneShow selects the phone prefab variant. Both variants come from the same asset
        // bundle.
        if (GameStaticData.configvo.isPhoneShow)
        {
            go = ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "BuyLevelPackageController_phone.prefab");
        }
        else
        {
            go = ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "BuyLevelPackageController.prefab");
        }

        GameObject loadGo = Instantiate(go);
        SetParent(this, UIPanelMgr.Ins.gameObject);
    }

    public void FindElement()
    {
        AniBgCanvas = FindChild<CanvasGroup>("AniBg");
        packageBgGo = this.FindChild("packageBg");
        // Looked up on the same packageBg node as packageBgGo, so tapping the panel background
        // acts as a close button.
        breakBtn = this.FindChild<Button>("packageBg");
        curLevel = this.FindChild<Text>("packageBg/Bg/txtBg/curLevel");
        //宝箱
        baoBg = this.FindChild("packageBg/Bg/txtBg/baoBg");
        levelBg = this.FindChild("packageBg/Bg/txtBg/levelBg");

        pgBaoNum = this.FindChild<Text>("packageBg/Bg/txtBg/baoBg/pgNum");
        leftBtn = this.FindChild<Button>("packageBg/Bg/txtBg/baoBg/leftBtn");
        rightBtn = this.FindChild<Button>("packageBg/Bg/txtBg/baoBg/rightBtn");

        levelBaoNum = this.FindChild<Text>("packageBg/Bg/txtBg/levelBg/pgNum");


        closeBtn = this.FindChild<Button>("packageBg/Bg/Right/Close");
        buyBtn = this.FindChild<Button>("packageBg/Bg/Right/GoldPurchase");
        goldBuyTxt = this.FindChild<TextMeshProUGUI>("packageBg/Bg/Right/GoldPurchase/goldNum");
    }

    /// <summary>
    /// Read once when the instance is created. Every popup this view raises passes it as the same
    /// argument.
    /// </summary>
    private string gouStr = GameStaticData.GetWordValue(537);
    public void ElementInit()
    {
        // Closes through CloseSecondView with a callback. closeBtn instead removes the second view
        // by name and then closes the view directly.
        breakBtn.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainTopPanelView.Instance.CloseSecondView(MainHallPanelController.Instance.CloseBuyLevelPgView, false);
        });

        leftBtn.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // The count is read back from the label rather than from the field. This local shadows
            // the field, so the field is updated through this.levelNum.
            int levelNum = int.Parse(pgBaoNum.text);

            // Keeps the count at 1 or more. For example, with the label at "3" and 100 gold per
            // package, the count becomes 2 and the price shows 200. At 1, nothing changes.
            if (levelNum > 1)
            {
                levelNum--;
                this.levelNum = levelNum;
                pgBaoNum.text = levelNum.ToString();
                goldBuyTxt.text = (GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_buy_fight_order_level_package] * levelNum).ToString(); ;
            }
        });

        rightBtn.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // The count goes up only when the player can afford one more package and the projected
            // level stays within fightOrderConfigDic.Count. If either check fails, it shows the
            // same popup.
            int levelNum = int.Parse(pgBaoNum.text);

            //额外获得战令等级
            int addFightOrderLevel = UserInfoModel.Instance.fighbraroTrop / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
            // Projected level if one more package is bought: packages times levels per package,
            // plus the level already reached from fighbraroTrop. For example, 2 packages now, 5
            // levels per package and current level 7 gives 3 * 5 + 7 = 22.
            int curFighbraroTrop = (levelNum + 1) * GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_package] + addFightOrderLevel;

            // Price of the count plus one. For example, 2 packages now at 100 gold each gives 300.
            int needGold = GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_buy_fight_order_level_package] * (levelNum + 1);

            // goldenMoney is stored as a string, so it is parsed on every check.
            if (needGold <= int.Parse(UserInfoModel.Instance.goldenMoney)
                && curFighbraroTrop <= GameStaticData.fightOrderConfigDic.Count)
            {
                pgBaoNum.text = (levelNum + 1).ToString();
                goldBuyTxt.text = needGold.ToString();
                this.levelNum = levelNum + 1;
            }
            else
            {
                //金币不足提示
                string text = GameStaticData.GetWordValue(WordID.PublicWord538);
                PublicMethodUtils.Instance.SetPopupWindows(1, text, null, null, gouStr, (int)WindowShowType.NoGold);
            }
        });

        closeBtn.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainTopPanelView.Instance.RemoveSecondView("购买战令");
            MainHallPanelController.Instance.CloseBuyLevelPgView(false);
        });

        buyBtn.onClick.AddListener(delegate ()
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            SendMessageBuyFightLevel();
        }); 
    }

    /// <summary>
    /// Repeats the right button's checks using levelNum itself. In the second mode the count never
    /// passes through the right button, so this is the only place that checks it.
    /// </summary>
    public void SendMessageBuyFightLevel()
    {
        int needGold = GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_buy_fight_order_level_package] * levelNum;

        //额外获得战令等级
        int addFightOrderLevel = UserInfoModel.Instance.fighbraroTrop / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];
        int curFighbraroTrop = levelNum * GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_package] + addFightOrderLevel;

        if (needGold > int.Parse(UserInfoModel.Instance.goldenMoney)
           || curFighbraroTrop > GameStaticData.fightOrderConfigDic.Count)
        {
            //金币不足提示
            string text = GameStaticData.GetWordValue(WordID.PublicWord538);
            PublicMethodUtils.Instance.SetPopupWindows(1, text, null, null, gouStr, (int)WindowShowType.NoGold);
            return;
        }

        // The request carries only the package count. The reply arrives under the same handler key
        // that ReceiveMessage registers.
        BuyFightOrderLevel buyFightOrderLevel = new BuyFightOrderLevel();
        buyFightOrderLevel.Num = levelNum;
        MainNetController.Ins.SendMessage<BuyFightOrderLevel>("BuyFightOrderLevelHandler", buyFightOrderLevel, buyFightOrderLevel.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }

    public void InitExchangeChipData(int clickType, int level = 0)
    {
        // Integer division gives whole levels only. For example, fighbraroTrop 250 with
        // fight_order_level_exp 100 gives level 2.
        int fightOrderLevel = UserInfoModel.Instance.fighbraroTrop / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_exp];

        // Mode 1 shows the stepper and resets it to one package at the single-package price.
        if (clickType == 1)
        {
            baoBg.SetActive(true);
            levelBg.SetActive(false);
            curLevel.text = "当前战令等级：" + fightOrderLevel + "";

            levelNum = 1;
            pgBaoNum.text = "1";
            goldBuyTxt.text = GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_buy_fight_order_level_package].ToString();
        }
        else
        {
            baoBg.SetActive(false);
            levelBg.SetActive(true);
            curLevel.text = "当前战令等级：" + fightOrderLevel + "，距离" + level + "级仍需：";
            // Rounds up so the packages cover the whole level amount. For example, level 12 with 5
            // levels per package gives ceil(2.4) = 3 packages, priced at 3 times the per-package
            // gold.
            levelNum = Mathf.CeilToInt((float)level / GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.fight_order_level_package]);
            levelBaoNum.text = levelNum.ToString();
            Debug.Log("++++++The levelNum is:  " + levelNum + "   +++The GameStaticData.GlobalValKays.gold_buy_fight_order_level_package is:  "
                                 + GameStaticData.GlobalValKays.gold_buy_fight_order_level_package + "   THe GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_buy_fight_order_level_package] is:   " + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_buy_fight_order_level_package]);
            goldBuyTxt.text = (levelNum * GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_buy_fight_order_level_package]).ToString();
        }
        IsShow = false;
    }

    

    /// <summary>
    /// Only State "1" shows the popup and closes the view, removing it by the same name closeBtn
    /// uses. Any other state only logs, so the panel stays open.
    /// </summary>
    public void ReceiveMessage()
    {
        //3.购买战令等级
        MainNetController.Ins.AddMessage("BuyFightOrderLevelHandler", delegate (MessageResponse _msg)
        {
            if (_msg.State == "1")
            {
                Debug.Log("购买战令等级：BuyFightOrderLevelHandler:  " + _msg.ToString());
                string text = GameStaticData.GetWordValue(WordID.PublicWord539);
                PublicMethodUtils.Instance.SetPopupWindows(1, text, null, null, gouStr, (int)WindowShowType.HadBuy);
                MainTopPanelView.Instance.RemoveSecondView("购买战令");
                MainHallPanelController.Instance.CloseBuyLevelPgView(false);
            }
            else
            {
                Debug.Log("++++++++++++购买战令等级  BuyFightOrderLevelHandler  is error +++++++++");
            }
        });
    }

    /// <summary>
    /// The overlay starts opaque and fades to 0 over 0.5 seconds with InQuart, revealing the panel
    /// behind it. The overlay is then deactivated so it no longer covers the panel.
    /// </summary>
    public void StartShowViewAni()
    {
        if (panelDownQuence != null)
            panelDownQuence.Kill();
        if (panelUpQuence != null)
            panelUpQuence.Kill();

        panelUpQuence = DOTween.Sequence();
        IsShow = true;

        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 1;
        packageBgGo.SetActive(true);

        panelUpQuence.Join(AniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.InQuart));
        panelUpQuence.AppendCallback(delegate ()
        {
            AniBgCanvas.gameObject.SetActive(false);
        });
        panelUpQuence.Play();
    }

    /// <summary>
    /// The overlay fades from 0 to 1. With haveac, it fades in over 0.3 seconds, hides the package
    /// panel at 0.3, then fades back out from 0.3 to 0.6. Only that path deactivates packageBgGo
    /// here. In both paths the final callback deactivates the overlay and clears IsShow.
    /// </summary>
    public void StartHideViewAni(bool haveac = false)
    {
        if (panelDownQuence != null)
            panelDownQuence.Kill();
        if (panelUpQuence != null)
            panelUpQuence.Kill();

        panelDownQuence = DOTween.Sequence();

        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 0f;
        float timed = 0.5f;
        if (haveac)
        {
            timed = 0.3f;
            panelDownQuence.Join(AniBgCanvas.DOFade(1, timed));
            panelDownQuence.InsertCallback(timed, delegate ()
            {
                packageBgGo.SetActive(false);
            });
            panelDownQuence.Insert(0.3f, AniBgCanvas.DOFade(0, timed));
        }
        else
        {
            panelDownQuence.Join(AniBgCanvas.DOFade(1, timed));
        }

        panelDownQuence.AppendCallback(delegate ()
        {
            AniBgCanvas.gameObject.SetActive(false);
            IsShow = false;
        });
        panelDownQuence.Play();
    }

    public override void OnDestroyGO()
    {
        // Stops updates before the base teardown runs, then destroys the view's GameObject.
        IsNeedUpdate = false;
        base.OnDestroyGO();
        DestoryGameObject();

    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
