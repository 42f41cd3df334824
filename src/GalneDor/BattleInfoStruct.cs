/*
 * A struct of fields only, mixing long ids, text fields, a lock flag, and type codes stored as
 * both int and string.
 */
namespace GalneDor
{
    public struct BattleInfoStruct
    {
        public long Id;
        public string Name;
        public string Photo;
        public string Content;
        public bool Islock;
        public int Type;
        public long ChapterId;
        public string reward;
        public int cgType;
        public string CsType; 
    }

}
