using System;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 结算任务项: one task the battle completed, shown on the game-over panel (jiesuan prefab):
    /// its icon, title, text and a full progress count. After a moment the reward flies off
    /// (eventInsEff), the item fades out and the next task is shown through the callback.
    /// </summary>
    public class Panle_TaskItem : AView
    {
        /// <summary> Reward effect of the task, started from the reward icon's position. </summary>
        public Action<TaskConfig, Vector3> eventInsEff;

        private Image tran_img_schedule;
        private Image tran_img_award;
        private TextMeshProUGUI tran_text_title;
        private TextMeshProUGUI tran_text_info;
        private TextMeshProUGUI tran_text_num;
        private GameObject fx_glow;
        private CanvasGroup canvasGroup;

        private TaskConfig taskConfig;
        private int index;
        private Action<int> nextEvent;
        private Sequence sequence;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            tran_img_schedule = FindChild<Image>("jiesuan/tran_img_schedule");
            tran_img_award = FindChild<Image>("jiesuan/tran_img_award");
            tran_text_title = FindChild<TextMeshProUGUI>("jiesuan/tran_text_title");
            tran_text_info = FindChild<TextMeshProUGUI>("jiesuan/tran_text_info");
            tran_text_num = FindChild<TextMeshProUGUI>("jiesuan/tran_text_num");
            fx_glow = FindChild("jiesuan/fx_glow");
            canvasGroup = AudoGetComponent<CanvasGroup>();
        }

        public void SetData(SettleUserTaskCount taskCount, int _index, Action<int> _next)
        {
            index = _index;
            nextEvent = _next;
            taskConfig = UserInfoModel.Instance.GetTaskConfig(taskCount.Tid);
            tran_text_title.text = taskConfig.title;
            tran_text_info.text = GameStaticData.GetTaskItem(taskConfig.id).GetContent();
            tran_img_award.sprite = ResMgr.Ins.Load<Sprite>("ui_art/tasktypeimg.ab", taskConfig.icon + ".png");
            tran_text_num.text = taskConfig.statisticCnt + "/" + taskConfig.statisticCnt;
            tran_img_schedule.fillAmount = 1;
            fx_glow.SetActive(true);

            canvasGroup.alpha = 0;
            sequence = DOTween.Sequence();
            sequence.Append(canvasGroup.DOFade(1, 0.3f));
            sequence.AppendInterval(1.2f);
            sequence.AppendCallback(() =>
            {
                eventInsEff?.Invoke(taskConfig, tran_img_award.transform.position);
            });
            sequence.AppendInterval(0.5f);
            sequence.Append(canvasGroup.DOFade(0, 0.3f));
            sequence.AppendCallback(() =>
            {
                Action<int> next = nextEvent;
                DesObj();
                next?.Invoke(index);
            });
            sequence.Play();
        }

        /// <summary>
        /// Removes the item at once (skip), without going on to the next task.
        /// </summary>
        public void DesObj()
        {
            nextEvent = null;
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }
            Destroy();
        }
    }
}
