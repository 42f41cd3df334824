/*
 * Shows a card's detail panel: a card item plus a scrolling list of trait rows, faded in and out
 * with DOTween. OnInit looks up the child elements and resets state. SetCardProData then fills the
 * card item, clears the old rows, builds new ones from the card's property fields and fades the
 * panel in. Each row is a clone of a template whose child slots hold a hidden element, a
 * background sprite, a name and a description, and the name and description come from static
 * ability data in the current language. A separate pair of methods adds or removes a flash effect
 * on the card icon, either as a prefab or as a material.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class ShowCardDetailView : AView
    {
        public CanvasGroup cardDetailCanvas;
        public NewCardItem cardDetailItem;
        public ScrollRect effScroll;
        public GameObject effContent;
        public GameObject effItemGo;

        public Card thisCard;
        public CardProperty cardProp;
        public string iconName;

        GameObject flashGo;

        Sequence detailShowAni;
        Sequence detailHideAni;

        protected override void OnEnable()
        {
            base.OnEnable();
        }

        public override void LoadResources()
        {
            base.LoadResources();
        }

        public void FindElement() {

            cardDetailCanvas = gameObject.GetComponent<CanvasGroup>();
            // Built from the existing child named NewCardItem, while effItem is the template
            // cloned for every trait row.
            cardDetailItem = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
            effScroll = this.FindChild<ScrollRect>("Scroll View");
            effContent = FindChild("Scroll View/Viewport/Content");
            effItemGo = FindChild("effItem");
        }

        public void ElementInit() {
            // 1 is the top of a vertical scroll, so the list opens at its first row.
            effScroll.verticalNormalizedPosition = 1f;
            IsShow = false;
        }

        //是否特殊闪卡
        public void SetCardIsFlash(Card card, bool isFlash) {
            // The card is kept even when isFlash is false, because the public SetCardFlash reads
            // thisCard.
            thisCard = card;
            if (isFlash) {
                SetCardFlash();
            }
        }


        public void ClearFlash()
        {
            // Walks from the last child down and removes everything under the icon, including a
            // prefab added by SetCardFlash. Clearing the material also undoes the type "2" effect.
            for (int i = cardDetailItem.img_icon.transform.childCount - 1; i >= 0; i--)
            {
                Object.Destroy(cardDetailItem.img_icon.transform.GetChild(i).gameObject);
            }

            flashGo = null;
            cardDetailItem.img_icon.material = null;
        }

        public void SetCardFlash()
        {

            if (thisCard.Flashplatingtype == "1")
            {

                var go = ResMgr.Ins.Load<GameObject>("flashcard.ab", thisCard.Flashplatingicon);
                flashGo = GameObject.Instantiate(go);

                // Setting transform.parent keeps the world position, so the local position and
                // scale are then copied from the prefab to place the effect relative to the icon.
                flashGo.transform.parent = cardDetailItem.img_icon.transform;
                flashGo.transform.localPosition = go.transform.localPosition;
                flashGo.transform.localScale = go.transform.localScale;
            }
            else if (thisCard.Flashplatingtype == "2")
            {
                cardDetailItem.img_icon.material = ResMgr.Ins.Load<Material>("ui_art/resolvecard/flashcardeffect.ab", "GreatCard.mat");
            }

            // Moves every renderer in the effect to the UI sorting layer at order 101, so its draw
            // order is set against the UI rather than left at the renderers' own settings.
            if (flashGo != null)
            {
                Renderer[] renderers = flashGo.GetComponentsInChildren<Renderer>();

                foreach (Renderer r in renderers)
                {
                    r.sortingLayerName = "UI";
                    r.sortingOrder = 101;
                }
            }
        }


        public void SetCardProData(CardProperty cardData, string iconName) {
            cardProp = cardData;
            this.iconName = iconName;
            // Order matters here: the card item is filled first because the promotion row reads
            // its GetPromotionData. Old rows are destroyed before new ones are built, and the
            // fade-in runs last.
            cardDetailItem.SetCardBaseData(cardData, iconName);
            cardDetailItem.SetEffShowWholeOrPart(true);
            DestoryXieDai();
            SetCardXieDai();
            DetailShowAni();
        }

        public void DestoryXieDai() {
            // Starts at childCount and reads index i - 1, so every row under the content is
            // destroyed. Destroy is deferred to the end of the frame, so the old rows are still
            // present while SetCardXieDai adds the new ones after them.
            for (int i = effContent.transform.childCount; i > 0; i--)
            {
                GameObject.Destroy(effContent.transform.GetChild(i - 1).gameObject);
            }
        }

        /// <summary>
        /// Appends rows in a fixed order, each a clone of effItemGo under effContent. In every row
        /// child 1 is hidden, child 2 holds the background sprite, and children 4 and 5 get the
        /// name and the description. Type1 must be non-null, and Type2 too when Type1 is "1",
        /// because Equals is called on them. For example, Type1 "1", Type2 "1", NumLimit 0 and no
        /// other fields give two rows: tag 13 here and tag 16 below.
        /// </summary>
        public void SetCardXieDai() {
            if (cardProp.Type1.Equals("1"))
            {
                var a = GameObject.Instantiate(effItemGo, effContent.transform);
                a.SetActive(true);
                a.transform.localScale = Vector3.one;
                a.transform.GetChild(1).gameObject.SetActive(false);
                var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                img_bg.gameObject.SetActive(true);
                // Type2 "1" or "2" picks the first background and tag 13. Any other value, such as
                // "3", picks the second background and tag 14.
                if (cardProp.Type2.Equals("1")|| cardProp.Type2.Equals("2"))
                {
                    img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_01.png");
                    var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                    var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                    GetTraitExpName(13, img_name, img_detail);
                }
                else
                {
                    img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_02.png");
                    var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                    var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                    GetTraitExpName(14, img_name, img_detail);
                }

            }
            else if (cardProp.Type1.Equals("2"))
            {
                var a = GameObject.Instantiate(effItemGo, effContent.transform);
                a.SetActive(true);
                a.transform.localScale = Vector3.one;
                a.transform.GetChild(1).gameObject.SetActive(false);
                var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                img_bg.gameObject.SetActive(true);
                img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_03.png");
                var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(15, img_name, img_detail);
            }

            // A limit of 3 gets no row. Any other positive limit, for example 2, shows a row whose
            // number text under the background reads "2".
            if (cardProp.NumLimit > 0 && cardProp.NumLimit != 3)
            {
                var a = GameObject.Instantiate(effItemGo, effContent.transform);
                a.SetActive(true);
                a.transform.localScale = Vector3.one;
                a.transform.GetChild(1).gameObject.SetActive(false);
                var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                img_bg.gameObject.SetActive(true);
                var img_num = img_bg.transform.GetChild(1).GetComponent<TextMeshProUGUI>();
                img_bg.gameObject.SetActive(true);
                img_num.gameObject.SetActive(true);
                img_num.text = cardProp.NumLimit.ToString();
                img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop06.png");
                var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(21, img_name, img_detail);
            }

            if (cardProp.Type1.Equals("1")&&cardProp.Type2.Equals("1"))
            {
                var a = GameObject.Instantiate(effItemGo, effContent.transform);
                a.SetActive(true);
                a.transform.localScale = Vector3.one;
                a.transform.GetChild(1).gameObject.SetActive(false);
                var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                img_bg.gameObject.SetActive(true);
                img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_01.png");
                var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(16, img_name, img_detail);
            }

            // The number sprite name is built from Forces, so Forces 2 loads
            // img_cardrightpropnum02.png, and every "X" in the tag 17 description becomes "2".
            if (cardProp.Forces>0)
            {
                var a = GameObject.Instantiate(effItemGo, effContent.transform);
                a.SetActive(true);
                a.transform.localScale = Vector3.one;
                a.transform.GetChild(1).gameObject.SetActive(false);
                var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                var img_num = img_bg.transform.GetChild(0).GetComponent<Image>();
                img_bg.gameObject.SetActive(true);
                img_num.gameObject.SetActive(true);
                img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop04_01.png");
                var numStr = "img_cardrightpropnum0"+ cardProp.Forces + ".png";
                img_num.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", numStr);
                var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(17, img_name, img_detail);
                string datastr = img_detail.text;
                datastr = datastr.Replace("X", cardProp.Forces.ToString());
                img_detail.text = datastr;
            }


            // The promotion row takes its name from PromotionClass and its text from the card
            // item, so it relies on SetCardBaseData having run first.
            if (!string.IsNullOrEmpty(cardProp.PromotionRequire))
            {
                var a = GameObject.Instantiate(effItemGo, effContent.transform);
                a.SetActive(true);
                a.transform.localScale = Vector3.one;
                a.transform.GetChild(1).gameObject.SetActive(false);
                var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                img_bg.gameObject.SetActive(true);
                var img_bg2 = a.GetComponent<Image>();
                img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop05.png");
                var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                img_name.text = CardDataTool.GetLevelProm(cardProp.PromotionClass);
                img_detail.text = cardDetailItem.GetPromotionData();
            }
            if (!string.IsNullOrEmpty(cardProp.Trait))
            {
                // Trait is a '|' separated list of numeric tag ids. Each id except 11 gets a row
                // whose sprite name and text both use that id, so "3|11|5" gives rows for 3 and 5.
                // A non-numeric entry makes int.Parse throw.
                string[] traitTypes = cardProp.Trait.Split('|');
                string[] traitTypenums = cardProp.TraitNum.Split('|');
                for (int i = 0; i < traitTypes.Length; i++)
                {
                    if (int.Parse(traitTypes[i])!= 11)
                    {
                        var a = GameObject.Instantiate(effItemGo, effContent.transform);
                        a.SetActive(true);
                        a.transform.localScale = Vector3.one;
                        a.transform.GetChild(1).gameObject.SetActive(false);
                        var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                        img_bg.gameObject.SetActive(true);
                        var img_str = "img_cardrightprop03_"+ traitTypes[i] + ".png";
                        var img_bg2 = a.GetComponent<Image>();
                        img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", img_str);
                        var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                        var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                        GetTraitExpName(int.Parse(traitTypes[i]), img_name, img_detail);
                    }
                }
            }
            // Armor and Sundry are numeric strings, and each gets a row only when it is present
            // and above 0. An empty string or "0" adds nothing, while non-numeric text makes
            // int.Parse throw.
            if (!string.IsNullOrEmpty(cardProp.Armor)&& int.Parse(cardProp.Armor) > 0)
            {
                var a = GameObject.Instantiate(effItemGo, effContent.transform);
                a.SetActive(true);
                a.transform.localScale = Vector3.one;
                a.transform.GetChild(1).gameObject.SetActive(false);
                var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                img_bg.gameObject.SetActive(true);
                img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_03.png");
                var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(18, img_name, img_detail);
            }
            if (!string.IsNullOrEmpty(cardProp.Sundry) && int.Parse(cardProp.Sundry) > 0)
            {
                var a = GameObject.Instantiate(effItemGo, effContent.transform);
                a.SetActive(true);
                a.transform.localScale = Vector3.one;
                a.transform.GetChild(1).gameObject.SetActive(false);
                var img_bg = a.transform.GetChild(2).GetComponent<Image>();
                img_bg.gameObject.SetActive(true);
                img_bg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_04.png");
                var img_name = a.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                var img_detail = a.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(19, img_name, img_detail);
            }
        }


        public void GetTraitExpName(int _id, TextMeshProUGUI nameTxt, TextMeshProUGUI detailTxt) {
            // The tag must exist in the static data, since its fields are read without a null
            // check. Chinese uses Name and Detail, and every other language uses the English
            // fields.
            SpecialAbility data = GameStaticData.GetSpecialAbility_Tag(_id);
            if (GameStaticData.language == LanguageENUM.CH)
            {
                nameTxt.text = data.Name;
                detailTxt.text = data.Detail;
            }
            else
            {
                nameTxt.text = data.Nameen;
                detailTxt.text =  data.Detailen;
            }
        }

        public void DetailShowAni()
        {
            if (detailShowAni != null) detailShowAni.Kill();
            if (detailHideAni != null) detailHideAni.Kill();
            detailShowAni = DOTween.Sequence();
            // The shown flag turns on at once, while DetailHideAni clears it only after its fade
            // ends, so the panel still counts as shown during the whole fade-out.
            IsShow = true;
            // After any running fade is killed, each show resets the list to its top and fades the
            // panel from alpha 0 to 1 over 0.3s.
            effScroll.verticalNormalizedPosition = 1f;
            cardDetailCanvas.alpha = 0f;
            detailShowAni.Join(cardDetailCanvas.DOFade(1f, 0.3f));
            detailShowAni.Play();
        }

        public void DetailHideAni() {
            if (detailShowAni != null) detailShowAni.Kill();
            if (detailHideAni != null) detailHideAni.Kill();
            detailHideAni = DOTween.Sequence();
            detailHideAni.Join(cardDetailCanvas.DOFade(0f, 0.3f));
            // Runs only once the 0.3s fade to 0 has finished.
            detailHideAni.AppendCallback(() => {
                IsShow = false;
            });
            detailHideAni.Play();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Once: each show enables the panel, and an enable's set-up hid it again at once.
            FindElement();
            ElementInit();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
