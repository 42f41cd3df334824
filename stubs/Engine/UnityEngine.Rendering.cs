// Stand-in for Unity's UnityEngine.Rendering: the SortingGroup component (keeps its sorting values).
namespace UnityEngine.Rendering
{
    public sealed class SortingGroup : Behaviour
    {
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }
}
