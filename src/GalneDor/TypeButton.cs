/*
 * Wraps a labelled button. OnInit finds the child button and the first TextMeshProUGUI beneath it,
 * and InitAction adds a click callback. OnSelect and OnDeSelect do nothing.
 */
using BrinoVex;
using TMPro;
using UnityEngine.UI;
using Zero;

namespace GalneDor
{
    public class TypeButton: AView
    {

        public Button button;

        public TextMeshProUGUI text;
        
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            button = this.FindChild<Button>("Button");
            text = gameObject.GetComponentInChildren<TextMeshProUGUI>();
        }

        
        public void InitAction(System.Action ac)
        {
            // Needs OnInit to have run, since button is null until then. Each call adds one more
            // listener.
            button.onClick.AddListener(()=> ac?.Invoke());
        }

        public void OnSelect()
        {
            
        }

        public void OnDeSelect()
        {
            
        }
    }
}
