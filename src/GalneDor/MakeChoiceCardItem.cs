/*
 * Runs one card tile in a card chooser. It shows the card art, a type label, an owned/limit count
 * and an optional flash effect, and turns pointer input on the art into four callbacks. A first
 * press on an unselected tile calls the clean callback and fades in the highlight. A hold longer
 * than durationThreshold calls the detail callback, leaving the art calls the close callback, and
 * a further tap after selection calls the click callback. ClickNum carries the selection between
 * these handlers and M_Update. SetCardBaseData and CardDataUpdate clear the previous card's
 * effects before drawing a new one.
 */
using DG.Tweening;
using TMPro;
using Zero;
using BrinoVex;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using UnityEngine.EventSystems;

namespace GalneDor
{
    public class MakeChoiceCardItem : AView
    {
        /// <summary>
        /// Wrapper around the child named NewCardItem; its img_icon receives all pointer input and
        /// is the parent of any flash effect prefab.
        /// </summary>
        public NewCardItem cardItem;

        private RectTransform rectTran;
        private CanvasGroup groupCanvas;
        public TextMeshProUGUI numTxt;
        public GameObject clickPhoneGo;
        public Image clickImg;
        public TextMeshProUGUI cardTypeTxt;

        public UIEventListener eventListener;
        private GameObject flashGo;
        public Vector2 CardAnchorPos;
        private Sequence quenceAni;
        private Sequence quence;
        private Sequence enterQuence;

        public Lorlania.CardProperty cardData;
        public int haveCardNum;
        public Lorlania.Card showCard;
        public bool showFlash;

        private bool isPointerDown = false;     // 是否按下
        private bool longPressTriggered = false; // 长按事件是否被触发
        /// <summary>
        /// Time.time at the last press; M_Update compares it with durationThreshold.
        /// </summary>
        private float timePressStarted;
        /// <summary>
        /// The hold must be strictly longer than this: with 0.2, a press at 10.0 fires on the first
        /// update after 10.2.
        /// </summary>
        public float durationThreshold = 0.2f; // 触发长按of时间
        /// <summary>
        /// Counts releases since the last reset. At 0 the tile is unselected, so the next press
        /// selects it, and above 1 a click moves the card. It is reset by a long press, by
        /// SetClickPhoneState(false) and by every card setup.
        /// </summary>
        public int ClickNum = 0;

        /// <summary>
        /// Called on the first press of an unselected tile, before its highlight is shown.
        /// </summary>
        public System.Action<Card, bool> cleanAc;
        /// <summary>
        /// Called once per hold, when the hold passes durationThreshold.
        /// </summary>
        public System.Action<Card, bool> detailAc;
        /// <summary>
        /// Called when the pointer leaves the art.
        /// </summary>
        public System.Action closeDetailAc;

        /// <summary>
        /// Called by clicks once ClickNum exceeds 1.
        /// </summary>
        public System.Action<Card, bool> ClickAc;
        private Sequence clickAni;

        protected virtual void InitData()
        {

        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        /// <summary>
        /// Runs each time the object is enabled, so lookup and listener setup repeat every time.
        /// FindElement must come first, because AddEventListener reads cardItem.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }

        /// <summary>
        /// Looks up parts by fixed child paths, rebuilds the NewCardItem wrapper on each call and
        /// restores full opacity.
        /// </summary>
        public void FindElement()
        {
            rectTran = this.gameObject.GetComponent<RectTransform>();
            groupCanvas = this.gameObject.GetComponent<CanvasGroup>();
            cardItem = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
            numTxt = FindChild<TextMeshProUGUI>("numbg/Text");
            clickPhoneGo = FindChild("clickphone");
            clickImg = FindChild<Image>("clickphone");
            cardTypeTxt = FindChild<TextMeshProUGUI>("cardtype");
            groupCanvas.alpha = 1;

        }

        /// <summary>
        /// Clears any unfinished press, so a tile disabled mid-hold cannot fire a long press after
        /// it is enabled again.
        /// </summary>
        public virtual void ElementInit()
        {
            this.isPointerDown = false;
            this.longPressTriggered = false;
            this.IsNeedUpdate = false;
            ClickNum = 0;
            AddEventListener();
        }

        

        public void AddEventListener()
        {
            // Destroys every UIEventListener already on the art before adding a fresh one, so
            // handlers registered on an earlier enable are not kept alongside the new ones.
            var oldGoEvents = cardItem.img_icon.gameObject.GetComponents<UIEventListener>();
            if (oldGoEvents.Length > 0)
            {
                for (int i = oldGoEvents.Length - 1; i >= 0; i--)
                    GameObject.Destroy(oldGoEvents[i]);
            }

            eventListener = cardItem.img_icon.gameObject.AddComponent<UIEventListener>();
            eventListener.onPointerDown += phonePointDown;
            eventListener.onPointerUp += phonePointUp;
            eventListener.onPointerExit += OnMouseExit;
            eventListener.onClick += phonePointClick;
        }

        /// <summary>
        /// Starts timing a possible long press and, when ClickNum is 0, selects this tile. cleanAc
        /// runs first because the chooser's handler turns off every tile's highlight and resets
        /// every ClickNum, this tile's included. Calling SetClickPhoneState(true) afterwards keeps
        /// this tile lit. A press on an already selected tile skips both steps.
        /// </summary>
        public void phonePointDown(PointerEventData eventData)
        {
            IsNeedUpdate = true;
            this.timePressStarted = Time.time;
            isPointerDown = true;

            longPressTriggered = false;

            if (ClickNum == 0)
            {
                cleanAc?.Invoke(this.showCard, this.showFlash);
                SetClickPhoneState(true);
            }
        }

        /// <summary>
        /// Counts the release: the selecting tap takes ClickNum from 0 to 1, and each later tap
        /// raises it further.
        /// </summary>
        public void phonePointUp(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            ClickNum += 1;
        }

        /// <summary>
        /// Ends the press so no long press can fire, and closes any detail view. ClickNum is kept,
        /// so the selection survives.
        /// </summary>
        public void OnMouseExit(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            closeDetailAc?.Invoke();
        }

        public void phonePointClick(PointerEventData eventData)
        {
            // Requires two releases: the selecting press plus one more tap. A long press resets
            // ClickNum to 0, so the release that ends a hold does not move a card.
            if (ClickNum > 1)
            {
                ClickAc?.Invoke(this.showCard, this.showFlash);
            }

        }

        /// <summary>
        /// Example: a press at 10.0 and an update at 10.25 give 0.25 &gt; 0.2, so the detail opens
        /// and ClickNum becomes 0. The release raises it to 1, so the next tap reaches 2 and moves
        /// the card without reselecting it.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            // 如果按下并且长按事件还没有触发
            if (isPointerDown && !longPressTriggered)
            {
                if ((Time.time - this.timePressStarted > durationThreshold))
                {
                    // longPressTriggered stops repeats for this hold; a new press clears it.
                    IsNeedUpdate = false;
                    longPressTriggered = true;
                    ClickNum = 0;
                    detailAc?.Invoke(this.showCard, this.showFlash);
                }
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public int GetCardNum()
        {
            return haveCardNum;
        }

        public bool GetCardFlash()
        {
            return showFlash;
        }

        /// <summary>
        /// Subtracts num from the shown count and redraws the label: with 3 owned and num 1 the
        /// label reads 2/NumLimit. The chooser calls this only when the count exceeds num;
        /// otherwise it hides the tile.
        /// </summary>
        public void SetCardChangeNum(int num)
        {
            this.haveCardNum -= num;
            SetCardNum();
        }

        #region -----------------------外部调用-----------------------
        //卡牌改变
        public void CardDataUpdate(Lorlania.Card card, int num, bool isFlash = false)
        {
            // Replaces the card and count but keeps the callbacks set by SetCardBaseData.
            // InitCardData runs first, so the previous card's effects are removed before
            // SetCardData may add new ones.
            InitCardData();
            this.showCard = card;
            this.showFlash = isFlash;
            this.haveCardNum = num;
            SetCardData();
        }

        //卡牌设置
        public void SetCardBaseData(Lorlania.Card card, int num, bool isFlash, System.Action<Lorlania.Card, bool> ac1, System.Action closeAc, System.Action<Lorlania.Card, bool> ac2, System.Action<Lorlania.Card, bool> ac3)
        {
            // Maps ac1 to the long-press detail, closeAc to pointer exit, ac2 to the first press
            // and ac3 to further taps, then draws the card the same way CardDataUpdate does.
            InitCardData();
            this.detailAc = ac1;
            this.closeDetailAc = closeAc;
            this.cleanAc = ac2;
            this.ClickAc = ac3;
            this.showCard = card;
            this.showFlash = isFlash;
            this.haveCardNum = num;
            SetCardData();
        }

        #endregion

        /// <summary>
        /// Resets the selection and looks up static card properties by Cpid. cardData is assigned
        /// before SetCardNum, which reads its NumLimit.
        /// </summary>
        public void SetCardData()
        {
            ClickNum = 0;
            this.cardData = GameStaticData.GetCardProperty(showCard.Cpid);
            cardItem.SetCardBaseData(this.cardData, this.showCard.Icon);

            // A Type other than 1 uses word 460; Type 1 uses 447 when flash and 459 otherwise.
            // int.Parse throws if Type is not numeric.
            if (int.Parse(this.showCard.Type) != 1)
            {
                this.cardTypeTxt.text = GameStaticData.GetWordValue(460);
            }
            else
            {
                if (this.showFlash)
                {
                    this.cardTypeTxt.text = GameStaticData.GetWordValue(447);
                }
                else
                {
                    this.cardTypeTxt.text = GameStaticData.GetWordValue(459);
                }

            }
            SetCardNum();
            // Only flash tiles add an effect; plain tiles rely on InitCardData having removed
            // earlier ones.
            if (this.showFlash)
            {
                SetCardFlash();
            }
        }

        /// <summary>
        /// Destroys every child of the art, where SetCardFlash puts effect prefabs, and clears the
        /// material set for type "2" effects, so a reused tile keeps nothing from its previous
        /// card. Unity defers Destroy, so the children disappear only after the current frame.
        /// </summary>
        public void InitCardData()
        {
            ClickNum = 0;
            //移除之前使用的特效
            for (int i = cardItem.img_icon.transform.childCount - 1; i >= 0; i--)
            {
                GameObject.Destroy(cardItem.img_icon.transform.GetChild(i).gameObject);
            }

            this.flashGo = null;
            cardItem.img_icon.material = null;
        }

        /// <summary>
        /// Flashplatingtype "1" adds a prefab from flashcard.ab, named by Flashplatingicon, as a
        /// child of the art. "2" swaps the art's material. Any other value adds nothing.
        /// </summary>
        public void SetCardFlash()
        {
            if (this.showCard.Flashplatingtype == "1")
            {
                GameObject _ob = ResMgr.Ins.Load<GameObject>("flashcard.ab", this.showCard.Flashplatingicon);
                this.flashGo = GameObject.Instantiate<GameObject>(_ob);
                // Assigning transform.parent keeps the world placement, so the prefab's own local
                // position and scale are copied back afterwards.
                this.flashGo.transform.parent = cardItem.img_icon.transform;
                this.flashGo.transform.localPosition = _ob.transform.localPosition;
                this.flashGo.transform.localScale = _ob.transform.localScale;
            }
            else if (this.showCard.Flashplatingtype == "2")
            {
                cardItem.img_icon.material = ResMgr.Ins.Load<Material>("ui_art/resolvecard/flashcardeffect.ab", "GreatCard.mat");
            }

            //改变特效图层（Sorting Layer）与层级（Order in Layer）
            if (flashGo != null)
            {
                // Only a prefab effect has renderers to adjust; a type "2" material leaves flashGo
                // null. Each renderer is moved to the UI sorting layer with a fixed order.
                Renderer[] renderList = flashGo.GetComponentsInChildren<Renderer>();
                foreach (Renderer render in renderList)
                {
                    render.sortingLayerName = "UI";
                    render.sortingOrder = 92;
                }
            }
        }


        /// <summary>
        /// Kills any running highlight tween without completing it, so the deactivate callback of
        /// an earlier fade-out cannot hide a highlight that is being shown now. Showing fades in
        /// from alpha 0 over 0.2 s. Hiding always resets ClickNum, then fades out and deactivates
        /// only if the highlight is active; otherwise the new sequence is left unplayed.
        /// </summary>
        public void SetClickPhoneState(bool isClick)
        {
            if (clickAni != null)
            {
                clickAni.Kill(false);
            }
            clickAni = DOTween.Sequence();
            if (isClick)
            {
                this.clickPhoneGo.SetActive(true);
                this.clickImg.color = new Color(this.clickImg.color.r, this.clickImg.color.g, this.clickImg.color.b, 0);
                clickAni.Join(this.clickImg.DOFade(1, 0.2f).SetEase(Ease.InOutQuart));
                clickAni.Play();
            }
            else
            {
                InitClickNumOfPhone();
                if (this.clickPhoneGo.activeSelf)
                {
                    clickAni.Join(this.clickImg.DOFade(0, 0.2f).SetEase(Ease.OutQuart));
                    clickAni.AppendCallback(() =>
                    {
                        this.clickPhoneGo.SetActive(false);
                    });
                    clickAni.Play();
                }
            }
        }
        public void InitClickNumOfPhone()
        {
            ClickNum = 0;
        }

        /// <summary>
        /// When isGray is true, disables the icon button and, once AddEventListener has created it,
        /// the pointer listener, so the tile ignores presses. cardItem receives the opposite flag.
        /// </summary>
        public void SetCardCanvas(bool isGray)
        {
            if (isGray)
            {
                cardItem.iconBtn.enabled = false;
                if (eventListener != null)
                {
                    eventListener.enabled = false;
                }
            }
            else
            {
                cardItem.iconBtn.enabled = true;
                if (eventListener != null)
                {
                    eventListener.enabled = true;
                }
            }
            cardItem.SetCardState(!isGray);
        }

        /// <summary>
        /// Shows the count background (the parent of numTxt) and writes owned/limit, for example
        /// 2/3.
        /// </summary>
        public void SetCardNum()
        {
            numTxt.transform.parent.gameObject.SetActive(true);
            numTxt.text = this.haveCardNum + "/" + cardData.NumLimit;
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }

        /// <summary>
        /// Encodes index and value into the object name as index_value; setName(4, 2f) gives "4_2",
        /// which getPosID can split again.
        /// </summary>
        public void setName(int _index, float _value)
        {
            this.transform.name = _index + "_" + _value;
        }

        /// <summary>
        /// Splits on '_' and parses the part at _pos: "4_2" with pos 0 gives 4, and with pos 2
        /// gives -1 because there is no third part.
        /// </summary>
        public int getPosID(string _str, int _pos)
        {
            string[] _sList = _str.Split('_');
            if (_sList.Length > _pos)
            {
                return int.Parse(_sList[_pos]);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Clones _item under _parent and resets local rotation, position and scale, so the copy
        /// sits at the parent's origin at unit size.
        /// </summary>
        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            var _go = GameObject.Instantiate(_item, _parent);
            _go.transform.localEulerAngles = Vector3.zero;
            _go.transform.localPosition = Vector3.zero;
            _go.transform.localScale = Vector3.one;
            return _go;
        }
    }
}
