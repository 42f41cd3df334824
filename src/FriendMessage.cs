/// <summary>
/// Holds one friend entry's ids, sort group, nickname, and online and subscribe strings.
/// </summary>
public class FriendMessage
{
    public long Fid;
    public long Fsort;
    public long Id;
    public string onlineState;
    public long Uid;
    public string Subscribe;
    public long SortId;
    public string SortName;
    public string NickName;
}
