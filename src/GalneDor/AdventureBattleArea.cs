/*
 * Shows the level picked in the adventure level panel and starts its battle. UpdateElement stores
 * the level and fades the area in, and CloseArea clears it and fades the area out. The enter
 * button works only while an unlocked level is held: it fills in a default deck if none is chosen,
 * then sends the battle request with the level id. The deck button shows or hides the deck list.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Battle area of the adventure screen: the selected level's name, picture and reward, the
    /// deck choice and the button that starts the level's battle.
    /// </summary>
    public class AdventureBattleArea : AView
    {
        public static AdventureBattleArea Instance;

        public Button enterBtn;
        public Button selectcardGroup;
        public Text levelNameTxt;
        public Text rewardTxt;
        public Image levelImg;
        public CanvasGroup areaGroup;
        public AdventureChouseCarGroup chouseCarGroup;

        /// <summary>
        /// Holds the last level given to UpdateElement; it is read only while haveLevel is true.
        /// </summary>
        private BattleInfoStruct battleInfo;
        private bool haveLevel;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            areaGroup = AudoGetComponent<CanvasGroup>();
            enterBtn = FindChild<Button>("enterBtn");
            selectcardGroup = FindChild<Button>("selectcardGroup");
            levelNameTxt = FindChild<Text>("levelNameTxt");
            rewardTxt = FindChild<Text>("rewardTxt");
            levelImg = FindChild<Image>("levelImg");
            chouseCarGroup = CreateChildView<AdventureChouseCarGroup>(FindChild("AdventureChouseCarGroup"));
            // The deck list starts hidden, and at the end of OnInit the area itself is made
            // transparent until a level arrives.
            chouseCarGroup.IsShow = false;

            enterBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Locked levels are also blocked by interactable in UpdateElement; this check
                // covers clicks before any level is set or after CloseArea.
                if (!haveLevel || battleInfo.Islock)
                {
                    return;
                }
                // The battle uses the deck chosen in the deck list (its first deck by default).
                if (string.IsNullOrEmpty(chouseCarGroup.chouseID))
                {
                    chouseCarGroup.chouseID = MainHallPanelController.Instance.userCardGroups.List[0].Id;
                }
                AdventureBattleController.GetAdventureBattleControllerIns().SendMessage_AdventureBattleRequest((int)battleInfo.Id);
            });
            selectcardGroup.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (chouseCarGroup.IsShow)
                {
                    chouseCarGroup.OutAni();
                }
                else
                {
                    chouseCarGroup.EnterAni();
                }
            });
            areaGroup.alpha = 0;
        }

        /// <summary>
        /// Shows the level selected in the level panel.
        /// </summary>
        public void UpdateElement(BattleInfoStruct info)
        {
            battleInfo = info;
            haveLevel = true;
            levelNameTxt.text = info.Name;
            rewardTxt.text = info.reward;
            // With no photo name, or a sprite that fails to load, the previous level's picture
            // stays shown.
            if (!string.IsNullOrEmpty(info.Photo))
            {
                Sprite sprite = ResMgr.Ins.Load<Sprite>("ui_art/adventure/publicico.ab", info.Photo + ".png");
                if (sprite != null)
                {
                    levelImg.sprite = sprite;
                }
            }
            enterBtn.interactable = !info.Islock;
            // Any running fade is finished first, so the new fade starts from a settled alpha
            // instead of racing it.
            areaGroup.DOComplete();
            areaGroup.DOFade(1, 0.25f);
        }

        /// <summary>
        /// Hides the area (and the deck list), then runs ac.
        /// </summary>
        public void CloseArea(Action ac)
        {
            // Cleared before the fade starts, so the enter button ignores clicks while the area
            // fades out.
            haveLevel = false;
            if (chouseCarGroup.IsShow)
            {
                chouseCarGroup.OutAni();
            }
            areaGroup.DOComplete();
            areaGroup.DOFade(0, 0.25f).OnComplete(() =>
            {
                ac?.Invoke();
            });
        }

        protected override void OnDestroy()
        {
            // Cleared only if it still points here, so destroying an old area cannot wipe a newer
            // one.
            if (Instance == this)
            {
                Instance = null;
            }
            base.OnDestroy();
        }
    }
}
