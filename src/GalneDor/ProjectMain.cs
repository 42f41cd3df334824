using BrinoVex;
using UnityEngine;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// The launcher of the first scene: brings up the framework services, loads the configuration,
    /// connects the main server and opens the login screen over the hall's moving background. A log-out runs Go again.
    /// The login screen then comes back through OpenLoginView, as on every way back to login (static tables cleared).
    /// </summary>
    public class ProjectMain : MonoBehaviour
    {
        public static ProjectMain ins;

        void Awake()
        {
            ins = this;
        }

        void Start()
        {
            Go();
        }

        public void Go()
        {
            Loom.Initialize();
            ILBridge bridge = ILBridge.Ins;
            if (!ViewAutoRegister.IsRegistered)
            {
                ViewAutoRegister.Register();
                AudioDeviceData.Init();
                NoviceDataManage.StaticDataInit_Novice();
            }
            GameStaticData.configvo = ConfigMgr.Ins.LoadJsonConfig<TestConfigVO>("GameConfig/GameConfig.json");
            MainNetController.Ins.OnInit(GameStaticData.configvo.Ip_Core, GameStaticData.configvo.Port_Core);
            if (MainBackPanelController.Instance == null)
            {
                GameObject back = ResMgr.Ins.Load<GameObject>("ui_prefab/login.ab", "MainBackPanel.prefab");
                AView.CreatElementWithGameObject<MainBackPanelController>(Instantiate(back, UIPanelMgr.Ins.transform));
            }
            if (LoginRegisterPanelControler.Instance == null)
            {
                GameObject prefab = ResMgr.Ins.Load<GameObject>("ui_prefab/login.ab", GameStaticData.configvo.isPhoneShow ? "LoginRegisterPanel_phone.prefab" : "LoginRegisterPanel.prefab");
                AView.CreatElementWithGameObject<LoginRegisterPanelControler>(Instantiate(prefab));
            }
            else
            {
                LoginRegisterPanelControler.Instance.IsShow = true;
                LoginRegisterPanelControler.Instance.OpenLoginView();
            }
        }
    }
}
