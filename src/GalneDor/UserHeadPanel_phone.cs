/*
 * Builds and runs an avatar-choosing panel. OnInit looks up the child elements by path and then
 * wires the confirm and cancel buttons. SetUserHeadData rebuilds one row per owned head from a
 * server response, and each row's toggle updates headIndex and the large preview through
 * SetCardBackData. Confirm resolves headIndex to an icon and passes it to headAc, while cancel
 * passes an empty string. The show and hide animations share two DOTween sequences, and starting
 * either one kills both first.
 */
namespace GalneDor
{
    using System;
    using DG.Tweening;
    using Google.Protobuf.Collections;
    using Lorlania;
    using UnityEngine;
    using UnityEngine.UI;
    using Zero;
    using BrinoVex;

    /// <summary>
    /// Avatar picker panel: a list of owned head icons with toggles, a large preview of the
    /// highlighted icon, and slide-in/fade-out animations. Element lookup and listener wiring run
    /// once, at set-up.
    /// </summary>
    public class UserHeadPanel_phone : AView
    {
        public CanvasGroup thisCanvas;
        public RectTransform headBgRect;
        public RectTransform headScrollRect;
        public Vector2 headBgRectVec;
        public Vector2 headScrollRectVec;
        public Button sureBtn;
        public Button cancelBtn;
        public GameObject headContentGo;
        public GameObject headItem;
        /// <summary>
        /// Replaced wholesale by the response list in SetUserHeadData; the initial empty list only
        /// covers the time before that call.
        /// </summary>
        public RepeatedField<TUserheadPack> headList = new RepeatedField<TUserheadPack>();
        public Text sureBtnTxt;
        public Text cancelBtnTxt;
        public RectTransform cardbackPanelRect;
        public Image type_img;
        public Text titleTxt;
        public Text explainTxt;
        public Vector3 cardbackPanelVec;
        /// <summary>
        /// Receives the confirmed icon name from the confirm button, or an empty string from
        /// CloseHeadPanel.
        /// </summary>
        public Action<string> headAc;
        /// <summary>
        /// Called with a row's icon every time that row's toggle turns on, before anything is
        /// confirmed.
        /// </summary>
        public Action<string> SynheadAc;
        public Action closeAc;
        /// <summary>
        /// Holds the selected prop id, which is the key into propItemConfigDic, and not a row
        /// position; 0 means nothing is selected.
        /// </summary>
        public int headIndex;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        /// <summary>
        /// FindElement must run before ElementInit, because ElementInit reads the rects and texts
        /// that FindElement assigns.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            this.FindElement();
            this.ElementInit();
        }

        public void FindElement()
        {
            // The show animation resets this group's alpha to 1 and the hide animation fades it to
            // 0; neither changes raycast blocking.
            this.thisCanvas = base.gameObject.GetComponent<CanvasGroup>();
            this.sureBtn = base.FindChild<Button>("headBg/sureBtn");
            this.cancelBtn = base.FindChild<Button>("headBg/cancelBtn");
            this.headContentGo = base.FindChild("Scroll View/Viewport/Content");
            // The template row sits under headBg rather than under Content, so ClearHeads never
            // destroys it and it can be cloned on every rebuild.
            this.headItem = base.FindChild("headBg/headItem");
            this.sureBtnTxt = base.FindChild<Text>("headBg/sureBtn/Text");
            this.cancelBtnTxt = base.FindChild<Text>("headBg/cancelBtn/Text");
            this.cardbackPanelRect = base.FindChild("cardbackPanel").GetComponent<RectTransform>();
            this.type_img = base.FindChild<Image>("cardbackPanel/type_img");
            this.titleTxt = base.FindChild<Text>("cardbackPanel/Image/title");
            this.explainTxt = base.FindChild<Text>("cardbackPanel/explainTxt");
            this.headBgRect = base.FindChild<RectTransform>("headBg");
            this.headScrollRect = base.FindChild<RectTransform>("Scroll View");
        }

        public void ElementInit()
        {
            // These resting positions are captured once, at set-up. The show animation offsets
            // from them and tweens back to them, so they must be read before any animation has
            // moved the rects.
            this.headBgRectVec = new Vector2(this.headBgRect.anchoredPosition.x, this.headBgRect.anchoredPosition.y);
            this.headScrollRectVec = new Vector2(this.headScrollRect.anchoredPosition.x, this.headScrollRect.anchoredPosition.y);
            this.cardbackPanelVec = new Vector3(this.cardbackPanelRect.anchoredPosition3D.x, this.cardbackPanelRect.anchoredPosition3D.y, this.cardbackPanelRect.anchoredPosition3D.z);
            this.sureBtnTxt.text = GameStaticData.GetWordValue(16);
            this.cancelBtnTxt.text = GameStaticData.GetWordValue(15);
            this.titleTxt.text = GameStaticData.GetWordValue(0x57);
            this.explainTxt.text = GameStaticData.GetWordValue(0x5b);
            // With no selection (headIndex 0), confirm still plays the sound, starts the fade and
            // fires closeAc, but headAc is not called.
            this.sureBtn.onClick.AddListener(delegate {
                if ((this.headAc != null) && (this.headIndex != 0))
                {
                    PropItemConfig config = GameStaticData.propItemConfigDic[this.headIndex];
                    Debug.Log("The Click Choice Head  index is:  " + this.headIndex + "  The head id is:  " + config.icon);
                    this.headAc(config.icon);
                }
                AudioDeviceData.PalyAudioEffect("1", "3");
                this.StartHideHeadAni();
                if (this.closeAc != null)
                {
                    this.closeAc();
                }
            });
            // Cancel reports through CloseHeadPanel, so headAc receives an empty string instead of
            // an icon.
            this.cancelBtn.onClick.AddListener(delegate {
                AudioDeviceData.PalyAudioEffect("1", "3");
                this.CloseHeadPanel();
                if (this.closeAc != null)
                {
                    this.closeAc();
                }
            });
        }

        /// <summary>
        /// Passes an empty string to headAc in place of an icon, then starts the same fade-out that
        /// confirm uses.
        /// </summary>
        public void CloseHeadPanel()
        {
            this.headAc("");
            this.StartHideHeadAni();
        }

        /// <summary>
        /// Removes the old rows, clears the selection and previews the current profile picture
        /// before building the new rows. Each Headid must parse as an int and be present in
        /// propItemConfigDic, or int.Parse or the dictionary lookup throws.
        /// </summary>
        public void SetUserHeadData(GetUserHeadPackRes userheadRes)
        {
            this.headList = userheadRes.List;
            this.ClearHeads();
            this.headIndex = 0;
            this.SetCardBackData(UserInfoModel.Instance.headPicture);
            for (int i = 0; i < this.headList.Count; i++)
            {
                // The row prefab's child order is fixed: child 0 holds the Toggle, child 2 is the
                // icon frame with its Image at child 0, and child 3 is the title Text.
                GameObject headItemClone = UnityEngine.Object.Instantiate<GameObject>(this.headItem);
                headItemClone.SetActive(true);
                // SetParent keeps the world transform here, so the scale is reset to one right
                // after it.
                headItemClone.transform.SetParent(this.headContentGo.transform);
                Transform child = headItemClone.transform.GetChild(2);
                headItemClone.transform.localScale = Vector3.one;
                child.gameObject.SetActive(true);
                int headId = int.Parse(this.headList[i].Headid);
                PropItemConfig config = GameStaticData.propItemConfigDic[headId];
                Text title = headItemClone.transform.GetChild(3).GetComponent<Text>();
                // Unselected rows use #9B8662 and the selected row uses #c8c693; when the language
                // is EN the English title is shown.
                title.text = (GameStaticData.language != LanguageENUM.EN) ? ("<color=#9B8662>" + GameStaticData.GetPropItem(config.id).Title + "</color>") : ("<color=#9B8662>" + GameStaticData.GetPropItem(config.id).TitleEN + "</color>");
                GameStaticData.GetCardIconCversion(config.icon);
                // The small row icon comes from the headcardcoin bundle and the large preview from
                // headbigcoin; both are keyed by config.icon plus ".png".
                child.GetChild(0).GetComponent<Image>().sprite = ResMgr.Ins.Load<Sprite>("ui_art/headcardcoin.ab", config.icon + ".png");
                Toggle toggle = headItemClone.transform.GetChild(0).GetComponent<Toggle>();
                toggle.isOn = false;
                // The row whose icon matches the current profile picture becomes the preselected
                // one. If no row matches, headIndex stays 0 until a row is picked.
                if (config.icon.Equals(UserInfoModel.Instance.headPicture))
                {
                    this.headIndex = headId;
                    toggle.isOn = true;
                    title.text = (GameStaticData.language != LanguageENUM.EN) ? ("<color=#c8c693>" + GameStaticData.GetPropItem(config.id).Title + "</color>") : ("<color=#c8c693>" + GameStaticData.GetPropItem(config.id).TitleEN + "</color>");
                }
                // headId and title are per-iteration locals, so each closure captures its own row's
                // id and label.
                toggle.onValueChanged.AddListener(delegate (bool b) {
                    // The preselection set earlier changes isOn before this listener is attached,
                    // so it plays no sound and does not call SynheadAc. Turning a toggle off only
                    // recolours its title.
                    if (b)
                    {
                        AudioDeviceData.PalyAudioEffect("1", "3");
                        this.headIndex = headId;
                        title.text = (GameStaticData.language != LanguageENUM.EN) ? ("<color=#c8c693>" + GameStaticData.GetPropItem(config.id).Title + "</color>") : ("<color=#c8c693>" + GameStaticData.GetPropItem(config.id).TitleEN + "</color>");
                        if (this.SynheadAc != null)
                        {
                            this.SynheadAc(config.icon);
                        }
                        this.SetCardBackData(config.icon);
                    }
                    else
                    {
                        title.text = (GameStaticData.language != LanguageENUM.EN) ? ("<color=#9B8662>" + GameStaticData.GetPropItem(config.id).Title + "</color>") : ("<color=#9B8662>" + GameStaticData.GetPropItem(config.id).TitleEN + "</color>");
                    }
                });
            }
        }

        public void SetCardBackData(string itemicon)
        {
            // For example, an icon name "h01" loads the sprite "h01.png" from the headbigcoin
            // bundle.
            string path = itemicon + ".png";
            this.type_img.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", path);
        }

        public void ClearHeads()
        {
            // Walks the children backwards. Destroy takes effect at the end of the frame, so the
            // old rows are still children while new rows are added in the same call.
            for (int i = this.headContentGo.transform.childCount - 1; i >= 0; i--)
            {
                UnityEngine.Object.Destroy(this.headContentGo.transform.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// Places headBg 1100 units to the right, the scroll view 1200 units to the right and the
        /// card panel 1080 units up, then tweens all three back to their captured positions
        /// together over 0.4s. For example, a headBgRectVec.x of -200 starts at 900. IsShow turns
        /// true at once, not when the animation ends.
        /// </summary>
        public void StartShowHeadAni()
        {
            if (this.quenceShowAni != null)
            {
                this.quenceShowAni.Kill(false);
            }
            if (this.quenceHideAni != null)
            {
                this.quenceHideAni.Kill(false);
            }
            this.quenceShowAni = DOTween.Sequence();
            this.thisCanvas.alpha = 1f;
            this.headBgRect.anchoredPosition = new Vector2(this.headBgRectVec.x + 1100f, this.headBgRectVec.y);
            this.headScrollRect.anchoredPosition = new Vector2(this.headScrollRectVec.x + 1200f, this.headScrollRectVec.y);
            // anchoredPosition is a Vector2, so the z of this Vector3 is dropped; only the y tween
            // below uses the stored z.
            this.cardbackPanelRect.anchoredPosition = new Vector3(this.cardbackPanelVec.x, this.cardbackPanelVec.y + 1080f, this.cardbackPanelVec.z);
            base.IsShow = true;
            this.quenceShowAni.Join(this.cardbackPanelRect.DOAnchorPos3DY(this.cardbackPanelVec.y, 0.4f, false));
            this.quenceShowAni.Join(this.headBgRect.DOAnchorPosX(this.headBgRectVec.x, 0.4f, false));
            this.quenceShowAni.Join(this.headScrollRect.DOAnchorPosX(this.headScrollRectVec.x, 0.4f, false));
            this.quenceShowAni.Play<Sequence>();
        }

        /// <summary>
        /// Only fades the alpha, over 0.3s, and leaves every position where it is. IsShow turns
        /// false in the callback that runs after the fade, and Kill(false) skips that callback, so
        /// a show started mid-fade leaves IsShow true.
        /// </summary>
        public void StartHideHeadAni()
        {
            float num = 0.3f;
            if (this.quenceShowAni != null)
            {
                this.quenceShowAni.Kill(false);
            }
            if (this.quenceHideAni != null)
            {
                this.quenceHideAni.Kill(false);
            }
            this.quenceHideAni = DOTween.Sequence();
            this.quenceHideAni.Join(this.thisCanvas.DOFade(0f, num));
            this.quenceHideAni.AppendCallback(delegate {
                base.IsShow = false;
            });
            this.quenceHideAni.Play<Sequence>();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }
}
