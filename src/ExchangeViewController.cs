/*
 * Drives a card-exchange panel that shows the player's copper, silver and gold chips as whole
 * cards plus leftover chips, and lets cards of one tier be traded up or spent. OnEnable runs
 * LoadResources, FindElement, ElementInit and ReceiveMessage in that order, so listeners are wired
 * only after the child widgets are bound. Click handlers read card counts back from the Text
 * labels, so InitExchangeChipData or a GetUserInfoHandler reply must fill those labels before any
 * click. A confirmed upgrade sends a ChipUpgrade message, and the ChipUpgradeHandler reply chooses
 * its text from changeCardType, which the click set earlier. IsShow, toggled by the show and hide
 * animations, decides whether user-info replies refresh the labels.
 */
using System;
using System.IO;
using DG.Tweening;
using Google.Protobuf;
using Lorlania;
using GalneDor;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

public class ExchangeViewController : AView
{
    /// <summary>
    /// Reassigned on each OnEnable, so it refers to the most recently enabled panel.
    /// </summary>
    public static ExchangeViewController Instance;
    /// <summary>
    /// Word 557, looked up once when the instance is created and passed as the same argument to
    /// every popup this panel opens.
    /// </summary>
    string duiStr = GameStaticData.GetWordValue(557);

    public CanvasGroup AniBgCanvas;
    public GameObject exCardBgGo;
    public GameObject leftExplain;
    public Text explainTxt;
    public Button returnBtn;

    public RectTransform middRect;
    public Button tongToyinBtn;
    public Button yinTojinBtn;
    public Button tongCardBtn;
    public Button yinCardBtn;
    public Button jinCardBtn;

    public Text tongNum;
    public Text yinNum;
    public Text jinNum;
    public Text tongsuiNum;
    public Text yinsuiNum;
    public Text jinsuiNum;
    /// <summary>
    /// Set at the end of ElementInit from middRect's anchored position at that moment.
    /// </summary>
    [HideInInspector]public Vector2 middleRectVec;

    /// <summary>
    /// 0 after InitExchangeChipData, 1 once a copper-to-silver confirmation is offered, 2 for
    /// silver-to-gold; read only by the ChipUpgradeHandler reply to pick its message.
    /// </summary>
    private int changeCardType;
    /// <summary>
    /// The running show and hide tweens; each animation method kills both before starting, so they
    /// never act on AniBgCanvas at the same time.
    /// </summary>
    private Sequence panelUpQuence;
    private Sequence panelDownQuence;
    /// <summary>
    /// FindElement must bind the fields before ElementInit adds listeners and reads middRect, or
    /// those calls hit null references.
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

        // Loads the panel prefab by bundle and asset name through ResMgr, then this view is
        // parented under the UI panel manager's object.
        GameObject scGo = ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "ExchangeViewPanel.prefab");

        GameObject show = Instantiate(scGo);
        this.SetParent(UIPanelMgr.Ins.gameObject);
    }

    public  void FindElement()
    {
        // Lookups are paths relative to this view; a renamed node in the prefab leaves its field
        // null and breaks ElementInit.
        AniBgCanvas = this.FindChild<CanvasGroup>("AniBg");
        exCardBgGo = this.FindChild("exchangeBg");
        // The Button on the exchangeBg node itself, the same object held by exCardBgGo.
        returnBtn = this.FindChild<Button>("exchangeBg");
        leftExplain = this.FindChild("exchangeBg/leftexplain");
        explainTxt = this.FindChild<Text>("exchangeBg/leftexplain/Text");

        middRect = this.FindChild<RectTransform>("exchangeBg/middle");
        tongToyinBtn = this.FindChild<Button>("exchangeBg/middle/midbot/tyBtn");
        yinTojinBtn = this.FindChild<Button>("exchangeBg/middle/midbot/yjBtn");
        // rdcard1, rdcard2 and rdcard3 are copper, silver and gold; that order matches the tier
        // number passed to OpenExchangeCardView.
        tongCardBtn = this.FindChild<Button>("exchangeBg/middle/midbot/rdcard1/exchangeBtn");
        yinCardBtn = this.FindChild<Button>("exchangeBg/middle/midbot/rdcard2/exchangeBtn");
        jinCardBtn = this.FindChild<Button>("exchangeBg/middle/midbot/rdcard3/exchangeBtn");
        tongNum = this.FindChild<Text>("exchangeBg/middle/midbot/rdcard1/numBg/numTxt"); //同色卡
        yinNum = this.FindChild<Text>("exchangeBg/middle/midbot/rdcard2/numBg/numTxt");
        jinNum = this.FindChild<Text>("exchangeBg/middle/midbot/rdcard3/numBg/numTxt");
        
        // These labels show leftover chips as remainder/required, filled by InitExchangeChipData
        // and the user-info reply.
        tongsuiNum = this.FindChild<Text>("exchangeBg/middle/midbot/rdcard1/Text"); //同色卡
        yinsuiNum = this.FindChild<Text>("exchangeBg/middle/midbot/rdcard2/Text");
        jinsuiNum = this.FindChild<Text>("exchangeBg/middle/midbot/rdcard3/Text");
    }

    public  void ElementInit()
    {
        returnBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            MainTopPanelView.Instance.CloseSecondView(MainHallPanelController.Instance.CloseExchangeView);
        });
        tongToyinBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");

            string copperToyin = GameStaticData.GlobalValKays.copper_cover_silver;
            
            // The count comes from the label text, so it reflects the last refresh: with a
            // threshold of 5, a label of "7" opens the confirmation and "4" shows word 558
            // instead. int.Parse throws if the label is empty or not numeric.
            if (int.Parse(tongNum.text) >=  GameStaticData.globalVarConfigDic[copperToyin])
            {
                // Set when the confirmation opens, even if the player then cancels; the next
                // upgrade reply reads whatever value is here.
                changeCardType = 1;
                string description = "";
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    description =
                        "您是否要用 <color=green>" + GameStaticData.globalVarConfigDic[copperToyin] + "</color> 张任意铜卡兑换<color=green>1</color>张任意银卡";
                }
                else
                {
                    description =
                        "Do you want to exchange <color=green>" + GameStaticData.globalVarConfigDic[copperToyin] +
                        "</color> arbitrary copper cards for <color=green>1</color> arbitrary silver cards";
                }
                
 
                // Popup kind 2 with ExchangeYinAction as a callback; the upgrade message is sent
                // only when the popup invokes that callback.
                PublicMethodUtils.Instance.SetPopupWindows(2, description, null,
                    ExchangeYinAction, duiStr, 1);
            }
            else
            {
                var descstr = GameStaticData.GetWordValue(558);
                // Popup kind 1 with no callbacks, used throughout this panel for plain notices.
                PublicMethodUtils.Instance.SetPopupWindows(1, descstr, null,
                    null, duiStr, 4);
            }
        });

        yinTojinBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");

            string silverToGold = GameStaticData.GlobalValKays.silver_cover_gold;
            // Same flow as copper-to-silver, using the silver_cover_gold threshold, changeCardType
            // 2 and word 559 when there are too few cards.
            if (int.Parse(yinNum.text) >= GameStaticData.globalVarConfigDic[silverToGold])
            {
                changeCardType = 2;
                string description = "";
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    description =
                        "您是否要用 <color=green>" + GameStaticData.globalVarConfigDic[silverToGold] + "</color> 张任意银卡兑换<color=green>1</color>张任意金卡";
                }
                else
                {
                    description =
                        "Do you want to exchange <color=green>" + GameStaticData.globalVarConfigDic[silverToGold] +
                        "</color> arbitrary silver cards for <color=green>1</color> arbitrary gold cards";
                }
              
                PublicMethodUtils.Instance.SetPopupWindows(2, description, null,
                    ExchangJinAction, duiStr, 1);
            }
            else
            {
                var descstr = GameStaticData.GetWordValue(559);
                PublicMethodUtils.Instance.SetPopupWindows(1, descstr, null,
                    null, duiStr, 4);
            }
        });

        tongCardBtn.onClick.AddListener(() =>
        {
            
            AudioDeviceData.PalyAudioEffect("1", "3");

            // Spending needs only one card; the tier number 1 is passed on to
            // OpenExchangeCardView.
            if (int.Parse(tongNum.text) > 0)
            {
                MainHallPanelController.Instance.OpenExchangeCardView(1);
            }
            else
            {
                var descstr = GameStaticData.GetWordValue(558);
                PublicMethodUtils.Instance.SetPopupWindows(1, descstr, null,
                    null, duiStr, 4);
            }
        });

        yinCardBtn.onClick.AddListener(() =>
        {
            
            AudioDeviceData.PalyAudioEffect("1", "3");

            if (int.Parse(yinNum.text) > 0)
            {
                MainHallPanelController.Instance.OpenExchangeCardView(2);
            }
            else
            {
                var descstr = GameStaticData.GetWordValue(559);
                PublicMethodUtils.Instance.SetPopupWindows(1, descstr, null,
                    null, duiStr, 4);
            }
        });

        jinCardBtn.onClick.AddListener(() =>
        {

            AudioDeviceData.PalyAudioEffect("1", "3");

            if (int.Parse(jinNum.text) > 0)
            {
                MainHallPanelController.Instance.OpenExchangeCardView(3);
            }
            else
            {
                var descstr = GameStaticData.GetWordValue(560);
                PublicMethodUtils.Instance.SetPopupWindows(1, descstr, null,
                    null, duiStr,4 );
            }
        });

        // Stores the middle panel's position once, after all listeners are in place.
        middleRectVec = new Vector2( middRect.anchoredPosition.x , middRect.anchoredPosition.y);

    }

    //铜色卡玉银色卡
    public  void ExchangeYinAction()
    {
        // The config key string itself is sent as the exchange type, so the threshold lookup and
        // the request share one key.
        SendMessageChipUp(GameStaticData.GlobalValKays.copper_cover_silver);
    }

    //银色卡兑换金色卡
    public  void ExchangJinAction()
    {
        SendMessageChipUp(GameStaticData.GlobalValKays.silver_cover_gold);
    }
    /// <summary>
    /// Builds a ChipUpgrade protobuf for one exchange, serializes it with ToByteArray and sends it
    /// on the ChipUpgradeHandler route with the user's uid and name; the reply reaches the handler
    /// registered in ReceiveMessage.
    /// </summary>
    public  void SendMessageChipUp(string exchangeType)
    {
        ChipUpgrade chipUpgrade = new ChipUpgrade();
        chipUpgrade.ExchangeType = exchangeType;
        chipUpgrade.Num = 1; //兑换数量次数
   
        ASingleton<MainNetController>.Ins.SendMessage(
            "ChipUpgradeHandler", chipUpgrade, chipUpgrade.ToByteArray(),
            UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
 
    }

    public void InitExchangeChipData()
    {
        changeCardType = 0;
        // Whole cards are chips divided by chips per card with integer division: 23 copper chips
        // at 10 per card gives 2. Chip counts are stored as strings and parsed here.
        tongNum.text = (int.Parse(UserInfoModel.Instance.copperChip) /
                        GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card]).ToString();

        yinNum.text = (int.Parse(UserInfoModel.Instance.silverChip) /
                       GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card]).ToString();

        jinNum.text = (int.Parse(UserInfoModel.Instance.goldChip) /
                          GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card]).ToString();

        // The remainder is progress toward the next card: 23 % 10 = 3, shown as "3/10". A config
        // value of zero throws DivideByZeroException in both the division and the remainder.
        tongsuiNum.text = (int.Parse(UserInfoModel.Instance.copperChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card]) +
                          "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.copper_chip_cover_card];

        yinsuiNum.text = (int.Parse(UserInfoModel.Instance.silverChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card]).ToString() +
                         "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.silver_chip_cover_card];

        jinsuiNum.text = (int.Parse(UserInfoModel.Instance.goldChip) % GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card]).ToString() +
                         "/" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card];
        // Starts hidden; StartShowViewAni sets it to true.
        IsShow = false;
    }

    public void SetPanelInitPos()
    {
    }

    /**
    * 协议
    */
    
    public void ReceiveMessage()
    {
        // State "1" marks success; the message is word 561 for copper-to-silver and 562 for
        // silver-to-gold, and stays empty when changeCardType is 0.
        ASingleton<MainNetController>.Ins.AddMessage("ChipUpgradeHandler", (MessageResponse _msg) =>
        {

            if (_msg.State == "1")
            {
                Debug.Log("发送碎片升级返回：ChipUpgradeHandler:  " + _msg.ToString());

                String str = "";

                if (changeCardType == 1)
                {
                   str  =  GameStaticData.GetWordValue(561);
                }else  if (changeCardType == 2)
                {
                   str =  GameStaticData.GetWordValue(562);
                }
               
                PublicMethodUtils.Instance.SetPopupWindows(1, str, null,
                    null, duiStr,3);
            }
            else
            {
                
                Debug.Log("++++++++++++发送碎片升级返回  ChipUpgradeHandler  is error +++++++++");
            }
        });

        ASingleton<MainNetController>.Ins.AddMessage("GetUserInfoHandler", (MessageResponse _msg) =>
        {
            // Labels refresh only while IsShow is true; a successful reply while the panel is
            // hidden falls into the else branch and logs the same error line as a failed one.
            if (_msg.State  == "1" && IsShow)
            {
                Debug.Log("请求更新玩家数据：GetUserInfoHandler:  " + _msg.ToString());

                // MessageBody is serialized back to bytes and parsed as GetUserInfo through a
                // MemoryStream over the whole array.
                byte[] str = _msg.MessageBody.ToByteArray();
                MemoryStream _inputStreamReader = new MemoryStream(str, 0, str.Length);

                GetUserInfo data = GetUserInfo.Parser.ParseFrom(_inputStreamReader);

                Debug.Log("请求更新玩家数据：GetUserInfoHandler:  " + JsonMapper.ToJson(data.ToString()));

                // The model is updated first because the label math below reads the chip strings
                // from UserInfoModel; the math matches InitExchangeChipData, but changeCardType is
                // left unchanged.
                UserInfoModel.Instance.UpDateUserDataInfo(data);
                tongNum.text = (int.Parse(UserInfoModel.Instance.copperChip) /
                                GameStaticData.globalVarConfigDic[
                                    GameStaticData.GlobalValKays.copper_chip_cover_card]).ToString();

                yinNum.text = (int.Parse(UserInfoModel.Instance.silverChip) /
                               GameStaticData.globalVarConfigDic[
                                   GameStaticData.GlobalValKays.silver_chip_cover_card]).ToString();

                jinNum.text = (int.Parse(UserInfoModel.Instance.goldChip) /
                               GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.gold_chip_cover_card])
                    .ToString();

                tongsuiNum.text = (int.Parse(UserInfoModel.Instance.copperChip) %
                                   GameStaticData.globalVarConfigDic[
                                       GameStaticData.GlobalValKays.copper_chip_cover_card]) +
                                  "/" + GameStaticData.globalVarConfigDic[
                                      GameStaticData.GlobalValKays.copper_chip_cover_card];

                yinsuiNum.text = (int.Parse(UserInfoModel.Instance.silverChip) %
                                  GameStaticData.globalVarConfigDic[
                                      GameStaticData.GlobalValKays.silver_chip_cover_card]).ToString() +
                                 "/" + GameStaticData.globalVarConfigDic[
                                     GameStaticData.GlobalValKays.silver_chip_cover_card];

                jinsuiNum.text = (int.Parse(UserInfoModel.Instance.goldChip) %
                                  GameStaticData.globalVarConfigDic[
                                      GameStaticData.GlobalValKays.gold_chip_cover_card]).ToString() +
                                 "/" + GameStaticData.globalVarConfigDic[
                                     GameStaticData.GlobalValKays.gold_chip_cover_card];

            }
            else
            {
                Debug.Log("++++++++++++  GetUserInfoHandler  is error +++++++++");
            }
        });
    }

    //ui动画
    public void StartShowViewAni()
    {
        // Killing both sequences keeps a pending hide callback from deactivating the overlay or
        // clearing IsShow after this show begins.
        if (panelDownQuence != null)
        {
            panelDownQuence.Kill();
        }

        if (panelUpQuence != null)
        {
            panelUpQuence.Kill();
        }

        panelUpQuence = DOTween.Sequence();
        IsShow = true;


        // The overlay starts opaque and fades to 0 over 0.5s with OutCubic, revealing exCardBgGo
        // behind it, then is deactivated.
        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 1;

        exCardBgGo.SetActive(true);

        panelUpQuence.Join(AniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.OutCubic));
        panelUpQuence.AppendCallback(() => { AniBgCanvas.gameObject.SetActive(false); });
        panelUpQuence.Play();
        panelUpQuence.Play();
    }

    //隐藏动画
    public void StartHideViewAni(bool haveac = false)
    {
        // Hiding reverses the show: the overlay starts transparent and fades to opaque to cover
        // the panel.
        if (panelDownQuence != null)
        {
            panelDownQuence.Kill();
        }

        if (panelUpQuence != null)
        {
            panelUpQuence.Kill();
        }

        panelDownQuence = DOTween.Sequence();
        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 0;
        float fTime = 0.5f;
        // With haveac the timeline is a fade in over 0–0.3s, exCardBgGo hidden at 0.3s, and a fade
        // out over 0.3–0.6s, so the final callback runs at 0.6s. Without it, the overlay fades in
        // over 0.5s and exCardBgGo stays active.
        if (haveac)
        {
            fTime = 0.3f;
            panelDownQuence.Join(AniBgCanvas.DOFade(1, fTime));
            panelDownQuence.InsertCallback(fTime, () => { exCardBgGo.SetActive(false); });
            panelDownQuence.Insert(0.3f, AniBgCanvas.DOFade(0, fTime));
        }
        else
        {
            panelDownQuence.Join(AniBgCanvas.DOFade(1, fTime));
        }

        // IsShow turns false only at the end, so user-info replies still update the labels while
        // the hide plays.
        panelDownQuence.AppendCallback(() =>
        {
            AniBgCanvas.gameObject.SetActive(false);
            IsShow = false;
        });
        panelDownQuence.Play();
    }

    public override void OnDestroyGO()
    {
        // Updates stop before the base teardown and DestoryGameObject run.
        IsNeedUpdate = false;
        base.OnDestroyGO();
        DestoryGameObject();
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
