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
    /// Result list after a card pack is opened (phone layout): one row per card drawn, with its
    /// count. Closing it hands any reward notice that arrived meanwhile to the reward panel.
    /// </summary>
    public class ResultCardsPanelControllerMobile : AView
    {
        public static ResultCardsPanelControllerMobile Instance;

        /// <summary> True while a pack opening is being shown; rewards wait until it closes. </summary>
        public bool isOpenPack;
        public bool isGiftPack;
        public RewardReceivePanelControler rewardReceivePanelControler;
        public SendRewardNotifyRes notifyRes;

        public CanvasGroup bgCanvas;
        public GameObject content;
        public GameObject cardItemGo;
        public Button closeBtn;
        public Text titleTxt;

        private List<GameObject> itemList = new List<GameObject>();
        private Sequence quenceShowAni;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            FindElement();
            ElementInit();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

        public void FindElement()
        {
            bgCanvas = AudoGetComponent<CanvasGroup>();
            content = FindChild("Scroll View/Viewport/Content");
            cardItemGo = FindChild("cardItem");
            closeBtn = FindChild<Button>("closeBtn");
            titleTxt = FindChild<Text>("titleTxt");
            cardItemGo.SetActive(false);
        }

        public void ElementInit()
        {
            closeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                CloseView();
            });
        }

        /// <summary>
        /// Fills one row per drawn card (an entry with Cid 0 stands for the diamond cards).
        /// </summary>
        public void SetCardData(List<OpenPackResult> results)
        {
            foreach (var go in itemList)
            {
                GameObject.Destroy(go);
            }
            itemList.Clear();
            if (results == null)
            {
                return;
            }
            foreach (var result in results)
            {
                if (result.Num == 0)
                {
                    continue;
                }
                GameObject go = GameObject.Instantiate(cardItemGo, content.transform);
                go.SetActive(true);
                string cardName = "";
                if (result.Cid != 0)
                {
                    Card card = GameStaticData.GetCardBase((int)result.Cid);
                    if (card != null)
                    {
                        CardProperty property = GameStaticData.GetCardProperty(card.Cpid);
                        cardName = property != null ? property.Name : card.Id.ToString();
                    }
                }
                go.transform.Find("nameTxt").GetComponent<Text>().text = cardName;
                go.transform.Find("numTxt").GetComponent<Text>().text = "x" + result.Num;
                itemList.Add(go);
            }
        }

        /// <summary>
        /// Fades the list in once the opening animation is over.
        /// </summary>
        public void StartShowView()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            IsShow = true;
            bgCanvas.alpha = 0;
            quenceShowAni = DOTween.Sequence();
            quenceShowAni.Append(bgCanvas.DOFade(1, 0.3f));
            quenceShowAni.Play();
        }

        public void CloseView()
        {
            IsShow = false;
            isOpenPack = false;
            isGiftPack = false;
            // A reward notice that came in during the opening is shown now.
            if (rewardReceivePanelControler != null && notifyRes != null)
            {
                RewardReceivePanelControler reward = rewardReceivePanelControler;
                SendRewardNotifyRes res = notifyRes;
                rewardReceivePanelControler = null;
                notifyRes = null;
                if (reward.IsShow)
                {
                    reward.UpdataRewardData(res);
                }
                else
                {
                    reward.SetRewardData(res);
                }
            }
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
        }
    }
}
