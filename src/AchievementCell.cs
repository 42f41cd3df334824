/*
 * Displays one achievement row and sends the player to a main hall screen when asked. On each
 * enable, OnEnable first finds the child UI elements by path and then sets the jump button's
 * label, so the UI fields are filled before any data arrives. SetItemData then fills the row from
 * a static config record and a per-player detail record. It hands the first reward entry to
 * SetPropState, which shows the reward icon and count. SetClickButton reads the stored config's
 * JumpTo value to pick a main hall tab and press a button on it, so it depends on SetItemData
 * having run first.
 */
using System;
using Lorlania;
using BrinoVex;
using GalneDor;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Zero;
public class AchievementCell : AView
{
    public Image typeImgKuang;
    public Image typeImg;
    public TextMeshProUGUI TitleTxt;
    public TextMeshProUGUI ContentTxt;
    public Slider finishSlider;
    public Image rewardImg;
    public TextMeshProUGUI rewardTxt;

    public Button jumpBtn;

    public GameObject finishBg;

    public GameStaticData.AchievementPpty pptyData;

    public AchieveDetail detail;

    public TextMeshProUGUI txt;

    /// <summary>
    /// FindElement must run before ElementInit because ElementInit writes to txt and jumpBtn. Both
    /// run on every enable, so each re-enable adds another listener to jumpBtn.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        FindElement();
        ElementInit();
    }
    public void FindElement()
    {
        // Every path except finishBg lies under the achievego child.
        typeImgKuang = FindChild<Image>("achievego/tran_img_kuang");
        typeImg = FindChild<Image>("achievego/tran_img_schedule");
        TitleTxt = FindChild<TextMeshProUGUI>("achievego/tran_text_title");
        ContentTxt = FindChild<TextMeshProUGUI>("achievego/tran_text_info");
        finishSlider = FindChild<Slider>("achievego/Slider");
        rewardImg = FindChild<Image>("achievego/tran_img_award");
        rewardTxt = FindChild<TextMeshProUGUI>("achievego/numText");
        jumpBtn = FindChild<Button>("achievego/changeBtn");
        txt = FindChild<TextMeshProUGUI>("achievego/changeBtn/Text (TMP)");
        finishBg = FindChild("finishBg");
    }
    public void ElementInit()
    {
        txt.text = GameStaticData.GetWordValue(606);
        jumpBtn.onClick.AddListener(() =>
        {
        });
    }

    /// <summary>
    /// 添加按钮监听方法
    /// </summary>
    public void SetClickButton()
    {
        // Each JumpTo value picks a tab index (1, 2 or 4) and a button to invoke. The tab is
        // switched, and the top panel updated, only when ChooseIndex differs, so an already
        // selected tab is left alone. The same middle-panel button reaches different places
        // depending on the tab: leftoneBtn serves JumpTo 1 on tab 1 and JumpTo 5 on tab 2.
        switch (pptyData.JumpTo)
        {
            case 1:
                if (MainHallPanelController.Instance.ChooseIndex != 1)
                {
                    MainHallPanelController.Instance.ClickBlack(1);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(1);
                }
                MainHallPanelController.Instance.middlePanelView.leftoneBtn.onClick.Invoke();
                break;
            case 2:
                if (MainHallPanelController.Instance.ChooseIndex != 1)
                {
                    MainHallPanelController.Instance.ClickBlack(1);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(1);
                }
                MainHallPanelController.Instance.middlePanelView.leftTweBtn.onClick.Invoke();
                break;
            case 3:
                if (MainHallPanelController.Instance.ChooseIndex != 1)
                {
                    MainHallPanelController.Instance.ClickBlack(1);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(1);
                }
                MainHallPanelController.Instance.middlePanelView.leftThreeBtn.onClick.Invoke();
                break;
            case 4:
                if (MainHallPanelController.Instance.ChooseIndex != 2)
                {
                    MainHallPanelController.Instance.ClickBlack(2);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(2);
                }
                MainHallPanelController.Instance.middlePanelView.rightThreeBtn.onClick.Invoke();
                break;
            case 5:
                if (MainHallPanelController.Instance.ChooseIndex != 2)
                {
                    MainHallPanelController.Instance.ClickBlack(2);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(2);
                }
                MainHallPanelController.Instance.middlePanelView.leftoneBtn.onClick.Invoke();
                break;
            case 6:
                if (MainHallPanelController.Instance.ChooseIndex != 2)
                {
                    MainHallPanelController.Instance.ClickBlack(2);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(2);
                }
                MainHallPanelController.Instance.middlePanelView.leftTweBtn.onClick.Invoke();
                break;
            case 7:
                if (MainHallPanelController.Instance.ChooseIndex != 2)
                {
                    MainHallPanelController.Instance.ClickBlack(2);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(2);
                }
                MainHallPanelController.Instance.middlePanelView.leftThreeBtn.onClick.Invoke();
                break;
            // JumpTo 8 only switches to tab 4. It does not update the top panel or invoke any
            // button.
            case 8:
                if (MainHallPanelController.Instance.ChooseIndex != 4)
                {
                    MainHallPanelController.Instance.ClickBlack(4);
                }
                break;
            // JumpTo 9 switches to tab 4 and then presses the store view's MainPack button through
            // its static Self reference.
            case 9:
                if (MainHallPanelController.Instance.ChooseIndex != 4)
                {
                    MainHallPanelController.Instance.ClickBlack(4);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(4);
                }
                StoreUIFxViewMobile.Self.MainPack.onClick.Invoke();
                break;
            case 10:
                if (MainHallPanelController.Instance.ChooseIndex != 1)
                {
                    MainHallPanelController.Instance.ClickBlack(1);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(1);
                }
                MainHallPanelController.Instance.middlePanelView.rightTweBtn.onClick.Invoke();
                break;
            // JumpTo 11 and 13 call controller methods directly with no tab switch. Any value
            // without a case, including 0, does nothing.
            case 11:
                MainHallPanelController.Instance.SendUserBadgeData();
                break;
            case 12:
                if (MainHallPanelController.Instance.ChooseIndex != 2)
                {
                    MainHallPanelController.Instance.ClickBlack(2);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(2);
                }
                MainHallPanelController.Instance.middlePanelView.rightTweBtn.onClick.Invoke();
                break;
            case 13:
                MainHallPanelController.Instance.OpenVWInTaskView();
                break;
            case 14:
                if (MainHallPanelController.Instance.ChooseIndex != 2)
                {
                    MainHallPanelController.Instance.ClickBlack(2);
                    MainHallPanelController.Instance.topPanelView.SetButtonData(2);
                }
                MainHallPanelController.Instance.middlePanelView.rightoneBtn.onClick.Invoke();
                break;
        };
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void SetItemData(GameStaticData.AchievementPpty achiPpt, AchieveDetail detail)
    {
        // This needs FindElement to have run, because every UI field is written here. The detail
        // and config are kept in fields so SetClickButton can read JumpTo later.
        this.detail = detail;
        pptyData = achiPpt;
        typeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/taskart/newtask/chengjiu.ab", pptyData.Icon);
        // The config item is looked up by ID twice, once for the name and once for the content.
        TitleTxt.text = GameStaticData.GetAchieveConfigItem(pptyData.ID).GetName();
        ContentTxt.text = GameStaticData.GetAchieveConfigItem(pptyData.ID).GetContent();
        // The frame sprite name is the icon name up to its first underscore plus "_kuang.png". For
        // example, icon "abc_01.png" gives "abc_kuang.png". An icon without an underscore gives
        // its whole name plus the suffix.
        string kuang = pptyData.Icon.Split('_')[0] + "_kuang.png";
        typeImgKuang.sprite = ResMgr.Ins.Load<Sprite>("ui_art/taskart/newtask/chengjiu.ab", kuang);
        // JumpTo 0 means no destination, so the button is hidden. A finished status below can
        // still hide it for other values.
        if (pptyData.JumpTo == 0)
        {
            jumpBtn.gameObject.SetActive(false);
        }
        else
        {
            jumpBtn.gameObject.SetActive(true);
        }
        // Status 100 is treated as finished. The jump button is then hidden whatever JumpTo says,
        // and the slider is set full.
        if (detail.Status == 100)
        {
            jumpBtn.gameObject.SetActive(false);
            finishBg.SetActive(true);
            finishSlider.value = 1;
        }
        else
        {
            finishBg.SetActive(false);
            // Both operands are cast to float so the division is not truncated. For example,
            // FinshCount 3 with Num 10 gives 0.3.
            finishSlider.value = ((float)detail.FinshCount) / ((float)pptyData.Num);
        }
        // With no reward string, both reward elements are hidden and the method returns before
        // parsing.
        if (string.IsNullOrEmpty(pptyData.Reward))
        {
            rewardImg.gameObject.SetActive(false);
            rewardTxt.gameObject.SetActive(false);
            return;
        }
        // Only the first comma-separated entry is used, split as id:count. For example,
        // "1001:5,2002:3" passes id 1001 and count "5". int.Parse throws if the id part is not a
        // number.
        string[] prop = pptyData.Reward.Split(',')[0].Split(':');
        SetPropState(int.Parse(prop[0]), prop[1]);
    }
    /// <summary>
    /// 奖励道具
    /// </summary>
    public void SetPropState(int id, string numstr)
    {
        // An id missing from the prop config hides both the reward icon and its count.
        if (!GameStaticData.propItemConfigDic.ContainsKey(id))
        {
            rewardImg.gameObject.SetActive(false);
            rewardTxt.gameObject.SetActive(false);
            return;
        }
        rewardImg.gameObject.SetActive(true);
        PropItemConfig data = GameStaticData.propItemConfigDic[id];
        // The icon sprite name is the config's icon plus ".png", loaded from the prop icon bundle.
        rewardImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", data.icon + ".png");
        // The count is shown only when it is above one, so "0", "1" or an empty string hide it,
        // while "5" shows "5". A non-numeric string makes int.Parse throw.
        if (string.IsNullOrEmpty(numstr) || int.Parse(numstr) == 0 || int.Parse(numstr) == 1)
            rewardTxt.gameObject.SetActive(false);
        else
        {
            rewardTxt.gameObject.SetActive(true);
            rewardTxt.text = numstr;
        }
    }
    public override void OnDestroyGO()
    {
        // Updates are switched off before the base teardown runs.
        IsNeedUpdate = false;
        base.OnDestroyGO();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
