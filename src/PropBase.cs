/*
 * Shows one reward item: an icon and a count, filled either from a prop config looked up by id or
 * from the current card pack. The owner can add hover handlers (EventTrigger) or press handlers
 * (UIEventListener). These ask TaskPanelController to open a description at this item's position,
 * passing propConfig for a prop or null for a card pack, and pointer exit or release closes it.
 * OnEnable runs FindElement, which proImg and numTxt need before either setter is called.
 */
using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BrinoVex;

public class PropBase : AView
{
    public Image proImg;
    public TMPro.TextMeshProUGUI numTxt;
    public GameObject numBg;
    public PropItemConfig propConfig;

    /// <summary>
    /// Set only by SetCardBagData; once it is true, both description handlers pass null instead of
    /// propConfig.
    /// </summary>
    public bool isCardPack;

    EventTrigger eventTrigger;
    Zero.UIEventListener eventListener;
    protected override void OnEnable()
    {
        base.OnEnable();

        FindElement();

        ElementInit();
    }
    public void FindElement()
    {
        proImg = FindChild<Image>("propImg");
        numTxt = FindChild<TMPro.TextMeshProUGUI>("Text");
        numBg = FindChild("Image");
    }

    public void ElementInit()
    {
        
    }

    /// <summary>
    /// Hover variant: pointer enter opens the description and pointer exit closes it.
    /// </summary>
    public void StartAddEventTrigger()
    {
        eventTrigger = this.gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entry1 = new EventTrigger.Entry();
        entry1.eventID = EventTriggerType.PointerEnter;
        entry1.callback.AddListener((BaseEventData data) =>
        {
            if (isCardPack)
            {
                TaskPanelController.Instance.OpenDescription(this.gameObject.transform.position, null);
            }
            else
            {
                TaskPanelController.Instance.OpenDescription(this.gameObject.transform.position, propConfig);

            }
        });
        eventTrigger.triggers.Add(entry1);

        EventTrigger.Entry entry2 = new EventTrigger.Entry();
        entry2.eventID = EventTriggerType.PointerExit;
        entry2.callback.AddListener((BaseEventData data) =>
        {
            TaskPanelController.Instance.CloseDescription();
        });
        eventTrigger.triggers.Add(entry2);

    }

    /// <summary>
    /// Press variant: the description stays open while the pointer is held down and closes on
    /// release.
    /// </summary>
    public void StartAddEventListener()
    {
        eventListener = this.gameObject.AddComponent<Zero.UIEventListener>();
        eventListener.onPointerDown += PointerDownOfPhone;
        eventListener.onPointerUp += PointerUpOfPhone;
    }

    public void PointerDownOfPhone(UnityEngine.EventSystems.PointerEventData data)
    {
        if (isCardPack)
        {
            TaskPanelController.Instance.OpenDescription(this.gameObject.transform.position, null);
        }
        else
        {
            TaskPanelController.Instance.OpenDescription(this.gameObject.transform.position, propConfig);
        }
    }

    public void PointerUpOfPhone(UnityEngine.EventSystems.PointerEventData data)
    {
        TaskPanelController.Instance.CloseDescription();
    }

    /// <summary>
    /// An unknown id returns before any field changes, leaving the previous icon and count. An
    /// empty string, "0" and "1" all display "1", while "5" displays 5. A non-empty numstr that is
    /// not an integer makes int.Parse throw.
    /// </summary>
    public void SetPropData(int id,string numstr)
    {
        if (GameStaticData.propItemConfigDic.ContainsKey(id) == false)
        {
            return;
        }
        propConfig = GameStaticData.propItemConfigDic[id];
        proImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", propConfig.icon + ".png");
        if (string.IsNullOrEmpty(numstr))
        {
            numTxt.gameObject.SetActive(true);
            numTxt.text = "1";
        }
        else
        {
            if (int.Parse(numstr) == 0 || int.Parse(numstr) == 1)
            {
                numTxt.gameObject.SetActive(true);
                numTxt.text = "1";
            }
            else
            {
                numTxt.gameObject.SetActive(true);
                numTxt.text = numstr;
            }

        }
    }
    /// <summary>
    /// The icon name is built from the current pack id; for example, id 3 loads "cardpack3.png".
    /// Counts of 0 and 1 both show "1".
    /// </summary>
    public void SetCardBagData(int num)
    {
        isCardPack = true;
        proImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "cardpack"+GameStaticData.nowCardPack.Id+".png");
        if (num == 0 || num == 1)
        {
            numTxt.gameObject.SetActive(true);
            numTxt.text = "1";
        }
        else
        {
            numTxt.gameObject.SetActive(true);
            numTxt.text = num.ToString();
        }
    }

    /// <summary>
    /// Clears IsNeedUpdate, runs the base teardown, then destroys this item's game object.
    /// </summary>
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
