/// <summary>
/// Holds one deck's id string, its name and its card count.
/// </summary>
public class ChooseDeckNum
{
	public string cgId;
	public string name;
	public int cardNum;
}
