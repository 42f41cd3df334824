/*
 * Requests an image from a fixed URL when the scene starts and shows the texture on a RawImage
 * once the cache callback delivers it.
 */
using UnityEngine;
using UnityEngine.UI;
using Zero;
public class LoadImage : MonoBehaviour
{
    public RawImage image;
    // Start is called before the first frame update
    void Start()
    {
        string url = "http://203.0.113.52:8081/uploadFiles/imgs/gift/c326b1443a1f4d0a95db77fcf580a773.png";
        GetCacheImage(url);
    }

    public void GetCacheImage(string url)
    {
        string name = CacheImage.GetMD5WithString(url);
        Debug.Log("name :" + name);
        CacheImage.Cache(CacheEvent).DownLoad(url, name);
    }

    /// <summary>
    /// Replaces the shown texture; image must be assigned before this callback runs.
    /// </summary>
    void CacheEvent(Texture2D t)
    {
        image.texture = t;
    }
}
