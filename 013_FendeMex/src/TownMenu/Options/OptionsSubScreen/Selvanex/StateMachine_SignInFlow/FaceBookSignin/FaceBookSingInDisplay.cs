/*
 * Runs the full-screen FaceBook sign-in step as a small state machine. It fades in a black
 * overlay, then starts and polls a FacebookWaitingManager. On success it shows green text; on
 * failure or conflict it slides in a FaceBookSignInErrorManager. Update returns true once the exit
 * animation has finished. SignInWasSuccess then tells the caller which way it ended, and
 * StartedExit is raised by reference when the error panel begins to leave.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.FaceBookSignin
{
    class FaceBookSingInDisplay
    {
        FacebookWaitingManager facebookwaitingmanager;
        FaceBookSignInErrorManager facebookerrormanager;
        GameObject screenblack;
        /// <summary>
        /// The state blocks in Update are separate ifs, not else-ifs. A state change therefore
        /// falls through into the next block in the same call.
        /// </summary>
        FBSignInState signinstate;
        public bool SignInWasSuccess;
        LerpHandler_Float lerper;
        GameObject TextObject;
        string DisplayName;
        float SuccessTimer;
        bool Exiting;

        public FaceBookSingInDisplay()
        {
            signinstate = FBSignInState.FadingIn;
            Exiting = false;
            screenblack = new GameObject();
            // The overlay fades in from here, and the FadingIn state waits until its alpha reaches
            // its target.
            screenblack.SetAlpha(true, 0.2f, 0f, 0.8f);
            screenblack.SetAllColours(Vector3.Zero);
            screenblack.DrawRect = Game1.WHitePixelRect;
            TextObject = new GameObject();
            TextObject.vLocation = new Vector2(512, 200);
        }

        public bool UpdateFaceBookSingInDisplay(float DeltaTime, Player player,ref bool StartedExit)
        {
            bool UpdateReturn = false;

            screenblack.UpdateColours(DeltaTime);
            if (this.signinstate == FBSignInState.FadingIn)
            {
                // Sign-in only starts once the fade has finished. The waiting manager is created
                // here and updated in this same call.
                if (this.screenblack.fAlpha == screenblack.fTargetAlpha)
                {
                    signinstate = FBSignInState.WaitingFOrFaceBook;
                    facebookwaitingmanager = new FacebookWaitingManager(player);
                }
            }
            if (this.signinstate == FBSignInState.WaitingFOrFaceBook)
            {
                bool Failed;bool PassedWithFlyingColours;bool FailedBecauseOfConflict;
                this.facebookwaitingmanager.UpdateFacebookWaitingManager(DeltaTime,out Failed,out PassedWithFlyingColours,out FailedBecauseOfConflict,player);

                // Each flag is true for a single update, so this branch runs once per sign-in
                // attempt.
                if (Failed || PassedWithFlyingColours || FailedBecauseOfConflict)
                {
                    this.DisplayName = player.socialData.GetMainDisplayName();
                    // A conflict raises both PassedWithFlyingColours and FailedBecauseOfConflict.
                    // It takes this error path with WasConflict true, so the conflict text is
                    // shown.
                    if (Failed || FailedBecauseOfConflict)
                    {
                        facebookerrormanager = new FaceBookSignInErrorManager(FailedBecauseOfConflict, player);
                        signinstate = FBSignInState.ErrorMessageDisaplay;
                        lerper = new LerpHandler_Float();
                        // The lerper value is used as the panel's Y offset. It slides from -1024
                        // down to 0, and reverses on exit.
                        lerper.SetLerp(true, -1024, 0, 3, false);
                        this.SignInWasSuccess = false;
                    }
                    else
                    {
                        this.DisplayName = player.socialData.GetMainDisplayName();
                        signinstate = FBSignInState.WaitingToExitAfterSuccess;
                        DisplayName = "SUCCESS, " + DisplayName + " Signed In";
                        SuccessTimer = 1f;
                        this.SignInWasSuccess = true;
                    }

                }
            }
            if (this.signinstate == FBSignInState.WaitingToExitAfterSuccess)
            {
                if (SuccessTimer > 0)
                {
                    SuccessTimer -= DeltaTime;
                    // The message exits when the one-second timer runs out, or early on a tap or
                    // back press. Setting SuccessTimer to -1 stops this block from retriggering.
                    if (SuccessTimer <= 0 || player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.BackTapped)
                    {
                        Exiting = true;
                        SuccessTimer = -1;
                        player.inputmap.ConsumBackButton();
                        TextObject.SetAlpha(false, 0.3f, 1f, 0f);
                        screenblack.SetAlpha(true, 0.3f, 0f, 0f);
                    }
                }

                // The text fade is updated every frame in this state. The step ends when the text
                // alpha reaches exactly 0.
                TextObject.UpdateColours(DeltaTime);
                if(TextObject.fAlpha == 0)
                {
                    UpdateReturn = true;
                }
            }
            if (this.signinstate == FBSignInState.ErrorMessageDisaplay)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                bool PressedBack;
                bool PressedOk;
                facebookerrormanager.UpdateFaceBookSignInErrorManager(DeltaTime,out PressedBack,out PressedOk,player,new Vector2(0,this.lerper.Value));

                if (PressedBack || PressedOk)
                {
                    if (!Exiting)
                    {
                        // This is only raised on the error path. The success exit does not set it.
                        StartedExit = true;
                        Exiting = true;
                        screenblack.SetAlpha(true, 0.3f, 0f, 0f);
                        // The reverse slide runs from 0 back toward -1024.
                        lerper.SetLerp(false, 0, -1024, 3, false);
                    }
                }
                if(Exiting)
                {
                    // The threshold is -1000 rather than -1024, so the step ends slightly before
                    // the slide reaches its endpoint.
                    if(lerper.Value< -1000)
                    {
                        UpdateReturn = true;
                    }
                }
               
            }

            return UpdateReturn;
        }
        public void DrawFaceBookSingInDisplay(SpriteBatch pointspritebatch,bool UseBlackOverlay)
        {
           // With UseBlackOverlay false, the fading and waiting states draw nothing at all.
           if(UseBlackOverlay)
            {
                screenblack.Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, Sengine.ReferenceScreenRes);
            }
            if (this.signinstate == FBSignInState.ErrorMessageDisaplay)
            {
                facebookerrormanager.DrawFaceBookSignInErrorManager(pointspritebatch, new Vector2(0, this.lerper.Value));
            }
            if (this.signinstate == FBSignInState.WaitingToExitAfterSuccess)
            {
                TextFunctions.DrawJustifiedText(DisplayName, 3, TextObject.vLocation, Color.GreenYellow, this.TextObject.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);


            }

        }




    }
}
