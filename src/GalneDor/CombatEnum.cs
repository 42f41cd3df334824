/*
 * Names continue ActionEnum's sequence from 1010 to 1021, but values restart at 0, so Cmd_lineNull
 * here is 12.
 */
namespace GalneDor
{
    public enum CombatEnum 
    {
        Cmd_line1010,
        Cmd_line1011,
        Cmd_line1012,
        Cmd_line1013,
        Cmd_line1014,
        Cmd_line1015,
        Cmd_line1016,
        Cmd_line1017,
        Cmd_line1018,
        Cmd_line1019,
        Cmd_line1020,
        Cmd_line1021,
        Cmd_lineNull,
    }

}
