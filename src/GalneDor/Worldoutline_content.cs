/*
 * One stage block of the dynamic outline. SetData fills or hides the title and content, then
 * starts a coroutine that enlarges the block for long content.
 */
using System.Collections;
using System.Collections.Generic;
using GalneDor;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
  /// <summary>
  /// 动态大纲各个阶段的标题和文本
  /// </summary>
  public class Worldoutline_content : AView
  {
    private TextMeshProUGUI Title;
    private TextMeshProUGUI Content;
    protected override void OnInit(object data)
    {
      base.OnInit(data);
      Title = FindChild<TextMeshProUGUI>("Title");
      Content = FindChild<TextMeshProUGUI>("Content");
    }

    public void SetData(GameStaticData.Worldoutline outline)
    {
      if (!string.IsNullOrEmpty(outline.Maintitle))
      {
        Title.SetText(outline.Maintitle);
      }
      else
      {
        Title.gameObject.SetActive(false);
      }

      if (!string.IsNullOrEmpty(outline.Maincontent))
      {
        Content.SetText(outline.Maincontent);
      }
      else
      {
        Content.gameObject.SetActive(false);
      }
      StartCoroutine(AutoSetSize());
    }

    private IEnumerator AutoSetSize()
    {
      // Waiting one frame lets the layout system compute the content's real height before it is
      // read.
      yield return null;
      // Example: a content height of 200 gives y = 75, so the min height and the first Image found
      // on this object or below each grow by 75; a height of 125 or less changes nothing.
      float y = (Content.GetComponent<RectTransform>().rect.height - 125);
      if (y > 0)
      {
        gameObject.GetComponent<LayoutElement>().minHeight += y;
        var img = gameObject.GetComponentInChildren<Image>().GetComponent<RectTransform>();
        img.sizeDelta = new Vector2(img.rect.width, img.rect.height + y);
      }
    }
  }
}
