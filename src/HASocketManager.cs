/*
 * Keeps one HASocket per name tag, created on first request, so every caller asking for the same
 * tag shares one connection.
 */
using System.Collections.Generic;
using Zero;

public class HASocketManager : ASingletonMonoBehaviour<HASocketManager>
{
    public Dictionary<string, HASocket> socketCache = new Dictionary<string, HASocket>();

    public HASocket GetSocket(string tag)
    {
        HASocket socket;
        if (!socketCache.TryGetValue(tag, out socket))
        {
            socket = new HASocket();
            socket.SetName(tag);
            socketCache.Add(tag, socket);
        }
        socket = socketCache[tag];
        return socket;
    }

    /// <summary>
    /// Closes every cached socket but leaves them in the cache, so GetSocket returns the same
    /// instances afterwards.
    /// </summary>
    public void CloseAllSocket()
    {
        foreach(var item in socketCache.Values)
        {
            item.CloseSocket();
        }
    }
}
