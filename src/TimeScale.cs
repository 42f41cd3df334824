using UnityEngine;

public class TimeScale : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetTimeScale(float ts)
    {
        // Applies to the whole game: 0 freezes scaled time, 1 is normal speed.
        Time.timeScale = ts;
    }    
}
