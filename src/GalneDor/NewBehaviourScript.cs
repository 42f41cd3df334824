using UnityEngine;

namespace GalneDor{
    /// <summary>
    /// Both methods are empty, so this component has no effect.
    /// </summary>
    public class NewBehaviourScript : MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {
        
        }

        // Update is called once per frame
        void Update()
        {
        
        }
    }
}
