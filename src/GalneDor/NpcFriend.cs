/*
 * Holds a circular icon and a text label for one view.
 */
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class NpcFriend : AView
    {
        public CircleImage icon;
        public Text name;
    }
}
