/*
 * Handles a friend's battle invitation. SetAskForBattlesData fills the popup and starts a
 * countdown of answerSeconds, and the first of accept, refuse or timeout sends a single reply to
 * the server. The isAnswered flag and the disabled buttons make sure only one reply leaves per
 * invitation. Refusing or timing out closes the popup at once, while accepting leaves it open for
 * the server's answer. The countdown coroutine is stopped whenever the popup is answered, closed,
 * shown again or destroyed, so an old timer never refuses a later invitation.
 */
using System.Collections;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Popup for a friend's battle invitation: accept or refuse. When nobody answers before the
    /// countdown ends, the invitation is refused.
    /// </summary>
    public class FriendBattlePopuController : AView
    {
        public static FriendBattlePopuController Instance;

        /// <summary> Seconds the invitation stays open. </summary>
        private const int answerSeconds = 20;

        public ApplyFriendBattleResponse applyRes;
        public Text infoTxt;
        public Text timeTxt;
        public Button agreeBtn;
        public Text agreeTxt;
        public Button refuseBtn;
        public Text refuseTxt;

        private Coroutine cancleBattleCoroutine;
        private bool isLoaded;
        private bool isAnswered;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Instance is set in both OnInit and OnEnable, so it points here from whichever of
            // them runs first.
            Instance = this;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            if (!isLoaded)
            {
                LoadResources();
                FindElement();
                ElementInit();
                isLoaded = true;
                // After the first load the popup stays hidden until an invitation arrives.
                IsShow = false;
            }
        }

        public override void LoadResources()
        {
            base.LoadResources();
            string prefab = GameStaticData.configvo.isPhoneShow ? "FriendBattlePopuPanel_phone.prefab" : "FriendBattlePopuPanel.prefab";
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", prefab));
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            infoTxt = FindChild<Text>("popuBg/infoTxt");
            timeTxt = FindChild<Text>("popuBg/timeTxt");
            agreeBtn = FindChild<Button>("popuBg/agreeBtn");
            agreeTxt = FindChild<Text>("popuBg/agreeBtn/Text");
            refuseBtn = FindChild<Button>("popuBg/refuseBtn");
            refuseTxt = FindChild<Text>("popuBg/refuseBtn/Text");
        }

        public void ElementInit()
        {
            agreeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                IsAgreeAddFriendSendMessage(true);
            });
            refuseBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                IsAgreeAddFriendSendMessage(false);
                // A refusal closes the popup at once; an acceptance waits for the server's answer
                // instead.
                CloseBattlePopu();
            });
        }

        /// <summary>
        /// Shows the invitation of the friend named in the reply and starts the countdown.
        /// </summary>
        public void SetAskForBattlesData(ApplyFriendBattleResponse res)
        {
            applyRes = res;
            // The flag is reset for each invitation, so a new one can be answered even when the
            // previous one already was.
            isAnswered = false;
            IsShow = true;
            transform.SetAsLastSibling();
            infoTxt.text = res.UserName;
            agreeBtn.interactable = true;
            refuseBtn.interactable = true;
            // Any running countdown is stopped first, so two timers never run for one popup.
            StopCancleBattleCoroutine();
            cancleBattleCoroutine = StartCoroutine(CancleBattleCountDown());
        }

        private IEnumerator CancleBattleCountDown()
        {
            // Shows 20 down to 1, one second each; with answerSeconds at 20, the refusal goes out
            // 20 seconds after the popup opened.
            for (int i = answerSeconds; i > 0; i--)
            {
                timeTxt.text = i.ToString();
                yield return new WaitForSeconds(1);
            }
            // The handle is cleared first, so the stop calls made by the answer and the close do
            // not target this running coroutine itself.
            cancleBattleCoroutine = null;
            IsAgreeAddFriendSendMessage(false);
            CloseBattlePopu();
        }

        public void StopCancleBattleCoroutine()
        {
            if (cancleBattleCoroutine != null)
            {
                StopCoroutine(cancleBattleCoroutine);
                cancleBattleCoroutine = null;
            }
        }

        /// <summary>
        /// Answers the invitation: type "1" accepts, "0" refuses. The server's
        /// ReplyFriendBattleHandler answer then closes this popup (and, on accept, links the
        /// battle server).
        /// </summary>
        public void IsAgreeAddFriendSendMessage(bool isAgree)
        {
            // A second answer, such as a click arriving together with the timeout, is ignored.
            if (isAnswered)
            {
                return;
            }
            isAnswered = true;
            StopCancleBattleCoroutine();
            agreeBtn.interactable = false;
            refuseBtn.interactable = false;
            ReplyFriendBattleResponse reply = new ReplyFriendBattleResponse();
            // The reply carries only the answer code and the user's name; the message is also sent
            // with the user's uid and name.
            reply.Type = isAgree ? "1" : "0";
            reply.UserName = UserInfoModel.Instance.userName;
            MainNetController.Ins.SendMessage("ReplyFriendBattleHandler", reply, reply.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        public void CloseBattlePopu()
        {
            // Stopping the countdown here keeps a closed popup from sending a refusal later.
            StopCancleBattleCoroutine();
            IsShow = false;
        }

        public override void OnDestroyGO()
        {
            // The countdown stops first, then isLoaded is reset, so the next enable loads and
            // wires the popup again.
            StopCancleBattleCoroutine();
            base.OnDestroyGO();
            DestoryGameObject();
            isLoaded = false;
        }
    }
}
