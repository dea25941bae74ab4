/*
 * Reports gameplay milestones through two channels. Purchases, adverts, nemesis defeats and race
 * outcomes become counter increments, sent to GooglePlayServicesManager through
 * GpgsMain.SubmitGPGS_Event, usually one general counter plus one specific counter. Battles,
 * nemesis use and raids become named analytics events whose payload is a string[][], one row per
 * getter on the player's Tracking and playerbehaviour objects. Several methods send two events in
 * a row, so one game action can produce more than one record.
 */
using AnalyticsWrapper;
using FendeMex.Boats;
using GooglePlayServices;

namespace FendeMex.Annalytics.gpgs
{
    /// <summary>
    /// Holds the counter submissions. The other classes in this file call its SubmitGPGS_Event
    /// rather than the services manager directly.
    /// </summary>
    class GpgsMain
    {
        /// <summary>
        /// Sends the general BOAT_PURCHASED counter first, then at most one numbered counter.
        /// Example: ThirdBoat submits GPGS_EVENT_ID_BOAT_PURCHASED +1, then GPGS_EVENT_ID_BOAT_03
        /// +1. BasicStartingBoat, and any type not listed, gets only the general counter.
        /// </summary>
        internal static void PlayerPurchasedNewBoat(BoatType boatpurchased)
        {
            SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_PURCHASED", 1);
            // Numbering follows the boat's position and starts at 02, since the chain begins at
            // SecondBoat.
            if (boatpurchased == BoatType.SecondBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_02", 1); }
            else if (boatpurchased == BoatType.ThirdBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_03", 1); }
            else if (boatpurchased == BoatType.FourthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_04", 1); }
            else if (boatpurchased == BoatType.FifthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_05", 1); }
            else if (boatpurchased == BoatType.SixthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_06", 1); }
            else if (boatpurchased == BoatType.SeventhBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_07", 1); }
            else if (boatpurchased == BoatType.EightBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_08", 1); }
            else if (boatpurchased == BoatType.NinthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_09", 1); }
            else if (boatpurchased == BoatType.TenthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_10", 1); }
            else if (boatpurchased == BoatType.EleventhBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_11", 1); }
            else if (boatpurchased == BoatType.TwelfthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_12", 1); }
            else if (boatpurchased == BoatType.ThirteenthBoat_Hydra)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_13", 1); }
            else if (boatpurchased == BoatType.FourteenthBoat_Griffin)
            { SubmitGPGS_Event("GPGS_EVENT_ID_BOAT_14", 1); }
        }

        /// <summary>
        /// Same pattern as boat purchases, but this chain starts at BasicStartingBoat, so seat
        /// counters run 01 to 14 while boat counters run 02 to 14.
        /// </summary>
        internal static void PlayerPurchasedNewSeat(BoatType boat_SeatPurchasedFor)
        {
            
            // Sent before the specific counter, whichever boat matches, so a boat type with no
            // branch still adds to this total.
            SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_PURCHASED", 1);

            if (boat_SeatPurchasedFor == BoatType.BasicStartingBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_01", 1); }
            else if (boat_SeatPurchasedFor == BoatType.SecondBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_02", 1); }
            else if (boat_SeatPurchasedFor == BoatType.ThirdBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_03", 1); }
            else if (boat_SeatPurchasedFor == BoatType.FourthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_04", 1); }
            else if (boat_SeatPurchasedFor == BoatType.FifthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_05", 1); }
            else if (boat_SeatPurchasedFor == BoatType.SixthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_06", 1); }
            else if (boat_SeatPurchasedFor == BoatType.SeventhBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_07", 1); }
            else if (boat_SeatPurchasedFor == BoatType.EightBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_08", 1); }
            else if (boat_SeatPurchasedFor == BoatType.NinthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_09", 1); }
            else if (boat_SeatPurchasedFor == BoatType.TenthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_10", 1); }
            else if (boat_SeatPurchasedFor == BoatType.EleventhBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_11", 1); }
            else if (boat_SeatPurchasedFor == BoatType.TwelfthBoat)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_12", 1); }
            else if (boat_SeatPurchasedFor == BoatType.ThirteenthBoat_Hydra)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_13", 1); }
            else if (boat_SeatPurchasedFor == BoatType.FourteenthBoat_Griffin)
            { SubmitGPGS_Event("GPGS_EVENT_ID_SEAT_14", 1); }
        }

        /// <summary>
        /// Single funnel for counter increments. It forwards the ID and amount unchanged to
        /// GooglePlayServicesManager.instance.SubmitEvent.
        /// </summary>
        internal static void SubmitGPGS_Event(string _eventID,int _incrementAmount)
        {
            // Zero and negative amounts are dropped without any report, so only positive
            // increments reach the manager. Every call in this file passes 1.
            if (_incrementAmount > 0)
            {
                GooglePlayServicesManager.instance.SubmitEvent(_eventID, _incrementAmount);
            }
        }   
    }

    /// <summary>
    /// Counts advert outcomes through GpgsMain.SubmitGPGS_Event, one increment per counter.
    /// </summary>
    class Gpgs_Adverts
    {
        /// <summary>
        /// Always sends ADVERT_WATCHED, then ADVERT_LOOTCAVE or ADVERT_STAMINA when the location
        /// matches. Any other ADVERTLOCATION value shows up only in the general total.
        /// </summary>
        internal static void FinishedWatchingAnAdvert(ADVERTLOCATION locationOfView)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ADVERT_WATCHED", 1);
            if(locationOfView == ADVERTLOCATION.LootCave)
                GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ADVERT_LOOTCAVE", 1);
            else if (locationOfView == ADVERTLOCATION.Stamina)
                 GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ADVERT_STAMINA",1);
        }

        /// <summary>
        /// Sends a single ADVERT_NOT_COMPLETED increment for each call.
        /// </summary>
        internal static void AdvertNotCompleted(bool AdvertWasStufkDueToProvider)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ADVERT_NOT_COMPLETED",1);
        }
    }
    
    /// <summary>
    /// Builds the battle-related reports: sea, land and PvP analytics events, nemesis and raid
    /// events, and race and nemesis-defeat counters. Event rows come from getters evaluated in the
    /// order written, and most events end with unique launch days and time played.
    /// </summary>
    class Gpgs_Battle
    {
        /////SEA

        //STARTED BATTLE

        internal static void StartedASeaBattle(Player localplayer)
        {
            // Three rows: sea battles started, unique launch days, time played as text.
            AnalyticsEventLog.TrackAnaylticsEvent("StartedASeaBattle"
                , new string[][] { localplayer.Tracking.GetSeaBattlesStarted(),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }

        internal static void WonASeaBattle(Player localplayer)
        {
            // Rows: sea battles completed (getter called with true), sea battles lost (called with
            // false), then launch days and time played.
            AnalyticsEventLog.TrackAnaylticsEvent("WonASeaBattle"
                , new string[][] { localplayer.Tracking.GetSeaBattlesCompleted(true),
                    localplayer.Tracking.GetSeaBattlesLost(false),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }

        internal static void LostASeaBattle(Player localplayer)
        {
            // The lost row comes first, and both getters get true, unlike WonASeaBattle, where the
            // lost getter gets false.
            AnalyticsEventLog.TrackAnaylticsEvent("LostASeaBattle"
                , new string[][] { localplayer.Tracking.GetSeaBattlesLost(true),
                    localplayer.Tracking.GetSeaBattlesCompleted(true),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }


        /////LAND
        internal static void StartedALandBattle(Player localplayer)
        {
            // Mirrors StartedASeaBattle, with the land counter in the first row.
            AnalyticsEventLog.TrackAnaylticsEvent("StartedALandBattle"
                , new string[][] { localplayer.Tracking.GetLandBattlesStarted(),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }

        internal static void WonALandBattle(Player localplayer)
        {
            // Same row layout and true/false arguments as WonASeaBattle, using the land getters.
            AnalyticsEventLog.TrackAnaylticsEvent("WonALandBattle"
                , new string[][] { localplayer.Tracking.GetLandBattlesCompleted(true),
                    localplayer.Tracking.GetLandBattlesLost(false),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }

        internal static void LostALandBattle(Player localplayer)
        {
            // Both getters get true, as in LostASeaBattle, but here the completed row comes before
            // the lost row. Anything that reads rows by position must treat the sea and land loss
            // events differently.
            AnalyticsEventLog.TrackAnaylticsEvent("LostALandBattle"
                , new string[][] { localplayer.Tracking.GetLandBattlesCompleted(true), localplayer.Tracking.GetLandBattlesLost(true),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }



        /////PVP

        //STARTED BATTLE
        internal static void StartedAPVPBattle(bool WasFriend, Player localplayer)
        {
            // Every PvP start sends PVP_BattleStarted. GetPVPBattlesStarted gets true here, while
            // the sea and land completed getters get false.
            AnalyticsEventLog.TrackAnaylticsEvent("PVP_BattleStarted",
                                     new string[][] { localplayer.Tracking.GetPVPBattlesStarted(true),
                                     localplayer.Tracking.GetSeaBattlesCompleted(false),
                                     localplayer.Tracking.GetLandBattlesCompleted(false),
                                     localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                                     localplayer.playerbehaviour.GetTimePlayedAsString()});
            // The friend report only reads GetPVPBattlesStarted and counts the friend battle.
            if (WasFriend == true)
            {
                // Sent only for friend battles and always after the general start event, so a
                // friend battle yields two events.
                AnalyticsEventLog.TrackAnaylticsEvent("PVP_FriendBattleStarted",
                                     new string[][] { localplayer.Tracking.GetPVPBattlesStarted(false),
                                    localplayer.Tracking.GetPVPFriendBattlesStarted(true),
                                    localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                                    localplayer.playerbehaviour.GetTimePlayedAsString()});
            }



        }
        internal static void WonAPVPBattle(Player localplayer)
        {
            // Each PvP result sends FinishedPVPBattle first, with GetPVPBattlesFinished(true) as
            // its only row, then the outcome event. A win's rows are wins (true), draws (false),
            // launch days and time played.
            AnalyticsEventLog.TrackAnaylticsEvent("FinishedPVPBattle", new string[][] { localplayer.Tracking.GetPVPBattlesFinished(true)});

            AnalyticsEventLog.TrackAnaylticsEvent("WonAPVPBattle",
                new string[][] { localplayer.Tracking.GetPVPBattlesWon(true),
                    localplayer.Tracking.GetPVPBattleDraws(false),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }
        internal static void DrewAPVPBattle(Player localplayer)
        {
            // The same FinishedPVPBattle event as for a win or a loss, so it is sent for every
            // result.
            AnalyticsEventLog.TrackAnaylticsEvent("FinishedPVPBattle", new string[][] { localplayer.Tracking.GetPVPBattlesFinished(true)});
            // Draw rows: draws (true), launch days, time played. No win or loss row is included.
            AnalyticsEventLog.TrackAnaylticsEvent("DrewAPVPBattle",
                new string[][] { localplayer.Tracking.GetPVPBattleDraws(true),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }

        internal static void LostAPVPBattle(Player localplayer)
        {
            AnalyticsEventLog.TrackAnaylticsEvent("FinishedPVPBattle", new string[][] {localplayer.Tracking.GetPVPBattlesFinished(true)});

            // Loss rows: losses (true), launch days, time played.
            AnalyticsEventLog.TrackAnaylticsEvent("LostAPVPBattle",
                new string[][] { localplayer.Tracking.GetPVPBattlesLost(true),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),localplayer.playerbehaviour.GetTimePlayedAsString()});
        }



        ////BOAT NEMESIS
        internal static void WasDefeatedAsNemesis()
        {
            // A plain counter with no player data, so it takes no Player argument.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NEMESIS_DEFEATED", 1);
        }

        internal static void HasUsedNemesisFeature(Player localplayer)
        {
            // Carries only the two playerbehaviour rows; no Tracking getter is read.
            AnalyticsEventLog.TrackAnaylticsEvent("UsedNemesisFeature",
                          new string[][] { localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                localplayer.playerbehaviour.GetTimePlayedAsString()});
        }




        ////BOAT RACE
        internal static void PVPRace_BeatAnotherPlayer() { GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_PVPRACE_BEAT_PLAYER", 1); }
        /// <summary>
        /// Each race outcome is a single counter increment of 1, with no analytics event.
        /// </summary>
        internal static void PVPRace_ShowedMercyToOtherPlayer() { GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_PVPRACE_SHOWED_MERCY", 1); }
        internal static void PVPRace_LostRelicToOtherPlayer() { GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_PVPRACE_LOST_RELIC", 1); }



        ////PVP RAIDS


        //BEEN BATTLED THEMSELF
        internal static void WasRaidedByAnotherPlayer(bool Win, bool Draw,Player localplayer)
        {
            // Draw is checked before Win, so Draw=true sends the DRAW event even when Win is also
            // true, and both false sends no outcome event. Example: Win=true, Draw=false sends
            // RaidedByAnotherPlayer_WIN, then RaidedByAnotherPlayer, calling
            // GetTotalRaidsFromOtherPlayers(true) once for each.
            if (Draw == true) { AnalyticsEventLog.TrackAnaylticsEvent("RaidedByAnotherPlayer_DRAW",
                   new string[][] {  localplayer.Tracking.GetTotalRaidsFromOtherPlayers(true),localplayer.Tracking.GetTotalDrawsFromOtherPlayers(true), 
                    localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                    localplayer.playerbehaviour.GetTimePlayedAsString()}); }
            else if (Win == true)
            {
                AnalyticsEventLog.TrackAnaylticsEvent("RaidedByAnotherPlayer_WIN",
                  new string[][] { localplayer.Tracking.GetTotalRaidsFromOtherPlayers(true), localplayer.Tracking.GetTotalWinsFromOtherPlayers(true),
                    localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                    localplayer.playerbehaviour.GetTimePlayedAsString()});
            }


            // Sent for every raid, after any outcome event. Its second row calls the wins getter
            // with false, unlike the WIN event's true.
            AnalyticsEventLog.TrackAnaylticsEvent("RaidedByAnotherPlayer",
                      new string[][] { localplayer.Tracking.GetTotalRaidsFromOtherPlayers(true), localplayer.Tracking.GetTotalWinsFromOtherPlayers(false),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                localplayer.playerbehaviour.GetTimePlayedAsString()});
        }
    }

}
