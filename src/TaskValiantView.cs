/*
 * Fills the valiant tab. levelTxt shows the level received against the number of configured
 * levels, and stateTxt shows whether the pass is still running. Up to five images show this week's
 * free heroes, but only while the pass runs. OnInit wires press and release on each image once.
 * SetInitValiantData refills heroCards, which the handlers read by slot index, so a press always
 * shows the card from the latest refresh.
 */
using System;
using System.Collections.Generic;
using GalneDor;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;

/// <summary>
/// Valiant-writ tab of the task inventory: the battle-pass level reached, whether the pass is
/// active, and this week's free heroes; holding a hero shows its card through cardDetailAc.
/// </summary>
public class TaskValiantView : AView
{
    public Action<CardProperty, string> cardDetailAc;
    public Action closeDetailAc;

    public Text levelTxt;
    public Text stateTxt;
    public List<Image> heroImgList = new List<Image>();

    private List<Card> heroCards = new List<Card>();

    protected override void OnInit(object data)
    {
        base.OnInit(data);
        levelTxt = FindChild<Text>("levelTxt");
        stateTxt = FindChild<Text>("stateTxt");
        for (int i = 0; i < 5; i++)
        {
            // A per-iteration copy: capturing i itself would leave every handler reading 5 after
            // the loop.
            int index = i;
            Image img = FindChild<Image>("heroList/hero" + i);
            heroImgList.Add(img);
            AEventListener<PointerDownEventListener>.Get(img.gameObject).onEvent += (PointerEventData e) =>
            {
                // Pressing a slot with no hero does nothing, but releasing it still calls
                // closeDetailAc.
                if (index < heroCards.Count)
                {
                    Card card = heroCards[index];
                    cardDetailAc?.Invoke(GameStaticData.GetCardProperty(card.Cpid), card.Icon);
                }
            };
            AEventListener<PointerUpEventListener>.Get(img.gameObject).onEvent += (PointerEventData e) =>
            {
                closeDetailAc?.Invoke();
            };
        }
    }

    public void SetInitValiantData()
    {
        // For example, received level 3 with 20 configured levels reads "3/20".
        levelTxt.text = UserInfoModel.Instance.fightOrderReceiveLevel + "/" + GameStaticData.fightOrderConfigDic.Count;
        // The pass counts as open while its end time is not earlier than SystemTime; equal times
        // still count as open.
        bool isOpen = UserInfoModel.Instance.fightOrderEndtime >= GameStaticData.SystemTime;
        stateTxt.text = isOpen ? "进入战令" : "解锁战令";

        heroCards.Clear();
        // A closed pass or missing free-card info leaves heroCards empty, so every image is
        // hidden.
        if (isOpen && GameStaticData.weekFreeCardInfo != null)
        {
            foreach (var free in GameStaticData.weekFreeCardInfo.WeekFreeCards)
            {
                Card card = GameStaticData.GetCardBase(free.Cid);
                // Ids with no card base are skipped, so the later heroes move up one slot.
                if (card != null)
                {
                    heroCards.Add(card);
                }
            }
        }
        // heroImgList holds the five images from OnInit, so with seven free heroes only the first
        // five are shown.
        for (int i = 0; i < heroImgList.Count; i++)
        {
            bool show = i < heroCards.Count;
            heroImgList[i].gameObject.SetActive(show);
            if (show)
            {
                heroImgList[i].sprite = CardDataTool.GetCardIcon<Sprite>(heroCards[i].Cversion, heroCards[i].Icon, 0);
            }
        }
    }
}
