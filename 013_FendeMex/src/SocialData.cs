/*
 * Holds one player's linked sign-in accounts as a list of Social_ID_Pair entries keyed by sign-in
 * type. It also holds the display name, the access token and flags for Selvanex, Facebook, the
 * platform account, friend codes and server registration. A new instance starts with a
 * SPRING_CENTER_ANDROID entry under a random GUID. SignInWithNewOrExistingID adds or updates
 * entries, while CheckHasAccountToRegisterWithServer, GetUnloggedSubaccount and
 * RegisterSubAccountWithServer find unregistered accounts and mark them once registered. Saving is
 * split into versioned blocks; the V35 and V36 loaders walk the list rebuilt by LoadUSocialData,
 * so they must run after it, in the order the blocks were written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms;
using FendeMex.Network.Social;
using FendeMex.Annalytics;
using Localization = SEngine.Localization;

namespace FendeMex
{
    class SocialData
    {
        /// <summary>
        /// Account entries. Lookups by type scan the whole list, and when a type appears more than
        /// once, some methods settle on the first match and others on the last.
        /// </summary>
        public List<Social_ID_Pair> socials;
        string CurrentDisplayName;
        public string AccessToken;
        /// <summary>
        /// Set only while loading the saved list and cleared when an entry is removed. It decides
        /// whether GetBestSocialID falls back to Facebook.
        /// </summary>
        bool HasFaceBook;
        public bool HasSelvanexID;
        bool HasThisPlatformGC_GPGS;
        /// <summary>
        /// Shared by every instance and replaced with localized text each time a SocialData is
        /// built, so comparisons against it use the latest constructor's value.
        /// </summary>
        internal static string DefaultSignInName = "NOT SIGNED IN";
        public bool DisplayNameHasBeenSet;
        public bool NeedsToRegisterWithServer;
        public bool NeedsToGetFriendCode = false;
        public bool HasAccountToRegisterWithServer;
        public string UserCode;
        public bool NeedToRegisterNewDisplayNameWithServer;
        public bool HasLocalSpringCenter;
        /// <summary>
        /// here wew defualt swith thyt no social id is signed in
        /// </summary>
        public SocialData()
        {
            NeedToRegisterNewDisplayNameWithServer = false;
            socials = new List<Social_ID_Pair>();
            // A fresh instance always owns this entry, so GetBestSocialID has a fallback before
            // any sign-in. Unless a Selvanex ID exists, the registration checks skip it.
            Social_ID_Pair social = new Social_ID_Pair(SocialType.SPRING_CENTER_ANDROID, Guid.NewGuid().ToString());
            socials.Add(social);
            DefaultSignInName = SEngine.Localization.Localization.GetText(1318);
            CurrentDisplayName = DefaultSignInName;
            DisplayNameHasBeenSet = false;
            NeedsToRegisterWithServer = false;
        }
        /// <summary>
        /// you can get the display name form here, first sea if it has a none blank name and if it does , then thats the name
        /// if not then take the first name
        /// </summary>
        /// <returns></returns>
        public string getSPecificDisplayName(SocialType socialtype, out bool HasName)
        {
            // Scans from the end, so the last assignment comes from the lowest index. The result
            // is the first non-empty name for that type in list order, or an empty string with
            // HasName false if there is none.
            string DName = "";
            HasName = false;
            for (int i = socials.Count - 1; i > -1; i--)
            {

                    if ( socials[i].socialsignintype== socialtype)
                    {
                        if (!string.IsNullOrEmpty(socials[i].DisplayName))
                        {
                            DName = socials[i].DisplayName;
                            HasName = true;
                        }

                    }
            }
            return DName;
        }
        /// <summary>
        /// Only a real change flags the name for server registration; setting the same name again
        /// leaves the flag alone. SaveV37 stores the flag.
        /// </summary>
        public void SetDisplayNameFromOutSide(string DisplayName)
        {
            if (CurrentDisplayName != DisplayName)
            {
                CurrentDisplayName = DisplayName;
                NeedToRegisterNewDisplayNameWithServer = true;
            }

        }
        /// <summary>
        /// Null or empty names come back as a single space, never as empty.
        /// </summary>
        public string GetMainDisplayName()
        {
                string s = CurrentDisplayName;
                if (string.IsNullOrEmpty(s))
                {
                    s = " ";
                }
                return s;
        }
        /// <summary>
        /// Removes only the last Facebook entry, since the found flag stops further removals. The
        /// display name flag is cleared even if no entry was found.
        /// </summary>
        public void Removefacebook()
        {
            bool found = false;
            for (int i = socials.Count - 1; i > -1; i--)
            {
                if (!found)
                {
                    if (socials[i].socialsignintype == SocialType.FACEBOOK)
                    {
                        socials.RemoveAt(i);
                        HasFaceBook = false;
                        found = true;
                    }
                }
            }
            DisplayNameHasBeenSet = false;
        }
        internal static SocialType GetSprineCenterSocialTypeForThisPlatform()
        {
            return GooglePlayServices.AndroidSocialManager.GetSocialType();
        }
        /// <summary>
        /// Removes only the last entry whose type matches the platform's Spring Center type, then
        /// clears the display name flag.
        /// </summary>
        public void RemoveThisPlatformSpringcentre()
        {
            SocialType SpringCentreSocialTypeForThisPlatform = GetSprineCenterSocialTypeForThisPlatform();
            bool found = false;
            for (int i = socials.Count - 1; i > -1; i--)
            {
                if (!found)
                {
                    if (socials[i].socialsignintype == SpringCentreSocialTypeForThisPlatform)
                    {
                        socials.RemoveAt(i);
                        HasFaceBook = false;
                        found = true;
                    }
                }
            }
            DisplayNameHasBeenSet = false;
        }
        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries still to be checked. Every
        /// friend-code entry goes, and NeedsToGetFriendCode is cleared only if one was found.
        /// </summary>
        public void RemoveFriendCodeOnGhostingSuccess()
        {
                for (int i = socials.Count - 1; i > -1; i--)
                {

                        if (socials[i].socialsignintype == SocialType.GHOST_ID_LINKING_FRIEND_CODE)
                        {
                            socials.RemoveAt(i);
                            NeedsToGetFriendCode = false;
                        }
                }
        }
        /// <summary>
        /// The code is stored as the UID of a friend-code entry with no display name. If that type
        /// already exists, SignInWithNewOrExistingID keeps the old UID, so a different code is not
        /// stored.
        /// </summary>
        public void SetFriendCode(string FriendCode)
        {
            SignInWithNewOrExistingID("", SocialType.GHOST_ID_LINKING_FRIEND_CODE, FriendCode);
        }
        /// <summary>
        /// This walks every account and sets the flag if any still needs registering. The
        /// friend-code entries are marked registered on the way, because they need no server
        /// registration. The default GUID account is skipped until a Selvanex ID exists.
        /// </summary>
        public void CheckHasAccountToRegisterWithServer()
        {
            // Recomputed from scratch on every call, so it goes back to false once each counted
            // entry is registered.
            HasAccountToRegisterWithServer = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].socialsignintype != SocialType.SELVANEX_ID)
                {
                    if (socials[i].GetHasBeenRgisteredOnServer() == false)
                    {
                        if (socials[i].socialsignintype == SocialType.SPRING_CENTER_ANDROID && !HasSelvanexID)
                        {
                        }
                        else if (socials[i].socialsignintype == SocialType.SELVANEX_ID)
                        {
                            socials[i].SetHasBeenRgisteredOnServer(true);
                        }
                        else if (socials[i].socialsignintype == SocialType.GHOST_ID_LINKING_FRIEND_CODE)
                        {
                            //its just a friend code its wwrapped up in its Ugc,s string
                            socials[i].SetHasBeenRgisteredOnServer(true);
                        }
                        else if (socials[i].GetHasBeenRgisteredOnServer() == false)
                        {
                            HasAccountToRegisterWithServer = true;
                        }
                    }
                }
            }//for
        }
        /// <summary>
        /// returns true if this account has been registered with the server
        /// </summary>
        /// <param name="socialtype"></param>
        /// <returns></returns>
        public bool CheckHasAThisccountBeenRegisteredWithServer(SocialType socialtype, out bool DidExiist)
        {
            // Reports whether any entry of the type is registered, and DidExiist says whether the
            // type is present at all. A missing type gives false, with DidExiist also false.
            bool HasBeenRETuernedWithServer = false;
            DidExiist = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].socialsignintype == socialtype)
                {
                    DidExiist = true;
                    if (socials[i].GetHasBeenRgisteredOnServer() == true)
                    {
                        HasBeenRETuernedWithServer = true;
                    }
                }
            }

            return HasBeenRETuernedWithServer;


        }

        /// <summary>
        /// get a selvanex id os the first best one wwe havew
        /// </summary>
        /// <returns></returns>
        public Social_ID_Pair GetBestSocialID()
        {
                
                // Picks by flag in the order Selvanex, Facebook, then SPRING_CENTER_ANDROID. If
                // the chosen type has no entry, ForceGetThisSocialPair_DONOTCALL hands back a new
                // unregistered pair that is not in the list.
                bool MoveOn = false;
                if (this.HasSelvanexID)
                {
                    return this.ForceGetThisSocialPair_DONOTCALL(SocialType.SELVANEX_ID);
                }
                else if (this.HasFaceBook)
                {
                    return this.ForceGetThisSocialPair_DONOTCALL(SocialType.FACEBOOK);
                }
                else
                {
                    return this.ForceGetThisSocialPair_DONOTCALL(SocialType.SPRING_CENTER_ANDROID);
                }

        }
        /// <summary>
        /// Marks every entry of the type as registered, not just the first.
        /// </summary>
        public void ConfirmAddingThisAliasToServer(SocialType socialtype)
        {

            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].socialsignintype == socialtype)
                {
                    socials[i].SetHasBeenRgisteredOnServer(true);
                }
            }
        }



        /// <summary>
        /// Returns the list's own first entry of the type, so changes made through it change the
        /// stored account. With no match it returns a new default pair that nothing else refers to.
        /// </summary>
        public Social_ID_Pair ForceGetThisSocialPair_DONOTCALL(SocialType socialtype)
        {
            #region find
            Social_ID_Pair social_id = new Social_ID_Pair();
            bool Found = false;
            int i = 0;
            {
                for (i = 0; i < socials.Count; i++)
                {
                    if (!Found)
                    {
                        if (socials[i].socialsignintype == socialtype)
                        {
                            Found = true;
                            return socials[i];
                        }

                    }
                }
            }
            return social_id;
            #endregion
        }

        /// <summary>
        /// get a unused sub id for the sign with progress enes this to sign in aki this account
        /// </summary>
        /// <returns></returns>
        public void GetUnloggedSubaccount(ref SocialType socialtype, ref string UID)
        {

            // Finds the first entry in list order that the server still needs. Friend-code and
            // Selvanex entries are never chosen, and the default Spring Center entry only once a
            // Selvanex ID exists. When nothing qualifies, socialtype is NONE_SET_UP and UID is
            // left as the caller passed it.
            bool found = false;
            socialtype = SocialType.NONE_SET_UP;
            for (int i = 0; i < socials.Count; i++)
            {
                if (!found)
                {
                    if (socials[i].socialsignintype == SocialType.SPRING_CENTER_ANDROID && !HasSelvanexID)
                    {
                        // we don not want to aount this spring center
                    }
                    else
                    {
                        if (socials[i].socialsignintype == SocialType.SELVANEX_ID || socials[i].socialsignintype == SocialType.GHOST_ID_LINKING_FRIEND_CODE)
                        {
                            //ignore selvanex id  but not treenmd ghosting
                        }
                        else
                        {
                            if (socials[i].GetHasBeenRgisteredOnServer() == false)
                            {
                                found = true;
                                UID = socials[i].Social_UID;
                                socialtype = socials[i].socialsignintype;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Marks every unregistered entry of the type as registered, after which
        /// GetUnloggedSubaccount moves on to the next account.
        /// </summary>
        public void RegisterSubAccountWithServer(SocialType socialtype)
        {
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].socialsignintype == socialtype)
                {
                    if (socials[i].GetHasBeenRgisteredOnServer() == false)
                    {
                        socials[i].SetHasBeenRgisteredOnServer(true);
                    }
                }
            }
        }

        #region get and change

        /// <summary>
        /// Keeps scanning after a match, so with duplicate types the last entry's UID wins. Returns
        /// an empty string and HasThisID false when the type is absent.
        /// </summary>
        public string GetThisUID(SocialType socialtype, out bool HasThisID)
        {

            string memorizedstring = "";
            HasThisID = false;
            bool found = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].socialsignintype == socialtype)
                {
                    memorizedstring = socials[i].Social_UID;
                    found = true;
                    HasThisID = true;
                }
              
            }
            

            return memorizedstring;
        }

        /// <summary>
        /// Updates the UID on every entry of the type and returns true if any actually changed. A
        /// changed SPRING_CENTER_ANDROID UID also drops all friend-code entries; this happens after
        /// the loop, so removals do not disturb the forward scan.
        /// </summary>
        public bool ReplaceThisUID(SocialType socialtype, string UID)
        {
            bool isanewID = false;
            bool FriendCodegotdeleted = false;
           
                for (int i = 0; i < socials.Count; i++)
                {
                    if (socials[i].socialsignintype == socialtype)
                    {
                        if (socials[i].Social_UID != UID)
                        {
                            isanewID = true;
                            if (socialtype == SocialType.SPRING_CENTER_ANDROID)
                            {
                                FriendCodegotdeleted = true;
                            }
                            socials[i].Social_UID = UID;
                        }
                    }
                }
            
            if (FriendCodegotdeleted)
            {
                RemoveFriendCode();
            }

            return isanewID;
        }
        public bool DoesPlayerHaveSelvanexID()
        {
            return this.HasSelvanexID;
        }
        /// <summary>
        /// remove friendcode for ghosting purpoe
        /// </summary>
        void RemoveFriendCode()
        {
            for (int i = socials.Count - 1; i > -1; i--)
            {
                if (socials[i].socialsignintype == SocialType.GHOST_ID_LINKING_FRIEND_CODE)
                {
                    socials.RemoveAt(i);
                }
            }

        }
        /// <summary>
        /// Writes the new UID and access token only to entries whose UID differs, so an entry that
        /// already has this UID keeps its old token.
        /// </summary>
        public void ForceOverwriteSocial(SocialType socialtype, string UID, string AccessToken)
        {
            bool FriendCodegotdeleted = false;
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].socialsignintype == socialtype)
                {
                    if (socials[i].Social_UID != UID)
                    {

                        socials[i].Social_UID = UID;
                        socials[i].AccessToken = AccessToken;
                    }
                }
            }//for

            if (FriendCodegotdeleted)
            {
                if (socialtype == SocialType.SPRING_CENTER_ANDROID)
                {
                    RemoveFriendCode();
                }
            }
        }
        /// <summary>
        /// CheckForDuplicates sorts the call into three cases. If the type exists with another UID,
        /// nothing is stored; if it exists with the same UID, only its display name is updated; if
        /// it is new, a pair is added. For example, signing in with Facebook UID "a" adds an entry,
        /// doing it again with "a" just refreshes the name, and doing it with "b" keeps "a".
        /// </summary>
        public void SignInWithNewOrExistingID( string UserDisplayName, SocialType socialtype, string UID)
        {
            bool WasResignInWithExistingAccount = false;
            bool DuplicateID = false;
            CheckForDuplicates(out WasResignInWithExistingAccount, out DuplicateID, socialtype, UID);
          
            if (DuplicateID && !WasResignInWithExistingAccount)
            {
                if (socialtype == GetSprineCenterSocialTypeForThisPlatform())
                {
                    HasLocalSpringCenter = true;
                }
            }
            else if (DuplicateID)
            {
                AddNameToSocialPair(socialtype, UserDisplayName);
                if (socialtype == GetSprineCenterSocialTypeForThisPlatform())
                {
                    HasLocalSpringCenter = true;
                }
            }
            else
            {

                // The new pair is built here but appended only at the end, after the flags and
                // display name have been settled.
                Social_ID_Pair newsocialpair = new Social_ID_Pair();
                newsocialpair.Social_UID = UID;
                newsocialpair.socialsignintype = socialtype;
                if (socialtype == SocialType.SELVANEX_ID)
                {
                    // An empty name leaves the current display name as it was, but the Selvanex
                    // flag is still set.
                    if (!string.IsNullOrEmpty(UserDisplayName))//fort testing
                    {
                        
                        CurrentDisplayName = UserDisplayName;
                        DisplayNameHasBeenSet = true;
                    }

                    this.HasSelvanexID = true;
                }
                // A Selvanex account with no user code yet must fetch a friend code. This is
                // checked for every new type, not just Selvanex.
                if (HasSelvanexID)//here
                {
                    if(string.IsNullOrEmpty(this.UserCode))
                    {
                        this.NeedsToGetFriendCode = true;
                    }
                }

                // Selvanex and friend-code entries need no server registration of their own; every
                // other new type raises the flag.
                if (socialtype != SocialType.SELVANEX_ID && socialtype != SocialType.GHOST_ID_LINKING_FRIEND_CODE)
                {
                    this.NeedsToRegisterWithServer = true;
                }


                //display nsme
                if (!string.IsNullOrEmpty(UserDisplayName))
                { 
                    // A provided name replaces the current one only while no real name is set yet,
                    // so a later account does not overwrite a name already chosen.
                    if(
                        string.IsNullOrEmpty(CurrentDisplayName) || CurrentDisplayName == SocialData.DefaultSignInName)
                    {
                        this.CurrentDisplayName = UserDisplayName;
                        DisplayNameHasBeenSet = true;
                    }
                    AddNameToSocialPair(socialtype, UserDisplayName);
                    newsocialpair.DisplayName=UserDisplayName;
                    //we need to dael this just before long creds are thrown
                    CheckThisSocialForGPGS_GC(socialtype);
                    
                }

                // Any entry of the platform's Spring Center type, new or existing, marks that a
                // local account is present.
                if (newsocialpair.socialsignintype == GetSprineCenterSocialTypeForThisPlatform())
                {
                    HasLocalSpringCenter = true;
                }
                
                this.socials.Add(newsocialpair);
                
            }
           
        }

        /// <summary>
        /// Sets the name on every entry of the type; entries already holding that name are left as
        /// they are.
        /// </summary>
        private void AddNameToSocialPair(SocialType scialtype, string DisplayName)
        {
            for (int i = 0; i < socials.Count; i++)
            {
                if (socials[i].socialsignintype == scialtype)
                {
                    if (socials[i].DisplayName != DisplayName)
                    {
                        socials[i].DisplayName = DisplayName;
                    }
                }
            }
        }
        /// <summary>
        /// WasDuplicateID means the type is already in the list, whatever its UID, and
        /// WasResignInWithExistingAccount is added when the stored UID equals the incoming one.
        /// With "a" stored, "a" gives true and true, and "b" gives true and false. An absent type
        /// gives false and false.
        /// </summary>
        private void CheckForDuplicates( out bool WasResignInWithExistingAccount, out bool WasDuplicateID, SocialType socialtype, string UID)
        {
            WasDuplicateID = false;
            WasResignInWithExistingAccount = false;

            bool HasThisID;
            string memorizedstring = GetThisUID(socialtype, out HasThisID);
            if (HasThisID)
            {
                //if the uuids are different then there is a duplicate account
                WasDuplicateID = true;
                if (memorizedstring == UID)
                {
                    WasResignInWithExistingAccount = true;
                }
            }
            else
            {
                WasDuplicateID = false;
 
            }
         
        }
        #endregion





        #region save and load






        /// <summary>
        /// we will save here
        /// </summary>
        /// <param name="writer"></param>
        public void  SaveSocialData(SEngine.Writer writer)
        {
            // The write order here must match LoadV1Data followed by LoadV2Data: display name
            // flag, entry count, each entry, current name, then the access token.
            writer.WriteBool("s", this.DisplayNameHasBeenSet);
            writer.WriteInt("s", this.socials.Count);

            // HasSelvanexID is recomputed from the list while saving, so the check below uses the
            // current accounts.
            this.HasSelvanexID = false;//make sure this is hloded before setting it 

            for (int i = 0; i < socials.Count; i++)
            {
                socials[i].SaveThisSocial(writer, true);
                if (socials[i].socialsignintype == SocialType.SELVANEX_ID)
                {
                    HasSelvanexID = true;
                }
            }
            writer.WriteString("s", this.CurrentDisplayName);
             writer.WriteString("s", AccessToken);
             // After writing, the best account is checked. NeedsToRegisterWithServer is set only
             // when that account is unregistered and is not a friend code, a Selvanex ID, or the
             // default Spring Center entry without a Selvanex ID. The early returns skip only this
             // flag, since all data is already written.
             Social_ID_Pair socialIDPair = GetBestSocialID();
             if (!socialIDPair.GetHasBeenRgisteredOnServer())
             {
                 if (socialIDPair.socialsignintype == SocialType.SPRING_CENTER_ANDROID && !HasSelvanexID)
                 {
                     return;
                 }
                 else if (socialIDPair.socialsignintype == SocialType.GHOST_ID_LINKING_FRIEND_CODE)
                 {
                     return;
                 }
                 else if (socialIDPair.socialsignintype == SocialType.SELVANEX_ID)
                 {
                     return;
                 }
                 else
                 {
                     NeedsToRegisterWithServer = true;
                 }
             }//
          
        }

        public void LoadUSocialData( SEngine.Reader reader, int VersionNumber_ForLoad)
        {
            // Version 1 files stop after the name, so the access token is read only for later
            // versions and otherwise keeps its current value.
            LoadV1Data(reader);
            if (VersionNumber_ForLoad > 1)//we change it to version 2 to add access json
            {
                LoadV2Data(reader);
            }
           
        }
        /// <summary>
        /// This rebuilds the list and the Facebook and Selvanex flags from the file. Selvanex
        /// entries are always marked registered on load.
        /// </summary>
        private void LoadV1Data(SEngine.Reader reader)
        {
            this.HasSelvanexID = false;
            this.HasFaceBook = false;
            reader.ReadBool("s", ref this.DisplayNameHasBeenSet);
            int count = 0;
            reader.ReadInt("s", ref count);
            // The list is replaced wholesale with new entry objects, so references taken from the
            // old list no longer point at stored accounts.
            this.socials = new List<Social_ID_Pair>();
            for (int i = 0; i < count; i++)
            {
                Social_ID_Pair social_id = new Social_ID_Pair(); 
                social_id.LoadThisSocial(reader, true);
                this.socials.Add(social_id);
                if (social_id.socialsignintype == SocialType.SELVANEX_ID)
                {
                    HasSelvanexID = true;
                    social_id.SetHasBeenRgisteredOnServer(true);
                }
                else if (social_id.socialsignintype == SocialType.FACEBOOK)
                {
                    HasFaceBook = true;
                }
            }
            reader.ReadString("s", ref this.CurrentDisplayName);
            // Any saved name other than the current default counts as set, even if the saved flag
            // said otherwise.
            if (this.CurrentDisplayName != SocialData.DefaultSignInName)
            {
                this.DisplayNameHasBeenSet = true;
            }
        }
        private void LoadV2Data(SEngine.Reader reader)
        {
            
            reader.ReadString("s", ref AccessToken);
           
        }
        public void MigrateSocialDataToSocialManager(ref BrasaVel.SocialManager socialmanager)
        {
            // Copies the type, name, UID and token of each entry into the manager's user
            // container, in list order; registration state is not passed on.
            for (int i = 0; i < socials.Count; i++)
            {
                Social_ID_Pair par = socials[i];
                socialmanager.GetUser().socialpaircontainer.AddSocialType(par.socialsignintype, par.DisplayName, par.Social_UID, par.AccessToken);
            }
        }
        #endregion




        #region intgrateion with spring io libs

        public void SaveV35(SEngine.Writer writer)
        {
            // Writes one block per entry with no count, so LoadV35 reads as many blocks as the
            // list already holds. The list must be loaded first, with the same length.
            for (int i = 0; i < socials.Count; i++)
            {
                socials[i].SaveV35(writer);
            }
        }
        void CheckThisSocialForGPGS_GC(SocialType socialtype)
        {
            // Only ever sets the platform flag, never clears it; LoadV35 resets it before scanning
            // again.
            if (socialtype == GooglePlayServices.AndroidSocialManager.GetSocialType())
            {
                HasThisPlatformGC_GPGS = true;
            }
        }
        public void LoadV35(SEngine.Reader reader)
        {
            // Reads each entry's V35 block and rebuilds the platform flag. The friend-code check
            // uses UserCode as it stands at that moment, since LoadV36 reads UserCode later.
            HasThisPlatformGC_GPGS = false;
            for (int i = 0; i < socials.Count; i++)
            {
                socials[i].LoadV35(reader);
                CheckThisSocialForGPGS_GC(socials[i].socialsignintype);
            }
            if (HasSelvanexID)
            {
                if (string.IsNullOrEmpty(this.UserCode))
                {
                    this.NeedsToGetFriendCode = true;
                }
            }
        }
        public void SaveV36(SEngine.Writer writer)
        {
            // UserCode goes first, then one block per entry; LoadV36 reads them in the same order.
            writer.WriteString("s", UserCode);
            for (int i = 0; i < socials.Count; i++)
            {
               
                socials[i].SaveV36(writer);               
            }
        }
        public void LoadV36(SEngine.Reader reader)
        {
            reader.ReadString("s", ref UserCode);
            for (int i = 0; i < socials.Count; i++)
            {
                socials[i].LoadV36(reader);
            }
           
            
        }
        public void LoadV37(SEngine.Reader reader)
        {
            // Restores the pending display-name registration flag written by SaveV37.
            reader.ReadBool("s",ref this.NeedToRegisterNewDisplayNameWithServer);
        }
        public void SaveV37(SEngine.Writer writer)
        {
            writer.WriteBool("s",this.NeedToRegisterNewDisplayNameWithServer);
        }
        #endregion


    }
}
