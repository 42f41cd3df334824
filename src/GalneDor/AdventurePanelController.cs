/*
 * Lists the adventure chapters as buttons and opens a chapter's levels. InitData rebuilds one
 * button per chapter from AdventureData and disables the locked ones. Clicking a chapter sends a
 * progress request, and the reply handler registered in OnInit stores the chapter progress and
 * hands its levels to the level panel. The battle area is a child view shown beside the levels,
 * and StartShowView and StartHideView fade the whole panel in and out.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 冒险关卡界面: the adventure chapters (AdventureData), one button per chapter. An unlocked
    /// chapter opens its levels in the level panel, with the battle area beside it.
    /// </summary>
    public class AdventurePanelController : AView
    {
        /// <summary>
        /// Set in OnInit and cleared in OnDestroy, but only while it still points here.
        /// </summary>
        public static AdventurePanelController Instanse;

        public CanvasGroup mainGroup;
        public GameObject chapterContent;
        public GameObject chapterItemGo;
        public AdventureLevelPanelController levelPanel;
        public AdventureBattleArea battleArea;

        /// <summary>
        /// Hold the buttons and chapters of the last InitData; SetTeachNodeItem reads chapterList,
        /// so it finds nothing before InitData has run.
        /// </summary>
        private List<GameObject> chapterItemList = new List<GameObject>();
        private List<AdventureChapterConfig> chapterList = new List<AdventureChapterConfig>();
        private Sequence quenceAni;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instanse = this;
            mainGroup = AudoGetComponent<CanvasGroup>();
            chapterContent = FindChild("ChapterScroll/Viewport/Content");
            chapterItemGo = FindChild("chapterItem");
            // The chapter item is a template that stays hidden, and each button is a clone of it.
            chapterItemGo.SetActive(false);
            levelPanel = CreateChildView<AdventureLevelPanelController>(FindChild("LevelPanel"));
            battleArea = CreateChildView<AdventureBattleArea>(FindChild("AdventureBattleArea"));
            levelPanel.gameObject.SetActive(false);
            IsShow = false;
            MainNetController.Ins.AddMessage(ServiceEnum.GetAdventureUserProgressHandler, (_msg) =>
            {
                // Only state "1" opens the level panel; any other reply is ignored, so the chapter
                // click then shows nothing.
                if (_msg.State == "1")
                {
                    var res = GetAdventureUserProgressResponse.Parser.ParseFrom(_msg.MessageBody);
                    AdventureData.GetSinglton().AddUnlockProgressData(res.ChapterId, res.List);
                    levelPanel.SetListDataAndShowPanel(AdventureData.GetLevelByChapter(res.ChapterId));
                }
            });
        }

        /// <summary>
        /// Rebuilds the chapter buttons from the adventure data; locked chapters cannot be opened.
        /// </summary>
        public void InitData()
        {
            // Old buttons are destroyed before the lists are refilled, so repeated calls do not
            // stack buttons.
            foreach (var go in chapterItemList)
            {
                GameObject.Destroy(go);
            }
            chapterItemList.Clear();
            chapterList.Clear();
            chapterList.AddRange(AdventureData.GetSinglton().AdventureChapterConfigs);

            foreach (var chapter in chapterList)
            {
                // Each listener captures its own chapter config.
                AdventureChapterConfig config = chapter;
                bool isUnlock = AdventureData.checkChapterIsUnlock(config);
                GameObject go = GameObject.Instantiate(chapterItemGo, chapterContent.transform);
                go.name = "chapter_" + config.Id;
                go.SetActive(true);
                go.transform.Find("nameTxt").GetComponent<Text>().text = config.Name;
                go.transform.Find("lockImg").gameObject.SetActive(!isUnlock);
                Button btn = go.GetComponent<Button>();
                // Locked chapters still get a button, shown with the lock image and not clickable.
                btn.interactable = isUnlock;
                btn.onClick.AddListener(() =>
                {
                    AudioDeviceData.PalyAudioEffect("1", "3");
                    OpenChapter(config);
                });
                chapterItemList.Add(go);
            }
        }

        public void OpenChapter(AdventureChapterConfig chapter)
        {
            List<AdventureLevelConfig> levels = AdventureData.GetLevelByChapter(chapter.Id);
            // A chapter without levels sends no request, so nothing opens.
            if (levels == null || levels.Count == 0)
            {
                return;
            }
            // The levels open once the player's progress in the chapter has come.
            var request = new GetAdventureUserProgressRequest { ChapterId = chapter.Id };
            MainNetController.Ins.SendMessage(ServiceEnum.GetAdventureUserProgressHandler, request);
        }

        /// <summary>
        /// Tutorial step: opens the first unlocked chapter for the player.
        /// </summary>
        public void SetTeachNodeItem()
        {
            // Chapters are checked in table order, so the first unlocked chapter listed is opened;
            // if none is unlocked nothing happens.
            foreach (var chapter in chapterList)
            {
                if (AdventureData.checkChapterIsUnlock(chapter))
                {
                    OpenChapter(chapter);
                    return;
                }
            }
        }

        public void StartShowView()
        {
            // The sequence is killed without completing, so a pending hide callback cannot set
            // IsShow to false after the panel has started showing again.
            if (quenceAni != null)
                quenceAni.Kill();
            IsShow = true;
            mainGroup.alpha = 0;
            quenceAni = DOTween.Sequence();
            quenceAni.Join(mainGroup.DOFade(1, 0.5f));
            quenceAni.Play();
        }

        public void StartHideView(Action ac = null)
        {
            if (quenceAni != null)
                quenceAni.Kill();
            // The level panel is closed at the start of the fade rather than after it.
            if (levelPanel.gameObject.activeSelf)
            {
                levelPanel.closelevelPanel();
            }
            quenceAni = DOTween.Sequence();
            quenceAni.Join(mainGroup.DOFade(0, 0.5f));
            quenceAni.AppendCallback(() =>
            {
                // IsShow becomes false only once the fade has finished, and then ac runs.
                IsShow = false;
                ac?.Invoke();
            });
            quenceAni.Play();
        }

        protected override void OnDestroy()
        {
            if (Instanse == this)
            {
                Instanse = null;
            }
            base.OnDestroy();
        }
    }
}
