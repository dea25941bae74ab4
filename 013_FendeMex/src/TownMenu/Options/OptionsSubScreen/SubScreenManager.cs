/*
 * Hosts whichever options sub-screen the player opened and sends update and draw calls to it. The
 * constructor blocks menu dragging and quick links and swaps a Selvanex request for the new
 * sign-in screen when that flag is on. It then builds only the manager that matches the type, and
 * the other manager fields stay null. Each update forwards to that manager and passes its
 * StartedExit flag through. When the manager reports it is done, the account registration check
 * runs and both blocks are lifted.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Input;


namespace FendeMex.TownMenu.Options.OptionsSubScreen
{
    class SubScreenManager
    {
        Selvanex.SelvanexManager pixonamanager;
        Credits.CreditsManager creditsmanager;
        CloudSave.CloudSaveManager cloudsavemanager;
       /// <summary>
       /// This is set once in the constructor and never changed. Every switch below keys on it, so
       /// it must match the one manager that was built.
       /// </summary>
       owls.OwlButtonType currentscreenmode;
        FaceBookSignIn.FaceBookManager facebookmanager;
        SoundOptions.SoundOptionsManager soundoptionsmanager;
        DeleteSave.LeaderBoardManager leaderboardsmanager;
        /// <summary>
        /// Cleared on the frame the active sub-screen reports that it has finished.
        /// </summary>
        public bool IsActive;
        Support.SupportManager supportmanager;
        OptionsSubScreen.AchievementDisplay.AchievementDisplayManager achievementdisplaymanager;
        SignInScreen.SignInScreenManager signinscreen;

        public SubScreenManager(owls.OwlButtonType screentype, Player player)
        {
            // These blocks are set here and reset only when the sub-screen finishes in
            // UpdateSubScreenManager, so they last for the sub-screen's whole life.
            TownMenu.QuickLinkMenu.QuickLinkPlusButton.BlockQuickLinks = true;

            if (FlagSettings.UseNewSignIn)
            {
                // The type is remapped before the switch, so with the flag on, a Selvanex request
                // builds a SignInScreenManager and pixonamanager stays null.
                if (screentype == owls.OwlButtonType.Selvanex)
                {
                    screentype = owls.OwlButtonType.SignInScreen_New;
                }
            }
            

            IsActive = true;

            MenuPositionHandler.BlockMenuDrag = true;

            currentscreenmode = screentype;

            // Types with no case here build nothing. For them, update always returns false and
            // draw draws nothing, so the blocks are never lifted.
            switch (currentscreenmode)
            {
                case owls.OwlButtonType.CloudSave:
                    cloudsavemanager = new CloudSave.CloudSaveManager(player);
                    break;
                case owls.OwlButtonType.Credits:
                    creditsmanager = new Credits.CreditsManager();
                    break;
                case owls.OwlButtonType.Facebook:
                    facebookmanager = new FaceBookSignIn.FaceBookManager(player);
                    break;
                case owls.OwlButtonType.Selvanex:
                    pixonamanager = new Selvanex.SelvanexManager(player) ;
                    break;
                case owls.OwlButtonType.SoundOptions:
                    soundoptionsmanager = new SoundOptions.SoundOptionsManager(player);
                    break;
                case owls.OwlButtonType.Support:
                    supportmanager = new Support.SupportManager();
                    break;
                case owls.OwlButtonType.Leaderboards:
                    leaderboardsmanager = new DeleteSave.LeaderBoardManager(player);
                    break;
                case owls.OwlButtonType.Achievements:
                    achievementdisplaymanager = new AchievementDisplay.AchievementDisplayManager(player);
                    break;
                case owls.OwlButtonType.SignInScreen_New:
                    signinscreen = new SignInScreen.SignInScreenManager(player);
                    break;
            }
        }

        /// <summary>
        /// Returns true on the frame the sub-screen finishes. StartedExit is whatever the
        /// sub-screen sets, and it stays false for types with no case.
        /// </summary>
        public bool UpdateSubScreenManager(float DeltaTime, TouchInput touchinput, out bool StartedExit, ref Player player, Network.PersistentNetworkManager persistentnetworkmanager)
        {
            bool ret = false;

            StartedExit = false;

            switch (currentscreenmode)
            {
                case owls.OwlButtonType.CloudSave:
                    // Only the cloud save screen gets player by ref, so it can replace the
                    // caller's Player object.
                    ret=cloudsavemanager.UpdateCloudSaveManager(DeltaTime, out StartedExit, ref player, persistentnetworkmanager);
                    break;
                case owls.OwlButtonType.Credits:
                    ret=creditsmanager.UpdateCreditsManager(player, DeltaTime, out StartedExit);
                    break;
                case owls.OwlButtonType.Facebook:
                    ret=facebookmanager.UpdateFaceBookManager(touchinput, DeltaTime,out StartedExit, player);
                    break;
                case owls.OwlButtonType.Selvanex:
                    ret=pixonamanager.UpdateSelvanexManager(touchinput, DeltaTime, out StartedExit, player);
                    break;
                case owls.OwlButtonType.SoundOptions:
                    ret=soundoptionsmanager.UpdateSoundOptionsManager(touchinput, DeltaTime, out StartedExit, player);
                    break;
                case owls.OwlButtonType.Support:
                    ret=supportmanager.UpdateSupportManager(player, DeltaTime, out StartedExit);
                    break;
                case owls.OwlButtonType.Leaderboards:
                    ret=leaderboardsmanager.UpdateLeaderBoardManager(player, DeltaTime, out StartedExit);
                    break;
                case owls.OwlButtonType.Achievements:
                    ret = achievementdisplaymanager.UpdateAchievementDisplayManager(DeltaTime, out StartedExit, player);
                    break;
                case owls.OwlButtonType.SignInScreen_New:
                    ret = signinscreen.UpdateSignInScreenManager(DeltaTime, player, out StartedExit);
                    break;
            }


            // On finish, the account registration check runs, IsActive clears, and the drag and
            // quick-link blocks set in the constructor are lifted.
            if (ret == true)
            {
                player.socialData.CheckHasAccountToRegisterWithServer();

                IsActive = false;

                MenuPositionHandler.BlockMenuDrag = false;
                TownMenu.QuickLinkMenu.QuickLinkPlusButton.BlockQuickLinks = false;
            }

            return ret;
        }

        /// <summary>
        /// Uses the same type switch as update, so it draws only the manager built in the
        /// constructor.
        /// </summary>
        public void DrawSubScreenManager(SpriteBatch pointspritebatch)
        {
            switch (currentscreenmode)
            {
                case owls.OwlButtonType.Selvanex:
                    pixonamanager.DrawSelvanexManager(pointspritebatch);
                    break;
                case owls.OwlButtonType.CloudSave:
                    cloudsavemanager.DrawCloudSaveManager(pointspritebatch);
                    break;
                case owls.OwlButtonType.Credits:
                    creditsmanager.DrawCreditsManager(pointspritebatch);
                    break;
                case owls.OwlButtonType.Facebook:
                    facebookmanager.DrawFaceBookManager(pointspritebatch);
                    break;
                case owls.OwlButtonType.SoundOptions:
                    soundoptionsmanager.DrawSoundOptionsManager(pointspritebatch);
                    break;
                case owls.OwlButtonType.Support:
                    supportmanager.DrawSupportManager(pointspritebatch);
                    break;
                case owls.OwlButtonType.Leaderboards:
                    leaderboardsmanager.DrawLeaderBoardManager(pointspritebatch);
                    break;

                case owls.OwlButtonType.Achievements:
                    achievementdisplaymanager.DrawAchievementDisplayManager(pointspritebatch);
                    break;
                case owls.OwlButtonType.SignInScreen_New:
                    signinscreen.DrawSignInScreenManager(pointspritebatch);
                    break;
            }
        }
    }
}
