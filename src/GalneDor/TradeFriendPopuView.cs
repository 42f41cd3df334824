/*
 * Builds a trade-request popup from a prefab the first time it is enabled, then shows it only when
 * OpenPopuView is called with the asking friend. The static Instance points at the last enabled
 * copy. OnEnable runs LoadResources, FindElement and ElementInit in that order, because the
 * buttons must exist before listeners are added. Either button hides the popup before the answer
 * is sent, and OnDestroyGO clears isLoaded so that a later enable builds the popup again.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 交易请求弹窗: a friend asks to trade; agreeing or refusing answers through
    /// MainHallPanelController.SendDoTradeReq (1 agree, 0 refuse).
    /// </summary>
    public class TradeFriendPopuView : AView
    {
        public static TradeFriendPopuView Instance;

        public Text infoTxt;
        public Image headImg;
        public Button agreeBtn;
        public Button refuseBtn;

        private FriendData friendData;
        /// <summary>
        /// Guards the one-time build; without it, each enable would instantiate the prefab again
        /// and add duplicate listeners.
        /// </summary>
        private bool isLoaded;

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
            // The phone prefab is chosen by the config flag. Both prefabs must contain the popuBg
            // child paths that FindElement reads.
            string prefab = GameStaticData.configvo.isPhoneShow ? "TradeFriendPopuBg_phone.prefab" : "TradeFriendPopuBg.prefab";
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", prefab));
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            infoTxt = FindChild<Text>("popuBg/infoTxt");
            headImg = FindChild<Image>("popuBg/headImg");
            agreeBtn = FindChild<Button>("popuBg/agreeBtn");
            refuseBtn = FindChild<Button>("popuBg/refuseBtn");
        }

        public void ElementInit()
        {
            agreeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                IsShow = false;
                MainHallPanelController.Instance.SendDoTradeReq(1);
            });
            refuseBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                IsShow = false;
                MainHallPanelController.Instance.SendDoTradeReq(0);
            });
        }

        /// <summary>
        /// Shows the request of the friend who asked.
        /// </summary>
        public void OpenPopuView(FriendData data)
        {
            friendData = data;
            IsShow = true;
            // Moved to the last sibling so the popup draws above the other panels under the same
            // parent.
            transform.SetAsLastSibling();
            infoTxt.text = data.NickName;
            string head = data.headPicture;
            // A head id that is not numeric, or is shorter than six characters, is replaced by the
            // fixed default, so the sprite load always gets a numeric name.
            if (!PublicMethodUtils.Instance.IsIntgerger(head) || head.Length < 6)
            {
                head = "100080";
            }
            headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", head + ".png");
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
            isLoaded = false;
        }
    }
}
