namespace BrinoVex
{
    /// <summary>
    /// The window layer: windows are put under it by the views that open them.
    /// </summary>
    public class WindowsContainerView : AView
    {
    }
}
