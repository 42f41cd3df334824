
/*
 * Drives a step-by-step tutorial overlay for one feature. InitData fetches that feature's step
 * list and shows the step whose stepIndex matches the requested start. SetTeachStep validates the
 * step, may report a save node, shows an optional background, sets the mask's uvRect from a
 * "x|y|w|h" string, and reuses, rebuilds or creates the assistant item. Clicking the mask runs the
 * assistant's TeachAct unless the step is forced. SetNextTeachStep advances `curStepIndex` and
 * closes the panel once the list is exhausted. CloseView clears the list and the index and
 * destroys the assistant.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Globalization;
using BrinoVex;

//新手单机引导

namespace GalneDor
{
    public class NewPlayerTeachPanel : AView
    {
        //节点存储的时候需要，有别的节点在加
        private int[] saveNodeStepId = new int[] { 1,6,9,19,29,32,34,47,50, 57, 72 };

        /// <summary>
        /// Set in OnEnable to the most recently enabled tutorial panel.
        /// </summary>
        public static NewPlayerTeachPanel Instance;

        public Button mask;
        public Image backImg;
        /// <summary>
        /// The RawImage on the same object as the mask button; its uvRect is set for each step from
        /// that step's handPos.
        /// </summary>
        public RawImage maskRimg;
        //是否强制手动引导
        public bool isForceTeach;


        /// <summary>
        /// Steps for the current feature; they are matched by their stepIndex value, not by their
        /// position in the list.
        /// </summary>
        public List<GameStaticData.NewPlayerTeachData> curFunctionTeachList;

        //新手教程第几部了
        public int curStepIndex;
        //新手教程助手
        public TeachAssistantItem curFunctionTeach;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            //加一个静态引用
            Instance = this;
            LoadResources();
            Init();
        }

        //加载ui
        public override void LoadResources()
        {
            base.LoadResources();
            Debug.Log("+++++++++++++++++++++FunctionGrideController:LoadResources+++++++++++++++++++++");
            GameObject path = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/newplayerteachprefab.ab", "PlayerFirstEnterGame.prefab");
            GameObject prefab = GameObject.Instantiate(path);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        //初始化
        public void Init()
        {
            mask = FindChild<Button>("Mask");
            backImg = FindChild<Image>("bg");
            maskRimg = mask.GetComponent<RawImage>();
            // The background stays hidden until a step supplies a teachBg sprite name.
            backImg.gameObject.SetActive(false);
            // This listener is added once, at the view's set-up.
            mask.onClick.AddListener(delegate ()
            {
                //强制引导中掌光不做处理
                if (!isForceTeach)
                {
                    // For a forced step, a click on the mask does nothing.
                    ExecuteTeachAction();
                }
            });
        }

        //根据功能查找数据
        public void InitData(int functionId,int step)
        {
            IsShow = true;
            //初始化根据功能Id查找新手教程
             curFunctionTeachList = GameStaticData.NewPlayerTeachItems(functionId);

            if (curFunctionTeachList != null && curFunctionTeachList.Count > 0)
            {
                Debug.Log("有引导数据一共几步" + curFunctionTeachList.Count);
                // If no step has this stepIndex, nothing is displayed but IsShow stays true; if
                // several match, each is applied in turn and the last one wins.
                curStepIndex = step;
                for (int i = 0; curFunctionTeachList != null && i < curFunctionTeachList.Count; i++)
                {
                    if (curFunctionTeachList[i].stepIndex == curStepIndex)
                    {
                        SetTeachStep(curFunctionTeachList[i]);
                    }
                }
            }
            else
            {
                Debug.LogError("木有引导数据");
                CloseView();
            }
        }

        //设置引导步骤
        public void SetTeachStep(GameStaticData.NewPlayerTeachData teachdata)
        {
            // Rejects a step whose stepIndex is not below the list count, so step indices are
            // expected to run 0..Count-1. With 5 steps, stepIndex 5 closes the panel. A step from
            // a different feature than the first entry is also rejected.
            if (teachdata==null||curFunctionTeachList.Count<1|| teachdata.stepIndex>=curFunctionTeachList.Count|| teachdata.functionID!= curFunctionTeachList[0].functionID)
            {
                Debug.LogError("数据制定是有点问题");
                this.CloseView();
                return;
            }
            //查找当前是否有存储节点
            CheckSaveNode(teachdata.stepID);

            if (teachdata.teachBg != null && teachdata.teachBg.Length > 0)
            {
                backImg.gameObject.SetActive(true);
                backImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/newplayerteachart.ab", teachdata.teachBg);
            }
            else
            {
                backImg.gameObject.SetActive(false);
            }

            isForceTeach = teachdata.isForce;
            if (teachdata.handPos != null)
            {
                // handPos is expected as four invariant-culture floats, e.g. "0.2|0.3|0.5|0.5".
                // Any other part count leaves the previous uvRect unchanged, and an unparsable
                // number throws.
                string[] posdata = teachdata.handPos.Split('|');
                if (posdata.Length == 4)
                {
                    maskRimg.uvRect = new Rect(float.Parse(posdata[0], CultureInfo.InvariantCulture), float.Parse(posdata[1], CultureInfo.InvariantCulture), float.Parse(posdata[2], CultureInfo.InvariantCulture), float.Parse(posdata[3], CultureInfo.InvariantCulture));
                }
            }
            else
            {
                maskRimg.uvRect = new Rect(0, 0, 0, 0);
            }

            // An assistant of the same type is kept and only repositioned and refreshed. A
            // different type is destroyed and rebuilt from "assistant_<type>.prefab".
            if (curFunctionTeach != null)
            {
                if (curFunctionTeach.assistantType != teachdata.assistantType)
                {
                    curFunctionTeach.CloseView();
                    Debug.Log("当前助手类型" + curFunctionTeach.assistantType + "最新助手类型" + teachdata.assistantType);
                    Destroy(curFunctionTeach.gameObject);
                    InitAssistant(teachdata);
                }
                else
                {
                    curFunctionTeach.CloseView();
                    Debug.Log("有，刷新助手");
                    curFunctionTeach.transform.localPosition = GameStaticData.GetCurTeachAssistantPos(teachdata.functionID, teachdata.stepIndex);
                    curFunctionTeach.UpDateView(teachdata);
                }
            }
            else
            {
                Debug.Log("没有，创建助手");
                InitAssistant(teachdata);
            }
        }

        //初始化助手
        public void InitAssistant(GameStaticData.NewPlayerTeachData teachdata)
        {
            GameObject path = null;

            path = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/newplayerteachprefab.ab", "assistant_" + teachdata.assistantType + ".prefab");

            // The assistant is instantiated under this panel and wrapped as a TeachAssistantItem
            // view.
            curFunctionTeach = AView.CreatElementWithGameObject<TeachAssistantItem>(Instantiate(path, transform) as GameObject);

            //设置助手位置
            curFunctionTeach.transform.localPosition = GameStaticData.GetCurTeachAssistantPos(teachdata.functionID, teachdata.stepIndex);
            curFunctionTeach.UpDateView(teachdata);
        }

        //执行引导操作
        public void ExecuteTeachAction()
        {
            // The mask click hands the action to the current assistant; if there is none, it only
            // logs.
            if (curFunctionTeach != null)
            {
                curFunctionTeach.TeachAct();
            }
            else
            {
                Debug.Log("**********************************************");
            }
        }

        //设置下一步的引导操作
        public void SetNextTeachStep()
        {
            // The index is incremented before the bounds check: with 4 steps, going from index 3
            // to 4 closes the panel.
            curStepIndex++;
            Debug.Log("第几部" + curStepIndex);
            if (curFunctionTeachList.Count>curStepIndex)
            {
                for (int i = 0; curFunctionTeachList != null && i < curFunctionTeachList.Count; i++)
                {
                    if (curFunctionTeachList[i].stepIndex == curStepIndex)
                    {
                        SetTeachStep(curFunctionTeachList[i]);
                    }
                }
            }
            else
            {
                this.CloseView();
            }
        }


        //查找当前是否有存储节点
        public void CheckSaveNode(string stepId)
        {
            foreach (int item in saveNodeStepId)
            {
                // Same save-node rule as the FunctionUnlock panel: at most one of the distinct ids
                // matches, and only that step id is sent.
                if (int.Parse(stepId) == item)
                {
                    GameStaticData.SendSaveStep(stepId.ToString());
                }
            }
        }
        //关闭面板
        public void CloseView()
        {
            Debug.Log("走完关闭");
            // Unlike the FunctionUnlock panel, this close has no fade: the state is reset and
            // IsShow is cleared at once.
            curStepIndex = 0;
            if (curFunctionTeach != null)
            {
                curFunctionTeach.OnDestroyGO();
            }
            curFunctionTeachList = null;
            IsShow = false;
        }

    }
}
