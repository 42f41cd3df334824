/*
 * Values start at 1, so default(MovementType) is 0, which no member names.
 */
namespace GalneDor
{
    public enum MovementType
    {
        ToWarp = 1,
        ToCemetery = 2,
        AddHand = 3,
        ToHand = 4,
        ToGroup = 5,
    }
}
