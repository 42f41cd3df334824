/*
 * Shows one card icon and turns a press held past durationThreshold into a request to show the
 * card's details, closing them again on release or when the pointer leaves. SetCardData binds the
 * card, the icon key and the two callbacks, and attaches a fresh UIEventListener. The press
 * handlers record the start time, and M_Update checks the elapsed time until the long press fires
 * once.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;

public class TaskHeroSpCell : AView
{
    #region UI组件

    public Image cardIcon;
    public string cardTypeIcon;
    public Lorlania.CardProperty cardPro;
    public Action<Lorlania.CardProperty, string> detailAc;
    public Action closeDetailAc;
    UIEventListener eventListener;
    private bool isPointerDown;
    private bool longPressTriggered;
    public float durationThreshold = 0.2f;
    private float timePressStarted;

    #endregion
    #region 生命周期函数
    protected override void OnEnable()
    {
        base.OnEnable();
        FindElement();
        ElementInit();
    }
    #endregion
    #region 组件查询
    public void FindElement()
    {
        cardIcon = FindChild<Image>("heroIcon");
    }
    #endregion
    #region 初始化UI
    public void ElementInit()
    {
        
    }
    #endregion
    #region 数据相关
    #region 云风模式
    /// <summary>
    /// Destroys every UIEventListener on this object so handlers from an earlier binding cannot
    /// fire; Unity's Destroy takes effect at the end of the frame.
    /// </summary>
    public void ClearEventTrigger()
    {
        var ges= this.gameObject.GetComponents<UIEventListener>();
        if (ges != null && ges.Length > 0)
        {
            for (int i = ges.Length - 1; i >= 0; i--)
            {
                GameObject.Destroy(ges[i]);
            }
        }
    }
    public void AddEventTriggerOfPhone()
    {
        // Clearing must come before AddComponent, or the new listener would be destroyed along
        // with the old ones.
        ClearEventTrigger();
        this.eventListener = this.gameObject.AddComponent<UIEventListener>();
        this.eventListener.onPointerDown += phonePointDown;
        this.eventListener.onPointerUp += phonePointUp;
        this.eventListener.onPointerExit += phonePointExit;
    }
    public void phonePointDown(PointerEventData eventData)
    {
        IsNeedUpdate = true;
        timePressStarted = Time.time;
        isPointerDown = true;
        longPressTriggered = false;
    }
    /// <summary>
    /// When configvo.isPhoneShow is true, lifting the finger leaves the detail open, and only
    /// pointer exit closes it.
    /// </summary>
    public void phonePointUp(PointerEventData eventData)
    {
        IsNeedUpdate = false;
        isPointerDown = false;
        if (!GalneDor.GameStaticData.configvo.isPhoneShow)
        {
            closeDetailAc?.Invoke();
        }
    }
    public void phonePointExit(PointerEventData eventData)
    {
        IsNeedUpdate = false;
        isPointerDown = false;
        closeDetailAc?.Invoke();
    }
    public override void M_Update()
    {
        base.M_Update();
        // Pressed at t=1.0, an update at t=1.25 sees 0.25 > 0.2 and invokes detailAc;
        // longPressTriggered stops it firing again before the next press.
        if (isPointerDown && !longPressTriggered)
        {
            if (Time.time - timePressStarted > durationThreshold)
            {
                IsNeedUpdate = false;
                longPressTriggered = true;
                detailAc?.Invoke(cardPro, cardTypeIcon);
            }
        }
    }
    #endregion
    public void SetCardData(Lorlania.CardProperty cardPro,string cardIcons,Action<Lorlania.CardProperty,string> detailac, Action closeAc)
    {
        // Press state is reset first so a cell reused for another card does not carry a
        // half-finished press into the new binding.
        isPointerDown = false;
        longPressTriggered = false;
        IsNeedUpdate = false;
        AddEventTriggerOfPhone();
        this.cardPro = cardPro;
        cardTypeIcon = cardIcons;
        detailAc = detailac;
        closeDetailAc = closeAc;
        cardIcon.gameObject.SetActive(true);
        Lorlania.Card cardCfg = GalneDor.GameStaticData.GetCardBase(cardPro.Id, cardIcons);
        cardIcon.sprite = CardDataTool.GetCardIcon<Sprite>(cardCfg.Cversion, cardIcons, 0);
    }
    public void CloseCardData()
    {
        ClearEventTrigger();
        cardIcon.gameObject.SetActive(false);
    }
    #endregion
    #region 销毁相关
    
    public override void OnDestroyGO()
    {
        IsNeedUpdate = false;
        base.OnDestroyGO();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion
}
