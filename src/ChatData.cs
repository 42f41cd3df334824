/// <summary>
/// Empty base type that the serializer's T parameter must derive from.
/// </summary>
public class ChatData
{
}
