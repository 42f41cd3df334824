/*
 * Builds and drives a purchase popup for a subscription pass. On enable it loads its prefab, binds
 * child widgets by path and wires the button handlers. InitVWPopuData fills in prices and
 * discounts, and either an explanation or an expiry date with a renewal toggle, depending on
 * openType. Each purchase button checks a configured price against the player's gold before
 * sending a Subscribe message. The renewal button sends a SubscribeSet that flips the current
 * setting. StartShowViewAni and StartHideViewAni share two sequence fields, and each kills both
 * before starting so only one fade runs.
 */
using DG.Tweening;
using Google.Protobuf;
using GalneDor;
using System;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

/// <summary>
/// 开通战令弹框
/// </summary>
public class TaskOpenVWPopuController : AView
{
    #region 对象
    public Button returnBtn;
    public Text explainTxt;
    public Button subsetBtn;
    public Text subsetTxt;
    public Button suboneBtn;
    public Button subthreBtn;
    public Button subtlvBtn;
    public Text thrDisTxt;
    public Text tlvDisTxt;
    public Text suboneTxt;
    public Text subthreTxt;
    public Text subtlvTxt;
    public CanvasGroup AniBgCanvas;
    /// <summary>
    /// Only one show and one hide sequence are kept; each start method kills both so a stale
    /// completion callback cannot hide the overlay or change IsShow in the middle of another fade.
    /// </summary>
    Sequence quenceShowAni, quenceHideAni;

    #endregion

    #region Unity回调

    /// <summary>
    /// The order matters: FindElement needs the hierarchy that LoadResources instantiates, and
    /// ElementInit needs the widgets that FindElement assigned.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        LoadResources();
        FindElement();
        ElementInit();
    }
    public override void LoadResources()
    {
        base.LoadResources();
        if (this.gameObject != null)
        {
            // The panel is built from the prefab once, when the view is made. The current object is
            // destroyed first, then the prefab is instantiated and parented under the panel
            // manager.
            GameObject.Destroy(this.gameObject);
        }
        var obj = ResMgr.Ins.Load<GameObject>("ui_prefab/taskprefab.ab", "TaskOpenVWPopuPanel.prefab");
        Instantiate(obj);
        SetParent(this, UIPanelMgr.Ins.gameObject);
    }
    public void FindElement()
    {
        // Every lookup is a fixed path under the prefab root, so renaming or moving a child in the
        // prefab leaves the matching field unassigned.
        returnBtn = this.FindChild<Button>("lockBg");
        explainTxt = this.FindChild<Text>("lockBg/popubg/explainTxt");
        subsetBtn = this.FindChild<Button>("lockBg/popubg/subsetBtn");
        subsetTxt = this.FindChild<Text>("lockBg/popubg/subsetBtn/Text");
        suboneBtn = this.FindChild<Button>("lockBg/popubg/suboneBtn");
        subthreBtn = this.FindChild<Button>("lockBg/popubg/subthreBtn");
        subtlvBtn = this.FindChild<Button>("lockBg/popubg/subtlvBtn");
        thrDisTxt = this.FindChild<Text>("lockBg/popubg/thrDisbg/Text");
        tlvDisTxt = this.FindChild<Text>("lockBg/popubg/tlvDisbg/Text");
        suboneTxt = this.FindChild<Text>("lockBg/popubg/suboneTxt");
        subthreTxt = this.FindChild<Text>("lockBg/popubg/subthreTxt");
        subtlvTxt = this.FindChild<Text>("lockBg/popubg/subtlvTxt");
        AniBgCanvas = this.FindChild<CanvasGroup>("AniBg");
    }
    /// <summary>
    /// Field initializers run when the instance is constructed, so both popup strings are read from
    /// the word table once and shared by all three purchase buttons.
    /// </summary>
    string str = GameStaticData.GetWordValue(540);
    string lStr = GameStaticData.GetWordValue(150);
    public void ElementInit()
    {
        returnBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // CloseVWPopuView is passed to CloseSecondView as a callback rather than called here.
            MainTopPanelView.Instance.CloseSecondView(MainHallPanelController.Instance.CloseVWPopuView);
        });
        subsetBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            SendMessageSubSet();
        });
        suboneBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // goldenMoney is parsed on each click; int.Parse throws FormatException if it is not a
            // plain integer. When the price is greater than the gold, only the notice popup is
            // shown and no message is sent; an equal amount is allowed through.
            if (GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.sub_type_one_price] > int.Parse(UserInfoModel.Instance.goldenMoney))
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, lStr, 4, false);
                return;
            }
            // The configuration key itself, not its price, is what SendMessageSub puts into the
            // request.
            SendMessageSub(GameStaticData.GlobalValKays.sub_type_one_price);
        });
        subthreBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            if (GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.sub_type_two_price] > int.Parse(UserInfoModel.Instance.goldenMoney))
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, lStr, 4, false);
                return;
            }
            SendMessageSub(GameStaticData.GlobalValKays.sub_type_two_price);
        });
        subtlvBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            if (GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.sub_type_three_price] > int.Parse(UserInfoModel.Instance.goldenMoney))
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, lStr, 4, false);
                return;
            }
            SendMessageSub(GameStaticData.GlobalValKays.sub_type_three_price);
        });
    }

    #endregion

    #region 逻辑方法

    /// <summary>
    /// 发送解锁战令消息
    /// </summary>
    /// <param name="scribrKey"></param>
    public void SendMessageSub(string scribrKey)
    {
        Lorlania.Subscribe Subscribe = new Lorlania.Subscribe();
        // Type carries the price-entry key chosen by the button, so the server can tell the three
        // offers apart by key.
        Subscribe.Type = scribrKey;

        // The message object, its serialized bytes and the player's uid and name go out together;
        // no reply is handled in this file.
        MainNetController.Ins.SendMessage("SubscribeHandler", Subscribe, Subscribe.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }
    /// <summary>
    /// 设置是否自动订阅
    /// </summary>
    public void SendMessageSubSet()
    {
        Lorlania.SubscribeSet Subscribe = new Lorlania.SubscribeSet();
        // Any value other than "1" is treated as renewal being off, so the request turns it on.
        if (UserInfoModel.Instance.subSet.Equals("1"))//取消自动 ，发送2，取消自动续费
        {
            Subscribe.SubSet = "2";
        }
        else//自动续费
        {
            Subscribe.SubSet = "1";
        }

        MainNetController.Ins.SendMessage("SubscribeSetHandler", Subscribe, Subscribe.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
    }
    #endregion

    #region 数据渲染方法
    /// <summary>
    /// Description:初始化面板上需要显示的数据
    /// </summary>
    public void InitVWPopuData(int openType)
    {
        // openType 1 hides the renewal button and shows static text; any other value shows the
        // expiry date and a renewal label that matches the current setting.
        if (openType == 1)
        {
            subsetBtn.gameObject.SetActive(false);
            explainTxt.text = "战令说明，战令说明，战令说明，战令说明，战令说明，战令说明，战令说明，战令说明，战令说明，战令说明，战令说明，战令说明，战令说明，战令说明";
        }
        else
        {
            subsetBtn.gameObject.SetActive(true);
            // fightOrderEndtime is in milliseconds since the Unix epoch; integer division drops
            // the sub-second part, e.g. 1500 becomes 1 second. The date is built with no time-zone
            // conversion.
            DateTime time = new DateTime(1970, 1, 1).AddSeconds(UserInfoModel.Instance.fightOrderEndtime / 1000);
            explainTxt.text = "战令将于" + time.Year + "." + time.Month + "." + time.Day + "到期";
            if (UserInfoModel.Instance.subSet == "1")
            {
                subsetTxt.text = "取消自动续费";
            }
            else
            {
                subsetTxt.text = "自动续费";
            }
        }

        suboneTxt.text = GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.sub_type_one_price] + "黄金币";
        subthreTxt.text = GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.sub_type_two_price] + "黄金币";
        subtlvTxt.text = GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.sub_type_three_price] + "黄金币";

        // Discount values are shown as given, with a minus sign and percent sign around them;
        // nothing is computed from the prices.
        thrDisTxt.text = "-" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.sub_type_two_discount] + "%";
        tlvDisTxt.text = "-" + GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.sub_type_three_discount] + "%";

        // IsShow stays false until StartShowViewAni sets it, so calling this method after the show
        // animation would clear the flag again.
        this.IsShow = false;
    }
    #endregion

    #region  播放出现关闭动画效果
    public void StartShowViewAni()
    {
        if (quenceHideAni != null)
        {
            quenceHideAni.Kill();
        }
        if (quenceShowAni != null)
        {
            quenceShowAni.Kill();
        }

        // The overlay starts fully opaque and fades to transparent over 0.5 seconds, revealing the
        // panel, and is then deactivated so it stops covering it.
        quenceShowAni = DOTween.Sequence();
        IsShow = true;
        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 1;
        // Join on an empty sequence places the fade at time zero, so the callback appended after
        // it fires when the fade ends.
        quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
        quenceShowAni.AppendCallback(() =>
        {
            AniBgCanvas.gameObject.SetActive(false);
        });
        quenceShowAni.Play();
    }
    public void StartHideViewAni(Action ac = null)
    {
        if (quenceHideAni != null)
        {
            quenceHideAni.Kill();
        }
        if (quenceShowAni != null)
        {
            quenceShowAni.Kill();
        }

        // The hide path does the reverse: the overlay fades in over 0.3 seconds to cover the
        // panel, and only then is IsShow cleared and the callback run. If another animation starts
        // first and kills this sequence, ac is never invoked.
        quenceHideAni = DOTween.Sequence();
        float time = 0.3f;
        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 0;
        quenceHideAni.Join(AniBgCanvas.DOFade(1, time));
        quenceHideAni.AppendCallback(() =>
        {
            AniBgCanvas.gameObject.SetActive(false);
            IsShow = false;
            if (ac != null)
            {
                ac.Invoke();
            }
        });
        quenceHideAni.Play();
    }
    #endregion
    #region 释放资源
    public override void OnDestroyGO()
    {
        // Updates are switched off before the base teardown, and DestoryGameObject runs last,
        // after the base has done its work.
        IsNeedUpdate = false;
        base.OnDestroyGO();
        DestoryGameObject();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion
}
