/*
 * Wraps one card property as a promotion node that links to nodes above and below it. It can test
 * its features against a requirement or match a card by name.
 */
using System;
using System.Collections.Generic;
using GalneDor;
using Lorlania;

public class PromotionNod
{
    public int cpid;
    public List<Card> card;
    public int p_level;
    public List<string> feature;
    public string promotionRequire;

    public List<PromotionNod> promoteNods = new List<PromotionNod>(); // 可进阶
    public List<PromotionNod> promotedNods = new List<PromotionNod>(); // 可退阶

    public PromotionNod(CardProperty property)
    {
        cpid = property.Id;
        card = GameStaticData.GetCardByCpid(property.Id, 1, "0.0.0.1");
        p_level = property.PromotionClass;
        // Splitting on '|' turns "A|B" into ["A", "B"].
        feature = new List<string>(property.Feature.Split('|'));
        promotionRequire = property.PromotionRequire;
    }

    /// <summary>
    /// The outer list is an OR of AND groups, and the method returns true as soon as every string
    /// in one group is in feature. With feature [A, B], [[C], [A, B]] gives true. An empty group
    /// also gives true, and an empty outer list gives false.
    /// </summary>
    public bool CheckPromotionProperty(List<List<string>> imputOrList)
    {
        foreach (var inputAndList in imputOrList)
        {
            bool allMatch = true;
            for (int i = 0; i < inputAndList.Count; i++)
            {
                if (!feature.Contains(inputAndList[i]))
                {
                    allMatch = false;
                    break;
                }
            }

            if (allMatch)
            {
                return allMatch;
            }
        }

        return false;
    }

    public bool CheckPromotionByName(string name)
    {
        // This assumes card holds at least one entry.
        return card[0].CardName == name;
    }
}
