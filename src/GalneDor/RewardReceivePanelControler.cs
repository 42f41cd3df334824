/*
 * Plays back achievement rewards one step at a time: each queued achievement gets a name card, and
 * after the player confirms it, each of its reward items gets an item card in turn. achiList
 * queues the achievements and rewardIdList holds the parsed items of the current one, with
 * achiIndex and showIndex as cursors. ReShowData reads both cursors to pick the next step and is
 * called again at the end of each hide fade, which forms the loop. SetRewardData starts a fresh
 * run, UpdataRewardData only appends, and CloseView resets everything and fades both cards out.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;


namespace GalneDor
{
    public class RewardReceivePanelControler : AView
    {
        /// <summary>
        /// Set on each OnEnable, so it refers to the most recently enabled instance.
        /// </summary>
        public static RewardReceivePanelControler Instance;

        public List<GameStaticData.AchievementPpty> achiList = new List<GameStaticData.AchievementPpty>();
         
        public  CanvasGroup bgCanvas;
        public Text numtext;
        public Image ico;
        public Button nextbtn;
        public TextMeshProUGUI itemname;
        public GameObject item;
        public Animator animator;

        public CanvasGroup nameBgCanvas;
        public TextMeshProUGUI achieveName;
        public Button sureBtn;
        public Button skipBtn;
        public Image achieveTypeImg;
        public TextMeshProUGUI achieveTitleTxt;

        /// <summary>
        /// Index of the next achievement to load; ReShowData advances it right after parsing that
        /// achievement's rewards, so while its cards are on screen it is one past the one being
        /// shown.
        /// </summary>
        public int achiIndex;
        /// <summary>
        /// Index of the next item in rewardIdList; ReShowData advances it before that item's card
        /// appears.
        /// </summary>
        public int showIndex;
        /// <summary>
        /// Set true when the queue runs out or the close fade ends; SetRewardData and
        /// UpdataRewardData clear it again.
        /// </summary>
        public bool isClose;
        public TextMeshProUGUI renewTxt;
        public Text renextTxt;
        public TextMeshProUGUI namenewTxt;
        public Text namenextTxt;
        public Text tiaoTxt;

        public List<ItemVo_Num> rewardIdList = new List<ItemVo_Num>();

        /// <summary>
        /// Length of the item animator clip, read in StartShowView and used as the wait in
        /// AnimIsEnd.
        /// </summary>
        public float _time;
        public Coroutine LoginHideCoroutine = null;
        public Coroutine AnimIsEndCoroutine = null;

        /// <summary>
        /// Fade duration in seconds for the card show and hide steps; CloseViewAni uses its own 0.3
        /// seconds.
        /// </summary>
        float Anitime = 0.5f;
        Sequence quenceAchiShowAni;
        Sequence quenceAchiHideAni;
        Sequence quenceShowAni;
        Sequence quenceHideAni;

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            // This runs once per view, as the view loads its own prefab here, so the prefab is
            // instantiated and the listeners are added once.
            LoadResources();
            FindElement();
            ElementInit();
        }

        public override void LoadResources()
        {
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/taskprefab.ab", "RewardReceivePanel.prefab"));
            this.SetParent(UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            bgCanvas = FindChild<CanvasGroup>("rewardBg");
            numtext = FindChild<Text>("rewardBg/item/ItemObject/NewSprite/num");
            ico = FindChild<Image>("rewardBg/item/ItemObject/NewSprite/ico");
            nextbtn = FindChild<Button>("rewardBg/nextbtn");
            itemname = FindChild<TextMeshProUGUI>("rewardBg/itemname");
            item = FindChild("rewardBg/item");
            animator = item.GetComponent<Animator>();

            nameBgCanvas = FindChild<CanvasGroup>("nameBg");
            achieveName = FindChild<TextMeshProUGUI>("nameBg/taskname");
            sureBtn = FindChild<Button>("nameBg/nextbtn");
            skipBtn = FindChild<Button>("skipbtn");
            achieveTypeImg = FindChild<Image>("nameBg/tran_img_schedule");
            achieveTitleTxt = FindChild <TextMeshProUGUI>("nameBg/tran_text_title");

            renewTxt = FindChild<TextMeshProUGUI>("rewardBg/Text");
            renextTxt = FindChild<Text>("rewardBg/nextbtn/Text");
            namenewTxt = FindChild<TextMeshProUGUI>("nameBg/Text");
            namenextTxt = FindChild<Text>("nameBg/nextbtn/Text");
            tiaoTxt = FindChild<Text>("skipbtn/Text");
            // The view starts hidden; SetRewardData is what shows it.
            IsShow = false;
        }

        public void ElementInit()
        {
            renewTxt.text= GameStaticData.GetWordValue(690);
            renextTxt.text = GameStaticData.GetWordValue(16);
            namenewTxt.text = GameStaticData.GetWordValue(691);
            namenextTxt.text = GameStaticData.GetWordValue(16);
            tiaoTxt.text = GameStaticData.GetWordValue(166);
             
             // The name card's button moves on to this achievement's items, and the item card's
             // button moves on to the next item or achievement; both go through a hide fade that
             // ends in ReShowData.
             sureBtn.onClick.AddListener(() => {
                StartAchiHideView();
             }); 
             
             nextbtn.onClick.AddListener(() => {
                StartHideView();
             }); 
              
             // Skip ends the whole run at once, then notifies MainHallPanelController.
             skipBtn.onClick.AddListener(() => {
                CloseView();
                MainHallPanelController.Instance.SetRewardViewSkip();
             }); 
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        public void CloseView()
        {
            // Clears the result-cards panel's references to this view and its notification and
            // resets its open flag. Then both lists and both cursors are emptied, so a later
            // SetRewardData starts from the first achievement.
            ResultCardsPanelControllerMobile.Instance.rewardReceivePanelControler = null;
            ResultCardsPanelControllerMobile.Instance.notifyRes = null;
            ResultCardsPanelControllerMobile.Instance.isOpenPack = false;
            rewardIdList.Clear();
            achiList.Clear();
            achiIndex = 0;
            showIndex = 0;
            // The pending 0.2 second delay is stopped so a queued item card cannot start its
            // fade-in after the close fade has begun.
            StopLoginHideCoroutine();
            CloseViewAni();
        }

        public void UpdataRewardData(Lorlania.SendRewardNotifyRes notiyfyRes)
        {
            // Appends achievements during a run without touching the cursors or the current card,
            // so the ReShowData loop reaches them once it gets to the end of the list.
            isClose = false;
            AddRewardData(notiyfyRes);
        }

        public void SetRewardData(Lorlania.SendRewardNotifyRes notiyfyRes)
        {
            rewardIdList.Clear();
            achiList.Clear();
            achiIndex = 0;
            showIndex = 0;
            isClose = false;
            IsShow = true;
            // The item card starts fully transparent so its first fade runs from zero.
            bgCanvas.alpha = 0;
            AddRewardData(notiyfyRes);
            // If no achievement had a reward, achiList is empty, both cursors are 0 and
            // rewardIdList is empty, so ReShowData takes its first branch and hides the view at
            // once.
            ReShowData();
        }

        public void AddRewardData(Lorlania.SendRewardNotifyRes notiyfyRes) {
            for (int j = 0; j < notiyfyRes.Ids.Count; j++)
            {
                GameStaticData.AchievementPpty achiData = GameStaticData.AchievementDic[notiyfyRes.Ids[j]];
                // Achievements whose Reward is null or empty are dropped and never get a name
                // card; an id sent twice is queued twice.
                if (!string.IsNullOrEmpty(achiData.Reward))
                {
                    achiList.Add(achiData);
                }
            }
        }

        public void InitRewardListData()
        {
            rewardIdList.Clear();
            // Reads the achievement at achiIndex, so it must run before achiIndex is advanced,
            // which ReShowData keeps.
            GameStaticData.AchievementPpty achiData = achiList[achiIndex];
            // Reward is a comma-separated list of itemId:count pairs; for example "101:5,202:1"
            // yields item 101 with num 5 and item 202 with num 1. int.Parse throws on a
            // non-numeric part, and a pair without a colon throws on the second index.
            string[] strArry = achiData.Reward.Split(',');
            achieveTypeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/taskart/newtask/chengjiu.ab", achiData.Icon);
            achieveName.text = GameStaticData.GetAchieveConfigItem(achiData.ID).GetName();
            achieveTitleTxt.text = GameStaticData.GetAchieveConfigItem(achiData.ID).GetContent();
            for (int i = 0; i < strArry.Length; i++)
            {
                string[] strArry3 = strArry[i].Split(':');
                ItemVo_Num ItemVoNum = new ItemVo_Num();
                ItemVoNum.itemid = int.Parse(strArry3[0]);
                ItemVoNum.propItemConfig = GameStaticData.propItemConfigDic[ItemVoNum.itemid];
                ItemVoNum.num = int.Parse(strArry3[1]);
                rewardIdList.Add(ItemVoNum);
            }
        }

        public void ReShowData()
        {
            // With two achievements, A holding one item and B holding two, the calls run: name A,
            // item A1, name B, item B1, item B2. Then both cursors are past their lists and this
            // first branch closes the view.
            if (achiIndex >= achiList.Count && showIndex >= rewardIdList.Count)
            {
                isClose = true;
                IsShow = false;
            }
            else if (achiIndex < achiList.Count && showIndex >= rewardIdList.Count)
            {
                // The item card is hidden and showIndex reset before parsing, because
                // InitRewardListData clears and refills rewardIdList. A non-empty Reward always
                // gives at least one entry, so the next call shows an item.
                bgCanvas.gameObject.SetActive(false);
                showIndex = 0;
                InitRewardListData();
                achiIndex++;
                StartAchiShowView();
            }
            else
            {
                nameBgCanvas.gameObject.SetActive(false);
                ItemVo_Num itemVoNum = rewardIdList[showIndex];
                // Advanced before the card appears, so the next call moves past this item.
                showIndex++;
                // The button and item stay hidden during the 0.2 second delay; StartShowView turns
                // them back on.
                nextbtn.gameObject.SetActive(false);
                item.gameObject.SetActive(false);
                GameStaticData.PropItem propItem = GameStaticData.GetPropItem(itemVoNum.propItemConfig.id);
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    // Chinese uses Title and other languages TitleEN, each after the count; num 5
                    // gives "5 " followed by the title.
                    itemname.text = itemVoNum.num.ToString() + " " + propItem.Title;
                }
                else {
                    itemname.text = itemVoNum.num.ToString() + " " + propItem.TitleEN;
                } 
                ico.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon/big.ab", itemVoNum.propItemConfig.icon + ".png");
                ico.SetNativeSize();
                // The count is already in the item name, so the icon's own count text is cleared.
                numtext.text = "";
                StartLoginHideCoroutine();
            }
        }

        public void StartLoginHideCoroutine()
        {
            // Any earlier pending delay is stopped first, so only one item card can be waiting to
            // appear.
            StopLoginHideCoroutine();
            // The coroutine runs on the shared ILBridge host rather than on this view, so it has
            // to be stopped through that same host, as StopLoginHideCoroutine does.
            LoginHideCoroutine = ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(StartShow());
        }

        public void StopLoginHideCoroutine()     //停止启动动画完成协同显示
        {
            if (LoginHideCoroutine != null)
            {
                ASingletonMonoBehaviour<ILBridge>.Ins.StopCoroutine(LoginHideCoroutine);
                LoginHideCoroutine = null;
            }
        }

        IEnumerator StartShow()
        {
            yield return new WaitForSeconds(0.2f);
            StartShowView();
        }
        public void StartAnimIsEndCoroutine()
        {
            StopAnimIsEndCoroutine();       
            AnimIsEndCoroutine = ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(AnimIsEnd());    
        }

        public void StopAnimIsEndCoroutine()     //停止显示子文本协同结束回调
        {
            if (AnimIsEndCoroutine != null)
            {
                ASingletonMonoBehaviour<ILBridge>.Ins.StopCoroutine(AnimIsEndCoroutine);
                AnimIsEndCoroutine = null;
            }
        }

        IEnumerator AnimIsEnd()
        {
            yield return new WaitForSeconds(_time);
        }

        public void StartAchiShowView()
        {
            // Both name-card sequences are killed without completing, so a fade-out still running
            // cannot reach its callback and call ReShowData after this fade-in starts.
            if (quenceAchiShowAni != null)
            {
                quenceAchiShowAni.Kill(false);
            }
            if (quenceAchiHideAni != null)
            {
                quenceAchiHideAni.Kill(false);
            }
            quenceAchiShowAni = DOTween.Sequence();
            nameBgCanvas.gameObject.SetActive(true);
            sureBtn.gameObject.SetActive(true);
            nameBgCanvas.alpha = 0f;
            quenceAchiShowAni.Join(nameBgCanvas.DOFade(1, Anitime));
            quenceAchiShowAni.Play();
        }

        public void StartAchiHideView(Action ac = null)
        {
            if (quenceAchiShowAni != null)
            {
                quenceAchiShowAni.Kill(false);
            }
            if (quenceAchiHideAni != null)
            {
                quenceAchiHideAni.Kill(false);
            }
            quenceAchiHideAni = DOTween.Sequence();
            quenceAchiHideAni.Join(nameBgCanvas.DOFade(0, Anitime));
            // The confirm button is hidden as the fade starts so it cannot be pressed again
            // mid-fade.
            sureBtn.gameObject.SetActive(false);
            // ReShowData runs only after the fade ends; right after a name card, showIndex is 0,
            // so it shows that achievement's first item.
            quenceAchiHideAni.AppendCallback(() =>
            {
                nameBgCanvas.gameObject.SetActive(false);
                ReShowData();
            });
            quenceAchiHideAni.Play();
        }

        public void StartShowView()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            nextbtn.gameObject.SetActive(true);
            bgCanvas.gameObject.SetActive(true);
            bgCanvas.alpha = 0;
            quenceShowAni.Join(bgCanvas.DOFade(1, Anitime));
            // After the fade, the clip named "fx_xinyuzu_yellow" is looked up and its length
            // stored in _time; if no clip has that name, _time keeps its previous value.
            quenceShowAni.AppendCallback(() =>
            {
                item.gameObject.SetActive(true);
                nextbtn.gameObject.SetActive(true);
                AnimationClip[] clips = animator.runtimeAnimatorController.animationClips;
                foreach (AnimationClip clip in clips)
                {

                    if (clip.name == "fx_xinyuzu_yellow")
                    {
                        _time =clip.length;
                    }
                }
                animator.Play("fx_xinyuzu_yellow");
                StartAnimIsEndCoroutine();
            });
            quenceShowAni.Play();
        }

        public void StartHideView(Action ac = null)
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();
            nextbtn.gameObject.SetActive(false);
            quenceHideAni.Join(bgCanvas.DOFade(0, Anitime));
            // After the fade, ReShowData chooses the next item, the next name card or the end of
            // the run.
            quenceHideAni.AppendCallback(() =>
            {
                item.gameObject.SetActive(false);
                bgCanvas.gameObject.SetActive(false);
                ReShowData();
            });
            quenceHideAni.Play();
        }

        public void CloseViewAni()
        {
            // All four sequences are killed without completing, so none of their callbacks fires
            // after closing. Some of those callbacks would call ReShowData.
            if (quenceAchiShowAni != null)
            {
                quenceAchiShowAni.Kill(false);
            }
            if (quenceAchiHideAni != null)
            {
                quenceAchiHideAni.Kill(false);
            }
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            // The close fade is stored in quenceHideAni, so a later StartShowView or StartHideView
            // kills it before it ends.
            quenceHideAni = DOTween.Sequence();
            nextbtn.gameObject.SetActive(false);
            sureBtn.gameObject.SetActive(false);
            // Both cards fade out together over 0.3 seconds; the callback then deactivates them
            // and marks the view closed.
            quenceHideAni.Join(bgCanvas.DOFade(0, 0.3f));
            quenceHideAni.Join(nameBgCanvas.DOFade(0, 0.3f));
            quenceHideAni.AppendCallback(() =>
            {
                nextbtn.gameObject.SetActive(false);
                item.gameObject.SetActive(false);
                bgCanvas.gameObject.SetActive(false);
                nameBgCanvas.gameObject.SetActive(false);
                isClose = true;
                IsShow = false;
            });
            quenceHideAni.Play();
        }


        /// <summary>
        /// One parsed reward entry: the item id, its config from propItemConfigDic, and the count.
        /// </summary>
        public class ItemVo_Num
        {
            public int itemid { get; set; }
            public PropItemConfig propItemConfig { get; set; }
            public int num { get; set; }
        }
    }
}
