/*
 * Shows a task panel built from a mail payload and claims that mail when the player presses its
 * button. SetData parses the JSON payload into EmailData and, from its items field, a TaskData.
 * ShowPanel creates the panel on first use and fills it from the task config; after 0.2 seconds it
 * starts the show animation. A press plays a sound and, after waiting _time seconds, sends a
 * GetEmailHandler request with the mail id and typetemp. A State "0" reply shows a popup; any
 * other reply refreshes the mail check, fades the panel out and destroys it.
 */
using UnityEngine;
using Zero;
using BrinoVex;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using LitJson;
using Google.Protobuf;
using System.Collections.Generic;


namespace GalneDor
{
    public class TaskPanelControler : AView
    {
        public static TaskPanelControler Instance;

        private GameObject TaskPanel;     
        private Text taskname;
        private Button nextbtn;

        private Image tran_img_schedule;
        private Image tran_img_award;
        private TextMeshProUGUI tran_text_title;
        private TextMeshProUGUI tran_text_info;
        private TextMeshProUGUI tran_text_num;
        private GameObject fx_glow;

        public Text txt;
        public Text btnTxt;
        /// <summary>
        /// Kept across calls: SetData replaces it only for type 4, and AnimIsEnd reads its emailid
        /// when sending the claim.
        /// </summary>
        public EmailData emailData;
        public TaskData taskdata;
        /// <summary>
        /// Seconds AnimIsEnd waits before sending the claim; nothing in this class assigns it, so
        /// it stays 0 unless set elsewhere.
        /// </summary>
        public float _time;
        public class EmailData
        {
            public string emailid { get; set; }
            public string items { get; set; }
        }
        /// <summary>
        /// Parsed from emailData.items, a JSON object carrying the task id.
        /// </summary>
        public class TaskData
        {
            public int taskid { get; set; }
            
        }
        /// <summary>
        /// Stored by SetData and sent back as the Type of the claim request.
        /// </summary>
        public int typetemp; // 请求类型
        float Anitime = 0.6f;
        Sequence quenceShowAni;
        Sequence quenceHideAni;
        public Coroutine LoginHideCoroutine = null;
        public Coroutine AnimIsEndCoroutine = null;


        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
        }

       
        public override void LoadResources()
        {
            taskname = FindChild<Text>("taskname");
            nextbtn = FindChild<Button>("nextbtn");

            tran_img_schedule = FindChild<Image>("jiesuan/tran_img_schedule");
            tran_img_award= FindChild<Image>("jiesuan/tran_img_award");
            tran_text_title = FindChild<TextMeshProUGUI>("jiesuan/tran_text_title");
            tran_text_info = FindChild<TextMeshProUGUI>("jiesuan/tran_text_info");
            tran_text_num = FindChild<TextMeshProUGUI>("jiesuan/tran_text_num");
            fx_glow = FindChild("jiesuan/fx_glow");
            

            txt = FindChild<Text>("Text");
            btnTxt = FindChild<Text>("nextbtn/Text");

            txt.text = GameStaticData.GetWordValue(693);
            btnTxt.text = GameStaticData.GetWordValue(694);
        }


        public void ElementInit()
        {
            // Each press restarts the wait, so two presses within _time send only one claim.
            nextbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                StartAnimIsEndCoroutine();
            });
        }


        public void SetData(int type, string jsonstr)
        {
            // A null or empty payload is ignored entirely, and the panel is not shown.
            if (!string.IsNullOrEmpty(jsonstr))
            {
                typetemp = type;
                // Only type 4 parses the payload into EmailData; other types reuse the EmailData
                // from an earlier call.
                if (type == 4)
                {
                    emailData = JsonMapper.ToObject<EmailData>(jsonstr.Trim());
                }
                // taskdata is reset, so a payload without items skips the config lookup in
                // ShowPanel and leaves the panel's task fields as they were.
                taskdata = null;
                if (!string.IsNullOrWhiteSpace(emailData.items))
                {
                    taskdata = JsonMapper.ToObject<TaskData>(emailData.items);
                }
                ShowPanel();
            }
        }

        //UI开启动画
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

            // The TaskPanel group is set to alpha 0 while the fade runs on this view's own
            // CanvasGroup; IsShow and the panel's active state are set only when the fade ends.
            TaskPanel.GetComponent<CanvasGroup>().alpha = 0;
            quenceShowAni.Join(gameObject.GetComponent<CanvasGroup>().DOFade(1, Anitime));
            quenceShowAni.AppendCallback(() =>
            {
                IsShow = true;
                TaskPanel.GetComponent<CanvasGroup>().gameObject.SetActive(true);
            });
            quenceShowAni.Play();

        }
        //UI关闭动画
        public void StartHideView(System.Action ac = null)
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
            TaskPanel.SetActive(true);
            TaskPanel.GetComponent<CanvasGroup>().alpha = 1;
            quenceHideAni.Join(TaskPanel.GetComponent<CanvasGroup>().DOFade(0, Anitime));
            // ac runs immediately, at the start of the fade, not when it ends.
            if (ac != null)
            {
                ac();
            }
            quenceHideAni.AppendCallback(() =>
            {
                // The TaskPanel field still points at the destroyed object afterwards, and Unity's
                // null check treats a destroyed object as null, so the next ShowPanel builds a new
                // panel.
                TaskPanel.SetActive(false);
                IsShow = false;
                LoginRegisterPanelControler.TaskPanel = null;
                Destroy(TaskPanel.gameObject);
            });
            quenceHideAni.Play();

        }


        public void ShowPanel()
        {
            // LoadResources and ElementInit run only when a new panel is created here, so each new
            // instance gets its children found and one listener added.
            if (TaskPanel == null)
            {
                GameObject obj = ResMgr.Ins.Load<GameObject>("ui_prefab/task.ab", "TaskPanel.prefab");
                TaskPanel = GameObject.Instantiate(obj);
                this.SetParent(UIPanelMgr.Ins.gameObject);
                LoadResources();
                ElementInit();
            }
            if (taskdata != null)
            {

                // The task config supplies the titles, icon and target count; the progress text
                // always starts at 0, so a statisticCnt of 3 shows "0/3".
                TaskConfig shijixinrencelve = UserInfoModel.Instance.GetTaskConfig(taskdata.taskid);
                taskname.text = shijixinrencelve.title;
                tran_text_title.text = shijixinrencelve.title;
                tran_text_info.text = GameStaticData.GetTaskItem(shijixinrencelve.id).GetContent();
                tran_img_award.sprite = ResMgr.Ins.Load<Sprite>("ui_art/tasktypeimg.ab", shijixinrencelve.icon + ".png");
                tran_text_num.text = "0/" + shijixinrencelve.statisticCnt;
                fx_glow.gameObject.SetActive(true);
            }
            StartLoginHideCoroutine();       //显示动画结束后显示任务项面板，避免两个窗口的界面冲突
            
        }

        public void StartLoginHideCoroutine()
        {
            StopLoginHideCoroutine();       //启动协同时，停止之前的
            // The coroutine runs on the shared ILBridge host, so it must be stopped through that
            // same host.
            LoginHideCoroutine = ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(LoginHide());
        }


        public void StopLoginHideCoroutine()     //停止启动动画完成协同显示
        {
            if (LoginHideCoroutine != null)
            {
                ASingletonMonoBehaviour<ILBridge>.Ins.StopCoroutine(LoginHideCoroutine);
                LoginHideCoroutine = null;
            }
        }

        IEnumerator LoginHide()
        {
            yield return new WaitForSeconds(0.2f);
            // The panel is registered with LoginRegisterPanelControler only after the delay, just
            // before the show animation starts.
            LoginRegisterPanelControler.TaskPanel = TaskPanel;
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
            //等待动画播放完毕之后发送消息
            yield return new WaitForSeconds(_time);
            SendGetGiftCardMessage(emailData.emailid);
        }
         

        public void SendGetGiftCardMessage(string emailid)
        {
            // Any earlier GetEmailHandler entry is removed from protoDic before the handler for
            // this request is added under that name.
            if (ASingleton<MainNetController>.Ins.protoDic.ContainsKey("GetEmailHandler"))
            {
                ASingleton<MainNetController>.Ins.protoDic.Remove("GetEmailHandler");
            }
            ASingleton<MainNetController>.Ins.AddMessage("GetEmailHandler", (Lorlania.MessageResponse _msg) =>
            {
                Debug.Log("++++++++++++++++++++++++++++++GetEmailHandler +++++++++++++ " + _msg.ToString());
                // State "0" shows a popup and leaves the panel open; any other state parses the
                // body as GetIsHaveEmailResponse, asks again for the mail state and starts the
                // hide fade.
                if (_msg.State == "0")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(247), null, null, GameStaticData.GetWordValue(246), 4, false);
                }
                else
                {
                    byte[] bytes = _msg.MessageBody.ToByteArray();
                    MemoryStream stream2 = new MemoryStream(bytes, 0, bytes.Length);
                    Lorlania.GetIsHaveEmailResponse req = Lorlania.GetIsHaveEmailResponse.Parser.ParseFrom(stream2);
                    SendIsHaveEmailMessage();
                    StartHideView();
                }
            }
            );

            // The request carries the user name, the type from SetData, and a Jsonstr made by
            // LitJson from EmailId, an object with the single field emailid.
            Lorlania.GetEmailRequest req1 = new Lorlania.GetEmailRequest();
            req1.UserName = UserInfoModel.Instance.userName;
            req1.Type = typetemp;
            EmailId emailId = new EmailId();
            emailId.emailid = emailid;
            req1.Jsonstr = JsonMapper.ToJson(emailId);

            ASingleton<MainNetController>.Ins.SendMessage("GetEmailHandler", req1, req1.ToByteArray());
        }


        public void SendIsHaveEmailMessage()
        {
            // Hands the mail check to LoginRegisterPanelControler with an argument of 0.
            LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
        }







        /// <summary>
        /// Wraps the mail id so it serializes as a JSON object with one emailid field.
        /// </summary>
        public class EmailId
        {
            public string emailid { get; set; }
        }
    }
}
