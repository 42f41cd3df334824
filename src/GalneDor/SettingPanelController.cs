/*
 * Drives the settings panel. When the panel is enabled, it loads a phone or desktop prefab, finds
 * that prefab's controls by hierarchy path, fills their labels from the word table and attaches
 * the click and slider handlers, so FindElement must run before ElementInit and both must run
 * before OpenSetView. OpenSetView copies the stored settings, or defaults, into the shared volume
 * and index fields and into the controls. The handlers then edit those fields, and HoldPlayerSet
 * packs them into a protobuf SystemSetting message for the server. A second flow binds an address:
 * SetBic checks the input, and the confirm button sends UpdateUserInfo while keeping the sent text
 * in bsc for the reply handler.
 */
using System.Timers;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using System.Net.NetworkInformation;
using BrinoVex;
using Zero;
using Google.Protobuf;

namespace GalneDor
{
	public class SettingPanelController : AView
	{
		/// <summary>
		/// Assigned in OnEnable, so it refers to the most recently enabled panel.
		/// </summary>
		public static SettingPanelController Instance;

		/// <summary>
		/// Volumes as slider values, where 1 is shown as "100%". OpenSetView overwrites them with
		/// the stored or default settings before pushing them to the sliders.
		/// </summary>
		public float mainVolumeNum = 1;
		public float soundVolumeNum = 1;
		public float bgVolumeNum = 1;

		public Slider mainSlider;
		public Text mainTxt;
		public Slider soundSlider;
		public Text soundTxt;
		public Slider bgSlider;
		public Text bgTxt;

		/*窗口大小和画质*/

		public Button sizeLeftBtn;
		public Text sizeTxt;
		public Button sizeRightBtn;
		public Button powerLeftBtn;
		public Text powerTxt;
		public Button powerRightBtn;
		/*图片质量*/
		public Button picLeftBtn;
		public Text picTxt;
		public Button picRightBtn;
		public Button addLeftBtn;
		public Text addTxt;
		public Button addRightBtn;
		/*可见度*/
		public Button lockLeftBtn;
		public Text lockTxt;
		public Button lockRightBtn;
		public Button showLeftBtn;
		public Text showTxt;
		public Button showRightBtn;
		public Button changeBtn;
		public Button sureBtn;
		public Text exitBtnTxt;
		public Text sureBtnTxt;
		public Button exitBtn;
		public Button binding;
		public Button accountAdd;
		public Button changepw;

		public Button closeBtn;
        /// <summary>
        /// Built from the same accountManager child that setBscObj later holds, so showing or
        /// hiding one affects the object the other uses.
        /// </summary>
        public SettingPanelAccountView setAccount;
        public GameObject Bg;

        public Text txt1;
        public Text txt2;
        public Text txt3;
        public Text txt4;
        public Text txt5;
        public Text txt6;
        public Text txt7;
        public Text txt8;
        public Text txt9;
        public Text txt10;
        public Text txt11;
        public Text txt12;
        public Text txt13;
        public Text txt14;
        public Text txt15;
        public Text txt16;
        public Text txt17;
        public Text txt18;
        public Text bscTxt;

        public GameObject setBscObj;
        public Text setBscTitle;
        public TextMeshProUGUI bscTxt2;
        public TMP_InputField bscInput;
        public Button bscBtn;
        public Text bscBtnTxt;
        public Button bscCloseBtn;
        public Button bscBtn2;
        public Text bscBtnTxt2;
        public Button bscCloseBtn2;
        public Text bscCloseBtnTxt;
        public Text bscWarnTxt;
        public GameObject bscWarnObj;
        public Button bugBtn;
        public Text bugTxt;
        /// <summary>
        /// Address text captured when UpdateUserInfo is sent. The reply handler reads this field
        /// rather than the input box, so it must be set before the send.
        /// </summary>
        private string bsc;
        /// <summary>
        /// sizeIndex, powerIndex, picIndex and showNumIndex are positions in
        /// PublicMethodUtils.sizeList, powerList, picList and keepList. allowAddIndex and
        /// allowLockIndex only take 0 or 1. HoldPlayerSet sends all of them as strings.
        /// </summary>
        public int sizeIndex;
        public int powerIndex;
        public int picIndex;
        public int allowAddIndex;
        public int allowLockIndex;
        public int showNumIndex;

		/// <summary>
		/// The order matters: the prefab must exist before FindElement can look up paths, and the
		/// fields must be found before ElementInit wires them.
		/// </summary>
		protected override void OnEnable()
		{
			base.OnEnable();
			Instance = this;
			LoadResources();
			FindElement();
			ElementInit();
		}

		public override void LoadResources()
		{
			base.LoadResources();
			Debug.Log("+++++++++++++++++++++SettingPanelController:LoadResources+++++++++++++++++++++");
			// Both variants come from the same asset bundle; only the prefab name changes with the
			// phone flag.
			if (GameStaticData.configvo.isPhoneShow)
			{
				var go = ResMgr.Ins.Load<GameObject>("ui_prefab/setprefab.ab", "SetInterfacePanel_phone.prefab");
				Instantiate(go);
			}
			else
			{
				var go = ResMgr.Ins.Load<GameObject>("ui_prefab/setprefab.ab", "SetInterfacePanel.prefab");
				Instantiate(go);
			}
			SetParent(this, UIPanelMgr.Ins.gameObject);
		}

		/// <summary>
		/// Every path follows the instantiated prefab's hierarchy, so renaming or moving a child in
		/// either prefab variant means changing the matching string here.
		/// </summary>
		public void FindElement()
		{
			Debug.Log("+++++++++++++++++++++SettingPanelController:Init+++++++++++++++++++++");
			Bg = FindChild<GameObject>("bg");
			closeBtn = FindChild<Button>("bg/closeBtn");
            setAccount = CreatElementWithGameObject<SettingPanelAccountView>(FindChild("accountManager"));
            mainSlider = FindChild<Slider>("bg/scroll/Mask/parent/volumeBg/mainVolumeSilder");
            mainTxt = FindChild<Text>("bg/scroll/Mask/parent/volumeBg/mainVolumeSilder/Text");

            soundSlider = FindChild<Slider>("bg/scroll/Mask/parent/volumeBg/soundVolumeSilder");
            soundTxt = FindChild<Text>("bg/scroll/Mask/parent/volumeBg/soundVolumeSilder/Text");

            bgSlider = FindChild<Slider>("bg/scroll/Mask/parent/volumeBg/bgVolumeSilder");
            bgTxt = FindChild<Text>("bg/scroll/Mask/parent/volumeBg/bgVolumeSilder/Text");

            sizeLeftBtn = FindChild<Button>("bg/scroll/Mask/parent/showBg/sizeBg/leftBtn");
            sizeTxt = FindChild<Text>("bg/scroll/Mask/parent/showBg/sizeBg/sizeTxt");
            sizeRightBtn = FindChild<Button>("bg/scroll/Mask/parent/showBg/sizeBg/rightBtn");

            powerLeftBtn = FindChild<Button>("bg/scroll/Mask/parent/showBg/powerBg/leftBtn");
            // Each option row names its label sizeTxt, so only the parent segment (powerBg,
            // pictureBg, addBg and so on) tells the rows apart.
            powerTxt = FindChild<Text>("bg/scroll/Mask/parent/showBg/powerBg/sizeTxt");
            powerRightBtn = FindChild<Button>("bg/scroll/Mask/parent/showBg/powerBg/rightBtn");

            picLeftBtn = FindChild<Button>("bg/scroll/Mask/parent/showBg/pictureBg/leftBtn");
            picTxt = FindChild<Text>("bg/scroll/Mask/parent/showBg/pictureBg/sizeTxt");
            picRightBtn = FindChild<Button>("bg/scroll/Mask/parent/showBg/pictureBg/rightBtn");

            addLeftBtn = FindChild<Button>("bg/scroll/Mask/parent/sysBg/addBg/leftBtn");
            addTxt = FindChild<Text>("bg/scroll/Mask/parent/sysBg/addBg/sizeTxt");
            addRightBtn = FindChild<Button>("bg/scroll/Mask/parent/sysBg/addBg/rightBtn");

            lockLeftBtn = FindChild<Button>("bg/scroll/Mask/parent/sysBg/lockBg/leftBtn");
            lockTxt = FindChild<Text>("bg/scroll/Mask/parent/sysBg/lockBg/sizeTxt");
            lockRightBtn = FindChild<Button>("bg/scroll/Mask/parent/sysBg/lockBg/rightBtn");

            showLeftBtn = FindChild<Button>("bg/scroll/Mask/parent/sysBg/showNumBg/leftBtn");
            showTxt = FindChild<Text>("bg/scroll/Mask/parent/sysBg/showNumBg/sizeTxt");
            showRightBtn = FindChild<Button>("bg/scroll/Mask/parent/sysBg/showNumBg/rightBtn");


            binding = FindChild<Button>("bg/scroll/Mask/parent/accountItems/bendingPhone");
            accountAdd = FindChild<Button>("bg/scroll/Mask/parent/accountItems/accountadd");
            changepw = FindChild<Button>("bg/scroll/Mask/parent/accountItems/changepas");
			
            changeBtn = FindChild<Button>("bg/changeBtn");
            sureBtn = FindChild<Button>("bg/keepBtn");
            exitBtnTxt = FindChild<Text>("bg/changeBtn/Text");
            sureBtnTxt = FindChild<Text>("bg/keepBtn/Text");

            txt1 = FindChild<Text>("bg/Title/Text");
            txt2 = FindChild<Text>("bg/scroll/Mask/parent/soundSetTitle");
            txt3 = FindChild<Text>("bg/scroll/Mask/parent/Text (1)");
            txt4 = FindChild<Text>("bg/scroll/Mask/parent/Text (2)");
            txt5 = FindChild<Text>("bg/scroll/Mask/parent/Text (3)");
            txt6 = FindChild<Text>("bg/scroll/Mask/parent/showSetTitle");
            txt7 = FindChild<Text>("bg/scroll/Mask/parent/Text (6)");
            txt8 = FindChild<Text>("bg/scroll/Mask/parent/systemSetTitle");
            txt9 = FindChild<Text>("bg/scroll/Mask/parent/Text (7)");
            txt10 = FindChild<Text>("bg/scroll/Mask/parent/Text (8)");
            txt11 = FindChild<Text>("bg/scroll/Mask/parent/sysBg/addBg/leftBtn/Text");
            txt12 = FindChild<Text>("bg/scroll/Mask/parent/sysBg/addBg/rightBtn/Text");
            txt13 = FindChild<Text>("bg/scroll/Mask/parent/sysBg/lockBg/leftBtn/Text");
            txt14 = FindChild<Text>("bg/scroll/Mask/parent/sysBg/lockBg/rightBtn/Text");
            txt15 = FindChild<Text>("bg/scroll/Mask/parent/accountSetTitle");
            txt16 = FindChild<Text>("bg/scroll/Mask/parent/accountItems/bendingPhone/Text");
            txt17 = FindChild<Text>("bg/scroll/Mask/parent/accountItems/accountadd/Text");
            txt18 = FindChild<Text>("bg/scroll/Mask/parent/accountItems/changepas/Text");
            bscTxt = FindChild<Text>("bg/scroll/Mask/parent/accountItems/Text (10)");
			
            setBscObj = FindChild("accountManager");
            setBscTitle = this.FindChild<Text>("accountManager/bg/Text");
            bscTxt2 = FindChild<TextMeshProUGUI>("accountManager/bg/phoneInput/Text Area/Placeholder");
            bscInput = FindChild<TMP_InputField>("accountManager/bg/phoneInput");
            bscBtn = FindChild<Button>("accountManager/bg/Button");
            bscBtnTxt = FindChild<Text>("accountManager/bg/Button/Text");
            bscCloseBtn = FindChild<Button>("accountManager/bg/Close");

            bscBtn2 = FindChild<Button>("accountManager/bg/bg/Button");
            bscBtnTxt2 = FindChild<Text>("accountManager/bg/bg/Button/Text");
            bscCloseBtn2 = FindChild<Button>("accountManager/bg/bg/Close");
            bscCloseBtnTxt = FindChild<Text>("accountManager/bg/bg/Close/Text");
            bscWarnTxt = FindChild<Text>("accountManager/bg/bg/Text");
            bscWarnObj = FindChild("accountManager/bg/bg");
            
            bugBtn = FindChild<Button>("bg/scroll/Mask/parent/BugBtn");
            bugTxt = FindChild<Text>("bg/scroll/Mask/parent/BugBtn/Text");

            // The exit button is looked up only for the phone layout, and on desktop exitBtn keeps
            // whatever value it had. ElementInit wires it under the same flag check.
            if (GameStaticData.configvo.isPhoneShow)
            {
	            exitBtn = FindChild<Button>("bg/scroll/Mask/parent/exitBtn");
            }
		}

		public void ElementInit()
		{
			// The numbers are keys into the word table, and each label takes the text stored under
			// its key.
			txt1.text = GameStaticData.GetWordValue(101);
			txt2.text = GameStaticData.GetWordValue(102);
			txt3.text = GameStaticData.GetWordValue(103);
			txt4.text = GameStaticData.GetWordValue(104);
			txt5.text = GameStaticData.GetWordValue(105);
			txt6.text = GameStaticData.GetWordValue(106);
			txt7.text = GameStaticData.GetWordValue(107);
			txt8.text = GameStaticData.GetWordValue(114);
			txt9.text = GameStaticData.GetWordValue(115);
			txt10.text = GameStaticData.GetWordValue(116);
			txt11.text = GameStaticData.GetWordValue(117);
			// The add and lock toggle pairs reuse the same two keys for their left and right
			// buttons, so both rows show the same pair of captions.
			txt12.text = GameStaticData.GetWordValue(596);
			txt13.text = GameStaticData.GetWordValue(117);
			txt14.text = GameStaticData.GetWordValue(596);
			txt15.text = GameStaticData.GetWordValue(118);
			txt17.text = GameStaticData.GetWordValue(327);
			txt18.text = GameStaticData.GetWordValue(120);
			exitBtnTxt.text = GameStaticData.GetWordValue(605);
			sureBtnTxt.text = GameStaticData.GetWordValue(122);
			bugTxt.text = GameStaticData.GetWordValue(782);
			// With no stored address, the bind button appears with its caption. Otherwise the
			// address is shown in bscTxt, and txt16 keeps its prefab text.
			if (string.IsNullOrEmpty(UserInfoModel.Instance.llandBic))
			{
				binding.gameObject.SetActive(true);
				bscTxt.gameObject.SetActive(false);
                txt16.text = GameStaticData.GetWordValue(777);
			}
			else
			{
				binding.gameObject.SetActive(false);
				bscTxt.gameObject.SetActive(true);
                bscTxt.text = UserInfoModel.Instance.llandBic;
			}
            // Chained assignment: the input placeholder and the dialog title receive the same
            // word.
            bscTxt2.text = setBscTitle.text = GameStaticData.GetWordValue(778);
            bscBtnTxt.text = GameStaticData.GetWordValue(16);
            bscBtnTxt2.text = GameStaticData.GetWordValue(16);
            bscCloseBtnTxt.text = GameStaticData.GetWordValue(15);

			// Hidden at start. Because this is the accountManager object, the bind dialog also
			// starts hidden until the binding button shows it.
			setAccount.gameObject.SetActive(false);

            if (GameStaticData.configvo.isPhoneShow)
			{
				exitBtn.onClick.AddListener(() =>
				{
					AudioDeviceData.PalyAudioEffect("1", "3");
					// The stored name and uid are cleared before quitting, so the log line after
					// this prints an empty name.
					UserInfoModel.Instance.userName = "";
					UserInfoModel.Instance.uid = "";
					Debug.Log("点击关闭游戏 :" + UserInfoModel.Instance.userName);
					Application.Quit();
				});
			}
                    
            binding.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Clearing the input and hiding the warning box means each bind attempt starts
                // without the previous attempt's text or confirmation.
                bscInput.text = string.Empty;
                setBscObj.SetActive(true);
                bscWarnObj.SetActive(false);
            });
            bscCloseBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                setBscObj.SetActive(false);
            });
            bscBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // This button only validates the input. Sending happens through bscBtn2 inside the
                // warning box that SetBic opens.
                SetBic();
            });
            bscBtn2.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                UpdateUserInfo request = new UpdateUserInfo();
                // bsc is set before the send so the UpdateUserInfoHandler reply can show exactly
                // what was submitted, even if the input is edited afterwards.
                request.UserName = bsc = bscInput.text;//这要传用户输入的BIC地址
                MainNetController.Ins.SendMessage("UpdateUserInfoHandler", request, request.ToByteArray(), UserInfoModel.Instance.uid, "");
                setBscObj.SetActive(false);
            });
            bscCloseBtn2.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                bscWarnObj.SetActive(false);
            });
            accountAdd.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                SetAccount(2);
            });
            changepw.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                SetAccount(3);
            });
            changeBtn.onClick.AddListener(() =>
			{
				AudioDeviceData.PalyAudioEffect("1", "3");
				UserInfoModel.Instance.userName = "";
				UserInfoModel.Instance.uid = "";
                // The login view, logout and reconnect steps run only when a main hall panel
                // exists, but Application.Quit runs in either case.
                QuickLoginPanelView.Instance.SetPeopleQuickPhoneLogin("", "");
                if (MainHallPanelController.Instance != null)
                {
                    MainHallPanelController.Instance.OpenLoginView();
                    MainNetController.Ins.ExitLogin();
                    MainNetController.Ins.Reconnect(null);
                }
                Application.Quit();
			});
			sureBtn.onClick.AddListener(() =>
			{
				AudioDeviceData.PalyAudioEffect("1", "3");
				// CloseSetView and HoldPlayerSet are passed as the popup's two callbacks;
				// SetPopupWindows decides which button runs which.
				PublicMethodUtils.Instance.SetPopupWindows(2, GameStaticData.GetWordValue(339), CloseSetView, HoldPlayerSet, GameStaticData.GetWordValue(338), 1, false);
			});
			closeBtn.onClick.AddListener(() =>
			{
				CloseSetView();
			});

			mainSlider.onValueChanged.AddListener((value) =>
			{
				// The label rounds the slider value to a whole percent: 0.456 becomes 45.6, which
				// formats with "F0" as "46%". The volume itself gets the unrounded value.
				mainTxt.text = (value * 100).ToString("F0") + "%";
				AudioDeviceData.SetVolumeSize_MainValume(value);
			});

			soundSlider.onValueChanged.AddListener((value) =>
			{
				soundTxt.text = (value * 100).ToString("F0") + "%";
				AudioDeviceData.SetVolumeSize_soundMul(value);

			});

			bgSlider.onValueChanged.AddListener((value) =>
			{
				bgTxt.text = (value * 100).ToString("F0") + "%";
				AudioDeviceData.SetVolumeSize_backgroundVolume(value);

			});

			sizeLeftBtn.onClick.AddListener(() =>
			{
				// Wraps backwards: with a three-entry list, index 0 becomes 3, then the decrement
				// gives 2, the last entry. The other cycling buttons use the same pattern.
				if (sizeIndex == 0)
					sizeIndex = PublicMethodUtils.sizeList.Count;
				sizeIndex--;
				sizeTxt.text = PublicMethodUtils.sizeList[sizeIndex];
			});

			sizeRightBtn.onClick.AddListener(() =>
			{
				// Wraps forwards: at the last index (Count - 1) the value is set to -1, so the
				// increment lands on 0.
				if (sizeIndex == PublicMethodUtils.sizeList.Count - 1)
					sizeIndex = -1;
				sizeIndex++;
				sizeTxt.text = PublicMethodUtils.sizeList[sizeIndex];
			});

			powerLeftBtn.onClick.AddListener(() =>
			{
				if (powerIndex == 0)
					powerIndex = PublicMethodUtils.powerList.Count;
				powerIndex--;
				// The power value is displayed in square brackets, for example "[x]". The list
				// entry itself stays unbracketed.
				powerTxt.text = "[" + PublicMethodUtils.powerList[powerIndex] + "]";

			});

			powerRightBtn.onClick.AddListener(() =>
			{
				if (powerIndex == PublicMethodUtils.powerList.Count - 1)
					powerIndex = -1;
				powerIndex++;
				powerTxt.text = "[" + PublicMethodUtils.powerList[powerIndex] + "]";

			});

			picLeftBtn.onClick.AddListener(() =>
			{
				if (picIndex == 0)
					picIndex = PublicMethodUtils.picList.Count;
				picIndex--;
				picTxt.text = PublicMethodUtils.picList[picIndex];
			});

			picRightBtn.onClick.AddListener(() =>
			{
				if (picIndex == PublicMethodUtils.picList.Count - 1)
					picIndex = -1;
				picIndex++;
				picTxt.text = PublicMethodUtils.picList[picIndex];
			});

			addLeftBtn.onClick.AddListener(() =>
			{
				// The visible add button is the one that switches away from the current value:
				// left shows while allowAddIndex is 0, and clicking it sets 1 and reveals the
				// right button. OpenSetView uses the same mapping.
				allowAddIndex = 1;
				addLeftBtn.transform.gameObject.SetActive(false);
				addRightBtn.transform.gameObject.SetActive(true);
			});
			addRightBtn.onClick.AddListener(() =>
			{
				allowAddIndex = 0;
				addLeftBtn.transform.gameObject.SetActive(true);
				addRightBtn.transform.gameObject.SetActive(false);
			});
			lockLeftBtn.onClick.AddListener(() =>
			{
				// The lock pair is the reverse of the add pair: the left button shows while
				// allowLockIndex is 1, and clicking it sets 0 and reveals the right button.
				allowLockIndex = 0;
				lockLeftBtn.transform.gameObject.SetActive(false);
				lockRightBtn.transform.gameObject.SetActive(true);
			});
			lockRightBtn.onClick.AddListener(() =>
			{
				allowLockIndex = 1;
				lockLeftBtn.transform.gameObject.SetActive(true);
				lockRightBtn.transform.gameObject.SetActive(false);
			});

			showLeftBtn.onClick.AddListener(() =>
			{
				// Cycles showNumIndex through keepList with the same wrap rules as the size and
				// picture buttons.
				if (showNumIndex == 0)
					showNumIndex = PublicMethodUtils.keepList.Count;
				showNumIndex--;
				showTxt.text = PublicMethodUtils.keepList[showNumIndex];
			});

			showRightBtn.onClick.AddListener(() =>
			{
				if (showNumIndex == PublicMethodUtils.keepList.Count - 1)
					showNumIndex = -1;
				showNumIndex++;
				showTxt.text = PublicMethodUtils.keepList[showNumIndex];
			});

            bugBtn.onClick.AddListener(() =>
            {
                // Opens whatever URL the user model holds in BugSubmitUrl.
                Application.OpenURL(UserInfoModel.Instance.BugSubmitUrl);

            });

			// This handler is registered each time ElementInit runs, and ElementInit runs from
			// OnEnable, once per view: the view loads its own prefab there.
			MainNetController.Ins.AddMessage("UpdateUserInfoHandler", (_msg) => {
                // Only a State of "1" counts as success. Any other value, including an empty one,
                // shows the failure popup and leaves the bind button in place.
                if (_msg.State == "1")
                {
                    binding.gameObject.SetActive(false);
                    bscTxt.gameObject.SetActive(true);
                    // Stores bsc, the last submitted text, both on the label and in the user
                    // model, so later panels open in the bound state.
                    UserInfoModel.Instance.llandBic = bscTxt.text = bsc;
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(370), null, null, GameStaticData.GetWordValue(370), 3);
                }
                else
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(760), null, null, GameStaticData.GetWordValue(760), 4);
                }
            });

		}

		// 设置玩家设置界面
		public void HoldPlayerSet()
		{
			// Builds the outgoing message from the current control values. For example, a slider
			// value of 0.456 formatted with "F2" is sent as "0.46".
			SystemSetting si = new SystemSetting();
			si.Uid = UserInfoModel.Instance.uid;
			si.MainValume = mainSlider.value.ToString("F2");
			si.EffectValume = soundSlider.value.ToString("F2");
			si.BackValume = bgSlider.value.ToString("F2");
			// On phone, WindowSize and Resolving are left unassigned and keep the message's
			// default values.
			if (!GameStaticData.configvo.isPhoneShow)
			{
				si.WindowSize = sizeIndex.ToString();
				si.Resolving = powerIndex.ToString();
			}
			si.PictureQuality = picIndex.ToString();
			si.AllowAdd = allowAddIndex.ToString();
			si.AllowView = allowLockIndex.ToString();
			si.Show = showNumIndex.ToString();
			Debug.Log("TheMainNetController SystemSettingHandler  systemSetting si:  " + si.ToString());
			MainNetController.Ins.SendMessage("SystemSettingHandler", si, si.ToByteArray(), "", "");
		}

		// 关闭设置界面
		public void CloseSetView()
		{
			// Closing goes through the top panel's CloseSecondView, with the main hall's
			// CloseSetView passed as its callback.
			MainTopPanelView.Instance.CloseSecondView(MainHallPanelController.Instance.CloseSetView);
		}
		
		// 打开设置界面
		public void OpenSetView()
		{
			IsShow = true;
			// With no stored settings from the server, every value falls back to a default: full
			// volume, first list entries, picture entry 5, and both toggles at 0. picList must
			// therefore hold at least six entries.
			if (UserInfoModel.Instance.systemSetRes == null)
			{
				mainVolumeNum = 1;
				soundVolumeNum = 1;
				bgVolumeNum = 1;
				sizeIndex = 0;
				powerIndex = 0;
				picIndex = 5;
				allowAddIndex = 0;
				allowLockIndex = 0;
				showNumIndex = 0;
			}
			else
			{
				var res = UserInfoModel.Instance.systemSetRes;
				mainVolumeNum = float.Parse(res.MainValume);
				soundVolumeNum = float.Parse(res.EffectValume);
				bgVolumeNum = float.Parse(res.BackValume);
				// On phone, sizeIndex and powerIndex are not read from the stored settings and
				// keep their previous values.
				if (!GameStaticData.configvo.isPhoneShow)
				{
					// An empty WindowSize or Resolving falls back to 0. The later fields have no
					// such guard, so int.Parse throws if any of them is empty or non-numeric.
					if (string.IsNullOrEmpty(res.WindowSize))
					{
						sizeIndex = 0;
					}
					else
					{
						sizeIndex = int.Parse(res.WindowSize);
					}

					if (string.IsNullOrEmpty(res.Resolving))
					{
						powerIndex = 0;
					}
					else
					{
						powerIndex = int.Parse(res.Resolving);
					}
				}
				picIndex = int.Parse(res.PictureQuality);
				allowAddIndex = int.Parse(res.AllowAdd);
				allowLockIndex = int.Parse(res.AllowView);
				showNumIndex = int.Parse(res.Shows);
			}

			// Setting Slider.value fires onValueChanged only when the value actually changes,
			// which also applies the volume. The label lines below cover the case where the value
			// is unchanged.
			mainSlider.value = mainVolumeNum;
			soundSlider.value = soundVolumeNum;
			bgSlider.value = bgVolumeNum;
			mainTxt.text = (mainVolumeNum * 100).ToString("F0") + "%";
			soundTxt.text = (soundVolumeNum * 100).ToString("F0") + "%";
			bgTxt.text = (bgVolumeNum * 100).ToString("F0") + "%";
			// Stored indexes are used directly as list positions, so each one must fall within its
			// list, or the lookup throws.
			sizeTxt.text = PublicMethodUtils.sizeList[sizeIndex];
			powerTxt.text = "[" + PublicMethodUtils.powerList[powerIndex] + "]";
			picTxt.text = PublicMethodUtils.picList[picIndex];
			// These visibility rules mirror the click handlers, so a reopened panel shows the same
			// button a click would have left visible.
			addLeftBtn.transform.gameObject.SetActive(allowAddIndex == 0 ? true : false);
			addRightBtn.transform.gameObject.SetActive(allowAddIndex == 0 ? false : true);
			lockLeftBtn.transform.gameObject.SetActive(allowLockIndex == 0 ? false : true);
			lockRightBtn.transform.gameObject.SetActive(allowLockIndex == 0 ? true : false);
			showTxt.text = PublicMethodUtils.keepList[showNumIndex];
		}

		public void SetBic()
		{
            // Case-sensitive prefix check plus an exact length: "0x" followed by 40 characters
            // gives 42 and passes, while "0X…" or 41 characters fails. The characters after the
            // prefix are not checked.
            if (!string.IsNullOrEmpty(bscInput.text) && bscInput.text.StartsWith("0x", System.StringComparison.Ordinal) && bscInput.text.Length == 42)
            {
                // The "&" in the warning text is replaced by the entered address, so the user
                // confirms the exact string before bscBtn2 sends it.
                bscWarnTxt.text = GameStaticData.GetWordValue(779).Replace("&", bscInput.text);
                bscWarnObj.SetActive(true);
            }
            else
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(780), null, null, GameStaticData.GetWordValue(760), 4);
            }
		}

		public void SetAccount(int index)
		{
			// The mode is passed to OnOpen before the view is shown. accountAdd passes 2 and
			// changepw passes 3.
			setAccount.OnOpen(index);
			setAccount.gameObject.SetActive(true);
		}

		public void BackSetting()
		{
			// Reloads the stored settings into the controls, which discards any unsent edits, then
			// hides the account view.
			OpenSetView();
			setAccount.gameObject.SetActive(false);
		}

        public override void OnDestroyGO()
        {
            // IsNeedUpdate is cleared before the base teardown runs.
            IsNeedUpdate = false;
            base.OnDestroyGO();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }

}
