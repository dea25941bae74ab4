/*
 * Tracks the player's PvP battle allowance and the flags that drive army and inventory uploads.
 * SetUploadArmy and SetUploadInventory mark an upload as pending, or as a second pending upload
 * when one is already in flight, and UploadComplete settles those flags once the upload finishes.
 * PVPBattleStarted_SetTime spends one point of PvP stamina and, when none is left, sets the time
 * at which stamina refills. UpdateCountDown is called repeatedly: on its first call it sets up the
 * timestamps, later it refills stamina once the reset time has passed, and it always recomputes
 * IsReadyForBattle, IsAllowedToBeClicked and the status text. SaveV7/LoadV7 and SaveV13/LoadV13
 * write and read fields in matching order.
 */
using System;
using Spring.Comms;
using SEngine.Localization;
using FendeMex.PVPRaid.Oponent;
using FendeMex.Economy;


namespace FendeMex
{
    class PVPTicketSystem
    {
        public int CurrentRaidTickets;
        int MaxRaidTickets              = 3;

        public bool IsReadyForBattle;
        public bool IsNotReadyForBattleDueToError;
        public bool PlayerHasSeenReadyForBattle;

        DateTime timeoflastRaid;
        DateTime timeOfTicketReset;
        int TicketsLeftAfterLastRaid;

        /// <summary>
        /// False until UpdateCountDown sets up the timestamps or LoadV13 reads a non-zero last-raid
        /// time; while false, UpdateCountDown reports an error instead of a countdown.
        /// </summary>
        bool TimeHasBeenSet;

        public String TimeRemainingSTring;


        public bool IsAllowedToBeClicked;

        /// <summary>
        /// The Must* flags mean an upload is pending; the MustDouble* flags record a request made
        /// while an upload of the same kind was already running.
        /// </summary>
        public bool         MustUploadInventory;
        public bool         MustUploadArmy;
        public bool         MustDoubleUploadInventory;
        public bool         MustDoubleUploadArmy;

        public bool IsUploadingArmyNow;
        public bool IsUploadingInventoryNow;


        public String CurrentNemesis_Depricated;



        public PVPTicketSystem()
        {
            CurrentNemesis_Depricated = "?";
            TimeHasBeenSet      = false;
            TimeRemainingSTring = "";

        }

        /// <summary>
        /// If an army upload is running, the request is kept as a second pending upload, and
        /// UploadComplete turns it into MustUploadArmy after the current upload succeeds.
        /// </summary>
        public void SetUploadArmy()
        {

            if (!IsUploadingArmyNow)
            {
                MustUploadArmy = true;
            }
            else
            {
                MustDoubleUploadArmy = true;
            }
        }

        public void SetUploadInventory()
        {
            if (!IsUploadingInventoryNow)
            {
                MustUploadInventory = true;
            }
            else
            {
                MustDoubleUploadInventory   = true;
            }
        }

        /// <summary>
        /// On success, each kind that was in flight is cleared and its queued second request
        /// becomes the pending flag; for example, army in flight with MustDoubleUploadArmy set ends
        /// with MustUploadArmy true and the double flag false. On failure, the in-flight and double
        /// flags are cleared but the Must* flags are left alone, so a request that was already
        /// pending stays pending.
        /// </summary>
        public void UploadComplete(bool WasSuccess)
        {
            if (WasSuccess)
            {
                if (IsUploadingArmyNow)
                {
                    IsUploadingArmyNow      = false;
                    MustUploadArmy          = MustDoubleUploadArmy;
                    MustDoubleUploadArmy    = false;
                }

                if (IsUploadingInventoryNow)
                {
                    IsUploadingInventoryNow     = false;
                    MustUploadInventory         = MustDoubleUploadInventory;
                    MustDoubleUploadInventory   = false;
                }
            }
            else
            {
                IsUploadingInventoryNow     = false;
                IsUploadingArmyNow          = false;
                MustDoubleUploadInventory   = false;
                MustDoubleUploadArmy        = false;
            }
        }

        /// <summary>
        /// The battle time is recorded on every call, including post-battle calls. Stamina is only
        /// changed when IsPostBattle is false.
        /// </summary>
        public void PVPBattleStarted_SetTime(bool PlayerWonButBotNothing, bool WasNemesis, bool WasDraw, Player player, bool IsPostBattle)
        {
            bool IsOnline;
            timeoflastRaid = Game1.timemanager.GetDateTimeNow(out IsOnline);

            bool valid = false;

            int No = player.playerpvpinfo.PvpStam.GetvallidateValue(ref valid);

            // A valid count is reduced by one, and a friend battle also uses up the friends
            // allowance. If the count is invalid, stamina is set to zero.
            if (valid && !IsPostBattle)
            {
                player.playerpvpinfo.PvpStam.SetNewValue((No) - 1);


                if (OponentManager.IsBattlingFriend)
                {
                    player.playerpvpinfo.PvpStamVsFriendsRemain.SetNewValue(0);
                }
            }
            else
            {
                if (!IsPostBattle)
                {
                    player.playerpvpinfo.PvpStam.SetNewValue(0);
                }
            }

            // The reset time is only moved when this battle used the last point. For example, No =
            // 3 leaves 2 and returns here, while No = 1 leaves 0 and sets the reset to battle time
            // plus the minutes from EconomyData. An invalid count of 0 also reaches the else
            // branch.
            if (((No) - 1) > 0)
            {
                return;
            }
            else
            {
                timeOfTicketReset = timeoflastRaid.AddMinutes(EconomyData.GetTicketReset(PlayerWonButBotNothing, WasNemesis));
            }
        }

        public void UpdateCountDown(Player player)
        {

            IsNotReadyForBattleDueToError = false;


            // On the first call with an online clock, both timestamps are set to now minus the
            // daily reset minutes. That puts the reset time in the past, so the refill branch
            // below runs at once.
            if (!TimeHasBeenSet)
            {
                TimeHasBeenSet = true;

                bool OnlineOk;
                DateTime now = Game1.timemanager.GetDateTimeNow(out OnlineOk);

                if (OnlineOk)
                {
                    int BMinsSinceDailyTicketReset = EconomyData.GetTicketReset(false, false);

                    timeoflastRaid = now.AddMinutes(-BMinsSinceDailyTicketReset);

                    timeOfTicketReset = timeoflastRaid;
                }

                IsAllowedToBeClicked = OnlineOk;

            }


           bool NotSignedInOnlineBool = true;

            // Without a Selvanex ID the button is disabled and the text reads "SIGN IN"; the later
            // block then replaces that text with the countdown.
            if (!player.socialData.HasSelvanexID)
            {
                IsAllowedToBeClicked = false;

                TimeRemainingSTring = "SIGN IN";
                IsReadyForBattle = false;
                NotSignedInOnlineBool = true;
            }

            bool OnlineOk2;
            // This branch runs once the reset time has passed or while stamina remains.
            if ((Game1.timemanager.GetDateTimeNow(out OnlineOk2) > timeOfTicketReset) || (player.playerpvpinfo.PvpStam.GetUnvallidatedValue() > 0)  )
            {

                if (!OnlineOk2)
                {

                    NotSignedInOnlineBool = true;
                    IsAllowedToBeClicked = false;

                }
                else if (player.socialData.HasSelvanexID && ( player.playerpvpinfo.PvpStam.GetUnvallidatedValue() > 0))
                {
                    TimeRemainingSTring = player.playerpvpinfo.PvpStam.GetUnvallidatedValue().ToString() + " BATTLES READY!";
                    IsReadyForBattle = true;
                    NotSignedInOnlineBool = false;
                    IsAllowedToBeClicked = true;
                }
                else if (player.socialData.HasSelvanexID  &&  !(player.playerpvpinfo.PvpStam.GetUnvallidatedValue() > 0))
                {
                    int Regen =  6;

                    // With integer division, 6 / 2 + 1 gives 4 battles, plus 1 against friends.
                    // NotSignedInOnlineBool stays true on this frame, so the block below still
                    // locks the button. On the next call stamina is above zero, and the ready
                    // branch takes over.
                    player.playerpvpinfo.PvpStam.SetNewValue(Regen/2+1);
                    player.playerpvpinfo.PvpStamVsFriendsRemain.SetNewValue(1);
                      
                } 

            }

            // The lock applies when the clock is offline, the session is disconnected, the time
            // was never set, or no ready branch cleared NotSignedInOnlineBool. In those cases the
            // text shows the time left until timeOfTicketReset.
            if  ((   !(OnlineOk2 && SpringCommManager.Singleton.IsSessionConnected) || !TimeHasBeenSet  ) || NotSignedInOnlineBool)
            {
                IsAllowedToBeClicked    = false;
                IsReadyForBattle        = false;
                PlayerHasSeenReadyForBattle = false;

                TimeRemainingSTring = SEngine.TextFunctions.GetTimeRemainingStatusString(new TimeSpan(Game1.timemanager.GetDateTimeNow(out OnlineOk2).Ticks), new TimeSpan(timeOfTicketReset.Ticks));

                // Connection or setup failures override the countdown with localized error text
                // and raise IsNotReadyForBattleDueToError.
                if (!(OnlineOk2 && SpringCommManager.Singleton.IsSessionConnected) || !TimeHasBeenSet)
                {
                    IsNotReadyForBattleDueToError = true;
                    TimeRemainingSTring     = Localization.GetText(1320);
                }
                
            }

        }



        public void ActivateRouteIconView(Player player)
        {

        }




        /// <summary>
        /// Written in the same order that LoadV7 reads.
        /// </summary>
        public void SaveV7(SEngine.Writer writer)
        {
            writer.WriteBool("p", MustUploadInventory);
            writer.WriteBool("p", MustUploadArmy);
            writer.WriteString("p", CurrentNemesis_Depricated);
        }

        /// <summary>
        /// Stores both timestamps as raw ticks, in the order LoadV13 reads them.
        /// </summary>
        public void SaveV13(SEngine.Writer writer)
        {
            writer.WriteLong("p", timeoflastRaid.Ticks);
            writer.WriteLong("p", timeOfTicketReset.Ticks);
        }



        public void LoadV7(SEngine.Reader reader)
        {
            reader.ReadBool("p", ref MustUploadInventory);
            reader.ReadBool("p", ref MustUploadArmy);
            reader.ReadString("p", ref CurrentNemesis_Depricated);
        }

        public void LoadV13(SEngine.Reader reader)
        {
            Int64 lastRaid = 0;
            reader.ReadLong("p", ref lastRaid);
            timeoflastRaid = new DateTime(lastRaid);
            // we assume that a 64 bit zero will NEVER appear in nature as a randomder time stamp - so this a very robust way of checking for "isTimeHaverBeebSetEverBefore"
            if (lastRaid > 0)
            {
                TimeHasBeenSet = true;
            }

            // Unlike the last-raid time, the reset time is taken as read, even when it is zero.
            Int64 ticketReset = 0;

            reader.ReadLong("p", ref ticketReset);

            timeOfTicketReset = new DateTime(ticketReset);

        }




    }



}
