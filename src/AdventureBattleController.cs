/*
 * Runs an adventure battle in three steps: a level request over the main connection, then a fight
 * socket connection, then the battle request over that socket. InitAdventureBattleData stores the
 * server address and level. LinkFightSocket passes CombatMessageInit to CombatMessageManage.Init
 * through Loom.RunAsync. CombatMessageInit opens FightNetController with the stored Ip and Port
 * and passes SendAdventureBattleRequest on to it, so the fields must be set before the chain
 * starts.
 */
using Google.Protobuf;
using GalneDor;
using Lorlania;
using UnityEngine;
using BrinoVex;
using Zero;


/// <summary>
/// 探险战斗
/// 执行流程：1.请求探险战斗-->2.连接探险战斗Socket-->3.探险战斗
/// </summary>


public class AdventureBattleController : MonoBehaviour
{
	public static AdventureBattleController ins;

	private string Ip = "";

	private int Port;

	private int Level = 1;

	/// <summary>
	/// Lazily returns the cached instance. It first looks for an object named AdventureBattleObj
	/// that carries this component, and otherwise creates that object and adds the component.
	/// </summary>
	public static AdventureBattleController GetAdventureBattleControllerIns()
	{
        if (ins == null)
        {
            if (GameObject.Find("AdventureBattleObj") != null && GameObject.Find("AdventureBattleObj").GetComponent<AdventureBattleController>())
            {
                ins = GameObject.Find("AdventureBattleObj").GetComponent<AdventureBattleController>();
            }
            else
            {
                GameObject go = new GameObject();
                go.name = "AdventureBattleObj";
                go.AddComponent<AdventureBattleController>();
                ins = go.GetComponent<AdventureBattleController>();
            }
        }

        return ins;
	}

	/// <summary>
	/// Shows the loading view, then sends the level (default 1) with the user's uid and name. The
	/// reply is not handled in this class.
	/// </summary>
	public void SendMessage_AdventureBattleRequest(int num = 1)
	{
		GameUIMgr.GetSingleController<LoadingController>().OpenView(string.Empty);
		GetAdventureBattleRequest getAdventureBattleRequest = new GetAdventureBattleRequest();
		getAdventureBattleRequest.Level = num;
		MainNetController.Ins.SendMessage("GetAdventureBattleHandler", getAdventureBattleRequest, getAdventureBattleRequest.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
	}

	public void InitAdventureBattleData(string ip, int port, int level)
	{
		Ip = ip;
		Port = port;
		Level = level;
		LinkFightSocket();
	}

	public void LinkFightSocket()
	{
		// Marks this battle as played rather than watched before the socket chain starts.
		GameStaticData.IsWatchCombat = false;
		Loom.RunAsync(delegate
		{
			CombatMessageManage.Init(CombatMessageInit);
		});
	}

	private void CombatMessageInit()
	{
        FightNetController.Ins.OnInit(Ip, Port, SendAdventureBattleRequest);
	}

	private void SendAdventureBattleRequest()
	{
		AdventureBattleRequest adventureBattleRequest = new AdventureBattleRequest();
		// Level is stored as an int and cast here, so a negative level would wrap to a large
		// unsigned value.
		adventureBattleRequest.Level = (uint)Level;
		adventureBattleRequest.Cgtype = 0;
		// The chosen group id comes from the shared AdventureChouseCarGroup selection at the
		// moment of sending.
		adventureBattleRequest.Mycgid = AdventureChouseCarGroup.Instanse.chouseID;
		FightNetController.Ins.SendMessage(ServiceEnum.AdventureBattleHandler, adventureBattleRequest);
	}
}
