using Google.Protobuf;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 起名界面 of the tutorial (novice level 6): the player types a nickname or draws a random
    /// one from GameConfig/randomnick/RoleName.csv; confirming stores it on the server and moves
    /// the tutorial on to the next level.
    /// </summary>
    public class NickPrefab : AView
    {
        public TMP_InputField nickInput;
        public Button randomNameBtn;
        public Button confirmBtn;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            nickInput = FindChild<TMP_InputField>("InputField");
            randomNameBtn = FindChild<Button>("randomNameBtn");
            confirmBtn = FindChild<Button>("confirmBtn");

            randomNameBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Each of the three name parts comes from a random row (never row 0, the header)
                // of its own column.
                CVSController.GetInstance().loadFile(ConfigMgr.Ins.ConfigsRootDir, "GameConfig/randomnick/RoleName.csv");
                int count = CVSController.GetInstance().arrayData.Count;
                nickInput.text = CVSController.GetInstance().getString(Random.Range(1, count), 1)
                    + CVSController.GetInstance().getString(Random.Range(1, count), 2)
                    + CVSController.GetInstance().getString(Random.Range(1, count), 3);
            });
            confirmBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                Confirm();
            });
        }

        private void Confirm()
        {
            string nick = nickInput.text.Trim();
            if (nick.Length == 0 || GameStaticData.IsSensitiveWord(nick))
            {
                nickInput.text = "";
                return;
            }
            UserInfoModel.Instance.nickname = nick;
            LoginRegisterPanelControler.Instance.SendUserInfoRequest();
            Transform parent = transform.parent;
            NoviceDataManage.NextNoviceLevel();
            Destroy();
            NoviceDataManage.ToNextNovive(parent);
        }
    }
}
