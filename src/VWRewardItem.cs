/*
 * Builds one level row of a reward track. It lays out a card pack slot and prop slots from the
 * level config, widening itself to fit, and shows one of three buttons: claimed, claimable or not
 * reached. Props are cloned from the propbase child and given this item's description actions.
 * Claiming sends a request through the panel controller, and UpDatePropbaseState refreshes the
 * buttons without rebuilding the slots.
 */
using GalneDor;
using System;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
public class VWRewardItem : AView
{
    public RectTransform thisRect;
    public GameObject propGo;
    public GameObject receivedGo;
    public Text receivedTxt;
    public Button receiveBtn; 
    public Text receiveTxt;
    public Button noReceiveBtn;
    public Text noReceiveTxt;
    /// <summary>
    /// Set by InitRewardItem, which must run before any button click or refresh reads it.
    /// </summary>
    FightOrderLevelConfig fightOrderLevel;
    public Action<Vector3, PropItemConfig> PropDesAc;
    public Action<Vector3> BoxDesAc;
    public Action closeDesAc;
    // Once: an item is made while its panel is hidden and enabled again when the panel opens.
    protected override void OnInit(object data)
    {
        base.OnInit(data);
        FindElement();
        ElementInit();
    }

    public void FindElement()
    {
        thisRect = gameObject.GetComponent<RectTransform>();
        propGo = FindChild("propbase");
        receivedGo = FindChild("receivedBtn");
        receivedTxt = this.FindChild<Text>("receivedBtn/Text");
        receiveBtn = this.FindChild<Button>("receiveBtn");
        receiveTxt = this.FindChild<Text>("receiveBtn/Text");
        noReceiveBtn = this.FindChild<Button>("noReceiveBtn");
        noReceiveTxt = this.FindChild<Text>("noReceiveBtn/Text");
    }
    public void ElementInit()
    {
        receiveBtn.onClick.AddListener(() =>
        {
            // Only the level right after the last claimed one may be claimed, so levels are
            // claimed in order; disabling the Button component stops a repeat send from this
            // button.
            if (fightOrderLevel.level-1== UserInfoModel.Instance.fightOrderReceiveLevel)
            {
                ValiantWritPanelController.Instance.SendReveiveOrderMessage(fightOrderLevel);
                receiveBtn.enabled = false;
            }
        });
        noReceiveBtn.onClick.AddListener(() =>
        {
            MainHallPanelController.Instance.OpenBuyLevelPgView(2,fightOrderLevel.level);
        });
    }
    /// <summary>
    /// Hides all three buttons and rewrites their labels with the level; callers then show exactly
    /// one of them.
    /// </summary>
    public void CloseBtns()
    {
        receivedGo.SetActive(false);
        receiveBtn.gameObject.SetActive(false);
        noReceiveBtn.gameObject.SetActive(false);
        receivedTxt.text= fightOrderLevel.level + "级√";
        receiveTxt.text = fightOrderLevel.level + "级可领取";
        noReceiveTxt.text = fightOrderLevel.level + "级未完成";
    }
    public void InitRewardItem(FightOrderLevelConfig orderlevel,int canreNum)
    {
        fightOrderLevel = orderlevel;
        SetPropbaseNum(fightOrderLevel.cardPackageCount, fightOrderLevel.reward);
        CloseBtns();
        // Example: with claimed level 3 and canreNum 5, levels 1 to 3 show claimed, 4 and 5 show
        // claim, and 6 onward show not reached.
        if (fightOrderLevel.level <= UserInfoModel.Instance.fightOrderReceiveLevel)
        {
            receivedGo.SetActive(true);
        }
        else if (fightOrderLevel.level <= canreNum)
        {
            receiveBtn.gameObject.SetActive(true);
        }
        else
        {
            noReceiveBtn.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// reward is a comma list of id:count pairs. Width is 197 for the first slot plus 140 per extra
    /// slot, and slot j sits at x = 98 + 140 * j.
    /// </summary>
    public void SetPropbaseNum(int pgCount, string reward)
    {
        if (pgCount == 0)
        {
            if (string.IsNullOrEmpty(reward))
            {
                thisRect.sizeDelta = new Vector2(197, 260.5f);
            }
            else
            {
                string[] prReward = reward.Split(',');
                thisRect.sizeDelta = new Vector2(197 + 140 * (prReward.Length - 1), 260.5f);
                for (int j = 0; j < prReward.Length; j++)
                {
                    VWPropBase item = CreateProp();
                    item.transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3((98 + 140 * j), 28, 0);
                    string[] prItemarr = prReward[j].Split(':');
                    // A non-numeric id makes int.Parse throw, and a pair without a colon makes
                    // prItemarr[1] out of range.
                    item.SetPropData(int.Parse(prItemarr[0]), prItemarr[1]);
                }
            }

        }
        else
        {
            if (string.IsNullOrEmpty(reward))
            {
                thisRect.sizeDelta = new Vector2(197, 260.5f);
            }
            else
            {
                string[] prReward = reward.Split(',');
                // With a pack, the pack takes slot 0 and the props shift one slot right: pgCount 1
                // with reward 101:2,102:1 gives width 477, the pack at 98 and the props at 238 and
                // 378.
                thisRect.sizeDelta = new Vector2(197 + 140 * prReward.Length, 260.5f);
            }
            VWPropBase box = CreateProp();
            box.transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3((98), 28, 0);
            box.SetCardBagData(pgCount);
            if (!string.IsNullOrEmpty(reward))
            {
                string[] prReward = reward.Split(',');
                for (int j = 0; j < prReward.Length; j++)
                {
                    VWPropBase item = CreateProp();
                    item.transform.GetComponent<RectTransform>().anchoredPosition3D = new Vector3((98 + 140 * (j + 1)), 28, 0);
                    string[] prItemarr = prReward[j].Split(':');
                    item.SetPropData(int.Parse(prItemarr[0]), prItemarr[1]);
                }
            }
        }
       
    }
    public void UpDatePropbaseState(int canreNum)
    {
        CloseBtns();
        if (fightOrderLevel.level <= UserInfoModel.Instance.fightOrderReceiveLevel)
        {
            receivedGo.SetActive(true);
        }
        else if (fightOrderLevel.level <= canreNum)
        {
            receiveBtn.gameObject.SetActive(true);
        }
        else
        {
            noReceiveBtn.gameObject.SetActive(true);
        }
    }
    public VWPropBase CreateProp()
    {
        GameObject propInst = GameObject.Instantiate(propGo);
        propInst.transform.SetParent(gameObject.transform);
        propInst.gameObject.SetActive(true);
        propInst.transform.localScale = Vector3.one;
        VWPropBase propbase = CreatElementWithGameObject<VWPropBase>(propInst);
        // isPhoneShow picks the UIEventListener path, otherwise an EventTrigger; either way each
        // clone gets one input component.
        if (GameStaticData.configvo.isPhoneShow)
        {
            propbase.StartAddEventListener();
        }
        else
        {
            propbase.StartAddEventTrigger();
        }
        // Copies the current delegate references; assigning this item's actions later does not
        // reach props already made.
        propbase.PropDesAc = PropDesAc;
        propbase.BoxDesAc = BoxDesAc;
        propbase.closeDesAc = closeDesAc;
        return propbase;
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
