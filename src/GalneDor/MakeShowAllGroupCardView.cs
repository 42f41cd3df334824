/*
 * Shows a whole deck at once: the total and three sub-counts, a six-bar chart by tech, a six-bar
 * chart by cost, and the deck's card items in a horizontal scroll. InitAllGroupCard sends the
 * previous items to a holding parent and destroys them, zeroes the bars, stores the new data,
 * draws it through SetData, moves the new items into the scroll content and fades in.
 * UpdateGroupNumberData redraws numbers and bars without touching the items. ElementInit fills two
 * sprite dictionaries keyed by tech letter that SetData reads, and the close button runs the
 * stored callback before fading out.
 */
using GalneDor;
using DG.Tweening;
using Lorlania;
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class MakeShowAllGroupCardView : AView
    {
        public CanvasGroup AniBgCanvas;
        public List<NewGroupCardItem> groupCardItemList = new List<NewGroupCardItem>();
        public Image techImg;
        public TextMeshProUGUI allNumTxt;
        public TextMeshProUGUI norNumTxt;
        public TextMeshProUGUI perNumTxt;
        public TextMeshProUGUI figNumTxt;
        public Image showTechImg;
        public Button leftBtn;
        public Button rightBtn;
        public Image techHandle0;
        public Image techHandle1;
        public Image techHandle2;
        public Image techHandle3;
        public Image techHandle4;
        public Image techHandle5;
        public Image costHandle1;
        public Image costHandle2;
        public Image costHandle3;
        public Image costHandle4;
        public Image costHandle5;
        public Image costHandle6;
        public ScrollRect cardScroll;
        public GameObject contentGo;
        private GameObject desCardParent;
        /// <summary>
        /// Tech letter used as the key into both sprite dictionaries; it has to be one of the six
        /// letters added in ElementInit, or the lookups in SetData throw.
        /// </summary>
        private string techStr = "O";
        public Button closeBtn;

        /// <summary>
        /// Keyed by tech letter: groupTechList holds the img_deckimg image for the tech badge and
        /// techDic the btn_techcard image for the chart header, with each letter mapped the same
        /// way in both.
        /// </summary>
        private Dictionary<string, Sprite> groupTechList = new Dictionary<string, Sprite>();
        private Dictionary<string, Sprite> techDic = new Dictionary<string, Sprite>();
        /// <summary>
        /// Card counts shown as text; allCardNum is also the divisor for every bar height.
        /// </summary>
        private int allCardNum;
        private int norCardNum;
        private int perCardNum;
        private int figCardNum;

        /// <summary>
        /// Per-bar counts: SetData reads entries 0 to 5 of each, so both lists need six entries
        /// whenever allCardNum is above 0. The caller's list objects are kept, not copies, so later
        /// changes to them show at the next SetData.
        /// </summary>
        private List<int> techNumList = new List<int>();
        private List<int> costList = new List<int>();
        /// <summary>
        /// Close callback, replaced by every InitAllGroupCard and run before the hide fade starts.
        /// </summary>
        private System.Action closeAc;
        public TextMeshProUGUI keTxt;
        public TextMeshProUGUI feiTxt;

        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        // Once: the deck editor hides the overview after making it and shows it again at each opening.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
            ElementInit();
        }
        public void FindElement()
        {
            // The root's canvas group fades the whole panel in and out.
            AniBgCanvas = this.GetComponent<CanvasGroup>();
            techImg = this.FindChild<Image>("bg/leftbg/techBtn/techtype");
            allNumTxt = this.FindChild<TextMeshProUGUI>("bg/leftbg/numbg/allnum");
            norNumTxt = this.FindChild<TextMeshProUGUI>("bg/leftbg/nornumbg/nornum");
            perNumTxt = this.FindChild<TextMeshProUGUI>("bg/leftbg/pernumbg/pernum");
            figNumTxt = this.FindChild<TextMeshProUGUI>("bg/leftbg/fightnumbg/fightnum");
            showTechImg = this.FindChild<Image>("bg/leftbg/techcurve/img");
            leftBtn = this.FindChild<Button>("bg/leftbg/techcurve/leftBtn");
            rightBtn = this.FindChild<Button>("bg/leftbg/techcurve/rightBtn");
            // Bar images for the tech chart, tech0 to tech5, matched to techNumList entries 0 to
            // 5.
            techHandle0 = this.FindChild<Image>("bg/leftbg/techcurve/grid/tech0/Handle");
            techHandle1 = this.FindChild<Image>("bg/leftbg/techcurve/grid/tech1/Handle");
            techHandle2 = this.FindChild<Image>("bg/leftbg/techcurve/grid/tech2/Handle");
            techHandle3 = this.FindChild<Image>("bg/leftbg/techcurve/grid/tech3/Handle");
            techHandle4 = this.FindChild<Image>("bg/leftbg/techcurve/grid/tech4/Handle");
            techHandle5 = this.FindChild<Image>("bg/leftbg/techcurve/grid/tech5/Handle");
            // Bar images for the cost chart, named cost1 to cost6 but fed from costList entries 0
            // to 5.
            costHandle1 = this.FindChild<Image>("bg/leftbg/costcurve/grid/cost1/Handle");
            costHandle2 = this.FindChild<Image>("bg/leftbg/costcurve/grid/cost2/Handle");
            costHandle3 = this.FindChild<Image>("bg/leftbg/costcurve/grid/cost3/Handle");
            costHandle4 = this.FindChild<Image>("bg/leftbg/costcurve/grid/cost4/Handle");
            costHandle5 = this.FindChild<Image>("bg/leftbg/costcurve/grid/cost5/Handle");
            costHandle6 = this.FindChild<Image>("bg/leftbg/costcurve/grid/cost6/Handle");
            cardScroll = FindChild<ScrollRect>("bg/Scroll View");
            contentGo = FindChild("bg/Scroll View/Viewport/Content");
            closeBtn = this.FindChild<Button>("bg/Cancel");
            keTxt = this.FindChild<TextMeshProUGUI>("bg/leftbg/techcurve/img/Text (TMP)");
            feiTxt = this.FindChild<TextMeshProUGUI>("bg/leftbg/costcurve/img/Text (TMP)");
        }

        public void ElementInit()
        {
            // The chart arrows stay hidden.
            leftBtn.gameObject.SetActive(false);
            rightBtn.gameObject.SetActive(false);
            // Six button sprites A to F, paired below with the letters O, F, E, H, B, M in that
            // order, so A goes with O and F with M.
            Sprite EsSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "btn_techcardA.png");
            Sprite RsSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "btn_techcardB.png");
            Sprite NsSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "btn_techcardC.png");
            Sprite SsSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "btn_techcardD.png");
            Sprite MsSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "btn_techcardE.png");
            Sprite roadSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "btn_techcardF.png");

            // Deck images carry the tech letter in their file name, for example img_deckimgH.png
            // for H.
            Sprite EssSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgO.png");
            Sprite RssSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgF.png");
            Sprite NssSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgE.png");
            Sprite SssSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgH.png");
            Sprite MssSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgB.png");
            Sprite roadssSprite = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgM.png");

            // Dictionary.Add throws on a repeated key, so ElementInit may run only once per panel;
            // OnInit calls it a single time.
            techDic.Add("O", EsSprite);
            techDic.Add("F", RsSprite);
            techDic.Add("E", NsSprite);
            techDic.Add("H", SsSprite);
            techDic.Add("B", MsSprite);
            techDic.Add("M", roadSprite);

            groupTechList.Add("O", EssSprite);
            groupTechList.Add("F", RssSprite);
            groupTechList.Add("E", NssSprite);
            groupTechList.Add("H", SssSprite);
            groupTechList.Add("B", MssSprite);
            groupTechList.Add("M", roadssSprite);


            // The callback runs first so the caller can react before the 0.3 second hide begins.
            closeBtn.onClick.AddListener(delegate
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                closeAc?.Invoke();
                StartHideView();
            });
            
            SetTextLanguage();
        }

        public void SetTextLanguage()
        {
            keTxt.text = GameStaticData.GetWordValue(197);
            feiTxt.text = GameStaticData.GetWordValue(205);
        }
        
        /// <summary>
        /// Keeps the current tech letter, card items and close callback; only the counts and chart
        /// lists are replaced before SetData redraws.
        /// </summary>
        public void UpdateGroupNumberData(int allnum, int nornum, int pernum, int fignum, List<int> techNumList, List<int> costList)
        {

            this.allCardNum = allnum;
            this.norCardNum = nornum;
            this.perCardNum = pernum;
            this.figCardNum = fignum;

            this.techNumList = techNumList;
            this.costList = costList;
            SetData();
        }

        public void InitAllGroupCard(int allnum, int nornum, int pernum, int fignum, string str, GameObject desCardParent, List<int> techNumList, List<int> costList, List<NewGroupCardItem> groupCardItemList, System.Action returnAc)
        {
            // desCardParent has to be stored before ClearAllConGo, which moves the old items under
            // it.
            this.desCardParent = desCardParent;
            ClearAllConGo();
            // Zeroing the bars matters when allnum is 0: SetData then skips the bars, and without
            // this they would keep the previous deck's heights.
            ClearCurve();//清理曲线

            this.techStr = str;
            closeAc = returnAc;
            this.allCardNum = allnum;
            this.norCardNum = nornum;
            this.perCardNum = pernum;
            this.figCardNum = fignum;

            this.techNumList = techNumList;
            this.costList = costList;

            // The given list is kept, and each item in it is moved under the scroll content at 0.8
            // scale.
            this.groupCardItemList = groupCardItemList;

            SetData();
            //卡牌塞到页面
            for (int i = 0; i < groupCardItemList.Count; i++)
            {
                NewGroupCardItem item = groupCardItemList[i];
                item.SetParent(contentGo);
                item.transform.localScale = Vector3.one * 0.8f;
            }


            StartShowView();
        }

        //移动到外面
        public void ClearAllConGo()
        {
            // Walks children from last to first because each reparent removes a child from
            // contentGo and shifts the lower indices; a forward loop would skip every second
            // child.
            for (var i = contentGo.transform.childCount - 1; i >= 0; i--)
            {
                Transform child = contentGo.transform.GetChild(i);
                // Unity's Destroy only takes effect at the end of the frame, so reparenting first
                // empties contentGo at once and leaves the new items as its only children.
                child.SetParent(desCardParent.transform, false);
                Destroy(child.gameObject);
            }
        }


        //曲线归零
        public void ClearCurve()
        {
            // Keeps each bar's width and sets only its height to 0.
            techHandle0.rectTransform.sizeDelta = new Vector2(techHandle0.rectTransform.sizeDelta.x, 0);
            techHandle1.rectTransform.sizeDelta = new Vector2(techHandle1.rectTransform.sizeDelta.x, 0);
            techHandle2.rectTransform.sizeDelta = new Vector2(techHandle2.rectTransform.sizeDelta.x, 0);
            techHandle3.rectTransform.sizeDelta = new Vector2(techHandle3.rectTransform.sizeDelta.x, 0);
            techHandle4.rectTransform.sizeDelta = new Vector2(techHandle4.rectTransform.sizeDelta.x, 0);
            techHandle5.rectTransform.sizeDelta = new Vector2(techHandle5.rectTransform.sizeDelta.x, 0);
            costHandle1.rectTransform.sizeDelta = new Vector2(costHandle1.rectTransform.sizeDelta.x, 0);
            costHandle2.rectTransform.sizeDelta = new Vector2(costHandle2.rectTransform.sizeDelta.x, 0);
            costHandle3.rectTransform.sizeDelta = new Vector2(costHandle3.rectTransform.sizeDelta.x, 0);
            costHandle4.rectTransform.sizeDelta = new Vector2(costHandle4.rectTransform.sizeDelta.x, 0);
            costHandle5.rectTransform.sizeDelta = new Vector2(costHandle5.rectTransform.sizeDelta.x, 0);
            costHandle6.rectTransform.sizeDelta = new Vector2(costHandle6.rectTransform.sizeDelta.x, 0);
        }

        //设置数据
        public void SetData()
        {
            techImg.sprite = groupTechList[techStr];
            showTechImg.sprite = techDic[techStr];

            // The text counts are written even when allCardNum is 0.
            allNumTxt.text = allCardNum.ToString();
            norNumTxt.text = norCardNum.ToString();
            perNumTxt.text = perCardNum.ToString();
            figNumTxt.text = figCardNum.ToString();
            //曲线
            if (allCardNum > 0)
            {
                // Each height is the bar's share of all cards times 105.61, so 10 of 40 cards
                // gives 0.25 × 105.61 ≈ 26.4 and a bar holding every card reaches 105.61; the
                // allCardNum check above keeps this from dividing by zero and leaves the bars at
                // their current heights.
                techHandle0.rectTransform.sizeDelta = new Vector2(techHandle0.rectTransform.sizeDelta.x, float.Parse(techNumList[0].ToString()) / allCardNum * 105.61f);
                techHandle1.rectTransform.sizeDelta = new Vector2(techHandle1.rectTransform.sizeDelta.x, float.Parse(techNumList[1].ToString()) / allCardNum * 105.61f);
                techHandle2.rectTransform.sizeDelta = new Vector2(techHandle2.rectTransform.sizeDelta.x, float.Parse(techNumList[2].ToString()) / allCardNum * 105.61f);
                techHandle3.rectTransform.sizeDelta = new Vector2(techHandle3.rectTransform.sizeDelta.x, float.Parse(techNumList[3].ToString()) / allCardNum * 105.61f);
                techHandle4.rectTransform.sizeDelta = new Vector2(techHandle4.rectTransform.sizeDelta.x, float.Parse(techNumList[4].ToString()) / allCardNum * 105.61f);
                techHandle5.rectTransform.sizeDelta = new Vector2(techHandle5.rectTransform.sizeDelta.x, float.Parse(techNumList[5].ToString()) / allCardNum * 105.61f);

                // costHandle1 takes costList[0] and so on up to costHandle6 with costList[5], on
                // the same 105.61 scale.
                costHandle1.rectTransform.sizeDelta = new Vector2(costHandle1.rectTransform.sizeDelta.x, float.Parse(costList[0].ToString()) / allCardNum * 105.61f);
                costHandle2.rectTransform.sizeDelta = new Vector2(costHandle2.rectTransform.sizeDelta.x, float.Parse(costList[1].ToString()) / allCardNum * 105.61f);
                costHandle3.rectTransform.sizeDelta = new Vector2(costHandle3.rectTransform.sizeDelta.x, float.Parse(costList[2].ToString()) / allCardNum * 105.61f);
                costHandle4.rectTransform.sizeDelta = new Vector2(costHandle4.rectTransform.sizeDelta.x, float.Parse(costList[3].ToString()) / allCardNum * 105.61f);
                costHandle5.rectTransform.sizeDelta = new Vector2(costHandle5.rectTransform.sizeDelta.x, float.Parse(costList[4].ToString()) / allCardNum * 105.61f);
                costHandle6.rectTransform.sizeDelta = new Vector2(costHandle6.rectTransform.sizeDelta.x, float.Parse(costList[5].ToString()) / allCardNum * 105.61f);
            }
        }


        //动画
        public void StartShowView()
        {
            // Killing both running sequences without completing keeps a pending hide callback from
            // setting IsShow false after this show.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();

            IsShow = true;
            // The object is activated and set to alpha 0 so the fade always starts from hidden.
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0f;
            quenceShowAni.Join(AniBgCanvas.DOFade(1, 0.3f));
            // After the 0.3 second fade the scroll jumps to its right end,
            // horizontalNormalizedPosition 1, by which point the new items sit in the content.
            quenceShowAni.AppendCallback(() =>
            {
                cardScroll.horizontalNormalizedPosition = 1f;

            });
            quenceShowAni.Play();
        }
        public void StartHideView(System.Action ac = null)
        {
            float time = 0.3f;
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();
            // Forcing alpha 1 means a show that was killed halfway still fades out from fully
            // visible.
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1f;
            // Inserting at 0.1 delays the fade by 0.1 seconds, so the appended callback that sets
            // IsShow false fires at about 0.4 seconds.
            quenceHideAni.Insert(0.1f, AniBgCanvas.DOFade(0, time));
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;
            });
            quenceHideAni.Play();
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
