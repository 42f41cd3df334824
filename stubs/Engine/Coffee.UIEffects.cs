// Stand-in for Coffee.UIEffects: UIShadow keeps its effect colour.
using UnityEngine;
using UnityEngine.EventSystems;

namespace Coffee.UIEffects
{
    public class UIShadow : UIBehaviour
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
    }
}
