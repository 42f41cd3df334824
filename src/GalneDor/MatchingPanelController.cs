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
    /// "Opponent found" panel of matchmaking: shows the match and lets the player accept or
    /// refuse it. If the player does neither before the countdown ends, the match is refused.
    /// </summary>
    public class MatchingPanelController : AView
    {
        public static MatchingPanelController Instance;

        /// <summary> Seconds the player has to accept a found match. </summary>
        private const int acceptSeconds = 15;

        public StartMatchResultResponse startMatchResultRes;
        /// <summary> True from a found match until it is accepted, refused or closed. </summary>
        public bool ismatching;
        /// <summary> True when the found opponent is the AI (match type "9"). </summary>
        public bool isAIMatch;

        public Text titleTxt;
        public Text deckNameTxt;
        public Text timeTxt;
        public Button acceptBtn;
        public Text acceptTxt;
        public Button refuseBtn;
        public Text refuseTxt;

        private Coroutine cancleBattleCoroutine;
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
                LoadResources();
                FindElement();
                ElementInit();
                isLoaded = true;
                IsShow = false;
            }
        }

        public override void LoadResources()
        {
            base.LoadResources();
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/matchingpanel.ab", "MatchingPanel.prefab"));
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            titleTxt = FindChild<Text>("bg/titleTxt");
            deckNameTxt = FindChild<Text>("bg/deckNameTxt");
            timeTxt = FindChild<Text>("bg/timeTxt");
            acceptBtn = FindChild<Button>("bg/acceptBtn");
            acceptTxt = FindChild<Text>("bg/acceptBtn/Text");
            refuseBtn = FindChild<Button>("bg/refuseBtn");
            refuseTxt = FindChild<Text>("bg/refuseBtn/Text");
        }

        public void ElementInit()
        {
            acceptBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                AcceptMatch();
            });
            refuseBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                RefuseMatch();
            });
        }

        /// <summary>
        /// A real opponent was found: show the panel and start the accept countdown.
        /// </summary>
        public void OpenAndSetData(StartMatchResultResponse res)
        {
            isAIMatch = false;
            ShowMatch(res, ChooseDeckControllerNew.Instance != null ? ChooseDeckControllerNew.Instance.UserCardGroupName : "");
        }

        /// <summary>
        /// The server gave an AI opponent (match type "9"); matchState is the hall's match mode.
        /// </summary>
        public void OpenAISetData(int matchState, string deckName, StartMatchResultResponse res)
        {
            isAIMatch = true;
            ShowMatch(res, deckName);
        }

        private void ShowMatch(StartMatchResultResponse res, string deckName)
        {
            startMatchResultRes = res;
            ismatching = true;
            IsShow = true;
            transform.SetAsLastSibling();
            deckNameTxt.text = deckName;
            acceptBtn.interactable = true;
            refuseBtn.interactable = true;
            StopCancleBattleCoroutine();
            cancleBattleCoroutine = StartCoroutine(CancleBattleCountDown());
        }

        private IEnumerator CancleBattleCountDown()
        {
            for (int i = acceptSeconds; i > 0; i--)
            {
                timeTxt.text = i.ToString();
                yield return new WaitForSeconds(1);
            }
            timeTxt.text = "0";
            cancleBattleCoroutine = null;
            RefuseMatch();
        }

        /// <summary>
        /// Stops the accept countdown, so the match is no longer refused when it runs out.
        /// </summary>
        public void StopCancleBattleCoroutine()
        {
            if (cancleBattleCoroutine != null)
            {
                StopCoroutine(cancleBattleCoroutine);
                cancleBattleCoroutine = null;
            }
        }

        private void AcceptMatch()
        {
            if (!ismatching)
            {
                return;
            }
            StopCancleBattleCoroutine();
            acceptBtn.interactable = false;
            refuseBtn.interactable = false;
            GameUIMgr.GetSingleController<LoadingController>().OpenView("");
            if (isAIMatch)
            {
                // The AI opponent's combat address comes with the GetArtificialIntelligence reply,
                // which the main hall listens to.
                MainNetController.Ins.SendMessage(ServiceEnum.GetArtificialIntelligenceHandler, new Message(), "");
            }
            else
            {
                UserReadyBattleRequest req = new UserReadyBattleRequest();
                req.Type = "1";
                req.MyUserName = UserInfoModel.Instance.userName;
                MainNetController.Ins.SendMessage("UserReadyBattleHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
        }

        private void RefuseMatch()
        {
            if (!ismatching)
            {
                return;
            }
            StopCancleBattleCoroutine();
            if (isAIMatch)
            {
                ismatching = false;
                if (LoginRegisterPanelControler.Instance != null)
                {
                    LoginRegisterPanelControler.Instance.CloseMatchPanel_My();
                }
                else
                {
                    CloseMatchPanel();
                }
            }
            else
            {
                // The server answers UserRefuseMatchBattleHandler to both players; this client's
                // answer closes the panel.
                UserReadyBattleRequest req = new UserReadyBattleRequest();
                req.Type = "0";
                req.MyUserName = UserInfoModel.Instance.userName;
                MainNetController.Ins.SendMessage("UserRefuseMatchBattleHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
        }

        /// <summary>
        /// Hides the panel and forgets the match.
        /// </summary>
        public void CloseMatchPanel()
        {
            StopCancleBattleCoroutine();
            ismatching = false;
            startMatchResultRes = null;
            IsShow = false;
        }

        public override void OnDestroyGO()
        {
            StopCancleBattleCoroutine();
            base.OnDestroyGO();
            DestoryGameObject();
            isLoaded = false;
        }
    }
}
