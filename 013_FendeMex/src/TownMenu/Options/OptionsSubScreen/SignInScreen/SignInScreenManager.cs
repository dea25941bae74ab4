/*
 * Runs the sign-in options page, which has a row of social icons, a back button and at most one
 * sliding sub-screen. Each frame it advances three lerps: the main slide in and out, the lateral
 * slide between the icon page and a sub-screen, and the vertical drop of the icons. It then asks
 * the icon manager which icon was tapped, builds that sub-screen's manager and slides it in from X
 * = 1024. When a sub-screen returns true, it slides back and the icons are rebuilt. With nothing
 * open, the back button starts the exit, and Update returns true once the page is off screen.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.TownMenu.HeadingsManager;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.SubScreenIcons;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC;
using Spring.Comms;
using BrasaVel;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FacBk;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen
{
    class SignInScreenManager
    {
        /// <summary>
        /// Set once the back button has started the exit slide. It is passed to the button manager
        /// so that it takes no further input.
        /// </summary>
        bool Exiting;
        SignInButtonManager siginbuttonmanager;
        /// <summary>
        /// Horizontal slide of the whole page: -1024 to 0 on entry, and 0 to -1224 on exit.
        /// </summary>
        LerpHandler_Float MainLerper;
        Vector2 MainLerp;

        FriendCodeManager friendcodemanager;
        GPGS_GCManager gpgsmanager;
        faceBookManager facebookmanager;

        ViewFriends.ViewFriendsManager viewfriendsmanager;

        DisplayName.DisplayNameManager displaynamemanager;

        EventData.EventDataManager eventdatamanager;

        /// <summary>
        /// Slides between the icon page (0) and an open sub-screen (-1024). Sub-screens are placed
        /// at LateralOffset + 1024, so they sit at X = 0 when this lerp reaches -1024.
        /// </summary>
        LerpHandler_Float LateralLerper;
        Vector2 LateralOffset;

        /// <summary>
        /// Which sub-screen is open, or None for the icon page with the back button active. Only
        /// the manager that matches this state is updated and drawn.
        /// </summary>
        SignInSCreenState signinscreenstate;

        SubScreenIconManager subscreeniconbuttns;

        /// <summary>
        /// Vertical drop of the icon row: -700 to 0 on entry, and back to -700 on exit.
        /// </summary>
        LerpHandler_Float verticallerper;

        public SignInScreenManager(Player player)
        {
            ScreenHeadingManager.ForceOffScreen = true;

            Exiting = false;

            siginbuttonmanager = new SignInButtonManager();



            MainLerper = new LerpHandler_Float();
            MainLerper.SetLerp(true, -1024, 0, 3, false);

            // Switched back with false when the exit starts.
            MenuCameraManager.SetCameraForCredits(true);

            LateralLerper = new LerpHandler_Float();

            subscreeniconbuttns = new SubScreenIconManager(player);


            signinscreenstate = SignInSCreenState.MainScreen;

            verticallerper = new LerpHandler_Float();
            verticallerper.SetLerp(true, -700, 0, 1, false);

            bool temp = false;
            player.socialData.GetThisUID(SocialType.Selvanex, out temp);

            // No friend code UID yet but a Selvanex ID exists, so flag that the friend code must
            // be fetched.
            if (temp == false)
            {
                if (player.socialData.HasSelvanexID == true)
                {
                    player.socialData.NeedsToGetFriendCode = true;
                }
            }

        }
        public bool UpdateSignInScreenManager(float DeltaTime, Player player, out bool StartedExit)
        {
            StartedExit = false;

            bool retval = false;


            MainLerper.UpdateLerpHandler(DeltaTime);
            MainLerp = new Vector2(MainLerper.Value, 0);


            LateralLerper.UpdateLerpHandler(DeltaTime);
            LateralOffset = new Vector2(LateralLerper.Value, 0);

            verticallerper.UpdateLerpHandler(DeltaTime);


            SignInSCreenState nextsignup;
            // The icon offset includes both horizontal slides. SocialButton accepts taps only when
            // this offset is exactly zero, so icons cannot be tapped mid-slide or while a
            // sub-screen is open.
            nextsignup = subscreeniconbuttns.UpdateSubScreenIconManager(player, DeltaTime, MainLerp + LateralOffset);

            if (nextsignup != SignInSCreenState.None)
            {

                signinscreenstate = nextsignup;

                // Each entry builds a fresh manager, so a sub-screen never keeps state from a
                // previous visit.
                if (nextsignup == SignInSCreenState.FriendCode)
                {
                    friendcodemanager = new FriendCodeManager(player);
                }
                else if (nextsignup == SignInSCreenState.FaceBook)
                {
                    facebookmanager = new faceBookManager(player);
                }
                else if (nextsignup == SignInSCreenState.GPGS_GAmeCentre)
                {
                    bool blockconditionforThisFrame = false;
                    // Opening the GPGS/Game Centre screen needs an active SpringCenter sign-in.
                    // Otherwise the tap becomes a sign-in request, and the state is reset to None
                    // so no sub-screen opens.
                    if ((SpringCenterManager.Instance().IsSignedIn() == true)
                        | blockconditionforThisFrame == true)
                    {
                        gpgsmanager = new GPGS_GCManager(player);
                    }
                    else
                    {
                        nextsignup = SignInSCreenState.None;
                        signinscreenstate = nextsignup;
                        SpringCenterManager.Instance().SignIn();
                        player.InitializeSignInToLocalGameCenter();
                    }
                }
                else if (nextsignup == SignInSCreenState.ManageFriends)
                {
                    viewfriendsmanager = new ViewFriends.ViewFriendsManager(player);
                }
                else if (nextsignup == SignInSCreenState.EditName)
                {
                    displaynamemanager = new DisplayName.DisplayNameManager(player);
                }
                else if (nextsignup == SignInSCreenState.ManageData)
                {
                    eventdatamanager = new EventData.EventDataManager();
                }


                // The lateral slide starts only when a sub-screen actually opened, so a GPGS tap
                // that needs sign-in leaves the page in place.
                if (nextsignup != SignInSCreenState.None)
                {
                    // Moves the icon page left by 1024, which brings the sub-screen in from the
                    // right.
                    LateralLerper.SetLerp(false, 0, -1024, 3, false);
                }


            }

            bool ClearSubScreens = false;

            // Each sub-screen gets LateralOffset + MainLerp + 1024 and returns true when it wants
            // to close.
            if (signinscreenstate == SignInSCreenState.FriendCode)
            {
                ClearSubScreens = friendcodemanager.UpdateFriendCodeManager(LateralOffset + MainLerp + new Vector2(1024, 0), player, DeltaTime);
            }
            else if (signinscreenstate == SignInSCreenState.FaceBook)
            {
                ClearSubScreens = facebookmanager.UpdatefaceBookManager(DeltaTime, player,
                    LateralOffset + MainLerp + new Vector2(1024, 0));
            }
            else if (signinscreenstate == SignInSCreenState.GPGS_GAmeCentre)
            {
                ClearSubScreens = gpgsmanager.Updatefacegogs_gcManager(DeltaTime, player,
                    LateralOffset + MainLerp + new Vector2(1024, 0));
            }
            else if (signinscreenstate == SignInSCreenState.ManageFriends)
            {
                ClearSubScreens = viewfriendsmanager.UpdateViewFriendsManager(DeltaTime, player,
                    LateralOffset + MainLerp + new Vector2(1024, 0));
            }
            else if (signinscreenstate == SignInSCreenState.EditName)
            {
                ClearSubScreens = displaynamemanager.UpdateDisplayNameManager(DeltaTime, player,
                     LateralOffset + MainLerp + new Vector2(1024, 0));
            }
            else if (signinscreenstate == SignInSCreenState.ManageData)
            {
                ClearSubScreens = eventdatamanager.UpdateEventDataManager(
                    LateralOffset + MainLerp + new Vector2(1024, 0), DeltaTime, player);
            }
            else
            {
                // Only reached in state None, so the back button works only on the icon page.
                StartedExit = siginbuttonmanager.UpdateSignInButtonManager(DeltaTime, player, Exiting);

                if (StartedExit == true)
                {
                    // This guard makes the exit setup run once.
                    if (Exiting == false)
                    {
                        Exiting = true;
                        MenuCameraManager.SetCameraForCredits(false);
                        // The exit target lies 200 past -1024, so the Value < -1024 check below is
                        // reached before the slide ends.
                        MainLerper.SetLerp(false, 0, -1024 - 200, 3, false);
                        verticallerper.SetLerp(false, 0, -700, 3, false);
                    }
                }

                if (Exiting == true)
                {
                    // For example, with the slide heading to -1224, the first frame on which Value
                    // drops below -1024 returns true, and so does every later frame.
                    if (MainLerper.Value < -1024)
                    {
                        ScreenHeadingManager.ForceOnScreen = true;

                        retval = true;

                        // A name edit during this visit becomes a flag for server registration.
                        // The static flag is then cleared so the request is raised only once.
                        if (DisplayName.DisplayNameManager.NameWasChanged == true)
                        {
                            player.socialData.NeedToRegisterNewDisplayNameWithServer = true;
                            DisplayName.DisplayNameManager.NameWasChanged = false;
                        }
                    }
                }


            }

            // Retargets the lateral slide to 0 and rebuilds the icons so they show sign-in or
            // friend changes made in the sub-screen.
            if (ClearSubScreens == true)
            {
                LateralLerper.SetLerp(false, 0, 0, 3, true);
                subscreeniconbuttns = new SubScreenIconManager(player);

            }

            // Once the return slide has settled at 0, the state drops back to None. The closed
            // sub-screen then stops updating and drawing, and the back button is live again.
            if (signinscreenstate != SignInSCreenState.None)
            {
                if (LateralLerper.TargetValue == 0)
                {
                    if (LateralLerper.Value == 0)
                    {
                        signinscreenstate = SignInSCreenState.None;
                    }
                }
            }


            return retval;

        }


        /// <summary>
        /// Draws the back button, then the icons, then the open sub-screen on top. These offsets
        /// use LateralOffset without MainLerp; the back button adds its own slide and the icons add
        /// the vertical drop.
        /// </summary>
        public void DrawSignInScreenManager(SpriteBatch pointspritebatch)
        {
            siginbuttonmanager.DrawSignInButtonManager(pointspritebatch, LateralOffset);


            subscreeniconbuttns.DrawSubScreenIconManager(pointspritebatch, LateralOffset + new Vector2(0, verticallerper.Value));

            // Sub-screens draw 1024 to the right of LateralOffset, so they are on screen when the
            // lateral slide reaches -1024.
            if (signinscreenstate == SignInSCreenState.FriendCode)
            {
                friendcodemanager.DrawFriendCodeManager(LateralOffset + new Vector2(1024, 0), pointspritebatch);
            }
            else if (signinscreenstate == SignInSCreenState.FaceBook)
            {
                facebookmanager.DrawfaceBookManager(pointspritebatch, LateralOffset + new Vector2(1024, 0));
            }
            else if (signinscreenstate == SignInSCreenState.GPGS_GAmeCentre)
            {
                gpgsmanager.Drawgogs_gcManager(LateralOffset + new Vector2(1024, 0), pointspritebatch);
            }
            else if (signinscreenstate == SignInSCreenState.ManageFriends)
            {
                viewfriendsmanager.DrawViewFriendsManager(LateralOffset + new Vector2(1024, 0), pointspritebatch);
            }
            else if (signinscreenstate == SignInSCreenState.EditName)
            {
                displaynamemanager.DrawDisplayNameManager(LateralOffset + new Vector2(1024, 0), pointspritebatch);
            }
            else if (signinscreenstate == SignInSCreenState.ManageData)
            {
                eventdatamanager.DrawEventDataManager(pointspritebatch, LateralOffset + new Vector2(1024, 0));
            }
        }



    }

}
