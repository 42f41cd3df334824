/*
 * Lets the player look up the replay of a finished battle by room id, then watch it or download
 * it. OnEnable builds the panel once, in this order: load the prefab, find the children, attach
 * the listeners. The isLoaded flag guards that build, and OnDestroyGO clears it. The search button
 * sends the room id to the server, and the reply handler stores the replay address in videoUrl.
 * ShowButtons then decides which buttons appear. roomID and videoUrl are shared by the search, the
 * reply handler and both buttons, so watch and download always act on the room last searched.
 */
using System.IO;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 录像回放界面: the player types the room id of a finished battle; the server gives the
    /// replay's address, the replay is downloaded (downbtn) and watched (watchbtn) through
    /// WatchVideoProtoTools.
    /// </summary>
    public class WatchVideoPanelController : AView
    {
        /// <summary>
        /// Set in both OnInit and OnEnable, so it refers to the panel last initialised or shown.
        /// </summary>
        public static WatchVideoPanelController Instance;

        public InputField roomInput;
        public Button searchBtn;
        public Button watchbtn;
        public Button downbtn;
        public Text infoTxt;

        private string roomID = "";
        private string videoUrl = "";
        /// <summary>
        /// Guards the one-time build in OnEnable; OnDestroyGO resets it so that the next enable
        /// builds again.
        /// </summary>
        private bool isLoaded;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            if (!isLoaded)
            {
                // The order matters: FindElement needs the prefab loaded, and ElementInit reads
                // the buttons FindElement fills, so running it earlier would subscribe to null
                // buttons.
                LoadResources();
                FindElement();
                ElementInit();
                isLoaded = true;
            }
        }

        public override void LoadResources()
        {
            base.LoadResources();
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/temppanel.ab", "WatchVideoPanel.prefab"));
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            roomInput = FindChild<InputField>("roomInput");
            searchBtn = FindChild<Button>("searchBtn");
            watchbtn = FindChild<Button>("watchbtn");
            downbtn = FindChild<Button>("downbtn");
            infoTxt = FindChild<Text>("infoTxt");
            // Both buttons stay hidden until a server reply gives a replay address.
            watchbtn.gameObject.SetActive(false);
            downbtn.gameObject.SetActive(false);
        }

        public void ElementInit()
        {
            searchBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                string id = roomInput.text.Trim();
                // Input that is empty or only spaces sends nothing and leaves the previous room,
                // address and buttons as they were.
                if (id.Length == 0)
                {
                    return;
                }
                roomID = id;
                // Clearing the old address and hiding both buttons keeps them from acting on the
                // previous room while the new reply is pending.
                videoUrl = "";
                watchbtn.gameObject.SetActive(false);
                downbtn.gameObject.SetActive(false);
                GetGameVideoUrlRequest req = new GetGameVideoUrlRequest();
                req.RoomId = roomID;
                MainNetController.Ins.SendMessage("GetGameVideoUrlHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            });
            watchbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Uses roomID and videoUrl as the last search and its reply left them; this button
                // is only shown after a reply set videoUrl.
                WatchVideoProtoTools.WatchVideo(roomID, videoUrl, true);
            });
            downbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Downloads without opening; the buttons are refreshed once the file is there.
                WatchVideoProtoTools.WatchVideo(roomID, videoUrl, false, (ok) => { ShowButtons(); });
            });

            // The reply is matched by the same handler name the search sends with; only State "1"
            // counts as success.
            MainNetController.Ins.AddMessage("GetGameVideoUrlHandler", (_msg) =>
            {
                if (_msg.State == "1")
                {
                    byte[] b = _msg.MessageBody.ToByteArray();
                    GetGameVideoUrlResponse res = GetGameVideoUrlResponse.Parser.ParseFrom(new MemoryStream(b, 0, b.Length));
                    videoUrl = res.VideoUrl;
                    ShowButtons();
                }
                else
                {
                    // On failure the server's message is shown, and the buttons stay hidden from
                    // the search that preceded it.
                    infoTxt.text = _msg.Msg;
                }
            });
        }

        /// <summary>
        /// Watch is offered once the replay's address is known; download only while the replay is
        /// not saved yet.
        /// </summary>
        private void ShowButtons()
        {
            infoTxt.text = roomID;
            watchbtn.gameObject.SetActive(true);
            // The download callback ignores its ok flag and calls this either way, so only the
            // file check decides whether download stays offered.
            downbtn.gameObject.SetActive(!WatchVideoProtoTools.CheckIsDownFile(roomID));
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
            // Clearing the flag makes the next OnEnable load the prefab and wire the listeners
            // again.
            isLoaded = false;
        }
    }
}
