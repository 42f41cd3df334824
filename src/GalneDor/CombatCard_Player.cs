/*
 * Tracks damage dealt to one combat side and decides whether that side's fight user is dead,
 * fetching the user from static fight data by player type when needed.
 */
using Lorlania;

namespace GalneDor {
    public class CombatCard_Player {
        public CombatEum.PlayerType playerType;
        public int pos;
        public int hurt = 0;
        public Lorlania.FightUser fightUser;


        public bool IsDie() {
            if(fightUser == null) {
                fightUser = FightStaticData.GetFightUser(playerType);
            }
            if (fightUser == null) {
                return true;
            }
            // Hp equal to the damage counts as dead. For example, Hp 50 with hurt 50 returns true.
            if (fightUser.FightUserBase.Hp <= hurt) {
                return true;
            }
            return false;
        }
    }
}
