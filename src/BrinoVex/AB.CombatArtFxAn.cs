namespace BrinoVex
{
    public sealed partial class AB
    {
        public sealed partial class COMBAT_ART_FX_AN
        {
        }
    }
}
