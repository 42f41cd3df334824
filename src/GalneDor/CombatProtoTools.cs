
/*
 * Declares an empty class in GalneDor with no members.
 */
namespace GalneDor
{
    public class CombatProtoTools
    {
    }
}
