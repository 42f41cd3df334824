/*
 * Test panel for the chat store. One button saves the input text as a record from id 1 to id 2.
 * Another button asks for conversation 2 and logs each record returned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TESTcHAT : MonoBehaviour
{
	public InputField input;

	public Button send;

	public Text cot;

	public Button read;

	private void Start()
	{
		send.onClick.AddListener(保存);
		read.onClick.AddListener(读取);
		// Moves the input field to anchored position (200, 30).
		input.GetComponent<RectTransform>().anchoredPosition = new Vector2(200f, 30f);
	}

	private void Update()
	{
	}

	private void 保存()
	{
		// timeStamp stays 0, so the record goes into the file named after tick 0's day.
		ChatSerializeData chatSerializeData = new ChatSerializeData();
		chatSerializeData.senderID = 1L;
		chatSerializeData.receiverID = 2L;
		chatSerializeData.sendTime = GetTime();
		chatSerializeData.content = input.text;
		SerializeClassBase<ChatSerializeData, ChatSerializeClass>.Instance.SaveData(chatSerializeData);
	}

	private void 读取()
	{
		List<ChatSerializeData> list = new List<ChatSerializeData>();
		// trex is called on the store's background thread.
		SerializeClassBase<ChatSerializeData, ChatSerializeClass>.LocalDataReadDelegate del = trex;
		SerializeClassBase<ChatSerializeData, ChatSerializeClass>.Instance.GetDataByID(2L, del);
	}

	/// <summary>
	/// Returns quietly on null (no folder for the id) or an empty list.
	/// </summary>
	private void trex(List<ChatSerializeData> _chMe)
	{
		if (_chMe == null)
		{
			return;
		}
		Debug.Log("聊天消息:" + _chMe.Count);
		if (_chMe.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < _chMe.Count; i++)
		{
			Debug.Log(_chMe[i].sendTime);
			Debug.Log(_chMe[i].content);
			Debug.Log(_chMe[i].receiverID);
			Debug.Log(_chMe[i].senderID);
		}
	}

	private SerializeClassBase<ChatSerializeData, ChatSerializeClass>.LocalDataReadDelegate ChatMessage(List<ChatSerializeData> _chMe)
	{
		Debug.Log("聊天消息:" + _chMe.Count);
		if (_chMe.Count > 0)
		{
			int i = 0;
			for (int count = _chMe.Count; i < count; i++)
			{
				Debug.Log(_chMe[i].content);
				Debug.Log(_chMe[i].receiverID);
				Debug.Log(_chMe[i].senderID);
			}
		}
		return null;
	}

	/// <summary>
	/// Always returns an empty string, so saved records carry an empty sendTime.
	/// </summary>
	private string GetTime()
	{
		return "";
	}
}
