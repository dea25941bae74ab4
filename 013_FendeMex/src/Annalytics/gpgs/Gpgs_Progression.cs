/*
 * Turns one finished battle into at most one event submission with a count of 1.
 * PlayerFinishedBattleRaidOnPort picks a table by wave, then by sea or land, then picks the event
 * id by town index 0 to 24, giving six tables of 25 ids each. The towns sit at the same index in
 * every table, so an index means the same town whatever wave or battle type is reported. Nothing
 * is stored, and a wave or index outside those ranges sends nothing.
 */
namespace FendeMex.Annalytics.gpgs
{
    /// <summary>
    /// One static method and no fields, so calls are independent and need no setup or ordering.
    /// </summary>
    class Gpgs_Progression
    {
        /// <summary>
        /// Counts finished battles per town.
        /// Split into sea and land battles.
        /// Split into waves 0, 1 and 2.
        /// </summary>
        //Progression/Success 
        internal static void PlayerFinishedBattleRaidOnPort(int Wave, int TownIndex, bool IsSeaBattle)
        {
            // Wave is matched by equality against 0, 1 and 2 only; a call with Wave 3 or -1 skips
            // every branch and returns without submitting. Example: Wave 1, TownIndex 4,
            // IsSeaBattle true skips this block and ends at the Perriland id in the wave-1 sea
            // table.
            if (Wave == 0)
            {
                // True picks the sea table below; false falls to the land table, which lists the
                // same 25 towns in the same order.
                if (IsSeaBattle)
                {
                    // No default case: a TownIndex below 0 or above 24 matches nothing and the
                    // call ends without submitting, so adding a town means adding a case here and
                    // in the other five switches at the same index.
                    switch (TownIndex)
                    {
                        case 0:
                            // Index 0 is Waterton in all six tables. Example: Wave 0, TownIndex 0,
                            // IsSeaBattle true sends 1 to the SeaBattle_Waterton id.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Waterton", 1);
                            break;
                        case 1:
                            // Each case sends a single count and breaks, so one call can never
                            // reach two ids.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Landshire", 1);
                            break;
                        case 2:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Walkerburg", 1);
                            break;
                        case 3:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Newrybauty", 1);
                            break;
                        case 4:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Perriland", 1);
                            break;
                        case 5:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Swissfield", 1);
                            break;
                        case 6:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Deniswich", 1);
                            break;
                        case 7:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Carsdyke", 1);
                            break;
                        case 8:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Transpinia", 1);
                            break;
                        case 9:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wadenberg", 1);
                            break;
                        case 10:
                            // Ids are written out in full per case rather than built from a list
                            // of town names, so renaming a town means editing this literal and its
                            // five counterparts in the other tables.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Snowyrhine", 1);
                            break;
                        case 11:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Summerside", 1);
                            break;
                        case 12:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Freezeington", 1);
                            break;
                        case 13:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Forestwood", 1);
                            break;
                        case 14:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Hillvale", 1);
                            break;
                        case 15:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Lowland", 1);
                            break;
                        case 16:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Boredom", 1);
                            break;
                        case 17:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Beardinick", 1);
                            break;
                        case 18:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Yellowtown", 1);
                            break;
                        case 19:
                            // Index 19, Blueport, is the last wave-0 sea id that uses the
                            // NumberOfBattles_SeaBattle_ prefix.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Blueport", 1);
                            break;
                        case 20:
                            // From index 20 to 24 the wave-0 sea ids begin with
                            // NumberOfSeaBattles_SeaBattle_ instead of NumberOfBattles_SeaBattle_,
                            // so an id for these towns cannot be rebuilt from the pattern used for
                            // indices 0 to 19; each literal has to be kept exactly as written.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfSeaBattles_SeaBattle_Bahamas", 1);
                            break;
                        case 21:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfSeaBattles_SeaBattle_MontyCarlo", 1);
                            break;
                        case 22:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfSeaBattles_SeaBattle_Benidorm", 1);
                            break;
                        case 23:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfSeaBattles_SeaBattle_Cannes", 1);
                            break;
                        case 24:
                            // Index 24, Maldives, is the highest index this table handles;
                            // anything higher falls out of the switch.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfSeaBattles_SeaBattle_Maldives", 1);
                            break;
                    }
                }
                else
                {
                    // Land counterpart of the wave-0 sea switch: same indices, same town order,
                    // and again no default case.
                    switch (TownIndex)
                    {
                        case 0:
                            // Example: Wave 0, TownIndex 0, IsSeaBattle false sends 1 to the
                            // LandBattle_Waterton id and never to the sea id, so sea and land
                            // finishes at one town are counted apart.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Waterton", 1);
                            break;
                        case 1:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Landshire", 1);
                            break;
                        case 2:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Walkerburg", 1);
                            break;
                        case 3:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Newrybauty", 1);
                            break;
                        case 4:
                            // Example: Wave 0, TownIndex 4, IsSeaBattle false sends 1 to the
                            // LandBattle_Perriland id.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Perriland", 1);
                            break;
                        case 5:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Swissfield", 1);
                            break;
                        case 6:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Deniswich", 1);
                            break;
                        case 7:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Carsdyke", 1);
                            break;
                        case 8:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Transpinia", 1);
                            break;
                        case 9:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wadenberg", 1);
                            break;
                        case 10:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Snowyrhine", 1);
                            break;
                        case 11:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Summerside", 1);
                            break;
                        case 12:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Freezeington", 1);
                            break;
                        case 13:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Forestwood", 1);
                            break;
                        case 14:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Hillvale", 1);
                            break;
                        case 15:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Lowland", 1);
                            break;
                        case 16:
                            // A wave-0 and a wave-1 finish at the same town go to different ids,
                            // so no single id here counts a town across waves.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Boredom", 1);
                            break;
                        case 17:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Beardinick", 1);
                            break;
                        case 18:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Yellowtown", 1);
                            break;
                        case 19:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Blueport", 1);
                            break;
                        case 20:
                            // As in the wave-0 sea table, indices 20 to 24 switch prefix, here to
                            // NumberOfLandBattles_LandBattle_.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfLandBattles_LandBattle_Bahamas", 1);
                            break;
                        case 21:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfLandBattles_LandBattle_MontyCarlo", 1);
                            break;
                        case 22:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfLandBattles_LandBattle_Benidorm", 1);
                            break;
                        case 23:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfLandBattles_LandBattle_Cannes", 1);
                            break;
                        case 24:
                            // After this last case the wave-0 block ends, and the wave 1 and 2
                            // checks are never evaluated because they are else-if branches.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfLandBattles_LandBattle_Maldives", 1);
                            break;
                    }
                }
            }
            else if (Wave == 1)
            {
                // Wave 1 repeats the sea and land split with its own 50 ids; the segment after the
                // battle type carries the wave number.
                if (IsSeaBattle)
                {
                    // Same index range and town order as wave 0, and an index out of range again
                    // sends nothing.
                    switch (TownIndex)
                    {
                        case 0:
                            // For indices 0 to 19 the wave-1 sea ids join battle type and wave as
                            // SeaBattleWave1_, with no underscore between them and a capital W.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Waterton", 1);
                            break;
                        case 1:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Landshire", 1);
                            break;
                        case 2:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Walkerburg", 1);
                            break;
                        case 3:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Newrybauty", 1);
                            break;
                        case 4:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Perriland", 1);
                            break;
                        case 5:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Swissfield", 1);
                            break;
                        case 6:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Deniswich", 1);
                            break;
                        case 7:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Carsdyke", 1);
                            break;
                        case 8:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Transpinia", 1);
                            break;
                        case 9:
                            // Example: Wave 1, TownIndex 9, IsSeaBattle true reaches this case and
                            // sends 1 to the SeaBattleWave1_Wadenberg id.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Wadenberg", 1);
                            break;
                        case 10:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Snowyrhine", 1);
                            break;
                        case 11:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Summerside", 1);
                            break;
                        case 12:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Freezeington", 1);
                            break;
                        case 13:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Forestwood", 1);
                            break;
                        case 14:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Hillvale", 1);
                            break;
                        case 15:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Lowland", 1);
                            break;
                        case 16:
                            // Index 16 is Boredom here as in every other table.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Boredom", 1);
                            break;
                        case 17:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Beardinick", 1);
                            break;
                        case 18:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Yellowtown", 1);
                            break;
                        case 19:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattleWave1_Blueport", 1);
                            break;

                        case 20:
                            // Indices 20 to 24 in this table spell the segment SeaBattlewave1_
                            // with a lowercase w, unlike indices 0 to 19 just above, so these five
                            // literals differ in case from the rest of the table.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattlewave1_Bahamas", 1);
                            break;
                        case 21:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattlewave1_MontyCarlo", 1);
                            break;
                        case 22:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattlewave1_Benidorm", 1);
                            break;
                        case 23:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattlewave1_Cannes", 1);
                            break;
                        case 24:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattlewave1_Maldives", 1);
                            break;
                    }

                }
                else
                {
                    // Every one of this table's 25 ids uses the lowercase LandBattlewave1_
                    // segment, so the land ids do not follow the capitalisation of the wave-1 sea
                    // ids for indices 0 to 19.
                    switch (TownIndex)
                    {
                        case 0:
                            // Example: Wave 1, TownIndex 0, IsSeaBattle false sends 1 to the
                            // LandBattlewave1_Waterton id.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Waterton", 1);
                            break;
                        case 1:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Landshire", 1);
                            break;
                        case 2:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Walkerburg", 1);
                            break;
                        case 3:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Newrybauty", 1);
                            break;
                        case 4:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Perriland", 1);
                            break;
                        case 5:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Swissfield", 1);
                            break;
                        case 6:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Deniswich", 1);
                            break;
                        case 7:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Carsdyke", 1);
                            break;
                        case 8:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Transpinia", 1);
                            break;
                        case 9:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Wadenberg", 1);
                            break;
                        case 10:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Snowyrhine", 1);
                            break;
                        case 11:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Summerside", 1);
                            break;
                        case 12:
                            // Example: Wave 1, TownIndex 12, IsSeaBattle false sends 1 to the
                            // LandBattlewave1_Freezeington id.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Freezeington", 1);
                            break;
                        case 13:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Forestwood", 1);
                            break;
                        case 14:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Hillvale", 1);
                            break;
                        case 15:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Lowland", 1);
                            break;
                        case 16:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Boredom", 1);
                            break;
                        case 17:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Beardinick", 1);
                            break;
                        case 18:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Yellowtown", 1);
                            break;
                        case 19:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Blueport", 1);
                            break;
                        case 20:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Bahamas", 1);
                            break;
                        case 21:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_MontyCarlo", 1);
                            break;
                        case 22:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Benidorm", 1);
                            break;
                        case 23:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Cannes", 1);
                            break;
                        case 24:
                            // Nothing follows the wave branches, so a wave-1 call whose index
                            // matched no case ends here having sent nothing.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattlewave1_Maldives", 1);
                            break;
                    }
                }
            }
            else if (Wave == 2)
            {
                // Wave 2 puts the wave in its own segment, SeaBattle_Wave2_ or LandBattle_Wave2_,
                // and both of its tables keep that form for all 25 indices.
                if (IsSeaBattle)
                {
                    // Last sea table; its index range and town order match the other five.
                    switch (TownIndex)
                    {
                        case 0:
                            // Example: Wave 2, TownIndex 0, IsSeaBattle true sends 1 to the
                            // SeaBattle_Wave2_Waterton id.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Waterton", 1);
                            break;
                        case 1:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Landshire", 1);
                            break;
                        case 2:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Walkerburg", 1);
                            break;
                        case 3:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Newrybauty", 1);
                            break;
                        case 4:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Perriland", 1);
                            break;
                        case 5:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Swissfield", 1);
                            break;
                        case 6:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Deniswich", 1);
                            break;
                        case 7:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Carsdyke", 1);
                            break;
                        case 8:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Transpinia", 1);
                            break;
                        case 9:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Wadenberg", 1);
                            break;
                        case 10:
                            // Example: Wave 2, TownIndex 10, IsSeaBattle true sends 1 to the
                            // SeaBattle_Wave2_Snowyrhine id; the same call with IsSeaBattle false
                            // gives LandBattle_Wave2_Snowyrhine instead.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Snowyrhine", 1);
                            break;
                        case 11:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Summerside", 1);
                            break;
                        case 12:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Freezeington", 1);
                            break;
                        case 13:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Forestwood", 1);
                            break;
                        case 14:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Hillvale", 1);
                            break;
                        case 15:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Lowland", 1);
                            break;
                        case 16:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Boredom", 1);
                            break;
                        case 17:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Beardinick", 1);
                            break;
                        case 18:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Yellowtown", 1);
                            break;
                        case 19:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Blueport", 1);
                            break;
                        case 20:
                            // Unlike waves 0 and 1, indices 20 to 24 here keep the same id pattern
                            // as indices 0 to 19.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Bahamas", 1);
                            break;
                        case 21:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_MontyCarlo", 1);
                            break;
                        case 22:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Benidorm", 1);
                            break;
                        case 23:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Cannes", 1);
                            break;
                        case 24:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_SeaBattle_Wave2_Maldives", 1);
                            break;
                    }
                }
                else
                {
                    // Wave-2 land table, the last of the six; if no case matches, the method
                    // returns without submitting.
                    switch (TownIndex)
                    {
                        case 0:
                            // Example: Wave 2, TownIndex 0, IsSeaBattle false sends 1 to the
                            // LandBattle_Wave2_Waterton id.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Waterton", 1);
                            break;
                        case 1:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Landshire", 1);
                            break;
                        case 2:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Walkerburg", 1);
                            break;
                        case 3:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Newrybauty", 1);
                            break;
                        case 4:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Perriland", 1);
                            break;
                        case 5:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Swissfield", 1);
                            break;
                        case 6:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Deniswich", 1);
                            break;
                        case 7:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Carsdyke", 1);
                            break;
                        case 8:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Transpinia", 1);
                            break;
                        case 9:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Wadenberg", 1);
                            break;
                        case 10:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Snowyrhine", 1);
                            break;
                        case 11:
                            // Example: Wave 2, TownIndex 11, IsSeaBattle false sends 1 to the
                            // LandBattle_Wave2_Summerside id.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Summerside", 1);
                            break;
                        case 12:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Freezeington", 1);
                            break;
                        case 13:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Forestwood", 1);
                            break;
                        case 14:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Hillvale", 1);
                            break;
                        case 15:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Lowland", 1);
                            break;
                        case 16:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Boredom", 1);
                            break;
                        case 17:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Beardinick", 1);
                            break;
                        case 18:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Yellowtown", 1);
                            break;
                        case 19:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Blueport", 1);
                            break;
                        case 20:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Bahamas", 1);
                            break;
                        case 21:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_MontyCarlo", 1);
                            break;
                        case 22:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Benidorm", 1);
                            break;
                        case 23:
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Cannes", 1);
                            break;
                        case 24:
                            // A call that reaches this case has sent exactly one count, the most
                            // any call to this method can send.
                            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfBattles_LandBattle_Wave2_Maldives", 1);
                            break;
                    }
                }
            }
        }
    }
}
