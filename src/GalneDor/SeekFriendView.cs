/*
 * Searches for a player by name and offers a friend request for the match. The find button checks
 * the key and sends SearchFriendHandler. The reply handler registered in OnInit parses
 * SearchFriendRes, keeps its first user in foundUser, and ShowFound then toggles the result box or
 * the not-found box. The add button reads that same foundUser in AddFound, which either sends
 * AddFriendHandler or shows a popup word, and then hides the result. StartShowAni clears the
 * previous search and fades the panel in.
 */
using System.IO;
using DG.Tweening;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 查找朋友的界面 of the friend panel: a player is looked up by name (SearchFriendHandler) and,
    /// when found and online, can be asked to become a friend (AddFriendHandler).
    /// </summary>
    public class SeekFriendView : AView
    {
        public InputField findInput;
        public Button findBtn;
        public Button closeBtn;
        public GameObject resultGo;
        public Text nameTxt;
        public Text stateTxt;
        public Button addBtn;
        public GameObject nofindGo;
        public CanvasGroup canvasGroup;

        /// <summary>
        /// Set only from the latest accepted search reply. A null value means nothing was found,
        /// and AddFound then does nothing.
        /// </summary>
        private User foundUser;
        private Tween showTween;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            canvasGroup = AudoGetComponent<CanvasGroup>();
            findInput = FindChild<InputField>("findInput");
            findBtn = FindChild<Button>("findBtn");
            closeBtn = FindChild<Button>("closeBtn");
            resultGo = FindChild("resultBg");
            nameTxt = FindChild<Text>("resultBg/nameTxt");
            stateTxt = FindChild<Text>("resultBg/stateTxt");
            addBtn = FindChild<Button>("resultBg/addBtn");
            nofindGo = FindChild("nofindGo");

            findBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // The key is trimmed first, so outer spaces are dropped, but a space left inside
                // it still rejects the key: " ab " is sent as "ab", while "a b" clears the input.
                string key = findInput.text.Trim();
                // Blank keys, keys with spaces and sensitive words are not sent.
                if (key.Length == 0 || key.IndexOf(' ') != -1 || GameStaticData.IsSensitiveWord(key))
                {
                    findInput.text = "";
                    return;
                }
                // Both boxes are hidden while the reply is awaited, so an old result is not shown
                // against the new key.
                resultGo.SetActive(false);
                nofindGo.SetActive(false);
                SearchFriend req = new SearchFriend();
                req.SearchKey = key;
                MainNetController.Ins.SendMessage("SearchFriendHandler", req, req.ToByteArray());
            });
            addBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                AddFound();
            });
            closeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                IsShow = false;
            });

            MainNetController.Ins.AddMessage("SearchFriendHandler", (_msg) =>
            {
                // A reply whose State is not "1" is dropped before foundUser is touched, so both
                // boxes stay hidden as the click left them.
                if (_msg.State != "1")
                {
                    return;
                }
                // Cleared before parsing, so an empty body or an empty list ends as not found.
                foundUser = null;
                if (_msg.MessageBody.Length > 0)
                {
                    byte[] b = _msg.MessageBody.ToByteArray();
                    // The body is copied to a byte array and parsed whole. Only the first user in
                    // the list is used; any further matches are ignored.
                    SearchFriendRes res = SearchFriendRes.Parser.ParseFrom(new MemoryStream(b, 0, b.Length));
                    if (res.List.Count > 0)
                    {
                        foundUser = res.List[0];
                    }
                }
                ShowFound();
            });
        }

        private void ShowFound()
        {
            // After every accepted reply exactly one of the two boxes is visible, chosen by
            // whether foundUser is null.
            resultGo.SetActive(foundUser != null);
            nofindGo.SetActive(foundUser == null);
            if (foundUser != null)
            {
                nameTxt.text = foundUser.Name;
                // Only status "1" reads as online. Any other value, including those AddFound
                // treats as refusing strangers, shows offline.
                stateTxt.text = foundUser.Status == "1" ? "online" : "offline";
            }
        }

        /// <summary>
        /// Status "1" is online; "0" offline; anything else refuses strangers. Friends already in
        /// the list are not asked again.
        /// </summary>
        private void AddFound()
        {
            if (foundUser == null)
            {
                return;
            }
            // Each branch shows a different fixed word from static data. Only an online user who
            // is not already in frienddic, which is keyed by Username, gets a request sent.
            if (foundUser.Status == "0")
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(290));
            }
            else if (foundUser.Status == "1")
            {
                if (MainHallPanelController.Instance.frienddic.ContainsKey(foundUser.Username))
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(291));
                }
                else
                {
                    AddFriendRequest req = new AddFriendRequest();
                    req.UserName = foundUser.Username;
                    MainNetController.Ins.SendMessage("AddFriendHandler", req, req.ToByteArray());
                }
            }
            else
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(292));
            }
            // The result is hidden whatever the outcome, so the add button cannot be pressed twice
            // for one search.
            resultGo.SetActive(false);
        }

        public void StartShowAni()
        {
            IsShow = true;
            findInput.text = "";
            resultGo.SetActive(false);
            nofindGo.SetActive(false);
            // A fade still running from an earlier open is killed, so two tweens never drive the
            // alpha at once.
            if (showTween != null)
            {
                showTween.Kill();
            }
            // Alpha is reset to 0 so the fade always starts from fully transparent and reaches 1
            // after 0.3 s.
            canvasGroup.alpha = 0;
            showTween = canvasGroup.DOFade(1, 0.3f);
        }
    }
}
