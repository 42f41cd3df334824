/*
 * A selectable row in a tree sidebar. OnInit looks up the name label, the click button and the
 * selection highlight by child path. SetData then fills the label from a node and forwards clicks
 * to an optional callback. The parent controls the row through Enable/Disable for visibility and
 * OnSelect/OnDeselect for the highlight.
 */
using System;
using GalneDor;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
  /// <summary>
  /// 静态界面树形栏的一个节点
  /// </summary>
  public class TreeNodPhone : AView
  {
    public WorldoutlineControllerMobile.KeywordNod data; /// 数据 
    private TextMeshProUGUI Name; /// 名字 
    public Button button; /// 点击按钮 
    private GameObject Select; /// 被选中状态 
    protected override void OnInit(object data)
    {
      base.OnInit(data);
      Name = FindChild<TextMeshProUGUI>("Name");
      button = FindChild<Button>("Button");
      Select = FindChild("Select");
    }
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="newData"></param>
    /// <param name="ac"></param>
    public void SetData(WorldoutlineControllerMobile.KeywordNod newData, Action ac = null)
    {

      data = newData;
      // The node needs at least one keyword, and only the first keyword's Name is shown.
      Name.SetText(data.keywords[0].Name);

      button.onClick.AddListener(() =>
      {
        ac?.Invoke();
      });
    }
    /// <summary>
    /// 禁用显示 
    /// </summary>
    public void Disable()
    {
      gameObject.SetActive(false);
    }
    /// <summary>
    /// 显示选中状态 
    /// </summary>
    public void OnSelect()
    {
      Select.SetActive(true);
    }
    /// <summary>
    /// 隐藏选中状态 
    /// </summary>
    public void OnDeselect()
    {
      Select.SetActive(false);
    }

    /// <summary>
    /// 开启显示 
    /// </summary>
    public void Enable()
    {
      gameObject.SetActive(true);
    }
  }
}
