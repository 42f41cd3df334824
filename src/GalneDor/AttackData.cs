/*
 * Pairs a source position with a target position for one attack.
 */
namespace GalneDor
{
    public class AttackData
    {
        public AttackData(int _fromPos, int _toPos)
        {
            this.fromPos = _fromPos;
            this.toPos = _toPos;
        }

        public int fromPos;


        public int toPos;
    }
}
