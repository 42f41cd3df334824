/*
 * Plays a scripted dialogue chapter, one entry per tap. InitData loads the chapter's entries and
 * shows the first. Each tap on the mask runs any action attached to the shown entry, and NextStep
 * then shows the next entry until the list runs out and CloseView hides everything. Speaker boxes
 * are Performer views, created on first use, one per assistantType, and cached in performerDic.
 * NextStep animates them in and out when the speaker changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class PerformPanel : AView
    {
        public List<GameStaticData.EpicData> curChapter = new List<GameStaticData.EpicData>();

        public static PerformPanel Instance;

        public Button mask;

        public Image bg;

        public Dictionary<int, Performer> performerDic=new Dictionary<int, Performer>();

        /// <summary>
        /// Index of the next entry NextStep will show, one past the entry on screen.
        /// </summary>
        public int curStepIndex;

        /// <summary>
        /// Action of the entry on screen, set by AddAc and run on the next mask tap; each action
        /// clears itself when it runs.
        /// </summary>
        public Action teachAc=null;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            LoadResources();
            Init();
        }



        /// <summary>
        /// Loads and instantiates the perform prefab once, when the view is set up.
        /// </summary>
        public override void LoadResources()
        {
            base.LoadResources();
            var panel = ResMgr.Ins.Load<GameObject>("ui_prefab/performprefab.ab","PerformView.prefab");
            Instantiate(panel);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }
        public void Init()
        {
            mask = FindChild<Button>("Mask");
            bg=FindChild<Image>("bg");
            // The pending action runs before NextStep, because NextStep may replace teachAc with
            // the next entry's action.
            mask.onClick.AddListener(() =>
            {
                teachAc?.Invoke();
                NextStep();

            });

        }

        //剧本数据
        public void InitData(int paragraphID,int step)
        {
            curChapter = GameStaticData.EpicItems(paragraphID);

            if (curChapter!=null && curChapter.Count>0)
            {
                IsShow = true;
            
                // Only the first entry's stepID is saved, once per InitData.
                GameStaticData.SendSaveStep(curChapter[0].stepID.ToString());
                curStepIndex = 0;
                NextStep();
            }
            else
            {
                Debug.Log("你这个剧本有问题啊");
                // An unknown or empty chapter closes the panel at once.
                CloseView();
            }
        }
        public void NextStep()
        {
            // Reaching the end closes the panel, so the tap after the last entry is the one that
            // closes it.
            if (curStepIndex>=curChapter.Count)
            {
                CloseView();
            }
            else
            {
                //背景更换
                if (curChapter[curStepIndex].teachBg!=null && curChapter[curStepIndex].teachBg.Length>0)
                {
                    bg.gameObject.SetActive(true);
                    bg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/newplayerteachart.ab",
                        curChapter[curStepIndex].teachBg);
                }
                else
                {
                    bg.gameObject.SetActive(false);
                }
                //助手相关
                if (performerDic.ContainsKey(curChapter[curStepIndex].assistantType))
                {
                    performerDic[curChapter[curStepIndex].assistantType].Refresh(curChapter[curStepIndex]);
                }
                else
                {
                    AddPerformer(curChapter[curStepIndex].assistantType);
                    performerDic[curChapter[curStepIndex].assistantType].Refresh(curChapter[curStepIndex]);
                }

                // On the first entry the box enters. When assistantType differs from the previous
                // entry, the new box becomes the last sibling so it draws on top, it enters, and
                // the old box backs off. For the same speaker only the text changes. For example,
                // with types 0, 0, 1: entry 0 brings box 0 in, entry 1 only refreshes it, entry 2
                // brings box 1 in and sends box 0 back, and the next tap finds index 3 equal to
                // the count and closes.
                if (curStepIndex == 0)
                {
                    performerDic[curChapter[curStepIndex].assistantType].EnterEffect();
                }
                else if (curStepIndex > 0 && curChapter[curStepIndex].assistantType != curChapter[curStepIndex - 1].assistantType)
                {
                    
                    performerDic[curChapter[curStepIndex].assistantType].transform.SetSiblingIndex(transform.childCount - 1);
                    performerDic[curChapter[curStepIndex].assistantType].EnterEffect();
                    performerDic[curChapter[curStepIndex-1].assistantType].BackOff();
                }

                if (curChapter[curStepIndex].teachAction!=null)
                {
                    //额为动作id
                    AddAc(curChapter[curStepIndex].teachAction);
                }

                curStepIndex++;
            }
        }

        public void AddPerformer(int assistantType)
        {
            GameObject r;
            // Only types 0 and 1 have a prefab (left and right); any other type logs an error and
            // leaves r null.
            switch (assistantType)
            {
                case 0:
                {
                    r = ResMgr.Ins.Load<GameObject>("ui_prefab/performprefab.ab","assistant_L.prefab");
                    break;
                }
                case 1:
                {
                    r = ResMgr.Ins.Load<GameObject>("ui_prefab/performprefab.ab","assistant_R.prefab");
                    break;
                }
                default:
                {
                    r = null;
                    Debug.LogError("缺少该类型的对话框");
                    break;
                }
            }
            performerDic.Add(assistantType, AView.CreatElementWithGameObject<Performer>(Instantiate(r,transform)));
        }
        
        /// <summary>
        /// Only ids "0" and "1" set an action; any other id leaves teachAc as it was.
        /// </summary>
        public void AddAc(string id)
        {
            //这个操作修改了，和之前引导关联，修改需谨慎
            switch (id)
            {
                case "0":
                    teachAc = () =>
                    {
                        MainHallPanelController.Instance.UnlockFunction(7);
                        teachAc = null;
                    };
                    break;
                case "1":
                    teachAc = () =>
                    {
                        FightStaticData.ToFightScene_Novice(3, 1);
                        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow = false;
                        }
                        GameStaticData.isFirstGame = 7;
                        teachAc = null;
                    };
                    break;
            }
        }

        public void CloseView()
        {
            // After this curChapter is null, so InitData must run again before NextStep.
            curStepIndex = 0;
            foreach (Performer p in performerDic.Values)
            {
                p.Close();
            }

            curChapter = null;
            teachAc = null;
            IsShow = false;
        }
    }
}
