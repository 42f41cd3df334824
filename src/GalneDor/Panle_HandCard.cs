/*
 * Shows the opening hand as clickable clones of a hidden template and tracks the marked card ids
 * in a set. SetDataInit passes either fight cards, named from static card data, or bare ids into
 * SetItems, which rebuilds the row. OnClick_Confirm either sends the marked ids, or, with none
 * marked, goes through KeepHand just as the timer's CountDown does. The isSend flag is the shared
 * state that lets the first of confirm, keep or timeout win and then freezes the marks. Closing
 * fades the canvas group and destroys the view, and the fade tween is killed on any earlier close
 * or destroy.
 */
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
    /// 战斗开始时的换牌界面: the opening hand is shown, the player marks the cards to put back
    /// and confirms. The marked cards go to the server in a SwitchCardRequest; confirming with
    /// none marked, or running out of time, keeps the hand.
    /// </summary>
    public class Panle_HandCard : AView
    {
        /// <summary>
        /// Comes from the data passed to Init and may be null. In that case keeping the hand closes
        /// the panel without calling Send_ActionCompletedHandler.
        /// </summary>
        private CombatManage combatManage;
        private CanvasGroup canvasGroup;
        private Transform tran_cardList;
        private GameObject tran_cardItem;
        private Button btn_confirm;
        private Text text_confirm;
        private Text text_title;

        /// <summary> Ids of the hand cards, in the order shown. </summary>
        private List<string> cardIdList = new List<string>();
        private List<GameObject> itemList = new List<GameObject>();
        private HashSet<string> selectIds = new HashSet<string>();
        /// <summary>
        /// Set once a choice has been sent or the hand kept. It blocks further marking, confirming
        /// and the timeout, and only SetItems resets it.
        /// </summary>
        private bool isSend;
        /// <summary>
        /// The fade started by CloseWin. It is kept so that a second close or OnDestroy can kill it
        /// before its OnComplete calls Destroy again.
        /// </summary>
        private Tween closeTween;

        public static Panle_HandCard Init(Transform _parent, object data = null)
        {
            return ViewFactory.Create<Panle_HandCard>(ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_HandCard.prefab"), _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            combatManage = data as CombatManage;

            canvasGroup = AudoGetComponent<CanvasGroup>();
            tran_cardList = FindChild<Transform>("tran_cardList");
            tran_cardItem = FindChild("tran_cardItem");
            btn_confirm = FindChild<Button>("tran_btn_confirm");
            text_confirm = FindChild<Text>("tran_btn_confirm/Text");
            text_title = FindChild<Text>("tran_text_title");
            // The template stays hidden; only the clones made in SetItems are shown.
            tran_cardItem.SetActive(false);

            btn_confirm.onClick.AddListener(OnClick_Confirm);
        }

        /// <summary>
        /// Names come from GetCardName, so a card missing from static data still gets a row,
        /// labelled with its cid.
        /// </summary>
        public void SetDataInit(IList<FightCard> _cardList)
        {
            List<string> ids = new List<string>();
            List<string> names = new List<string>();
            foreach (var card in _cardList)
            {
                ids.Add(card.Id);
                names.Add(GetCardName(card.Cid));
            }
            SetItems(ids, names);
        }

        /// <summary>
        /// Only ids are known here, so each row shows its id as its name.
        /// </summary>
        public void SetDataInit(IList<string> _cardList)
        {
            List<string> names = new List<string>();
            foreach (var id in _cardList)
            {
                names.Add(id);
            }
            SetItems(new List<string>(_cardList), names);
        }

        /// <summary>
        /// Looks up the card base by cid, then its property by Cpid. If either lookup returns null,
        /// the cid number itself is returned: cid 5 with no property gives "5".
        /// </summary>
        private static string GetCardName(int _cid)
        {
            Card card = GameStaticData.GetCardBase(_cid);
            if (card == null)
            {
                return _cid.ToString();
            }
            CardProperty property = GameStaticData.GetCardProperty(card.Cpid);
            return property != null ? property.Name : _cid.ToString();
        }

        /// <summary>
        /// _names must hold at least as many entries as _ids, matched by index. Calling again
        /// replaces the whole hand: old rows are destroyed, marks are cleared and the panel is
        /// unlocked.
        /// </summary>
        private void SetItems(List<string> _ids, List<string> _names)
        {
            foreach (var go in itemList)
            {
                GameObject.Destroy(go);
            }
            itemList.Clear();
            selectIds.Clear();
            cardIdList = _ids;
            isSend = false;
            btn_confirm.interactable = true;

            for (int i = 0; i < _ids.Count; i++)
            {
                // Declared inside the loop so that each click handler captures its own id rather
                // than the last one.
                string _id = _ids[i];
                GameObject go = GameObject.Instantiate(tran_cardItem, tran_cardList);
                go.name = "card_" + i;
                go.SetActive(true);
                go.transform.Find("text_name").GetComponent<Text>().text = _names[i];
                GameObject mark = go.transform.Find("img_switch").gameObject;
                mark.SetActive(false);
                go.GetComponent<Button>().onClick.AddListener(() =>
                {
                    // Clicks made after a choice is sent are ignored, so the marks on screen match
                    // what was sent.
                    if (isSend)
                    {
                        return;
                    }
                    // A click marks the card to be switched; a second click unmarks it.
                    if (!selectIds.Remove(_id))
                    {
                        selectIds.Add(_id);
                    }
                    mark.SetActive(selectIds.Contains(_id));
                });
                itemList.Add(go);
            }
        }

        private void OnClick_Confirm()
        {
            if (isSend)
            {
                return;
            }
            AudioDeviceData.PalyAudioEffect("1", "3");
            // Confirming with nothing marked is handled the same as keeping the hand, so an empty
            // SwitchCardRequest is never sent.
            if (selectIds.Count == 0)
            {
                KeepHand();
                return;
            }
            // Locked before sending, so a second click or the timeout cannot also answer.
            isSend = true;
            btn_confirm.interactable = false;
            // The panel is destroyed by CombatManage when the SwitchCardHandler answer arrives.
            SwitchCardRequest _req = new SwitchCardRequest();
            // Walks the hand rather than the set, so Cids follow the order shown, not the order
            // clicked. For hand [a, b, c] with c and then a marked, Cids is [a, c].
            foreach (var id in cardIdList)
            {
                if (selectIds.Contains(id))
                {
                    _req.Cids.Add(id);
                }
            }
            FightNetController.Ins.SendMessage<SwitchCardRequest>(ServiceEnum.SwitchCardHandler, _req);
        }

        /// <summary>
        /// isSend is set first, so a later CountDown or click does nothing. The method then sends
        /// the action-completed call when a CombatManage exists and fades the panel out.
        /// </summary>
        private void KeepHand()
        {
            isSend = true;
            if (combatManage != null)
            {
                combatManage.Send_ActionCompletedHandler();
            }
            CloseWin(true);
        }

        /// <summary>
        /// The switch time has run out: the hand is kept as it is.
        /// </summary>
        public void CountDown()
        {
            if (isSend)
            {
                return;
            }
            KeepHand();
        }

        /// <summary>
        /// Any running fade is killed first, so two calls never queue two Destroy calls. With
        /// _isAnim and a canvas group, the view fades to transparent over 0.3 s and is destroyed
        /// when the fade completes; otherwise it is destroyed at once.
        /// </summary>
        public void CloseWin(bool _isAnim = false)
        {
            if (closeTween != null)
            {
                closeTween.Kill();
                closeTween = null;
            }
            if (_isAnim && canvasGroup != null)
            {
                closeTween = canvasGroup.DOFade(0, 0.3f).OnComplete(Destroy);
            }
            else
            {
                Destroy();
            }
        }

        /// <summary>
        /// Killing the fade here stops its OnComplete from calling Destroy on a view that is
        /// already gone.
        /// </summary>
        protected override void OnDestroy()
        {
            if (closeTween != null)
            {
                closeTween.Kill();
                closeTween = null;
            }
            base.OnDestroy();
        }
    }
}
