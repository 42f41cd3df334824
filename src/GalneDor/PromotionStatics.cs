/*
 * Finds a promotion node by card name. It resolves the name to a CardProperty through
 * GameStaticData and then looks up that property's Id in cpid2NodDic. It returns null when the
 * name is unknown or the Id has no entry.
 */
using Lorlania;
using System.Collections.Generic;

namespace GalneDor
{
    public class PromotionStatics
    {
        public Dictionary<int, PromotionNod> cpid2NodDic = new Dictionary<int, PromotionNod>();

        public PromotionNod FindNodByCardName(string cardName)
        {
            CardProperty cp = GameStaticData.GetCardProperty_Name(cardName);
            if (cp == null)
            {
                return null;
            }

            if (cpid2NodDic.ContainsKey(cp.Id))
            {
                return cpid2NodDic[cp.Id];
            }

            return null;
        }
    }
}
