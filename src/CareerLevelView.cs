using System.Collections.Generic;
using GalneDor;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

/// <summary>
/// Career tab of the task inventory: the player's level, the experience within it, and the level
/// track with the reward of each level (LevelExpConfig).
/// </summary>
public class CareerLevelView : AView
{
    public Text levelTxt;
    public Text expTxt;
    public Slider expSlider;
    public ScrollRect levelScroll;
    public GameObject levelItemGo;

    private List<GameObject> levelItemList = new List<GameObject>();
    /// <summary> Width of one level on the track. </summary>
    private float itemWidth = 200f;

    protected override void OnInit(object data)
    {
        base.OnInit(data);
        levelTxt = FindChild<Text>("levelTxt");
        expTxt = FindChild<Text>("expTxt");
        expSlider = FindChild<Slider>("expSlider");
        levelScroll = FindChild<ScrollRect>("levelScroll");
        levelItemGo = FindChild("levelItem");
        levelItemGo.SetActive(false);
    }

    /// <summary>
    /// Fills the level, the experience bar and one item per configured level (reached levels
    /// marked).
    /// </summary>
    public void SetInitLevelData()
    {
        int expInLevel;
        LevelExpConfig current = UserInfoModel.Instance.GetLevelByExp(UserInfoModel.Instance.exp, out expInLevel);
        int level = current != null ? current.level : 1;
        levelTxt.text = level.ToString();
        if (current != null && current.exp > 0)
        {
            expTxt.text = expInLevel + "/" + current.exp;
            expSlider.value = (float)expInLevel / current.exp;
        }
        else
        {
            expTxt.text = expInLevel.ToString();
            expSlider.value = 1;
        }

        foreach (var go in levelItemList)
        {
            GameObject.Destroy(go);
        }
        levelItemList.Clear();
        List<LevelExpConfig> configs = new List<LevelExpConfig>(GameStaticData.levelExpConfigDic.Values);
        configs.Sort((a, b) => a.level.CompareTo(b.level));
        foreach (var config in configs)
        {
            GameObject go = GameObject.Instantiate(levelItemGo, levelScroll.content);
            go.SetActive(true);
            go.transform.Find("levelTxt").GetComponent<Text>().text = config.level.ToString();
            go.transform.Find("reachedImg").gameObject.SetActive(config.level <= level);
            levelItemList.Add(go);
        }
    }

    /// <summary>
    /// Scrolls the level track so the player's level is in view.
    /// </summary>
    public void SetLevelPos()
    {
        int expInLevel;
        LevelExpConfig current = UserInfoModel.Instance.GetLevelByExp(UserInfoModel.Instance.exp, out expInLevel);
        int level = current != null ? current.level : 1;
        RectTransform content = levelScroll.content;
        content.anchoredPosition = new Vector2(-(level - 1) * itemWidth, content.anchoredPosition.y);
    }
}
