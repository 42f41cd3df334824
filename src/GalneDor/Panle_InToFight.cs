/*
 * A panel that reads a user name, uid and gid from three input fields and, when its button is
 * clicked, rejects the first empty field with a message in the info text. Otherwise it stores the
 * name and uid in GameStaticData and sends the gid through CombatMessageManage.SendMatchHandler,
 * loading the "combat" scene when that call's callback runs. It also registers with
 * FightNetController for ReconnectionHandler messages: a response with State "2" resends the same
 * request from the current field values, and any other state loads the "combat" scene directly.
 */
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Zero;
using BrinoVex;

namespace GalneDor
{
	public class Panle_InToFight : AView
	{
		Transform currTran;

		Transform tran_InputField_uName;
		Transform tran_InputField_uId;
		Transform tran_InputField_gId;

		Transform tran_btn_pipei;

		Transform tran_text_info;


		InputField inputField_uName;
		InputField inputField_uid;
		InputField inputField_gid;

		Button btn_pipei;

		Text text_info;

		/// <summary>
		/// Loads the prefab from "combat.ab" on every call, with no cached copy, and builds the
		/// view through ViewFactory.
		/// </summary>
		public static Panle_InToFight Init(Transform _parent, object data = null)
		{
			GameObject prefabObj = ResMgr.Ins.Load<GameObject>("combat.ab",
				"Panle_InToFight.prefab");

			return ViewFactory.Create<Panle_InToFight>(prefabObj, _parent, data);
		}

		protected override void OnInit(object data)
		{
			base.OnInit(data);

			// Each tran_ field is dereferenced here, so all five must already point at objects
			// carrying the matching components by the time these lines run.
			inputField_uName = tran_InputField_uName.GetComponent<InputField>();
			inputField_uid = tran_InputField_uId.GetComponent<InputField>();
			inputField_gid = tran_InputField_gId.GetComponent<InputField>();

			btn_pipei = tran_btn_pipei.GetComponent<Button>();
			text_info = tran_text_info.GetComponent<Text>();

			//----------------------  设置去匹配按钮监听  ----------------------
			btn_pipei.onClick.AddListener(OnClick_PiPei);

		// The reconnection callback reads the three input fields, so it relies on them having been
		// fetched just above.
		FightNetController.Ins.AddMessage(ServiceEnum.ReconnectionHandler,
				Call_ReconnectionHandler);


		}

		void OnClick_PiPei()
		{
			FightDebug.Log(" **********  点击匹配  ");
			// The checks run in the order name, uid, gid and stop at the first empty one. Only
			// null or "" fails, so a field holding just " " passes.
			if (string.IsNullOrEmpty(inputField_uName.text))
			{
				text_info.text = "输入正确的uName";
				return;
			}

			if (string.IsNullOrEmpty(inputField_uid.text))
			{
				text_info.text = "输入正确的uid";
				return;
			}

			if ((string.IsNullOrEmpty(inputField_gid.text)))
			{
				text_info.text = "输入正确的 卡组id";
				return;
			}

			string _name = inputField_uName.text;
			string _uid = inputField_uid.text;
			string _gid = inputField_gid.text;

			SendPiPei(_name, _uid, _gid);
		}


		/// <summary>
		/// Writes the name and uid to GameStaticData before sending, so both are already stored
		/// when the callback loads the combat scene.
		/// </summary>
		public void SendPiPei(string _name, string _uid, string _gid)
		{
			FightDebug.Log(" === _uid = " + _uid);
			text_info.text = "--- 匹配中 --- ";
			GameStaticData.UserName = _name;
			GameStaticData.PlayerID = _uid;

			CombatMessageManage.SendMatchHandler(_gid, (() =>
			{
				SceneManager.LoadScene("combat");
			}));
		}

		/// <summary>
		///  断线重连 回调
		/// </summary>
		/// <param name="obj"></param>
		void Call_ReconnectionHandler(MessageResponse obj)
		{
			FightDebug.Log(" ---------------断线重连  回调 ---------   ");
			//----------------  断线重连 失败则重新匹配 --------------
			if (obj.State == "2")
			{
				FightDebug.Log(" ---------------断线重连  失败 --------- Msg = " + obj.Msg);

				string _name = inputField_uName.text;
				string _uid = inputField_uid.text;
				string _gid = inputField_gid.text;

				SendPiPei(_name, _uid, _gid);
			}
			else
			{
				SceneManager.LoadScene("combat");
			}
		}
	}
}
