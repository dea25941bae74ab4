/*
 * Builds the reward GachaPair for a treasure tracker visit and records the visit. If the check-in
 * system says today's treasure was already claimed, the pair is Gold with CountOrIndex 1.
 * Otherwise it is PremiumCurrency with CountOrIndex 5 at UltraRare, or, when IsValentines is set,
 * a PetToken with CountOrIndex 16 and Evolution_OrPetTokenCount 8. Every construction raises
 * MariaTreasureTaken and passes the new count to the achievements.
 */
using FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.VikingCharacters.VillagePeople.TreasureTrackerGirl.gs
{
    class gst
    {
       public  GachaPair gc;
        public gst(Player player)
        {
            gc = new GachaPair();
            if (player.checkInSystem.TreasureTrackerHasBeenClaimedToday)
            {
                gc.SetGachaType(GACHATYPE.Gold,false);
                gc.CountOrIndex = 1;
            }
            else
            {
                if (player.stats.MariaTreasureTaken == 0)
                {
                    gc.SetGachaType(GACHATYPE.PremiumCurrency, false);
                    gc.CountOrIndex = 5;
                    gc.rarity_droptype = RarityDropType.UltraRare;
                }

                else
                {
                    gc.SetGachaType(GACHATYPE.PremiumCurrency, false);
                    gc.CountOrIndex = 5;
                    gc.rarity_droptype = RarityDropType.UltraRare;
                }
                if (GameFlags.IsValentines)
                {
                    // Replaces the premium pair chosen above.
                    gc.SetGachaType(GACHATYPE.PetToken, false);
                    gc.CountOrIndex = 16;
                    gc.rarity_droptype = RarityDropType.UltraRare;
                    gc.Evolution_OrPetTokenCount = 8;
                }
            }
            player.stats.MariaTreasureTaken++;
            player.achievements.HasMetTreasureTracker(player.stats.MariaTreasureTaken);
        }
    }
}
