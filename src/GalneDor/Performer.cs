/*
 * Shows one speaker box of a scripted dialogue: a title, a body text and an assistant image for
 * one script entry. Refresh fills the texts in the chosen language and loads the art, EnterEffect
 * slides the pieces into place, and BackOff pushes them up and dims them when another speaker
 * takes over. The child widgets must be found before either animation runs, which is why OnEnable
 * runs Init and then EnterEffect. The static canUse flag is shared by every instance: Refresh
 * clears it and the end of the entrance animation sets it again.
 */
using System.Linq;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
namespace GalneDor
{
   public class Performer : AView
   {
      public GameStaticData.EpicData curChapter;

      public TextMeshProUGUI title;
      public TextMeshProUGUI infoContent;
      public Image assistant;

      public RectTransform assistantRectTrans;

      public RectTransform titleRectTrans;

      public RectTransform infoRectTrans;

      public CanvasGroup group;

      public static bool canUse = false;

      private Sequence quenceShowAni;

      private Sequence quenceCloseAni;


      protected override void OnInit(object data)
      {
         base.OnInit(data);
      }

      protected override void OnEnable()
      {
         base.OnEnable();
         Init();
         EnterEffect();
      }


      public void Init()
      {
         title = FindChild<TextMeshProUGUI>("infotile_bg/Text");
         infoContent = FindChild<TextMeshProUGUI>("info_bg/info");
         assistant = FindChild<Image>("assistant");
         group = this.transform.GetComponent<CanvasGroup>();
         infoRectTrans = FindChild<RectTransform>("info_bg");
         titleRectTrans = FindChild<RectTransform>("infotile_bg");
         assistantRectTrans = FindChild<RectTransform>("assistant");

      }

      public void Refresh(GameStaticData.EpicData chapter)
      {
         IsShow = true;
         curChapter = chapter;
         if (GameStaticData.language == LanguageENUM.CH)
         {
            title.text = curChapter.teachTitle;
            infoContent.text = curChapter.teachContent;
         }
         else
         {
            title.text = curChapter.teachTitleEN;
            infoContent.text = curChapter.teachContentEN;
         }

         // The sprite is named by the CH title in both languages, so the art does not change with
         // the language.
         assistant.sprite = ResMgr.Ins.Load<Sprite>("ui_art/newplayerteachart.ab",
            curChapter.teachTitle);
         assistant.SetNativeSize();
         canUse = false;
      }


      public void EnterEffect()
      {
         quenceShowAni = DOTween.Sequence();
         quenceShowAni.Join(group.DOFade(1.0f, 0.4f));
         quenceShowAni.Join(assistantRectTrans.DOAnchorPosY(-193, 0.4f));
         quenceShowAni.Join(infoRectTrans.DOAnchorPosY(-234, 0.4f));
         quenceShowAni.Join(titleRectTrans.DOAnchorPosY(-60.5f, 0.4f));
         // AppendCallback runs after all joined tweens have finished, so canUse turns true 0.4 s
         // after EnterEffect is called.
         quenceShowAni.AppendCallback(() =>
         {
            canUse = true;
         });

         quenceShowAni.Play();

      }


      public void BackOff()
      {
         quenceCloseAni = DOTween.Sequence();
         quenceShowAni.SetEase(Ease.OutQuart);
         // Each piece moves up a fixed amount from where EnterEffect left it, while alpha drops to
         // 0.5: assistant from -193 to 7 (200), info from -234 to -14 (220), title from -60.5 to
         // 159.5 (220).
         quenceCloseAni.Join(group.DOFade(0.5f, 0.3f));
         quenceCloseAni.Join(assistantRectTrans.DOAnchorPosY(7, 0.3f));
         quenceCloseAni.Join(infoRectTrans.DOAnchorPosY(-14, 0.3f));
         quenceCloseAni.Join(titleRectTrans.DOAnchorPosY(159.5f, 0.3f));
         quenceCloseAni.Play();
      }


      public void Close()
      {
         IsShow = false;
      }

   }
}
