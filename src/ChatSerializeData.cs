/// <summary>
/// One chat record; ChatSerializeClass writes and reads its fields in a fixed binary order.
/// </summary>
public class ChatSerializeData : ChatData
{
	public bool qf;
	public long timeStamp;
	public long senderID;
	public long receiverID;
	public string sendTime;
	public string content;
}
