/*
 * Builds one tappable icon on the sign-in page for a given sub-screen type and places it in a
 * fixed grid. It dims the icon and picks a gold or red status label depending on whether the
 * player is connected to that service. Entries that depend on a Selvanex ID are hidden when the
 * player has none. UpdateSocialButton reports a tap and, for the GPGS/Game Centre entry, brightens
 * the icon once a SpringCenter sign-in succeeds. DrawSocialButton draws whichever icon object was
 * created, plus its label.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.GameUI.Distance;
using FendeMex.GenericUI;
using Spring.Comms;
using BrasaVel;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.ViewFriends;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.SubScreenIcons
{
    class SocialButton : GameObject
    {
        /// <summary>
        /// Read by SubScreenIconManager to tell SignInScreenManager which sub-screen to open when
        /// this button is tapped.
        /// </summary>
        public SignInSCreenState SignInSCreenType;


        FaceBookIcon facebokicon;
        SubScreenIconText subscreentext;

        FriendCodeIcon friendcodeicon;

        ViewFriendsIcon allFriendsicon;
        SelvanexIcon ChangeNameButton;
        GameCentre_GPGSIcon gcIcon;

        EventDataIcon eventdataicon;

        /// <summary>
        /// When set, the button neither draws nor accepts taps. It is set only for FriendCode,
        /// ManageFriends and EditName when the player has no Selvanex ID.
        /// </summary>
        bool IsSuperBlocked_NoDrawNoClick;

        bool TempBlock;
        /// <summary>
        /// Whether the GPGS/Game Centre icon already has its connected look. While this is false,
        /// UpdateSocialButton refreshes the icon and label once SpringCenter reports a sign-in.
        /// </summary>
        bool GCIsignedIn;
        public SocialButton(int Index, SignInSCreenState signintype, Player player, bool TempOverrideForHasThisID = false)
        {
            // Multiplier for the red, green and blue channels of a disconnected icon, which dims
            // it to 30 percent.
            float SignedOutColour = 0.3f;

            SignInSCreenType = signintype;

            bool IsSignedIn = false;



            // Columns are 200 apart, starting at 512 - 300 = 212. The first row holds FaceBook at
            // 212, GPGS at 412, FriendCode at 612 and ManageFriends at 812; the second row, at Y
            // 400, holds ManageData at 612 and EditName at 812.
            float x = 200;
            float SuperXOffset = 512 - x * 1.5f;


            vLocation.Y = 250 * Sengine.ScreenRationReductionMultiplier.Y;
            if (signintype == SignInSCreenState.FaceBook)
            {
                vLocation.X = SuperXOffset;
                facebokicon = new FaceBookIcon(true);
                // Vector2 is a struct, so the Facebook icon holds its own copy of the location and
                // is drawn with Offset alone.
                facebokicon.vLocation = vLocation;
                facebokicon.scale = 3;
                player.socialData.GetThisUID(SocialType.FaceBook, out IsSignedIn);

                if (IsSignedIn == false)
                {
                    facebokicon.SetAllColours(SignedOutColour, SignedOutColour, SignedOutColour);
                }
            }
            else if (signintype == SignInSCreenState.GPGS_GAmeCentre)
            {
                vLocation.X = SuperXOffset + x;
                gcIcon = new GameCentre_GPGSIcon();

                gcIcon.scale = 3;

                // The GPGS/Game Centre SocialType comes from the mapping of the deprecated enum
                // value.
                var t = SocialPair.GetSocialManager_SocialType_DeprecateToSocialType(SocialManager_SocialType_Deprecate.GoogleGameCenter);
                player.socialData.GetThisUID(t, out IsSignedIn);

                if (IsSignedIn == false)
                {
                    // SubScreenIconManager passes true when it rebuilds this button after a
                    // SpringCenter sign-in, so the icon stays at full colour.
                    if (TempOverrideForHasThisID == false)
                    {
                        gcIcon.SetAllColours(SignedOutColour, SignedOutColour, SignedOutColour);
                    }

                }


                // A live SpringCenter sign-in counts as signed in for the label, even without a
                // stored UID.
                if (SpringCenterManager.Instance().IsSignedIn() == true)
                {
                    IsSignedIn = true;
                    GCIsignedIn = true;
                }
                GCIsignedIn = false;

            }
            else if (signintype == SignInSCreenState.FriendCode)
            {
                // Friend code, friends and change name are hidden and untappable without a
                // Selvanex ID.
                if (player.socialData.HasSelvanexID == false)
                {
                    IsSuperBlocked_NoDrawNoClick = true;
                }

                vLocation.X = SuperXOffset + (x * 2);

                if (player.socialData.HasSelvanexID == true)
                {
                    IsSignedIn = true;
                }

                friendcodeicon = new FriendCodeIcon(false);

                if (IsSignedIn == false)
                {
                    friendcodeicon.SetAllColours(SignedOutColour, SignedOutColour, SignedOutColour);
                }
            }
            else if (signintype == SignInSCreenState.ManageFriends)
            {
                if (player.socialData.HasSelvanexID == false)
                {
                    IsSuperBlocked_NoDrawNoClick = true;
                }

                vLocation.X = SuperXOffset + (x * 3);

                // For the friends entry, "signed in" means the friends list is not empty. That
                // value drives the icon dimming and the label colour.
                if (player.friendslist.friends.Count > 0)
                {
                    IsSignedIn = true;
                }


                allFriendsicon = new ViewFriendsIcon();
                if (IsSignedIn == false)
                {
                    allFriendsicon.SetAllColours(SignedOutColour, SignedOutColour, SignedOutColour);
                }
            }
            else if (signintype == SignInSCreenState.EditName)
            {
                if (player.socialData.HasSelvanexID == false)
                {
                    IsSuperBlocked_NoDrawNoClick = true;
                }

                vLocation.X = SuperXOffset + (x * 3);
                vLocation.Y = 400 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                ChangeNameButton = new SelvanexIcon(true);

                if (player.socialData.HasSelvanexID == true)
                {
                    IsSignedIn = true;
                }
                else
                {
                    IsSignedIn = false;
                    ChangeNameButton.SetAllColours(SignedOutColour, SignedOutColour, SignedOutColour);
                }


            }
            else if (signintype == SignInSCreenState.ManageData)
            {
                eventdataicon = new EventDataIcon(false);

                // ManageData never sets IsSignedIn, so its label always takes the red colour and
                // its icon is never dimmed.
                vLocation.X = SuperXOffset + (x * 2);
                vLocation.Y = 400 * Sengine.ScreenRatioUpwardsMultiplier.Y;

            }


            // The hit area is the white-pixel rect scaled by 100 around vLocation. The fallback
            // draw below also shows this rect.
            DrawRect = Game1.WHitePixelRect;
            scale = 100;
            SetDrawOriginToCentre();

            // The label is built once here; only the GPGS entry rebuilds it later.
            subscreentext = new SubScreenIconText(IsSignedIn, signintype);
        }

        public bool UpdateSocialButton(Player player, Vector2 Offset, bool TempBlock)
        {
            bool retval = false;

            if (IsSuperBlocked_NoDrawNoClick == false)
            {
                // Taps count only when Offset is exactly zero, meaning the page slides are at
                // rest, so the hit test can use vLocation alone. A negative tap X means no tap.
                if (Offset == Vector2.Zero)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        retval = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);
                    }
                }
            }


            // Checks SpringCenter each frame, so a sign-in started from a GPGS tap brightens this
            // icon and switches its label to connected.
            if (SignInSCreenType == SignInSCreenState.GPGS_GAmeCentre)
            {
                if (GCIsignedIn == false)
                {
                    if (SpringCenterManager.Instance().IsSignedIn() == true)
                    {
                        if (gcIcon != null)
                        {
                            gcIcon.SetAllColours(1, 1, 1);
                            GCIsignedIn = true;
                            subscreentext = new SubScreenIconText(true, SignInSCreenType);
                        }
                    }
                }
            }


            return retval;
        }
        public void DrawSocialButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (IsSuperBlocked_NoDrawNoClick == false)
            {
                // The constructor creates one icon object per handled type, so the first non-null
                // field decides what is drawn. The fallback draws the white-pixel square.
                if (facebokicon != null)
                {
                    facebokicon.DrawFacebookIcon(pointspritebatch, Offset);
                }
                else if (friendcodeicon != null)
                {
                    friendcodeicon.DrawFriendCodeIcon(pointspritebatch, vLocation + Offset);
                }
                else if (allFriendsicon != null)
                {
                    allFriendsicon.DrawViewFriendsIcon(pointspritebatch, vLocation + Offset);
                }
                else if (gcIcon != null)
                {
                    gcIcon.DrawGameCentre_GPGSIcon(pointspritebatch, vLocation + Offset);
                }
                else if (ChangeNameButton != null)
                {
                    ChangeNameButton.Draw(pointspritebatch, AssetContainer.UISheet, vLocation + Offset);
                }
                else if (eventdataicon != null)
                {
                    eventdataicon.Draw(pointspritebatch, AssetContainer.UISheet, vLocation + Offset);
                }
                else
                {
                    Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset);
                }


                // The label is drawn relative to the button location and shifted by the label's
                // own vLocation.Y of -60 times the screen multiplier.
                subscreentext.DrawSubScreenIconText(pointspritebatch, Offset + vLocation);
            }

        }


    }
}
