/*
 * Shows an activity mail and lets the player claim it. SetData stores the mail type and parses the
 * JSON into emailData. ShowPanel then builds the panel from its prefab if needed, fills the text
 * and fades it in. The button claims the mail through SendGetEmailMessage. A successful reply asks
 * the login panel to look for more mails and fades this panel out, which destroys its object, so
 * the next ShowPanel builds it again.
 */
using System.IO;
using DG.Tweening;
using Google.Protobuf;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 活动邮件面板: an activity mail (GetIsHaveEmailResponse type 3) shown to the player; the next
    /// button claims the mail from the server and checks for further mails. Sibling of
    /// SignPanelControler and TaskPanelControler.
    /// </summary>
    public class ActivityPanelControler : AView
    {
        /// <summary>
        /// Set in OnEnable to the panel that was enabled last.
        /// </summary>
        public static ActivityPanelControler Instance;

        private Text activityTxt;
        private Button nextbtn;
        private Text btnTxt;
        private CanvasGroup panelCanvas;

        public EmailData emailData;
        /// <summary> Mail type, sent back unchanged when claiming. </summary>
        public int typetemp;
        /// <summary>
        /// Seconds used for both the fade-in and the fade-out.
        /// </summary>
        private float Anitime = 0.6f;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        public class EmailData
        {
            public string emailid { get; set; }
            public string items { get; set; }
        }

        public class EmailId
        {
            public string emailid { get; set; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        public void SetData(int type, string jsonstr)
        {
            // Null or empty JSON leaves the previous mail and type in place and shows nothing.
            if (string.IsNullOrEmpty(jsonstr))
            {
                return;
            }
            typetemp = type;
            emailData = JsonMapper.ToObject<EmailData>(jsonstr.Trim());
            ShowPanel();
        }

        public void ShowPanel()
        {
            // The panel is made on first use and again after each close, which destroys it.
            if (gameObject == null)
            {
                Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/actvity.ab", "ActivityPanel.prefab"));
                SetParent(this, UIPanelMgr.Ins.gameObject);
                activityTxt = FindChild<Text>("activityTxt");
                nextbtn = FindChild<Button>("nextbtn");
                btnTxt = FindChild<Text>("nextbtn/Text");
                panelCanvas = AudoGetComponent<CanvasGroup>();
                btnTxt.text = GameStaticData.GetWordValue(694);
                // The listener is added only when the panel object is built, so each built panel
                // has one listener. It reads emailData at click time, so it claims whichever mail
                // is current.
                nextbtn.onClick.AddListener(() =>
                {
                    AudioDeviceData.PalyAudioEffect("1", "3");
                    SendGetEmailMessage(emailData.emailid);
                });
            }
            // A mail without items shows empty text rather than null.
            activityTxt.text = emailData.items ?? "";
            StartShowView();
        }

        public void StartShowView()
        {
            // Both sequences are killed without completing, so a pending hide callback cannot
            // destroy the panel after it has started showing again.
            if (quenceShowAni != null)
                quenceShowAni.Kill(false);
            if (quenceHideAni != null)
                quenceHideAni.Kill(false);
            IsShow = true;
            panelCanvas.alpha = 0;
            quenceShowAni = DOTween.Sequence();
            quenceShowAni.Join(panelCanvas.DOFade(1, Anitime));
            quenceShowAni.Play();
        }

        public void StartHideView(System.Action ac = null)
        {
            if (quenceShowAni != null)
                quenceShowAni.Kill(false);
            if (quenceHideAni != null)
                quenceHideAni.Kill(false);
            quenceHideAni = DOTween.Sequence();
            quenceHideAni.Join(panelCanvas.DOFade(0, Anitime));
            quenceHideAni.AppendCallback(() =>
            {
                // The object is destroyed before ac runs, so ac must not rely on this panel's
                // children.
                Destroy(gameObject);
                ac?.Invoke();
            });
            quenceHideAni.Play();
        }

        /// <summary>
        /// Claims the mail; on success the next mail is looked for and the panel closes.
        /// </summary>
        public void SendGetEmailMessage(string emailid)
        {
            // Any earlier handler for this key is removed first, so only this claim's handler
            // stays in protoDic.
            if (ASingleton<MainNetController>.Ins.protoDic.ContainsKey("GetEmailHandler"))
            {
                ASingleton<MainNetController>.Ins.protoDic.Remove("GetEmailHandler");
            }
            ASingleton<MainNetController>.Ins.AddMessage("GetEmailHandler", (Lorlania.MessageResponse _msg) =>
            {
                // State "0" shows a popup and leaves the panel open with its button still active;
                // any other state counts as success.
                if (_msg.State == "0")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(247), null, null, GameStaticData.GetWordValue(246), 4, false);
                }
                else
                {
                    LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
                    StartHideView();
                }
            });

            Lorlania.GetEmailRequest req = new Lorlania.GetEmailRequest();
            req.UserName = UserInfoModel.Instance.userName;
            req.Type = typetemp;
            // Jsonstr is a JSON object whose only field is emailid.
            EmailId emailId = new EmailId();
            emailId.emailid = emailid;
            req.Jsonstr = JsonMapper.ToJson(emailId);
            ASingleton<MainNetController>.Ins.SendMessage("GetEmailHandler", req, req.ToByteArray());
        }
    }
}
