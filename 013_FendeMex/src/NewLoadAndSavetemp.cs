/*
 * Holds four pieces of saved player state. SocialDataBase keeps linked sign-in type/UID pairs and
 * the rules for the display name. Stam keeps stamina and its cap in two
 * SEngine.Objects.NumberObfiscatorV1 holders and refills stamina one point per interval, measured
 * against the clock from Game1.timemanager. TravellingMerchentData records purchased IAP indexes
 * and the last gift time, and TrophyCollection holds 25 relic statuses. The classes write fields
 * through SEngine.Writer and read them back through SEngine.Reader in a fixed order, with
 * separately numbered Save/Load pairs for extra sections, so each Load must read exactly what its
 * matching Save wrote. LoadStam can rebuild the stamina cap from the player's trophy collections.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using Localization = SEngine.Localization;



#region LARGESCALECHANGES



namespace FendeMex
{
	/// <summary>
	/// Linked sign-ins for one player, held as a list of type/UID pairs, plus the display name and
	/// the first sign-in type ever used.
	/// </summary>
	class SocialDataBase
	{

        /// <summary>
        /// Holds at most one entry per SocialType when entries arrive through AddNewOrExistingID,
        /// because a repeat of a type is caught by CheckForDuplicates before anything is added.
        /// </summary>
        public List<Network.Social.Social_ID_Pair> socials;

        public string CurrentDisplayName;
        public bool DisplayNameHasBeenSet = false;
        /// <summary>
        /// Read by AddNewOrExistingID and CheckForDuplicates to decide display-name ownership and
        /// Selvanex re-sign-in handling.
        /// </summary>
        bool HasSelvanexID = false;
        /// <summary>
        /// Set when a non-Selvanex, non-USER_CODE sign-in is added while no Selvanex ID is held.
        /// </summary>
        bool NeedsSelvanexIDFromServer = false;
        bool HasFaceBook = false;

        /// <summary>
        /// Recorded only when the first pair goes into an empty list. It is persisted only by
        /// SaveV35, not by SaveSocialDatabase.
        /// </summary>
        public SocialType FirstSocialTypeEverUsed;

        public SocialDataBase()
        {
            socials = new List<Network.Social.Social_ID_Pair>();
        }


        /// <summary>
        /// Maps a sign-in type to an upper-case label. Any type not listed in the switch returns a
        /// single space, not an empty string.
        /// </summary>
        internal static string GetSocialTypeTpString(SocialType socialtype)
        {
            string st = " ";
            switch (socialtype)
            {
               case SocialType.GOOGLE_PLAY:
                st = "GOOGLE PLAY";
                break;

                case SocialType.FACEBOOK:
                st = "FACEBOOK";
                break;

                case SocialType.SELVANEX:
                st = "SELVANEX";

                break;

                case SocialType.EMAIL:
                st = "EMAIL";
  
                break;

                case SocialType.USER_CODE:
                st = "USER CODE";

                break;

                case SocialType.TLV:
                st = "THE LAST VIKINGS";
                break;

                case SocialType.GAME_CENTER:
                st = "GAME CENTER";
                break;

                case SocialType.PHONE_NUMBER:
                st = "PHONE NUMBER";
                break;

            }

            return st;
        }

        /// <summary>
        /// Adds this ID unless it is empty or already linked to this account. Returns true when the ID was added. An ID of the same type but with another UID replaces the old one.
        /// </summary>
        /// <param name="UserDisplayName"></param>
        /// <param name="socialtype"></param>
        /// <param name="UID"></param>
        /// <returns></returns>
        public bool AddNewOrExistingID(string UserDisplayName, SocialType socialtype, string UID)
        {
            bool WasSuccesful = false;

            bool WasResignInWithExistingAccount=false;
            bool WasDuplicateID=false;
            bool WasUIDConflict;
            // The duplicate scan runs before the empty-UID test below. If an entry of this type
            // already exists, its UID has already been replaced in place by the time a null or
            // empty UID returns false.
            CheckForDuplicates(out WasResignInWithExistingAccount, out WasDuplicateID, socialtype, UID,out WasUIDConflict);

            if (String.IsNullOrEmpty(UID))
            {
                //new/existing/droppped value assignments for this friend id can occur after we have verified if the UID was a trully new value.

                return false;
            }
            else
            {

                // A sign-in whose type is already in the list leaves WasDuplicateID true, whether
                // or not the UID matched, so both this branch and the next return false. A changed
                // UID has already been written into the existing entry by CheckForDuplicates.
                if (WasDuplicateID == true && WasResignInWithExistingAccount == false)
                {
                    //duplicate accounts across profiles such as google/fb - we can only do this for the same type of thing naturally

                    return false;

                }
                else
                {
                    if (WasDuplicateID == true)
                    {
                        return false;
                    }

                    // A UID conflict drops every stored entry of this type before the new pair is
                    // appended, so the list keeps one entry per type.
                    if (WasUIDConflict == true)
                    {
                        RemoveThisSocialType(socialtype); //clear a conflicting social type - opt for newer value
                    }

                 

                    WasSuccesful = true;

                    Network.Social.Social_ID_Pair sp = new Network.Social.Social_ID_Pair();
                    sp.Social_UID =UID;
                    sp.socialsignintype = socialtype;

                
                    // Any sign-in sets the display name until a Selvanex ID is held. After that,
                    // only a Selvanex sign-in replaces it, even with an empty name.
                    if (!HasSelvanexID || socialtype == SocialType.SELVANEX)
                    {
                        CurrentDisplayName = UserDisplayName;
                        DisplayNameHasBeenSet = true;
                    }

                    // Fallback used only when the block above was skipped. For example, with a
                    // Selvanex ID held and an empty current name, a Facebook sign-in as "Ann"
                    // still sets the name to "Ann".
                    if (String.IsNullOrEmpty(CurrentDisplayName) == true && String.IsNullOrEmpty(UserDisplayName) == false)
                    {
                        CurrentDisplayName = UserDisplayName;
                        DisplayNameHasBeenSet = true;
                    }


                    //Saved Name is always Selvanex
                    if (socialtype != SocialType.SELVANEX && !HasSelvanexID)
                    {
                        NeedsSelvanexIDFromServer = true;
                    }

                    // A USER_CODE sign-in clears the flag even if it was set by an earlier
                    // sign-in.
                    if (socialtype == SocialType.USER_CODE)
                    {
                        NeedsSelvanexIDFromServer = false;
                    }


                    // Checked before the Add, so only the very first pair stored in this list sets
                    // FirstSocialTypeEverUsed.
                    if (socials.Count == 0)
                    {
                        FirstSocialTypeEverUsed = socialtype;
                    }


                    socials.Add(sp);

                    return WasSuccesful;

                }
            }


        }

        /// <summary>
        /// Writes a new UID straight into the pair at the given index, with no type or bounds
        /// check. The index must be valid for socials.
        /// </summary>
        void ForceOverwriteThisFriendsUID_DONOTCALLUNLESSYOUKNOWWHATYOUAREDOING(int IndexOfSocial, string NewUID)
        {


            if (socials[IndexOfSocial].Social_UID != NewUID)
            {
                socials[IndexOfSocial].Social_UID = NewUID; //onlt update when this is different
            }

        }


        /// <summary>
        /// Walks backwards so that RemoveAt does not shift unvisited entries and skip any of them.
        /// </summary>
        void RemoveThisSocialType(SocialType socialtype)
        {

            for (int s = socials.Count-1; s > -1; s--)
            {
                if (socials[s].socialsignintype == socialtype)
                {
                    //remove the conflict value
                    socials.RemoveAt(s);
                }
            }

        }

        /// <summary>
        /// Fills the three out flags for a prospective sign-in. This is not read-only: any stored
        /// entry of the same type has its UID replaced by the new one.
        /// </summary>
        void CheckForDuplicates(out bool WasResignInWithExistingAccount, out bool WasDuplicateID, SocialType socialtype,string UID,out bool WasUIDConflict)
        {
            WasUIDConflict = false;
            WasDuplicateID = false;
            WasResignInWithExistingAccount = false;
            bool found = false;

            // Facebook re-sign-in: the stored Facebook UID is compared with the new one. A match
            // marks a duplicate, and a mismatch marks a UID conflict.
            if (socialtype == SocialType.FACEBOOK && HasFaceBook==true)
            {
                WasResignInWithExistingAccount = true;
              string nfacebook=  GetThisUID(SocialType.FACEBOOK, out found);

                      if (UID == nfacebook)
                      {
                          WasDuplicateID = true;
                      }
                      else
                      {
                          WasUIDConflict = true;
                          WasDuplicateID = false;
                      }

             

            }

            // Selvanex re-sign-in: the lookup is made against the stored FACEBOOK entry, and a
            // match marks a duplicate.
            if (socialtype == SocialType.SELVANEX && HasSelvanexID == true)
            {
                WasResignInWithExistingAccount = true;

                string pnnfacebook = GetThisUID(SocialType.FACEBOOK, out found);

                if (UID == pnnfacebook)
                {
                    WasDuplicateID = true;
                }
                else
                {
                    WasDuplicateID = false;
                }

            }

            // Any stored pair of the same type sets WasDuplicateID to true, overriding whatever
            // the branches above left. This is why AddNewOrExistingID never appends a second pair
            // of an existing type.
            for (int s = 0; s < socials.Count;s++)
            {
                if (socials[s].socialsignintype == socialtype)
                {

                    //this player already has this type of account.
                    if (socials[s].Social_UID == UID)
                    {
                        WasDuplicateID = true;
                        //they already have that key of thing linked
                    }
                    else
                    {
                        //overwrite
                        WasDuplicateID = true;
                        socials[s].Social_UID = UID;
                    }
                } 

                
            }


        }

        /// <summary>
        /// Replaces the UID of the first pair whose type matches. WasSuccesful stays false and
        /// nothing changes when no pair of that type exists.
        /// </summary>
        public void OverwriteThisUID(SocialType socialtype, string NewUID, out bool WasSuccesful)
        {
            WasSuccesful= false;
            bool found = false;

            for (int s = 0; s < socials.Count; s++)
            {
                if (socials[s].socialsignintype == socialtype)
                {
            
                    found = true;
                    WasSuccesful = true;
                    socials[s].Social_UID = NewUID;
                        
                    return;
                    
                 
                    
                } 

                
            }


        }

        /// <summary>
        /// Returns nothing if not found
        /// </summary>
        /// <param name="socialtype"></param>
        /// <param name="HasThisID"></param>
        /// <returns></returns>
        public string GetThisUID(SocialType socialtype, out bool HasThisID)
        {
            // The loop does not stop at the first match, so if several pairs share the type, the
            // UID of the last one is returned. With no match the result is "" and HasThisID is
            // false.
            string rtn = "";
            HasThisID = false;
            bool fond = false;

            for (int s = 0; s < socials.Count; s++)
            {
                if (socials[s].socialsignintype == socialtype)
                {
                    rtn = socials[s].Social_UID;
                    fond = true;
                    HasThisID = true;
                }


            }

            return rtn;
        }

        /// <summary>
        /// Layout: pair count, each pair's own data, then the display name. LoadSocialDataBase
        /// reads the same sequence.
        /// </summary>
        public void SaveSocialDatabase(SEngine.Writer writer, bool IsLocalPlayer = true)
        {
            writer.WriteInt("s", socials.Count);


            for (int i = 0; i < socials.Count; i++)
            {
                socials[i].SaveThisSocial(writer, IsLocalPlayer);
            }

            writer.WriteString("s", CurrentDisplayName);
        }


        public void LoadSocialDataBase(SEngine.Reader reader, bool IsLocalPlayer = true)
        {
            int Loadcount = 0;
            reader.ReadInt("s", ref Loadcount);


            // The list is replaced, not appended to, so any earlier pairs are dropped.
            socials = new List<Network.Social.Social_ID_Pair>();
            for (int i = 0; i < Loadcount; i++)
            {

                Network.Social.Social_ID_Pair sp = new Network.Social.Social_ID_Pair();
                sp.LoadThisSocial(reader, IsLocalPlayer);



                // A pair with a null or empty UID is still read, which keeps the reader in step,
                // but it is not kept.
                if (String.IsNullOrEmpty(sp.Social_UID))
                {
                    //blank social value in the list, skip it
                }
                else
                {
                    socials.Add(sp);
                }

            }


            reader.ReadString("s", ref CurrentDisplayName);
        }

        /// <summary>
        /// Legacy Support
        /// </summary>
        /// <param name="writer"></param>
        public void SaveV35(SEngine.Writer writer)
        {
                writer.WriteByte("s", (byte)FirstSocialTypeEverUsed);

                for (int s = 0; s < socials.Count; s++)
                {
                    socials[s].SaveV35(writer);
                }

        }

        /// <summary>
        /// Reads the first-used type as a byte, then one V35 record for each pair already in
        /// socials. It must run after the list has been loaded.
        /// </summary>
        public void LoadV35(SEngine.Reader reader)
            {

            byte FirstSocialPlayed=0;
                reader.ReadByte("s", ref FirstSocialPlayed);
                FirstSocialTypeEverUsed = (SocialType)FirstSocialPlayed;

                for (int s = 0; s < socials.Count; s++)
                {
                    socials[s].LoadV35( reader);
                }
        }



    }
}

namespace FendeMex
{
    using FendeMex.Boats;
    using FendeMex.Economy;
    using FendeMex.Pets.InGame;
    using FendeMex.Weapons;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Stamina counter with a cap. The plain int fields are caches; the holders nbt (current value)
    /// and nbcap (cap) are the values that get saved and validated.
    /// </summary>
    class Stam
    {
        public int StaminaRemaining;

        public int StaminaCap;

        SEngine.Objects.NumberObfiscatorV1 nbt;

        SEngine.Objects.NumberObfiscatorV1 nbcap;

        /// <summary>
        /// Value -1 means unset. Used only by the deprecated clock and spend paths to remember when
        /// the cap was dropped below while time could not be confirmed.
        /// </summary>
        long Last_UnvallidatedTimeSaminaCapBreached=-1;
        long Last_OutOfDatesServerTimeWhenTimeSaminaCapBreached;
        /// <summary>
        /// Ticks of the last moment a stamina point was granted, or -1 before the first clock
        /// check. Regeneration counts forward from it.
        /// </summary>
        long LastStimainaGivenTime=-1;

        long LastStaminaSpentTime;

        bool WaitingForServerTimeToHardSetStamina=false;

        int UsedLocalTimeCounter;

        /// <summary>
        /// Static, so the flag is shared by all Stam instances and reset by each constructor and by
        /// each call to CheckStminaAgainstClock.
        /// </summary>
        static internal bool MustConnectToTheInternetForStamina;
        /// <summary>
        /// Half the regeneration interval in minutes. The current clock and countdown paths step by
        /// minutes * 2.
        /// </summary>
        int minutes;
        /// <summary>
        /// Both holders start at StartStam, because StaminaCap is copied from nbcap right after it
        /// is set. With the default of 0, both current stamina and cap start at 0 until
        /// VallidateGameStam or LoadStam sets the cap.
        /// </summary>
        public Stam(int Mins, int StartStam = 0)
        {
            minutes = Mins;
            MustConnectToTheInternetForStamina = false;
            WaitingForServerTimeToHardSetStamina = false;
            Last_UnvallidatedTimeSaminaCapBreached = -1;
            LastStimainaGivenTime = -1;
            nbcap = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);

            StaminaRemaining = StartStam;
            nbcap.SetNewValue(StaminaRemaining);

            nbt = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            StaminaCap = nbcap.GetUnvallidatedValue();
            nbt.SetNewValue(StaminaCap);

            bool Vallid = false;
        }




        /// <summary>
        /// Grants a quarter of the cap, rounded up, clamped to the room left below the cap, and
        /// then raised to at least 10. Example: cap 30 and 25 remaining gives ceil(7.5) = 8, which
        /// is clamped to 5 and then raised to 10, for a total of 35. AmmountToGoveWithoutCap
        /// returns the unclamped quarter.
        /// </summary>
        public int AddStaminaFromAd(Player player, out int AmmountToGoveWithoutCap)
        {
            bool Vallid = true;
            //current stamina
            StaminaRemaining = nbt.GetvallidateValue(ref Vallid);


            int Cap = nbcap.GetvallidateValue(ref Vallid);

            int DiffernceToCap = Cap - StaminaRemaining;

            AmmountToGoveWithoutCap = (int)Math.Ceiling((double)(Cap / 4f));

            int StaminaIncreaseAd = AmmountToGoveWithoutCap;

            if (StaminaIncreaseAd > DiffernceToCap)
            {
                StaminaIncreaseAd = DiffernceToCap;
            }

            if (StaminaIncreaseAd < 10)
            {
                StaminaIncreaseAd = 10;
            }

            nbt.SetNewValue(StaminaRemaining + StaminaIncreaseAd);//updated value

            return StaminaIncreaseAd;
        }

        /// <summary>
        /// Builds the countdown label using only the cached fields. It returns "" when stamina is
        /// at or above the cap, and "NEEDS SERVER" when the clock check has demanded a connection.
        /// </summary>
        public string GetNextStaminaString(out bool StminaShouldChange)
        {

            StminaShouldChange = false;
            string rtn = " ";




            if (StaminaRemaining >= StaminaCap)
            {
                rtn = ""; //return empty string

            }
            else
            {




                if (!MustConnectToTheInternetForStamina)
                {
                    bool Isadon = false;

                    DateTime RealDateTime = Game1.timemanager.GetDateTimeNow(out Isadon,false);

                    // The next point is due one interval of minutes * 2 after the last grant.
                    // StminaShouldChange tells the caller that a clock check would now add
                    // stamina.
                    DateTime NextStamianGivenTime = (new DateTime(LastStimainaGivenTime)).AddMinutes(minutes*2);




                    rtn = SEngine.Localization.Localization.GetText(1316)+SEngine.TimeUtils.GetDifferenceInTimeAsString(NextStamianGivenTime, RealDateTime, "hh\\:mm\\:ss", true);

                    
                    if (RealDateTime >= NextStamianGivenTime)
                    {
                        StminaShouldChange = true;
                    }
                }
                else
                {
                    rtn = "NEEDS SERVER";
                }
            }
            
            return rtn;
        }





        /// <summary>
        /// Recomputes the cap as StaminaCosts.StartingStamina plus the stamina rewards of every
        /// target reward whose relic the player holds in any status other than NOTHELD. Reward
        /// indexes that fall outside the player's collections are skipped.
        /// </summary>
        public void VallidateGameStam(Player player)
        {

            BoatType boatype             = BoatType.None;
            Weapon weapontype            = Weapon.None;
            HeroInfo.HEROTYPE herotype   = HeroInfo.HEROTYPE.None;
            int manwannabes              = 0;
            int archers                  = 0;
            PETTYPE petstype             = PETTYPE.None;
            int NumberOfStaemianRewards  = 0;
            int PowerTiedToPets          = 0;

            // GetRewardIndexToReward fills the ref values. Only the stamina count is consumed and
            // reset to 0 after each reward; the other outputs are left as they come back.
            for (int p = 0; p < TargetRewards.MaxRewards;p++)
            {

               int TownIndex = 0;
                int RelicIndex = 0;
                TargetRewards.GetRewardToLevel(p, out RelicIndex, out TownIndex);

                if (player.trophy_andworldprogress.trophiesandprogress_FullWave.Count > TownIndex)
                {
                    if (player.trophy_andworldprogress.trophiesandprogress_FullWave[TownIndex].relicstatuses.Length > RelicIndex)
                    {

                       


                        if (player.trophy_andworldprogress.trophiesandprogress_FullWave[TownIndex].relicstatuses[RelicIndex].Thisrelicstatus != RELICSTATUS.NOTHELD)
                        {




                            //player has this one
                            TargetRewards.GetRewardIndexToReward(p, ref boatype, ref weapontype, ref herotype, ref manwannabes, ref archers, ref petstype, ref NumberOfStaemianRewards);


                            PowerTiedToPets += NumberOfStaemianRewards;
                            NumberOfStaemianRewards = 0;


                        }

                    }


                }
            }



            PowerTiedToPets += StaminaCosts.StartingStamina;
            

            // When the rebuilt cap differs from the stored one, both holders are reset and stamina
            // is refilled to the new cap. When the cap already matches, current stamina is left
            // alone.
            if (nbcap.GetUnvallidatedValue() != PowerTiedToPets)
            {
                //Stamina Cap is out of date
                StaminaCap = PowerTiedToPets;
                nbcap.ForceSetNewValue(Game1.Rnd, PowerTiedToPets);
                nbt.ForceSetNewValue(Game1.Rnd, StaminaCap); //begin over on comamnd
                StaminaRemaining = StaminaCap;
            }
        }

        /// <summary>
        /// Current regeneration path. It decides whether the clock can be trusted, then grants one
        /// point for each full interval that has passed since the last grant, up to the cap.
        /// </summary>
        public void CheckStminaAgainstClock()
        {
            CheckForFirstPlay();
            bool IsTimeFromServer;


            bool CouldNotGetServerTime;
            DateTime RealLiveClockTime = Game1.timemanager.GetDateTimeNow(out IsTimeFromServer,false);

            MustConnectToTheInternetForStamina = false;

            // With no live server time, the last known server time is consulted. When the flag
            // returned with it is true and that time is more than 2 days behind the local clock,
            // regeneration is halted and the connection flag is raised.
            if (!IsTimeFromServer)
            {
                DateTime ServerTime = Game1.timemanager.GetLastServerTime(out CouldNotGetServerTime);

                if (CouldNotGetServerTime)
                {
                    DateTime LastToServerOrExpectedServerTime = ServerTime.AddDays(2);

                    if (LastToServerOrExpectedServerTime < RealLiveClockTime)
                    {
                        // all ties are reset...you've been playing the game locally beyond 2 days. your servertimes are not up to date and never can be.
                        MustConnectToTheInternetForStamina = true;
                    }





                }

            }

            if (!MustConnectToTheInternetForStamina)
            {
                // Uses the quick getters so that this method, which GetCurrentStamina(false)
                // calls, does not call back into itself.
                int FillerThatWouldHaveBeenAdded = GetCurrentStamina(true);
                int MathsTogetBackToCap = GetStamcap(true)-GetCurrentStamina(true);

                DateTime Dater = new DateTime(LastStimainaGivenTime);
                // Steps forward one interval at a time from the last grant. Example: interval 10
                // minutes, last grant 12:00, now 12:25, 7 of 10: 12:10 and 12:20 each add a point,
                // 12:30 does not, leaving 9 with the last grant at 12:20.
                for (int s = 0; s < MathsTogetBackToCap; s++) //if stam is already full we can skip this enttierly
                {

                    Dater = Dater.AddMinutes(minutes * 2);

                    if (Dater < RealLiveClockTime)
                    {
                        FillerThatWouldHaveBeenAdded++;
                        nbt.ForceSetNewValue(Game1.Rnd, FillerThatWouldHaveBeenAdded);
                        StaminaRemaining = FillerThatWouldHaveBeenAdded;
                        LastStimainaGivenTime = Dater.Ticks;
                    }

                }

            }


            // With live server time, a last grant more than a day old is moved to one day after
            // now.
            if (IsTimeFromServer == true)
            {
                DateTime LastAudit = new DateTime(LastStimainaGivenTime);


                if (RealLiveClockTime > LastAudit.AddDays(1)) //if you havent played stamina in 24 hours go straight to audit of past 24 hours
                {
                    LastAudit = RealLiveClockTime;
                    LastAudit = LastAudit.AddDays(1);
                    LastStimainaGivenTime = LastAudit.Ticks;
                }




            }
        }


        /// <summary>
        /// Sets the last-grant time on first use, when it still holds the -1 sentinel. It takes the
        /// current clock, or the last server time when the clock is not from the server and the
        /// returned flag is true.
        /// </summary>
        void CheckForFirstPlay()
        {

            if (LastStimainaGivenTime == -1)
            {
                bool IsTimeFromServer;

                LastStimainaGivenTime = Game1.timemanager.GetDateTimeNow(out IsTimeFromServer,false).Ticks;
                if (!IsTimeFromServer)
                {
                    bool CouldNotGetServerTime;
                    long DateValue = Game1.timemanager.GetLastServerTime(out CouldNotGetServerTime).Ticks;

                    if (CouldNotGetServerTime)
                    {
                        LastStimainaGivenTime = DateValue;
                    }
                }

            }

        }

        /// <summary>
        /// Depricated version
        /// </summary>
        public void CheckStminaAgainstClockDepricated()
        {
            CheckForFirstPlay();

            // The deprecated path uses a fixed 10-minute interval instead of minutes * 2.
            int MinutesUntilStiminaGet = 10;

            // While waiting for a trusted time after a cap break, a usable time releases
            // regeneration only once it is past the recorded breach moment. Until then stamina is
            // held at 0. With no usable time at all, the connection flag is raised instead.
            if (WaitingForServerTimeToHardSetStamina)
            {
                //timechange protect

                bool IsTimeFromServer;
                bool GotServerTime=false; 

                DateTime dtt =Game1.timemanager.GetDateTimeNow(out IsTimeFromServer,false);


                if (!IsTimeFromServer)
                {
                    dtt = Game1.timemanager.GetLastServerTime(out GotServerTime);
                }

              

                if (IsTimeFromServer||GotServerTime==true)
                {
                    if (Last_UnvallidatedTimeSaminaCapBreached < dtt.Ticks)
                    {
                        //outside time zone - game has successuflly given stam back to player without voilating ay terms
                        if (Last_UnvallidatedTimeSaminaCapBreached >-1) //soemthing clicked and called use stam
                        {
                            LastStimainaGivenTime= Last_UnvallidatedTimeSaminaCapBreached; //unvalidated is used above, 
                        }
                        else
                        {
                            bool IsP = false;
                            //We have valid time presumeably but the player mnaually owned up to using stam so set the given time to now
                            LastStimainaGivenTime = Game1.timemanager.GetDateTimeNow(out IsP, false).Ticks;
                        }
                        WaitingForServerTimeToHardSetStamina = false;

                    }
                    else
                    {
                        //current time - outisde of stiminatimeframetopass, stam should remain 0


                        nbt.ForceSetNewValue(Game1.Rnd, 0);
                        StaminaRemaining = 0;
                    }

                }
                else
                {
                    MustConnectToTheInternetForStamina = true;
                }

             
            }


            if (!WaitingForServerTimeToHardSetStamina)
            {
                bool IsTimeFromServer;
                DateTime dt = new DateTime();

                dt = Game1.timemanager.GetDateTimeNow(out IsTimeFromServer,false);


                if (!IsTimeFromServer)
                {
                    dt = Game1.timemanager.GetLastServerTime(out IsTimeFromServer);

                    bool IsLocalTime;
                    DateTime dtt = Game1.timemanager.GetDateTimeNow(out IsLocalTime,false);
                }

                // Refill loop matching the current path, but it runs only with a server-derived
                // time and steps by the fixed interval.
                if (IsTimeFromServer)
                {


                    if (GetCurrentStamina(true) < GetStamcap(true))
                    {

                        int FillerThatWouldHaveBeenAdded = GetCurrentStamina((true));
                        int MathsTogetBackToCap = GetStamcap((true)) - GetCurrentStamina(true);

                        DateTime Dater = new DateTime(LastStimainaGivenTime);
                        for (int s = 0; s < MathsTogetBackToCap; s++) //if stam is already full we can skip this enttierly
                        {

                            Dater = Dater.AddMinutes(MinutesUntilStiminaGet);

                            if (Dater < dt)
                            {
                                FillerThatWouldHaveBeenAdded++;

                                nbt.ForceSetNewValue(Game1.Rnd, FillerThatWouldHaveBeenAdded);
                                StaminaRemaining = FillerThatWouldHaveBeenAdded;
                                LastStimainaGivenTime = Dater.Ticks;
                            }
                        }
                    }
                }
            }



        }


        /// <summary>
        /// Depricated
        /// </summary>
        /// <param name="ValueToUse"></param>
        /// <returns></returns>
        public bool UseStamina(int ValueToUse)
        {

            bool UseSuccessful = false;
            bool TimeHardAssigned = false;
                    int HardNumStm = GetCurrentStamina(false);
          
                    if (HardNumStm < ValueToUse)
                    {
                        //not enough stamina
                    }
                    else
                    {

                        // Spending from a full (or overfull) bar restarts the regeneration timer
                        // at now. Without this, time spent at the cap would count toward the next
                        // point.
                        if (HardNumStm >= GetStamcap(true))
                        {
                            bool bp = false;
                            LastStimainaGivenTime = Game1.timemanager.GetDateTimeNow(out bp, false).Ticks;
                        }


                         nbt.SetNewValue(HardNumStm - ValueToUse);
                        StaminaRemaining = HardNumStm - ValueToUse;
                                UseSuccessful = true;
                    }


                    return UseSuccessful;
                
        }


        /// <summary>
        /// Deprecated spend path. When spending from a full bar, it starts the timer only with a
        /// trusted clock, and otherwise enters the wait-for-server state that
        /// CheckStminaAgainstClockDepricated resolves.
        /// </summary>
        public bool UseStaminaDepricated(int ValueToUse)
        {

            bool UseSuccessful = false;
            bool TimeHardAssigned = false;
            int HardNumStm = GetCurrentStamina(false);

            if (HardNumStm >= ValueToUse)
            {
                //if using stam bellow cap... we aren't right now in the grant loop.
                if (HardNumStm >= GetStamcap(false)) //also check if it was the cap left has been brocken via useing potenion when cap has been brocken
                {

                    bool IsLocalTime = false;
                    DateTime NormalCalandar = Game1.timemanager.GetDateTimeNow(out IsLocalTime,false);

                    if (IsLocalTime == true && WaitingForServerTimeToHardSetStamina == false)
                    {
                        LastStimainaGivenTime = NormalCalandar.Ticks;

                        Last_UnvallidatedTimeSaminaCapBreached = NormalCalandar.Ticks;

                    }
                    else
                    {
                        if (WaitingForServerTimeToHardSetStamina == false)
                        {
                            WaitingForServerTimeToHardSetStamina = true;

                            bool CouldNotGetServerTime;
                            DateTime dt = Game1.timemanager.GetLastServerTime(out CouldNotGetServerTime);

                            if (CouldNotGetServerTime)
                            {
                                //time needs a refesh
                                if (NormalCalandar > dt)
                                {
                                    //use is in the future of length of time, might not be able to ungrant though
                                    if (NormalCalandar.Ticks > Last_UnvallidatedTimeSaminaCapBreached)
                                    {

                                        Last_UnvallidatedTimeSaminaCapBreached = NormalCalandar.Ticks;
                                    }
                                }
                                else
                                {
                                    //time must pass before ungrating is avaliable, can't screw around this interaction with premature time release.
                                }


                            }
                            else
                            {
                                //server time ok
                            }

                        }
                    }



            
                }

                nbt.SetNewValue(HardNumStm - ValueToUse);
                StaminaRemaining = HardNumStm - ValueToUse;
                UseSuccessful = true;
            }
            else
            {
                UseSuccessful = false;
            }


            return UseSuccessful;

        }



        /// <summary>
        /// QuickGet returns the cached field unchecked. A full get re-reads nbcap, and if
        /// validation fails, both the holder and the cache are reset to 10.
        /// </summary>
        public int GetStamcap(bool QuickGet = false)
        {
            if (QuickGet == false)
            {
              bool Vallid=  false;
                StaminaCap = nbcap.GetvallidateValue(ref Vallid);

                if (Vallid == false)
                {
                    nbcap.ForceSetNewValue(Game1.Rnd, 10);
                    StaminaCap = 10;
                }
            }
            
            return StaminaCap;
        }
        /// <summary>
        /// Adds to the validated current value with no cap clamp, so stamina can end up above the
        /// cap.
        /// </summary>
        public void GiveStamina(int StmainaToGive)
        {
            bool vall = false;
            StaminaRemaining = nbt.GetvallidateValue(ref vall);
            StaminaRemaining += StmainaToGive;
            nbt.ForceSetNewValue(Game1.Rnd, StaminaRemaining); //just update it to inform it something changed when it's validated by the game itself with the gamestamcheck

        }
        public int GetCurrentStamina(bool QuickGet = false)

        {

            // With stamina disabled by FlagSettings, the call always reports 5 and touches no
            // state.
            if (!FlagSettings.UseStamina)
            {
                return 5; //make it enough for an entire screen of use
            }
            else
            {
                // A full get runs the clock check and then re-reads the validated holder. A quick
                // get returns the cached field as last set.
                if (QuickGet == false)
                {


                    CheckStminaAgainstClock();

                    {
                        bool Vallid = false;

                        StaminaRemaining = nbt.GetvallidateValue(ref Vallid);

                    }
                }

                return StaminaRemaining;
            }
        }


        /// <summary>
        /// Write order: cap holder, last grant ticks, stamina holder, breach ticks, waiting flag,
        /// out-of-date server ticks. LoadStam reads back in this order.
        /// </summary>
        public void Savestam(SEngine.Writer writer)
        {



            nbcap.SaveObfiscator(writer);
            writer.WriteLong("s", LastStimainaGivenTime);

            nbt.SaveObfiscator(writer);

            writer.WriteLong("s", Last_UnvallidatedTimeSaminaCapBreached);
            writer.WriteBool("s", WaitingForServerTimeToHardSetStamina);
            writer.WriteLong("s", Last_OutOfDatesServerTimeWhenTimeSaminaCapBreached);
        }

        /// <summary>
        /// the vallidation of stam occurs at the same time as the ingamebonuses save. This is because the stamina must wait for ingamebonuses to calculate its cap.
        /// </summary>
        /// <param name="reader"></param>
        public void LoadStam(SEngine.Reader reader, Player player, bool VallidateGameStamina)
        {

            bool Vallid = false;
            nbcap.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            StaminaCap = nbcap.GetvallidateValue(ref Vallid);
            reader.ReadLong("s", ref LastStimainaGivenTime);

            nbt.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            bool Validd = false;
            StaminaRemaining = nbt.GetvallidateValue(ref Validd);

            reader.ReadLong("s", ref Last_UnvallidatedTimeSaminaCapBreached);

            reader.ReadBool("s", ref WaitingForServerTimeToHardSetStamina);

            reader.ReadLong("s", ref Last_OutOfDatesServerTimeWhenTimeSaminaCapBreached);

            // VallidateGameStam needs the player's trophy data to be loaded already, so callers
            // pass false when it is not yet available.
            if (VallidateGameStamina)
            {
                VallidateGameStam(player);
            }
        }

        /// <summary>
        /// Probably depricated - we used to read in the version number here, but now stam is apart of the ingamebonuses all stamina is in v36
        /// </summary>
        /// <param name="reader"></param>
        public void LoadStamAdd(SEngine.Reader reader)
        {
            // Paired with SaveStamAdd: a single int, separate from the main stamina record.
            reader.ReadInt("s", ref UsedLocalTimeCounter);

        }


        /// <summary>
        /// Probably depricated - we used to read in the version number here, but now stam is apart of the ingamebonuses all stamina is in v36
        /// </summary>
        /// <param name="writer"></param>
        public void SaveStamAdd(SEngine.Writer writer)
        {


            writer.WriteInt("s", UsedLocalTimeCounter);
        }



    }


}

namespace FendeMex
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Saved state for the travelling merchant: purchased IAP indexes, the last daily gift time,
    /// and the player's stats at the last purchase.
    /// </summary>
    class TravellingMerchentData
    {



        /// <summary>
        /// IAPIndexExampleIDsUsed- 0for firework, 1 for big sale
        /// </summary>
        public List<int> IAPIndexesPurchased;

        public DateTime TimeOfLastGift; //gift for old player reset every day

        public int NumberOfDaysSinceFirstPlay;
        public int NumberOfThingsShownToPlayerEver;

        public int NumberOfRaidsAttemptedOnLastPurchase;
        public int NumberOfLandBattlesWonOnLastPurchase;

        public bool HasPurchasedFTBP0;

        public TravellingMerchentData()
        {
            NumberOfRaidsAttemptedOnLastPurchase = 0;
            NumberOfLandBattlesWonOnLastPurchase = 0;
            // The starting gift time is one day before the current UTC time, so the first day
            // counts as already past.
            TimeOfLastGift = new DateTime();

            TimeOfLastGift = DateTime.UtcNow;

            IAPIndexesPurchased = new List<int>();
            TimeOfLastGift = TimeOfLastGift.AddDays(-1);
        }

      /// <summary>
      /// Records the player's land battles won and raids attempted at the moment of a purchase.
      /// </summary>
      public  void uypk(Player player)
        {

            NumberOfLandBattlesWonOnLastPurchase = player.stats.LandBattlesWon;
            NumberOfRaidsAttemptedOnLastPurchase = (int)player.stats.TotalRaidsAttempted;
        }

       /// <summary>
       /// Offers index 1 until it is purchased, then index 0 until that is purchased, then -1.
       /// Example: purchases {1} give 0, and purchases {0, 1} give -1.
       /// </summary>
       public  int GetNextIAPIndex()
        {

            bool HasSomething = false;
            bool HasAll = false;
            for (int s = 0; s < IAPIndexesPurchased.Count; s++)
            {
                if (IAPIndexesPurchased[s] == 0)
                {
                    HasSomething = true;
                }
                else if (IAPIndexesPurchased[s] == 1)
                {
                    HasAll = true;
                }
            }


            if (HasAll == false)
            {
                return 1;
            }
            else
            {
                if (HasSomething == false)
                {
                    return 0;
                }
            }


            return -1; //no index
        }



        /// <summary>
        /// Writes the count, each index, then the gift time ticks. The purchase counters and the
        /// FTBP0 flag are written by the separately numbered 47 and 61 methods.
        /// </summary>
        public void saveTravellingMerchentData(SEngine.Writer writer)
        {

            writer.WriteInt("t", IAPIndexesPurchased.Count);


            for (int s = 0; s < IAPIndexesPurchased.Count; s++)
            {
                writer.WriteInt("t", IAPIndexesPurchased[s]);
            }

            writer.WriteLong("t", TimeOfLastGift.Ticks);

        }


        /// <summary>
        /// Stamps the gift time with now when now is later. Otherwise it sets it to one day after
        /// the manager's last server fetch, which covers a clock that reads earlier than the stored
        /// gift time.
        /// </summary>
        public void SetGiftGiven()
        {
            bool Isdl = false;
            DateTime NowTime = Game1.timemanager.GetDateTimeNow(out Isdl,false);

            if (NowTime > TimeOfLastGift)
            {
                TimeOfLastGift = NowTime;
            }
            else
            {


             
                TimeOfLastGift = Game1.timemanager.TimeOfLastServerGet.AddDays(1);
            }



        }


        /// <summary>
        /// Replaces the purchase list with the stored indexes and restores the gift time from its
        /// saved ticks.
        /// </summary>
        public void LoadTravellingMerchentData(SEngine.Reader reader, int VersionNumber_ForLoad)
        {
         
            int NumberOfInts = 0;
            reader.ReadInt("t", ref NumberOfInts);

            IAPIndexesPurchased = new List<int>();
            for (int s = 0; s < NumberOfInts; s++)
            {
                int IndexLoaded = 0;
                reader.ReadInt("t", ref IndexLoaded);

                IAPIndexesPurchased.Add(IndexLoaded);

            }


            long ControlDown = 0;
            reader.ReadLong("t", ref ControlDown);




                TimeOfLastGift = new DateTime(ControlDown);


      

        }


        public void LoadTravellingMerchantData47(SEngine.Reader reader)
        {
            reader.ReadInt("t", ref NumberOfRaidsAttemptedOnLastPurchase);
            reader.ReadInt("t", ref NumberOfLandBattlesWonOnLastPurchase);
        }

        public void SaveTravellingMerchantData47(SEngine.Writer writer)
        {
            writer.WriteInt("t", NumberOfRaidsAttemptedOnLastPurchase);
            writer.WriteInt("t", NumberOfLandBattlesWonOnLastPurchase);
        } 

        public void LoadTravellingMerchantData61(SEngine.Reader reader)
        {
            reader.ReadBool("t", ref HasPurchasedFTBP0);
        }

        public void SaveTravellingMerchantData61(SEngine.Writer writer)
        {
            writer.WriteBool("t", HasPurchasedFTBP0);
        }
    }
}


namespace FendeMex
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One set of 25 relic statuses, plus 25 raid counters and the furthest port index reached.
    /// </summary>
    class TrophyCollection
    {

        /// <summary>
        /// Used for ai spawner
        /// </summary>
        public uint[] NumberOfTimeseEachStageRaided;

        public int FurthestPortReached;

        public RelicStatus[] relicstatuses;


        /// <summary>
        /// used to turn off movie animations - if analystics are failing  at getting new relictype adequetly, we should also turn off horugra cutscenes. Cutscenes are terrible for dataing big numbers. This turns off trophies disappearing.
        /// </summary>
        internal static bool NewRelicWasTakenThisRound;

        /// <summary>
        /// The arrays have a fixed size of 25, and each status is built with its own index and the
        /// given wave.
        /// </summary>
        public TrophyCollection(int Wave)
        {
            NewRelicWasTakenThisRound = false;
            NumberOfTimeseEachStageRaided = new uint[25];
            FurthestPortReached = 0;
                relicstatuses = new RelicStatus[25];

                for (int rs = 0; rs < relicstatuses.Length; rs++)
                {
                    relicstatuses[rs] = new RelicStatus(rs, Wave);
                }
        }

        /// <summary>
        /// Acts only when the relic at Index is in some status other than NOTHELD. It marks the
        /// relic as just taken, for the rewards screen, sets the shared flag, and raises
        /// FurthestPortReached when Index is higher.
        /// </summary>
        public void PlayerTookRelicFromCompletingTown(int Index, ref int ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy)
        {
            if (relicstatuses[Index].Thisrelicstatus != RELICSTATUS.NOTHELD)
            {
                if (relicstatuses[Index].Thisrelicstatus == RELICSTATUS.NOTHELD)
                {
                    ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy = 0;
                }
                relicstatuses[Index].Thisrelicstatus = RELICSTATUS.RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN;
                NewRelicWasTakenThisRound = true;

                if (Index > FurthestPortReached)
                {
                    FurthestPortReached = Index;
                }
            }
        }


      /// <summary>
      /// Counts HELDBYPLAYER relics in the half-open range [StartingPoint, EndingPoint). Indexes at
      /// or past the array length are skipped, so a range of 0 to 30 checks only 25 entries.
      /// </summary>
      public  int GetNumberOfMedalsForThisCollection(int StartingPoint, int EndingPoint)
        {
            int medals = 0;
            for (int s =  StartingPoint; s < EndingPoint; s++)
            {
                if (s < relicstatuses.Length)
                {
                    if (relicstatuses[s].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER)
                    {
                        medals++;
                    }
                }
            }

            return medals;
        }



        /// <summary>
        /// Writes the relic count, each relic, and then FurthestPortReached.
        /// </summary>
        public void SaveTrophyCollection(SEngine.Writer writer)
        {
            writer.WriteInt("d", relicstatuses.Length);
            for (int s = 0; s < relicstatuses.Length; s++)
            {
                relicstatuses[s].SaveThisRelic(writer);
            }

            writer.WriteInt("d", FurthestPortReached);

   
        }

        /// <summary>
        /// Resets every relic and then loads the saved ones. The saved count must not exceed the 25
        /// slots, or the index runs out of range.
        /// </summary>
        public void LoadTrophyCollection(SEngine.Reader reader, int VersionNumberFromSave, int Wave)
        {


            for (int rs = 0; rs < relicstatuses.Length; rs++)
            {
                relicstatuses[rs] = new RelicStatus(rs, Wave);
            }
            FurthestPortReached = 0;

            int Count = 0;
            reader.ReadInt("d", ref Count);
            for (int s = 0; s < Count; s++)
            {
                relicstatuses[s].LoadThisRelic(reader, VersionNumberFromSave, Wave, s);

                // Transient display states from an unfinished session are settled on load: a
                // just-taken relic becomes held, and a sunk one waiting to show becomes plain
                // destroyed.
                if (relicstatuses[s].Thisrelicstatus == RELICSTATUS.RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN)
                {
                    relicstatuses[s].Thisrelicstatus = RELICSTATUS.HELDBYPLAYER;
                }

                if (relicstatuses[s].Thisrelicstatus == RELICSTATUS.DESTROYEDBYPLAYERSINKINGSHIP_WAITINGTOSHOW)
                {
                    relicstatuses[s].Thisrelicstatus = RELICSTATUS.DESTROYEDBYPLAYERSINKINGSHIP;
                }

                // Because indexes rise, FurthestPortReached ends as the highest index whose status
                // is not NOTHELD.
                if (relicstatuses[s].Thisrelicstatus != RELICSTATUS.NOTHELD)
                {
                    FurthestPortReached = s;
                }


            }


            // Reads the FurthestPortReached written by SaveTrophyCollection to keep the reader in
            // step. The stored value is replaced by the one computed above.
            int Loadse = 0;
            reader.ReadInt("d", ref Loadse);


        }

        /// <summary>
        /// No count is stored for this section: it reads one V18 record per slot, so the save and
        /// the load both rely on the 25-slot array.
        /// </summary>
        public void LoadV18(SEngine.Reader reader,int Wave)
        {
            for (int s = 0; s < relicstatuses.Length; s++)
            {
                relicstatuses[s].LoadRelicV18(reader, s, Wave);
            }
        }

        public void SaveV18(SEngine.Writer writer, int Wave)
        {
            for (int s = 0; s < relicstatuses.Length; s++)
            {
                relicstatuses[s].SaveRelicV18(writer, Wave, s);
            }
        }


        /// <summary>
        /// Reads the V21 section for each slot in order, matching SaveV21 with no count prefix.
        /// </summary>
        public void LoadV21(SEngine.Reader reader)
        {
            for (int s = 0; s < relicstatuses.Length; s++)
            {
                relicstatuses[s].LoadRelicV21(reader);
            }
        }

        public void SaveV21(SEngine.Writer writer)
        {
            for (int s = 0; s < relicstatuses.Length; s++)
            {
                relicstatuses[s].SaveRelicV21(writer);
            }
        }


    }
}

#endregion
