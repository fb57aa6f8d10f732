using HarmonyLib;
using TaleWorlds.CampaignSystem;

namespace RelationshipControl
{
    [HarmonyPatch(typeof(TaleWorlds.CampaignSystem.SandBox.GameComponents.DefaultBarterModel), "CalculateOverpayRelationIncreaseCosts")]
    internal class OverpayRelationOverride
    {
        public static bool Prefix(Hero hero, float overpayAmount, ref int __result)
        {
            /* 
             * Decsription: Overrides behavior of the vanilla game when calculating how much reslation a hero would gain if the player overpays for a gift.
             *  Honor and generosity now have an effect on how much relation can be gained for overpaying.
             */
            
            int currentRelation = (int)hero.GetRelationWithPlayer();

            // Gold is floored at 1000, so poorer heroes pay the base cost of 100 per level.
            int gold = hero.Gold;
            if (gold < 1000)
                gold = 1000;
            int maxRelation = currentRelation + 15;
            int tempOverpay = (int)overpayAmount;

            int relationCap = 40;
            if (hero.IsFemale) relationCap += 6;

            if (hero.GetHeroTraits().Honor < 0)
                relationCap += 8;

            if (hero.GetHeroTraits().Generosity < 0)
                relationCap += 12;

            if (relationCap > 100)
                relationCap = 100;
            // Gain stops 15 above the current relation and never passes the trait cap, which is 40
            // and can reach 66.
            if (maxRelation > relationCap)
                maxRelation = relationCap;


            int relationCost = 100;
            // With 50000 gold, each level costs 500 plus or minus 250. The 10000 ceiling is
            // reached at 1,000,000 gold.
            if (gold > 1000)
                relationCost = gold / 100;

            if (relationCost > 10000)
                relationCost = 10000;

            int relationCostVariance = relationCost / 2;

            System.Random rand = new System.Random();
            int levelCost = 0;

            __result = 0;
            for (int i = currentRelation; i < maxRelation; i++)       //Has to be run thorough each first because each relation gained increases the costs of the next one
            {
                // rand.Next excludes its upper bound, so the roll runs from -variance to
                // variance-1. At relation 10, the squared term adds 11300.
                levelCost = relationCost + rand.Next(-relationCostVariance, relationCostVariance) + 113 * (i * i);  //113 here is chosen arbratrarily to set a secondary cost for each relation level.

                // An unaffordable level is not bought, but later levels are still checked.
                if (tempOverpay > levelCost)
                {
                    tempOverpay -= levelCost;
                    __result = __result + 1;
                }
            }

            if (__result > 0)
                Campaign.Current.PlayerTraitDeveloper.AddTraitXp(DefaultTraits.Generosity, __result * 100);
            // Returning false skips the original game method, so the __result set here is what the
            // caller receives.
            return false;
        }
    }
}
