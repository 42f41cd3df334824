/*
 * Drives one card slot in a card list: it shows a card's art, stats, tech icons and effect icons,
 * tracks how many copies are left, and turns pointer input into callbacks. On enable, FindElement
 * caches the child widgets and ElementInit loads the grey material, then installs either a desktop
 * EventTrigger or resets the touch press state. SetCardBaseData must come after that, because it
 * fills the widgets and ends in SetCardState, which greys the card through that material. On
 * touch, the press flags, ClickNum and M_Update together tell a first tap, later taps and a long
 * press apart. The count methods change haveCardNum against AllHaveCard and redraw the grey state
 * and the count badge.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;

namespace GalneDor
{
    /// <summary>
    /// Callers set the callback fields and call SetCardBaseData only after OnEnable has run, since
    /// every widget reference is null until FindElement fills it.
    /// </summary>
    public class CardItem_makephone:AView
    {
        //data define

        //card bgData and img data
        public RectTransform rectTran;
        public GameObject tranCardBg;
        public Image img_icon;
        public Image img_kuang;
        public Image img_quality;
        public Image img_att_type;
        public Transform tran_img_science;
        public Transform tran_list_xiedaiwu;
        public TextMeshProUGUI text_name;
        public TextMeshProUGUI text_title;
        public TextMeshProUGUI text_atk;
        public TextMeshProUGUI text_hp;
        public TextMeshProUGUI text_cost;
        public TextMeshProUGUI cardNum;
        public GameObject tran_back_atk;
        public GameObject tran_back_hp;
        public GameObject tran_list_Eff;
        public GameObject eff_icon_go;

        //window of phoned element
        public CanvasGroup canvasGroup;
        //window of eventTrigger
        public EventTrigger eventTrigger;
        //phoned eventListener
        public UIEventListener eventListener;
        /// <summary>
        /// Tween for the slide-in that ClickCardmoveAnimation plays; it is killed before a new one
        /// starts, so two moves never run together.
        /// </summary>
        Sequence enterQuence;
        public Material material;//材料球
        public Material nomalMaterial;//材料球
        public Material grayMaterial;//材料球
        //card base common data
        public CardProperty cardData;
        public string cardIconName = "";
        public int haveCardNum = 0;//卡牌数量
        public bool IsMakeGroup;
        /// <summary>
        /// Run by a left click or a later touch tap in group mode, and only while haveCardNum is
        /// not zero.
        /// </summary>
        public Action Action;
        /// <summary>
        /// Run once per long press from M_Update, after the press has lasted longer than
        /// durationThreshold.
        /// </summary>
        public Action AcAlwayDown;
        public Action<CardProperty, string, GameObject, bool, string> detailAc;//将自己的数据传进去
        public Action closeDetailAc;//1 onpointerup event
        public Action<CardProperty, string> acDetails;//详情数据 只包含 基本数据
        public Action<string> detailPhoneOfMakeAc;//移动端详情卡牌唯一卡名
        public int AllHaveCard;//教学阶段使用保持和Cards一样的数量
        /// <summary>
        /// Compared against Time.time, so it is measured in scaled game seconds.
        /// </summary>
        public float durationThreshold = 1.0f;//time of max phone pointDown action state
        public int listIndex;//for card tip on step4
        public Action<int, int> tradeAc; //1 click, 2 pointerdown, 3 pointerup,事件监听 在第二步卡牌数字计数需要使用
        /// <summary>
        /// True from touch pointer-down until up or exit; M_Update only checks for a long press
        /// while it is set.
        /// </summary>
        bool isPointerDown = false;
        /// <summary>
        /// Stops one held press from firing the long-press callbacks on every frame after the
        /// threshold.
        /// </summary>
        bool longPressTriggered = false;
        float timePressStarted;
        /// <summary>
        /// Touch tap counter: 0 means the next tap opens the detail view, and any other value means
        /// the next tap acts on the card.
        /// </summary>
        public int ClickNum = 0;
        /// <summary>
        /// Fade tween for CardShowAni, killed before it is replaced.
        /// </summary>
        Sequence showQuence;
        protected virtual void InitData() { }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // FindElement must run first because ElementInit hooks its trigger onto img_icon.
            FindElement();
            ElementInit();
        }
        /// <summary>
        /// Looks up every widget by a fixed child path under this object, so renaming a child in
        /// the prefab leaves its field null.
        /// </summary>
        public void FindElement()
        {
            rectTran = this.gameObject.GetComponent<RectTransform>();
            canvasGroup = this.gameObject.GetComponent<CanvasGroup>();
            //get cardConfigItem
            tranCardBg = FindChild("tran_CardData");
            img_icon = this.FindChild<Image>("tran_CardData/tran_img_coin");
            img_kuang = this.FindChild<Image>("tran_CardData/tran_img_kuang");
            img_quality = this.FindChild<Image>("tran_CardData/tran_img_quality");
            img_att_type = this.FindChild<Image>("tran_CardData/tran_CardUI/tran_img_Att_Type");
            tran_img_science = FindChild("tran_CardData/tran_CardUI/tran_img_science").transform;
            tran_list_xiedaiwu = FindChild("tran_CardData/tran_CardUI/tran_list_xiedaiwu").transform;
            text_name = this.FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_text_name");
            text_title = this.FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_text_title");
            text_atk = this.FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_text_ATK");
            text_hp = this.FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_text_HP");
            text_cost = this.FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/tran_text_Cost");
            cardNum = this.FindChild<TextMeshProUGUI>("tran_CardData/tran_CardUI/cardnumBg/cardsNum");
            tran_back_atk = FindChild("tran_CardData/tran_CardUI/tran_img_back_atk");
            tran_back_hp = FindChild("tran_CardData/tran_CardUI/tran_img_back_hp");
            tran_list_Eff = FindChild("tran_CardData/tran_CardEffInfo/tran_list_EffInfo");
            eff_icon_go = FindChild("tran_CardData/tran_CardEffInfo/eff_icon_go");
        }
        public void ElementInit()//window or phone
        {
            //textmesh pro
            material = new Material(ResMgr.Ins.Load<Material>("ui_art/material.ab", "UIGrayETC.mat"));
            nomalMaterial = new Material(ResMgr.Ins.Load<Material>("font.ab", "simhei SDF CardNumNormal.mat"));//使用统一材质就会导致颜色不一致
            // Touch mode only resets the press state here, because the touch listener is attached
            // in SetCardBaseData; desktop mode rebuilds its trigger on each enable.
            if (GameStaticData.configvo.isPhoneShow == true) //phone
            {
                // A press still open when the object was disabled would otherwise fire a long
                // press as soon as updates resume.
                isPointerDown = false;
                longPressTriggered = false;
                IsNeedUpdate = false;
                ClickNum = 0;
            }
            else //window
            {
                AddEventTriggerOfWindow();
            }
        }
        public void AddEventTriggerOfWindow()
        {
            // The trigger is put on the icon image, so its raycast area is the area that can be
            // clicked. The trigger is added once and its entries are rebuilt on every OnEnable,
            // so each event raises its callbacks once.
            if (eventTrigger == null)
            {
                eventTrigger = img_icon.gameObject.AddComponent<EventTrigger>();
            }
            eventTrigger.triggers.Clear();
            EventTrigger.Entry entry_onPointerDown = new EventTrigger.Entry();
            entry_onPointerDown.eventID = EventTriggerType.PointerDown;
            entry_onPointerDown.callback.AddListener((BaseEventData data) =>
            {
                if (detailAc != null)
                {
                    // The receiver gets the slot's parent object and the name of the grandparent,
                    // so the card must sit at least two levels deep in the hierarchy.
                    detailAc(this.cardData, cardIconName, this.gameObject.transform.parent.gameObject, true, gameObject.transform.parent.parent.name);
                }
                tradeAc?.Invoke(listIndex, 2);

            });
            eventTrigger.triggers.Add(entry_onPointerDown);

            EventTrigger.Entry entry_onPointerUp = new EventTrigger.Entry();
            entry_onPointerUp.eventID = EventTriggerType.PointerUp;
            entry_onPointerUp.callback.AddListener((BaseEventData data) =>
            {
                if (closeDetailAc != null)
                {
                    closeDetailAc();
                }
                tradeAc?.Invoke(listIndex, 3);
            });
            eventTrigger.triggers.Add(entry_onPointerUp);

            EventTrigger.Entry entry_onPointerClick = new EventTrigger.Entry();
            entry_onPointerClick.eventID = EventTriggerType.PointerClick;
            entry_onPointerClick.callback.AddListener((BaseEventData data) =>
            {
                // This runs before the button check, so a right click with copies left also
                // reports code 1.
                if (haveCardNum > 0)
                {
                    tradeAc?.Invoke(listIndex, 1);
                }
              
                // A right click always opens the basic details, in group mode as well.
                if (CardDataTool.IsMouseRight((PointerEventData)data))
                {
                    Debug.Log("++++++点击鼠标右键 +++++++");
                    acDetails?.Invoke(cardData, cardIconName);

                }
                else
                {
                    Debug.Log("++++++点击鼠标左键 +++++++ :" + IsMakeGroup);
                    if (IsMakeGroup == true)//配卡
                    {
                        // In group mode a click on a card with no copies left does nothing beyond
                        // the calls above.
                        if (haveCardNum != 0)
                        {
                            if (Action != null)
                            {
                                Action();
                            }
                        }
                    }
                    else//道具界面
                    {
                        acDetails?.Invoke(cardData, cardIconName);
                    }
                }
            });
            eventTrigger.triggers.Add(entry_onPointerClick);
        }

        public void AddEventTriggerOfPhone()
        {
            // Earlier listeners are removed so that repeated SetCardBaseData calls, including the
            // one inside CardShowAni, do not stack handlers and raise each event more than once.
            var temp = this.img_icon.gameObject.GetComponents<UIEventListener>();
            if (temp.Length > 0)
            {
                for (int i = temp.Length - 1; i >= 0; i--)
                {
                    UnityEngine.Object.Destroy(temp[i]);
                }
            }
            // A fresh listener is added even if the old ones are still waiting for deferred
            // destruction; only the new one gets these handlers.
            eventListener = img_icon.gameObject.AddComponent<UIEventListener>();
            eventListener.onPointerDown += phonePointDown;
            eventListener.onPointerUp += phonePointUp;
            eventListener.onPointerExit += phonePointExit;
            eventListener.onClick += phonePointClick;
        }
        /// <summary>
        /// Starts the long-press timer and clears longPressTriggered so this press can fire once.
        /// </summary>
        public void phonePointDown(PointerEventData eventData)
        {
            IsNeedUpdate = true;
            timePressStarted = Time.time;
            isPointerDown = true;
            longPressTriggered = false;
        }
        /// <summary>
        /// Ending the press before durationThreshold passes leaves only the click path, so no long
        /// press happens.
        /// </summary>
        public void phonePointUp(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
        }
        /// <summary>
        /// Dragging off the icon cancels a pending long press the same way as a release.
        /// </summary>
        public void phonePointExit(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
        }
        /// <summary>
        /// Both branches lower IsNeedUpdate, and ClickNum is incremented at the end of every tap.
        /// </summary>
        public void phonePointClick(PointerEventData eventData)
        {
            AudioDeviceData.PalyAudioEffect("51", "3");
            // First tap: opens the detail view and reports code 2, the same code the desktop
            // pointer-down sends, then ClickNum becomes 1.
            if (ClickNum == 0)//防止长按执行一次，还有点击一次 合成另
            {
                IsNeedUpdate = false;
                detailPhoneOfMakeAc?.Invoke(this.cardIconName);
                detailAc?.Invoke(this.cardData, cardIconName, this.gameObject.transform.parent.gameObject, true, gameObject.transform.parent.parent.name);
                tradeAc?.Invoke(listIndex, 2);

            }
            else//点击处理合成或者道具卡
            {
                IsNeedUpdate = false;
                // In group mode ClickNum keeps growing (1, 2, 3…), so every later tap runs Action
                // until ClickNum is reset by a long press or InitClickNumOfPhone.
                if (IsMakeGroup == true)//配卡
                {
                    if (haveCardNum != 0)
                    {
                        if (Action != null)
                        {
                            Action();
                        }
                    }
                }
                else
                {
                    //点击一次 关闭方法
                    closeDetailAc();
                    //点击第一次之后的方法
                    acDetails?.Invoke(cardData, cardIconName);
                    // Set to -1 so the increment below brings it back to 0; in the item view taps
                    // then alternate between opening details and showing basic details.
                    ClickNum = -1;
                }
                if (haveCardNum > 0)
                {
                    tradeAc?.Invoke(listIndex, 1);
                }
            }
            // Example: in the item view, ClickNum goes 0→1 on tap one and -1→0 on tap two, so tap
            // three opens the detail view again.
            ClickNum++;
        }
        /// <summary>
        /// Lets the owner make the next touch tap take the first-tap path again.
        /// </summary>
        public void InitClickNumOfPhone()
        {
            ClickNum = 0;
        }

        /// <summary>
        /// Long-press detection for touch, checked each frame while the pointer is held down.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            if (isPointerDown && !longPressTriggered)
            {
                // Example: pressed at Time.time 10.0 with the default threshold of 1.0, this first
                // passes at the first frame after 11.0, and longPressTriggered keeps it from
                // passing again.
                if (Time.time - timePressStarted > durationThreshold)
                {
                    IsNeedUpdate = false;
                    longPressTriggered = true;
                    //配卡过程卡牌卡名 (详情)
                    ClickNum = 0;//防止长按执行一次，还有点击一次 合成另
                    // ClickNum has just been set to 0, so the next tap takes the first-tap branch
                    // instead of acting on the card a second time.
                    AcAlwayDown?.Invoke();
                    if (haveCardNum > 0)
                    {
                        tradeAc?.Invoke(listIndex, 1);
                    }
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
        /// <summary>
        /// Sets the remaining count from the stored total. Example: AllHaveCard 3 and num 1 gives 2
        /// and the badge "×2"; num 3 gives 0 and a grey card.
        /// </summary>
        public void CardNumAddOrDownNum(int num)
        {
            haveCardNum = AllHaveCard - num;
            SetCardState();
        }
        public void RecoverCardNum()
        {
            haveCardNum = AllHaveCard;
            SetCardState();
        }
        /// <summary>
        /// true takes one copy away and false gives one back; there is no clamp, so the count can
        /// drop below zero.
        /// </summary>
        public void CardNumUpDate(bool isClickCol)
        {
            if (isClickCol == true)
            {
                haveCardNum--;
            }
            else
            {
                haveCardNum++;
            }
            SetCardState();
        }
        /// <summary>
        /// Resets both the live and the total count to number, so later CardNumAddOrDownNum calls
        /// count from here; it reads cardData.Id, so SetCardBaseData must have run first.
        /// </summary>
        public void CardDataUpdate(string iconName, int number = 0)
        {
            haveCardNum = number;
            AllHaveCard = number;
            cardIconName = iconName;
            img_icon.sprite = CardDataTool.GetCardIcon<Sprite>(GameStaticData.GetCardBase(cardData.Id, iconName).Cversion, iconName);
            SetCardState();
        }

        /// <summary>
        /// Nothing happens when the alpha is unchanged; an alpha of exactly 1 clears the grey look
        /// and any other value, such as 0.45, turns it on.
        /// </summary>
        public void setGameObjectAlpha(float alphaNum)//set tran alpha
        {
            if (canvasGroup.alpha != alphaNum)
            {
                canvasGroup.alpha = alphaNum;
                if (alphaNum == 1)
                {
                    SetMaterialIsGray(false);
                }
                else
                {
                    SetMaterialIsGray(true);
                }
            }
        }

        /// <summary>
        /// set card base data
        /// </summary>
        /// <param name="cardData">卡牌基础数据</param>
        /// <param name="iconName">卡牌唯一卡名</param>
        /// <param name="number">卡牌数量</param>
        /// <param name="isMakeGroup">是否是合成卡牌组</param>
        public void SetCardBaseData(CardProperty cardData, string iconName, int number = 0, bool isMakeGroup = false, int index = 0)
        {
            // Runs each time card data is set, so the touch listener is rebuilt on every refresh,
            // including the one CardShowAni makes.
            if (GameStaticData.configvo.isPhoneShow == true)
            {//移动端监听
                AddEventTriggerOfPhone();
            }
            this.cardData = cardData;
            this.haveCardNum = number;
            this.AllHaveCard = number;
            this.cardIconName = iconName;
            this.IsMakeGroup = isMakeGroup;
            this.listIndex = index;//位置一旦确定就不动，用于检测点击事件或者结束引导阶段标记，与datalist关联
            // card supplies the frame lookup; the icon below looks up the same base entry again to
            // get its Cversion.
            var card = GameStaticData.GetCardBase(cardData.Id, iconName);
            //set dataview
            //icon and kuang has set raycastTarget false
            img_icon.sprite = CardDataTool.GetCardIcon<Sprite>(GameStaticData.GetCardBase(cardData.Id, iconName).Cversion, iconName);
            img_kuang.sprite = ResMgr.Ins.Load<Sprite>("card/kuang.ab", CardDataTool.GetCardBoxID(card) + ".png");
            //文本
            text_atk.color = new Color(1.0f, 1.0f, 1.0f);
            // Colours are reset to white here; SetCardState at the end turns them grey again if
            // the count is zero.
            text_hp.color = new Color(1.0f, 1.0f, 1.0f);
            text_cost.color = new Color(1.0f, 1.0f, 1.0f);
            text_name.color = new Color(1.0f, 1.0f, 1.0f);
            text_title.color = new Color(1.0f, 1.0f, 1.0f);
            text_name.text = cardData.Name;
            text_title.text = cardData.Title;
            text_atk.text = cardData.Attack.ToString();
            text_hp.text = cardData.Health.ToString();
            text_cost.text = cardData.Cost.ToString();
            //品质类型
            var quality_id = CardDataTool.GetQualityID(cardData.ReraDegree);//1	普通2	稀有3	精英4	传奇
            // The quality badge is hidden when the degree is null, empty, a single space, or maps
            // to id 0.
            if (string.IsNullOrEmpty(cardData.ReraDegree) || cardData.ReraDegree == " " || quality_id == 0)
            {
                img_quality.gameObject.SetActive(false);
            }
            else
            {
                img_quality.sprite = ResMgr.Ins.Load<Sprite>("card/qualityicon.ab", quality_id + ".png");
                img_quality.gameObject.SetActive(true);
            }

            //是否道具卡
            //type==1 fighter
            if (cardData.Type1 == "1")
            {
                string att_type = "";
                // Type3 chooses the shield or arrow sprite; any other value leaves att_type as an
                // empty name.
                if (cardData.Type3 == "1")
                {
                    att_type = "img_type_shield.png";
                }
                else if (cardData.Type3 == "2")
                {
                    att_type = "img_type_arrow.png";
                }
                img_att_type.sprite = ResMgr.Ins.Load<Sprite>("card/card_l.ab", att_type);
                img_att_type.gameObject.SetActive(true);
                text_name.gameObject.SetActive(true);
                text_title.gameObject.SetActive(true);
                text_atk.gameObject.SetActive(true);
                text_hp.gameObject.SetActive(true);
                tran_back_atk.SetActive(true);
                tran_back_hp.SetActive(true);
                // tran_list_xiedaiwu is hidden for every card type in this method.
                tran_list_xiedaiwu.gameObject.SetActive(false);
            }
            else
            {
                //type==2 || type==3 
                //隐藏攻防
                text_atk.gameObject.SetActive(false);
                // This branch does not change whether the name and title are active, so they keep
                // the state an earlier card left them in.
                text_hp.gameObject.SetActive(false);
                tran_list_xiedaiwu.gameObject.SetActive(false);
                //可以隐藏攻防底纹
                tran_back_atk.SetActive(false);
                tran_back_hp.SetActive(false);
                img_att_type.gameObject.SetActive(false);
                img_att_type.sprite = null;
            }

            //科技树
            var num_science = tran_img_science.childCount;
            // With no Tech value, every tech slot is hidden.
            if (string.IsNullOrEmpty(cardData.Tech))
            {
                for (int i = 0; i < num_science; i++)
                {
                    tran_img_science.GetChild(i).gameObject.SetActive(false);
                }
            }
            else
            {
                string[] strArray = cardData.Tech.Split('|');
                for (int i = 0; i < num_science; i++)
                {
                    if (i < strArray.Length)
                    {
                        // Example: Tech "2|5" with three slots loads card_tech_2_1.png and
                        // card_tech_5_2.png and hides the third slot; values beyond the slot count
                        // are ignored.
                        string sciencestr = "card_tech_" + strArray[i] + "_" + (i + 1) + ".png";
                        Sprite sprite = ResMgr.Ins.Load<Sprite>("card/card_science.ab", sciencestr);
                        tran_img_science.GetChild(i).GetComponent<Image>().sprite = sprite;
                        tran_img_science.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        tran_img_science.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
            //效果词条显示
            SetEffIconsData(cardData.EffectId);
            // Runs last so the grey state and the badge match the new count after all widgets are
            // filled.
            SetCardState();
        }
        /// <summary>
        /// Effect ids are comma-separated; entries are reused by index, and extra ones are cloned
        /// from eff_icon_go when there are more ids than entries.
        /// </summary>
        public void SetEffIconsData(string effIds)
        {
            if (effIds == "" || effIds == null)
            {
                for (int i = 0; i < tran_list_Eff.transform.childCount; i++)
                {
                    tran_list_Eff.transform.GetChild(i).gameObject.SetActive(false);
                }
                return;
            }
            string[] strArray = effIds.Split(',');
            // Example: "101,102" with one entry reuses entry 0 and clones one new entry for 102;
            // entries are never destroyed, only hidden.
            if (strArray.Length > tran_list_Eff.transform.childCount)
            {
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (i >= tran_list_Eff.transform.childCount)
                    {
                        // The clone is parented without keeping its world position, then its local
                        // scale and position are reset so it lines up in the list.
                        GameObject obj = UnityEngine.Object.Instantiate(eff_icon_go);
                        obj.transform.SetParent(tran_list_Eff.transform);
                        obj.SetActive(true);
                        obj.transform.localScale = Vector3.one;
                        obj.transform.localPosition = new Vector3(0, 0, 0);
                        // Each entry's icon Image is expected at child index 1.
                        SetEffSprite(obj.transform.GetChild(1).GetComponent<Image>(), strArray[i]);
                    }
                    else
                    {
                        Transform tran = tran_list_Eff.transform.GetChild(i);
                        SetEffSprite(tran.GetChild(1).GetComponent<Image>(), strArray[i]);
                    }
                }
            }
            else
            {
                // Entries past the id count are hidden; reused entries rely on SetEffSprite to set
                // whether they are shown.
                for (int i = 0; i < tran_list_Eff.transform.childCount; i++)
                {
                    if (i < strArray.Length)
                    {
                        Transform tran = tran_list_Eff.transform.GetChild(i);
                        SetEffSprite(tran.GetChild(1).GetComponent<Image>(), strArray[i]);
                    }
                    else
                    {
                        tran_list_Eff.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
        }
        /// <summary>
        /// Shows or hides the entry that holds eff_icon, based on the type of the effect's first
        /// feature.
        /// </summary>
        public void SetEffSprite(Image eff_icon,string str)
        {
            // int.Parse throws for an id that is not an integer, and only the part of
            // EffectFeature before the first '|' decides the icon.
            var EffType = CardDataTool.GetEffName(GameStaticData.GetCardPropEff(int.Parse(str)).EffectFeature.Split('|')[0]);

            if (EffType == "13" || EffType == "14" || EffType == "15" || EffType == "16" || EffType == "17")//启动词条
            {
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
            else if (EffType == "8")//持续词条     
            {
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
            else if (EffType == "9")//触发词条
            {
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
            else if (EffType == "7")//光环词条
            {
                eff_icon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                eff_icon.transform.parent.gameObject.SetActive(true);
            }
            else if (EffType == "10")//被动词条  
            {
                // A type not listed in this chain leaves the sprite and the entry's visibility as
                // they were.
                eff_icon.transform.parent.gameObject.SetActive(false);
            }
            else if (EffType == "12")//法术词条 他是单独区分的                               
            {
                eff_icon.transform.parent.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Maps the live count to the card's look and is called after every count change.
        /// </summary>
        public void SetCardState()
        {
            // Zero copies: no badge, grey material and text, and alpha 0.45.
            if (haveCardNum == 0)
            {
                cardNum.transform.parent.gameObject.SetActive(false);
                SetMaterialIsGray(true);
                canvasGroup.alpha = 0.45f;
            }
            else if (haveCardNum == 1 || haveCardNum == -1)
            {
                // Exactly 1 or -1 show no badge at full alpha. Example: AllHaveCard 3 with num 4
                // gives -1 and is shown like a single copy.
                cardNum.transform.parent.gameObject.SetActive(false);
                SetMaterialIsGray(false);
                canvasGroup.alpha = 1f;
            }
            else
            {
                // Any other count, including negatives other than -1, shows the badge. Example: -2
                // shows "×-2".
                SetMaterialIsGray(false);
                canvasGroup.alpha = 1f;
                cardNum.transform.parent.gameObject.SetActive(true);
                cardNum.text = "×" + haveCardNum.ToString();
            }
        }
        /// <summary>
        /// Switches every Image under this card between the shared grey material and the default UI
        /// material, and sets the five text colours to match.
        /// </summary>
        public void SetMaterialIsGray(bool isGray)
        {
            // GetComponentsInChildren without includeInactive skips inactive Images, so an Image
            // activated later keeps whatever material it had before.
            var imgList = new List<Image>(this.gameObject.GetComponentsInChildren<Image>());
            if (isGray == true)
            {
                //赋值 gray材质
                foreach (var img in imgList)
                {
                    img.material = material;
                }
                // 100/255 is about 0.39, a dark grey for the text.
                text_atk.color = new Color(100f / 255f, 100f / 255f, 100f / 255f);
                text_hp.color = new Color(100f / 255f, 100f / 255f, 100f / 255f);
                text_cost.color = new Color(100f / 255f, 100f / 255f, 100f / 255f);
                text_name.color = new Color(100f / 255f, 100f / 255f, 100f / 255f);
                text_title.color = new Color(100f / 255f, 100f / 255f, 100f / 255f);
            }
            else
            {
                //未灰化 
                foreach (var img in imgList)
                {
                    // A null material makes each Image fall back to the default UI material.
                    img.material = null;
                }
                text_atk.color = new Color(1, 1, 1);
                text_hp.color = new Color(1, 1, 1);
                text_cost.color = new Color(1, 1, 1);
                text_name.color = new Color(1, 1, 1);
                text_title.color = new Color(1, 1, 1);
            }
        }

        /// <summary>
        /// Scales only tranCardBg; the root RectTransform stays the same size.
        /// </summary>
        public void SetTranCardBgScale(Vector3 vec)
        {//防止卡牌在道具的scrolview的顶层被遮挡
            tranCardBg.transform.localScale = vec;
        }

        //卡牌合成时有一个过渡动画
        public void CardShowAni(CardProperty cardPro, string cardIcons, int cardNums = 1, bool isMakeGroup = false)
        {
            // delay is used both as the fade-out length and as the start of the fade-in, so the
            // full swap takes 0.6 seconds.
            float delay = 0.3f;
            // Kill(false) stops the previous swap without completing it, so its pending data
            // callback does not run.
            if (showQuence != null)
            {
                showQuence.Kill(false);
            }
            showQuence = DOTween.Sequence();
            showQuence.Join(canvasGroup.DOFade(0, delay).SetEase(Ease.InSine));

            // The data swap happens at 0.3 s, while the card is fully transparent, so the new art
            // never shows at full opacity mid-fade.
            showQuence.InsertCallback(delay, () =>
            {
                IsShow = false;
                // index is not passed, so listIndex is reset to 0 by this swap.
                SetCardBaseData(cardPro, cardIcons, cardNums, isMakeGroup);
                // SetCardBaseData ends in SetCardState, which sets alpha to 1 or 0.45, so alpha is
                // forced back to 0 before the fade-in.
                canvasGroup.alpha = 0f;
                IsShow = true;
            });
            // Inserted at the same time as the callback, the fade-in runs from 0.3 s to 0.6 s.
            showQuence.Insert(delay, canvasGroup.DOFade(1f, delay).SetEase(Ease.InSine));

            showQuence.Play();
        }
        /// <summary>
        /// Slides the card up into place at pos while fading it in over 0.3 seconds.
        /// </summary>
        public void ClickCardmoveAnimation(Vector3 pos)
        {
            float enterTime = 0.3f;
            if (enterQuence != null)
            {
                enterQuence.Kill(false);
            }
            enterQuence = DOTween.Sequence();
            // The start point is 0.3 world units below the target, and the move tween only
            // animates the y axis.
            gameObject.transform.position = new Vector3(pos.x, pos.y - 0.3f, pos.z);
            this.AudoGetComponent<CanvasGroup>().alpha = 0;
            IsShow = true;
            enterQuence.Join(transform.DOMoveY(pos.y, enterTime));
            // When the fade ends, alpha is set to exactly 1 so it does not stop a little short.
            enterQuence.Join(this.AudoGetComponent<CanvasGroup>().DOFade(1, enterTime).OnComplete(() =>
            {
                IsShow = false;
                this.AudoGetComponent<CanvasGroup>().alpha = 1;
            }));
            enterQuence.Play();
        }
        //储存name

        public void setName(int _index, float _value)//transform
        {
            // Stores two values in the object name as "index_value". Example: setName(4, 2.5f)
            // gives "4_2.5".
            transform.name = _index + "_" + _value;
        }
        /// <summary>
        /// Splits on '_' and parses the segment at _pos; a position past the last segment returns
        /// -1, and int.Parse throws when the segment is not an integer. Example: ("4_2.5", 0) gives
        /// 4.
        /// </summary>
        public int getPosID(string _str, int _pos)
        {
            string[] temp = _str.Split('_');
            if (temp.Length > _pos)
            {
                return int.Parse(temp[_pos]);
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Clones _item under _parent and resets its local rotation and position to zero and its
        /// scale to one.
        /// </summary>
        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            var ob = UnityEngine.Object.Instantiate(_item, _parent);
            ob.transform.localEulerAngles = Vector3.zero;
            ob.transform.localPosition = Vector3.zero;
            ob.transform.localScale = Vector3.one;
            return ob;
        }
    }//
}
