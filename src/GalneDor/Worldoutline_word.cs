/*
 * Holds the keyword sidebar of the dynamic outline and exposes its scroll area, found at
 * KeyWordBar/KeyWords once initialised.
 */
using GalneDor;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
  /// <summary>
  /// 左侧关键字栏动态大纲
  /// </summary>
  public class Worldoutline_word : AView
  {
    public ScrollRect rect; /// 滚动区域     
    protected override void OnInit(object data)
    {
      base.OnInit(data);
      rect = FindChild<ScrollRect>("KeyWordBar/KeyWords");
    }
  }
}
