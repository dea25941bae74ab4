using System;
using System.Collections.Generic;
using System.Linq;

using FendeMex;
namespace FendeMex
{
    /// <summary>
    /// Signing in to the Apple and Android game services and submitting achievements and scores
    /// </summary>
    class Player_SpringCentreManager
    {
        static string LEADERBOARD_ID       = "LEADERBOARD_ID_PLACEHOLDER";

        bool IsUbmittingAchievements;

        List<SpringCenterManager.AchievementSubmissionData> achievementsToSubmit;
        bool[] SubmittingTheseAchieveents;

        public Player_SpringCentreManager()
        {
            // Sized for at most 29 achievements; the upload loop indexes this by position in
            // achievemnts_Statuses, so a longer status array would run past the end.
            SubmittingTheseAchieveents     = new bool[29];
        }

        /// <summary>
        /// Set nowhere in this class.
        /// </summary>
        internal static bool DoSignInCheck = false;


        public void UpdatevPlayer_SpringCentreManager(LiveStats livestats, PlayerStats stats, SocialData socialData, 
                                                       Achievements_tlv achievements, Player player)
        {
            // The sign-in attempt happens at most once per run: the flag is set only when a
            // sign-in is actually started, so it keeps being retried each update until the
            // conditions allow it.
            if (!livestats.HasTriedToSignInToSpringCentre)
            {
                if (!SpringCenterManager.Instance().IsSignedIn())
                {
                    // for some reason, we must lazy sign in to GPGS right here, and one a different screen 
                //    (not during the loading of the TitleScreen when / if we have a signed in user,
                // fails with the two sings in collisions /overwriting happening
                    if (TownMenu.menuStateManager.menustate == TownMenu.MenuState.Title)
                    {
                        bool ShouldLazySignIn = false;

                        if (SEngine.Flags.PlatformIsAndroid)
                        {
                            // android - but only if they have never played before (for the reason of the workarround above -
                            //     we cannot sign in on the title screen (during the loading of the data of a local signed in user)
                            //     but we have to sign in on the next screen after the title screen
                            if (stats.TotalRaidsAttempted < 2)
                            {
                                // if we have NEVER played SelvanexVikings before - then we need to lazy sign in
                                ShouldLazySignIn = true;
                            }


                            // it turns out - there is no sane way to tell real games player who have lost all their
                            // saves and are thus reinstalling the game (uninstalled / reinstalled the game - and now totalraidsattempted == 0)
                            // from those users who have never players - thus the Achievements.HasEverSignedInToGPGS_Android is establised for completeness sake....
                            if (Achievements_tlv.HasEverSignedInToGPGS_Android)
                            {
                                ShouldLazySignIn = true;
                            }
                        }
                        else
                        {
                            // ios
                            if (Achievements_tlv.HasEverSignedInToGameCentre_IOS)
                            {
                                // ios - because apple actively detects the user reinstalling on the same device, i.e. apple detects old 
                                // players in the Game Centre, we can sign in normally (instead of the lazy sign in)
                                ShouldLazySignIn = true;
                            }

                        }


                        if (ShouldLazySignIn)
                        {
                            SpringCenterManager.Instance().SignIn();
                            player.InitializeSignInToLocalGameCenter();
                            livestats.HasTriedToSignInToSpringCentre = true;
                        }
                    }
                }
            }

            // stay signed in on each update (not just once) 
            //     - as we go on and off the server, if we want to upload offline data to spring server once we back go back on

            if (SpringCenterManager.Instance().IsSignedIn())
            {

                // Only one chained submission is in flight at a time; new earned achievements wait
                // until the previous result comes back.
                if (!IsUbmittingAchievements)
                {
                    if (achievements.HasNewAchievementsToUpload)
                    {
                        achievementsToSubmit = new List<SpringCenterManager.AchievementSubmissionData>();

                        for (int i = 0; i < achievements.achievemnts_Statuses.Length; i++)
                        {                           
                            // Every slot is cleared before marking, so the success handler only
                            // flags achievements from this batch.
                            SubmittingTheseAchieveents[i]     = false;

                            if (achievements.achievemnts_Statuses[i].HasBeenEarned && !achievements.achievemnts_Statuses[i].HasBeenSetToServer_Apple)
                            {
                                SpringCenterManager.AchievementSubmissionData Data = new SpringCenterManager.AchievementSubmissionData();

                                // The ID table is built on first need, before any identifier is
                                // read from it.
                                if (achievements.AchievementIDs == null)
                                {
                                    achievements.ConstructAchievements();
                               }

                                Data.identifier = achievements.AchievementIDs[i];
                                // Achievements are always reported as fully complete.
                                Data.value      = 100.0f;

                                achievementsToSubmit.Add(Data);

                                SubmittingTheseAchieveents[i]     = true; 
                            }
                        }

                        // Nothing is submitted and IsUbmittingAchievements stays false when no
                        // earned achievement is still unsent, so the next update scans again.
                        if (achievementsToSubmit.Count > 0)
                        {
                            SpringCenterManager.Instance().SubmitAchievementChained(achievementsToSubmit);
                            IsUbmittingAchievements = true;
                        }
                    }

                }
                else  // waiting on a response oassed back to SpringCenterManager  on uploading the achievements - or not
                {
                    // Still in progress: keep waiting and leave the batch markers untouched.
                    if (SpringCenterManager.lastKnownSubmittingAchievementChainedStatus == SpringCenterManager.SubmittingAchievementChainedStatusKind.SUBMITTING_ACHIEVEMENT_CHAINED)
                    {

                    }
                    else if (SpringCenterManager.lastKnownSubmittingAchievementChainedStatus == SpringCenterManager.SubmittingAchievementChainedStatusKind.SUBMITTING_ACHIEVEMENT_CHAINED_FAILED)
                    {
                        // On failure the batch markers are left set but nothing is marked sent;
                        // the next scan clears and rebuilds them.
                        IsUbmittingAchievements = false;
                    }
                    else if (SpringCenterManager.lastKnownSubmittingAchievementChainedStatus == SpringCenterManager.SubmittingAchievementChainedStatusKind.SUBMITTING_ACHIEVEMENT_CHAINED_SUCCEEDED)
                    {
                        IsUbmittingAchievements = false;

                        bool ShouldSavePlayer = false;

                        // we now  need to find waht achienements were actually submitted
                        for (int i = 0; i < SubmittingTheseAchieveents.Length; i++)
                        {
                            if (SubmittingTheseAchieveents[i])
                            {
                                ShouldSavePlayer = true;
                                // Only the achievements marked at submit time are flagged as sent,
                                // so anything earned during the upload is picked up on the next
                                // scan.
                                achievements.achievemnts_Statuses[i].HasBeenSetToServer_Apple = true;
                            }
                        }

                        if (ShouldSavePlayer)
                        {
                            // The player is saved only if something was marked, so the sent flags
                            // persist across restarts.
                            player.SaveThisPlayer(false, false);
                        }

                    }
                }


                // upload the score to SpringCentre leader board

                if (!livestats.LastestScoreHasBeenUploadedToSpringCenter)
                {
                        SpringCenterManager.Instance().SubmitScore(LEADERBOARD_ID, player.stats.GetBestDistance_DisplayInt());

                    // Marked as uploaded right after the call, without waiting for a result, so a
                    // failed score submit is not retried until the flag is cleared elsewhere.
                    livestats.LastestScoreHasBeenUploadedToSpringCenter        = true;
                }
            }
        }
    }
}
