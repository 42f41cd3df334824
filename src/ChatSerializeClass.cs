/*
 * Stores chat records on disk, with one folder per conversation id and one append-only binary file
 * per day. Writes and reads run on the base class's background thread. WriteFile appends one
 * record and ReadFile parses a whole file back into a list. GetDataByID lists a conversation's
 * files once, trims them to the last 500 by name, caches the result, and queues a read of the
 * newest file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
public class ChatSerializeClass : SerializeClassBase<ChatSerializeData, ChatSerializeClass>
{
	private int MaximumFileCount = 500;
	private string folderName = Application.persistentDataPath + "//Chat221";
	/// <summary>
	/// Caches each id's file paths, newest first. Each id's list is filled only on its first lookup
	/// and never refreshed, so files created afterwards are not seen for that id.
	/// </summary>
	private Dictionary<long, Queue<string>> m_localFileNameList = new Dictionary<long, Queue<string>>();
	public ChatSerializeClass()
	{
		if (!Directory.Exists(folderName))
		{
			Directory.CreateDirectory(folderName);
		}
	}
	protected override void WriteFile(ChatSerializeData data)
	{
		// Records are grouped under the sender, or under the receiver when the sender is 0; sender
		// 0 and receiver 7 go to folder 7.
		long id;
		if (data.senderID != 0)
		{
			id = data.senderID;
		}
		else
		{
			id = data.receiverID;
		}
		string text = folderName + "/" + id;
		Debug.Log("folderNameWithID:" + text);
		if (!Directory.Exists(text))
		{
			Directory.CreateDirectory(text);
		}
		if (data == null)
		{
			return;
		}
		// The timestamp is read as DateTime ticks and becomes an eight-digit year-month-day file
		// name, so all records from one day share a file.
		string text2 = new DateTime(data.timeStamp).ToString("yyyyMMdd");
		Stream stream = new FileStream(text + "/" + text2, FileMode.Append);
		BinaryWriter binaryWriter = new BinaryWriter(stream);
		// ReadFile must read the fields in exactly this order: timestamp, flag, sender, receiver,
		// length-prefixed sendTime, then the content byte count and its UTF-8 bytes.
		binaryWriter.Write(data.timeStamp);
		binaryWriter.Write(data.qf);
		binaryWriter.Write(data.senderID);
		binaryWriter.Write(data.receiverID);
		binaryWriter.Write(data.sendTime);
		binaryWriter.Write(Encoding.UTF8.GetByteCount(data.content));
		binaryWriter.Write(Encoding.UTF8.GetBytes(data.content));
		binaryWriter.Close();
		stream.Close();
		stream.Dispose();
		Debug.Log("senderID:" + data.senderID + "--------");
	}
	protected override List<ChatSerializeData> ReadFile(string fileName)
	{
		List<ChatSerializeData> list = new List<ChatSerializeData>();
		FileStream input = new FileStream(fileName, FileMode.Open);
		BinaryReader binaryReader = new BinaryReader(input);
		try
		{
			// The loop stops only when a read throws, normally at end of stream. Any partial last
			// record is dropped, and the records read so far are still returned.
			while (true)
			{
				ChatSerializeData chatSerializeData = new ChatSerializeData();
				chatSerializeData.timeStamp = binaryReader.ReadInt64();
				chatSerializeData.qf = binaryReader.ReadBoolean();
				chatSerializeData.senderID = binaryReader.ReadInt64();
				chatSerializeData.receiverID = binaryReader.ReadInt64();
				chatSerializeData.sendTime = binaryReader.ReadString();
				int count = binaryReader.ReadInt32();
				chatSerializeData.content = Encoding.UTF8.GetString(binaryReader.ReadBytes(count));
				list.Add(chatSerializeData);
			}
		}
		catch (Exception)
		{
			Debug.Log("ReadFile:" + fileName + "----done!");
		}
		binaryReader.Close();
		input.Close();
		input.Dispose();
		return list;
	}
	public void GetDataByID(long id, SerializeClassBase<ChatSerializeData, ChatSerializeClass>.LocalDataReadDelegate del)
	{
		// If the id has no folder, the callback receives null.
		string text = folderName + "/" + id;
		if (!Directory.Exists(text))
		{
			if (del != null)
			{
				del(null);
			}
			Debug.Log("无该ID聊天记录");
			return;
		}
		if (!m_localFileNameList.ContainsKey(id))
		{
			Queue<string> queue = new Queue<string>();
			string[] files = Directory.GetFiles(text);
			// Ordinal sorting puts the year-month-day names in time order, so the oldest files
			// come first and are the ones trimmed.
			Array.Sort(files, StringComparer.Ordinal);
			for (int i = 0; i < files.Length; i++)
			{
				queue.Enqueue(files[i]);
			}
			// Deletes entries from the front, in name order, until MaximumFileCount remain.
			// For example, 503 files leads to 3 deletions.
			if (queue.Count > MaximumFileCount)
			{
				int count = queue.Count;
				int num = 0;
				while (num < count - MaximumFileCount)
				{
					File.Delete(queue.Dequeue());
					num++;
				}
			}
			// Reversed so that Peek yields the last entry in name order.
			queue = new Queue<string>(queue.Reverse());
			m_localFileNameList.Add(id, queue);
		}
		else
		{
			Debug.Log("已经读取过该ID的聊天记录");
		}
		// If the cached list is empty, the callback is never called.
		if (m_localFileNameList[id].Count > 0)
		{
			// Only the newest file is read. Peek does not remove it, so repeated calls read the
			// same file again.
			GetData(m_localFileNameList[id].Peek(), del);
		}
	}
}
