/*
 * Displays one prop or card pack icon with a count and reports presses. A press sends the item's
 * world position to BoxDesAc, or to PropDesAc together with the prop's config, and a release calls
 * closeDesAc. Input is wired either through an EventTrigger or through a UIEventListener; the
 * owner picks one path and assigns the three actions.
 */
using GalneDor;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;
public class VWPropBase : AView
{
    public Image proImg;
    public Text numTxt;
    public PropItemConfig propConfig;
    public bool isCardPack = false;
    public Action<Vector3, PropItemConfig> PropDesAc;
    public Action<Vector3> BoxDesAc;
    public Action closeDesAc;
    EventTrigger eventTrigger;
    UIEventListener eventListener;
    /// <summary>
    /// Children are looked up again on every enable, so the fields follow the current hierarchy.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        FindElement();
        ElementInit();
    }

    public void FindElement()
    {
        proImg = this.FindChild<Image>("propImg");
        numTxt = this.FindChild<Text>("Text");
    }
    public void ElementInit()
    {
    }

    public void StartAddEventTrigger()
    {
        // Each call adds another EventTrigger with its own handlers, so it should run once per
        // item.
        eventTrigger = gameObject.AddComponent<EventTrigger>();

        EventTrigger.Entry pointDown = new EventTrigger.Entry();
        pointDown.eventID = EventTriggerType.PointerDown;
        pointDown.callback.AddListener((data) =>
        {
            if (isCardPack)
            {
                BoxDesAc?.Invoke(gameObject.transform.position);
            }
            else
            {
                PropDesAc?.Invoke(gameObject.transform.position, propConfig);
            }
        });
        eventTrigger.triggers.Add(pointDown);

        EventTrigger.Entry pointUp = new EventTrigger.Entry();
        pointUp.eventID = EventTriggerType.PointerUp;
        pointUp.callback.AddListener((data) =>
        {
            closeDesAc?.Invoke();
        });
        eventTrigger.triggers.Add(pointUp);
    }
    public void StartAddEventListener()
    {
        // Same routing as the EventTrigger path, done through handler methods on a UIEventListener
        // component.
        eventListener = gameObject.AddComponent<UIEventListener>();
        eventListener.onPointerDown += PointerDownOfPhone;
        eventListener.onPointerUp += PointerUpOfPhone;
    }
    public void PointerDownOfPhone(PointerEventData data)
    {
        if (isCardPack)
        {
            BoxDesAc?.Invoke(gameObject.transform.position);
        }
        else
        {
            PropDesAc?.Invoke(gameObject.transform.position, propConfig);
        }
    }
    public void PointerUpOfPhone(PointerEventData data)
    {
        closeDesAc?.Invoke();
    }
    public void SetPropData(int id, string numstr)
    {
        // An id missing from the config table leaves the sprite, count text and propConfig as they
        // were.
        if (!GalneDor.GameStaticData.propItemConfigDic.ContainsKey(id))
        {
            return;
        }
        propConfig = GalneDor.GameStaticData.propItemConfigDic[id];
        proImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", propConfig.icon + ".png");
        numTxt.text = numstr;
    }
    public void SetCardBagData(int num)
    {
        // Marks the item as a pack so presses go to BoxDesAc; the icon name comes from the current
        // pack's Id.
        isCardPack = true;
        proImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "cardpack" + GameStaticData.nowCardPack.Id + ".png");
        numTxt.text = num.ToString();
    }
    public override void OnDestroyGO()
    {
        IsNeedUpdate = false;
        base.OnDestroyGO();
        DestoryGameObject();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
