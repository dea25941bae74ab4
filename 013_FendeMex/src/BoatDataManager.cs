/*
 * Owns one PlayerBoatData per boat type, indexed by casting the array position to BoatType, and
 * tracks the current selection through each entry's IsMostRecentlyUsedBoat. Buying a boat goes
 * through TryToBuySeat; on success, the selection moves to the new boat and achievements, the PvP
 * army upload and analytics are notified. Saving writes a count and then each entry, while loading
 * first rebuilds all fourteen defaults and, for older save versions, re-checks relic target
 * rewards.
 */
using System.Linq;
using SEngine;
using FendeMex.Boats;
using FendeMex.TownMenu;
using FendeMex.TownMenu.BoatYard;
using FendeMex.Annalytics.gpgs;

namespace FendeMex
{
    class BoatDataManager
    {
        public PlayerBoatData[] playerboatdata;


        public BoatDataManager()
        {
            playerboatdata = new PlayerBoatData[14];
            for(int i = 0; i < playerboatdata.Length; i++)
            {
                playerboatdata[i] = new PlayerBoatData((BoatType)i);
            }

            // A fresh manager starts with one seat on boat 0, so the fallback search in
            // GetMostRecentlySelectedBoatData finds a built boat.
            playerboatdata[0].SeatsBuilt = 1;
        }

        /// <summary>
        /// a boat will always be returned in this method; if none is marked as most recently used,
        /// the highest boat with built seats is chosen.
        /// </summary>
        public PlayerBoatData GetMostRecentlySelectedBoatData()
        {
            bool hasreturned = false;

            // The first flagged entry wins, so if several are flagged the lowest index is
            // returned.
            for(int i = 0; i < playerboatdata.Length; i++)
            {
                if (playerboatdata[i].IsMostRecentlyUsedBoat == true)
                {
                    return playerboatdata[i];
                }
            }


            if (hasreturned == false)
            {
                for(int i = (playerboatdata.Length - 1); i > -1 ; i--)
                {
                    if (hasreturned == false)
                    {
                        if (playerboatdata[i].SeatsBuilt > 0)
                        {
                            // Marking the found boat makes the next call return it from the first
                            // loop. Example: with no flag set and seats on boats 0 and 3, the scan
                            // from 13 downward stops at 3 and flags it.
                            playerboatdata[i].IsMostRecentlyUsedBoat = true;
                            hasreturned = true;
                            return playerboatdata[i];
                        }
                    }

                }

         

                if (hasreturned == false)
                {
                    //the player has no boat seats at all - a corrupted save, so fall back to the first boat
                    playerboatdata[0].IsMostRecentlyUsedBoat = true;
                    return playerboatdata[0];
                }
            }
            return null;
        }

        public void UnlockNewBoat(BoatType boattypetobuy, Player player)
        {
            bool openedboat = TryToBuySeat.TryToBuyBoatNow(player, boattypetobuy);

            if (openedboat == true)
            {
                // Every flag is cleared before the bought boat is set, which keeps at most one
                // entry flagged.
                for(int i = 0; i < playerboatdata.Length; i++)
                {
                    playerboatdata[i].IsMostRecentlyUsedBoat = false;

                }
                playerboatdata[(int)boattypetobuy].IsMostRecentlyUsedBoat = true;
                // Sets the seat count to 1 rather than adding to it, so the newly opened boat
                // starts with a single seat.
                playerboatdata[(int)boattypetobuy].SeatsBuilt = 1;
                player.achievements.PlayerBuiltBoat((int)boattypetobuy);

                player.pvp_ticketsystem.SetUploadArmy();
                GpgsMain.PlayerPurchasedNewBoat(boattypetobuy);
            }
        }



        public void SaveThisBoatDataManager(Writer writer)
        {
            writer.WriteInt("h", playerboatdata.Length);

            for (int i = 0; i < playerboatdata.Length; i++)
            {
                playerboatdata[i].SaveThisBoatData(writer);
            }
        }
        public void LoadThisBoatDataManager(Reader reader, int VersionNumber_ForLoad, Player player)
        {
            // All fourteen entries are created before reading, so a save with fewer entries leaves
            // the remaining boat types at fresh defaults.
            playerboatdata = new PlayerBoatData[14];
            for (int i = 0; i < playerboatdata.Length; i++)
            {
                playerboatdata[i] = new PlayerBoatData((BoatType)i);
            }
            int arraysize = 0;
            reader.ReadInt("h", ref arraysize);
            for (int i = 0; i < arraysize; i++)
            {
                playerboatdata[i] = new PlayerBoatData((BoatType)i);
                playerboatdata[i].LoadThisBoatData(reader, VersionNumber_ForLoad);
            }

            //for saves from older versions, re-check the level target rewards of every held relic.
            if (VersionNumber_ForLoad < 21)
            {
                // Runs after the boat data is read and uses the player passed in, so that player's
                // trophy and world progress must already be loaded for the check to find any held
                // relics.
                for (int j = 0; j < player.trophy_andworldprogress.trophiesandprogress_FullWave.Count; j++)
                {
                    for (int i = 0; i < player.trophy_andworldprogress.trophiesandprogress_FullWave[j].relicstatuses.Length; i++)
                    {
                        if (player.trophy_andworldprogress.trophiesandprogress_FullWave[j].relicstatuses[i].Thisrelicstatus != RELICSTATUS.NOTHELD)
                        {
                            player.LevelCompleteCheckTargetRewards(j, i);
                        }
                    }
                }
            }

        }

        public void SaveV20(Writer writer)
        {
            // Writes no count, unlike SaveThisBoatDataManager; LoadV20 reads back exactly as many
            // entries as its array holds, so both sides must have the same length, fourteen here.
            for (int i = 0; i < playerboatdata.Length; i++)
            {
                playerboatdata[i].SaveV20(writer);
            }
        }

        public void LoadV20(Reader reader)
        {
            for (int i = 0; i < playerboatdata.Length; i++)
            {
                playerboatdata[i].LoadV20(reader);
            }
        }

    }
}
