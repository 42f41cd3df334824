/*
 * Names run from 1001 to 1009, but the values are implicit, so Cmd_line1001 is 0 and Cmd_lineNull
 * is 9.
 */
namespace GalneDor
{
    public enum ActionEnum 
    {
       Cmd_line1001,
       Cmd_line1002,
       Cmd_line1003,
       Cmd_line1004,
       Cmd_line1005,
       Cmd_line1006,
       Cmd_line1007,
       Cmd_line1008,
       Cmd_line1009,
       Cmd_lineNull,
    }

}
