/*
 * Holds three screen helpers. GPGS_GC_Counter draws a one-line sign-in status. After StartSignIn
 * it polls SpringCenterManager once a second, either signs the player in with an existing Selvanex
 * ID or starts a SelvanexLogInManager and reads its result every frame, then shows the outcome for
 * two seconds. When idle, it shows ghosting and cloud-save status instead. PhoenixForIntro is the
 * phoenix sprite with a speech box that slides in and waits for taps. PhoenixSpawnScreen watches
 * InGamePetManager.SaviourIsActive, fades the screen and runs PhoenixForIntro, freezing the game
 * behind it by zeroing the caller's DeltaTime.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Lerp;
using Spring.Comms;
using System;
using System.Linq;
using FendeMex.Pets.InGame;
using FendeMex.Processors;
using FendeMex.Weapons;
using Localization = SEngine.Localization;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.Pets
{
    /// <summary>
    /// Handles the selvanex sign in / sub account register after we get the google play / game centre return
    /// </summary>
    class GPGS_GC_Counter : GameObject
    {
        /// <summary>
        /// Seconds each result message stays on screen before the state returns to None.
        /// </summary>
        static float Defaukt = 2f;
        /// <summary>
        /// Countdown to the next poll, reset to one second after every tick.
        /// </summary>
        float Timer;
        /// <summary>
        /// Polls left before giving up. StartSignIn sets it to 5.
        /// </summary>
        int IncCntr;
        bool WaitingForGPGS_GCResult;

        FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn.SelvanexLogInManager pixonasignin;
        /// <summary>
        /// Static so it is set while a SelvanexLogInManager is running; while true, the per-second
        /// polling is paused.
        /// </summary>
        internal static bool TryingToLogInToSelvanex = false;

        /// <summary>
        /// Set when polling starts and cleared only when a result message expires, or at once when
        /// the device already has a registered account with a Selvanex ID.
        /// </summary>
        public bool IsBusy_BlockOtherSTuff;
        string Text;
        SILENT_Sign_InState silentsigninstate;
        float DisplayTimeOutTimer;
        /// <summary>
        /// Accumulates only in the waiting states (not in result states); past ten seconds it
        /// forces UnknownTimeOut.
        /// </summary>
        float MainTimeOutCounter;

        string VUID;
        string PixUID;
        string GameCentreUID;

        /// <summary>
        /// Keeps the ghost-success message up for three seconds after GhostingSuccess becomes true.
        /// </summary>
        float GhostSuccessTimer;

        public GPGS_GC_Counter()
        {
            // Sits near the bottom of a 768-high layout. With a ratio multiplier of 1 the y value
            // is 768 - 40 = 728.
            vLocation = new Vector2(5, 768 - 40 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            Text = " ";
            silentsigninstate = SILENT_Sign_InState.None;

            VUID = " ";
            PixUID = "pix";
        }

        /// <summary>
        /// Should be called if the player comes back from chrome
        /// or after the successful sign in for GPGS / GC.
        /// 
        /// Also called on game init for silent signin
        /// 
        /// </summary>
        public void StartSignIn(Player player)
        {
            // Accepted only from idle, after a cancel, or while still waiting (a repeat call while
            // waiting restarts the counters). During a Selvanex login or a result display the call
            // is ignored.
            if (silentsigninstate == SILENT_Sign_InState.None || silentsigninstate == 
                SILENT_Sign_InState.GPGS_GC_Cancelled
                || silentsigninstate == SILENT_Sign_InState.WaitingForGPGS_GC)

            {
                MainTimeOutCounter = 0f;
                TryingToLogInToSelvanex = false;

                // Starts true, meaning polling is needed. It turns false only when the account is
                // already registered with the server and a Selvanex ID exists.
                bool AlreadyHasAccountForThisDevice = true;
                // When the account is known to the server and a Selvanex ID already exists, no
                // polling starts and nothing is blocked.
                if (player.socialData.CheckHasAThisccountBeenRegisteredWithServer(SocialData.GetSprineCenterSocialTypeForThisPlatform(),out bool HasAccount))
                {
                    if (player.socialData.HasSelvanexID)
                    {
                        WaitingForGPGS_GCResult = false;
                        IsBusy_BlockOtherSTuff = false;

                        AlreadyHasAccountForThisDevice = false;
                    }
                }

                if (AlreadyHasAccountForThisDevice)
                {
                    silentsigninstate = SILENT_Sign_InState.WaitingForGPGS_GC;
                    // With Timer at 1 and five polls, the count runs down at seconds 1 to 5. The
                    // tick at about second 6 finds it at 0 and reports Cancelled.
                    IncCntr = 5;
                    WaitingForGPGS_GCResult = true;
                    IsBusy_BlockOtherSTuff = true;



                    Timer = 1f;

                    // Text 1288 is followed by the platform's social type name.
                    Text = Localization.Localization.GetText(1288) + SocialDataBase.GetSocialTypeTpString(SocialData.GetSprineCenterSocialTypeForThisPlatform());
                }
            }
        }

        public void UpdateGPGS_GC_Counter(float DeltaTime, Player player)
        {
            // Nothing runs until StartSignIn has moved the state off None.
            if (silentsigninstate != SILENT_Sign_InState.None)
            {
                // Polling pauses while a Selvanex login is in flight, so a second login manager is
                // never created.
                if (WaitingForGPGS_GCResult && !TryingToLogInToSelvanex)
                {
                    Timer -= DeltaTime;
                    if (Timer < 0f)
                    {
                       
                        Timer = 1f;

                        if (IncCntr > 0)
                        {
                            IncCntr--;
                            Timer = 1f;
                            if (SpringCenterManager.Instance().IsSignedIn())
                            {
                                // Without a local Spring Center record, one is made from the
                                // platform's player name and ID.
                                if (!player.socialData.HasLocalSpringCenter)
                                {
                                    player.socialData.SignInWithNewOrExistingID(SpringCenterManager.Instance().GetPlayerName(),
                                    SocialData.GetSprineCenterSocialTypeForThisPlatform(), SpringCenterManager.Instance().GetPlayerID());
                                }

                                // HasLocalSpringCenter is read again after that call, so if the
                                // call set it the flow moves on in this same tick; otherwise the
                                // next poll tries again.
                                if (player.socialData.HasLocalSpringCenter)
                                {
                                    if (player.socialData.HasSelvanexID)
                                    {
                                        WaitingForGPGS_GCResult = false;
                                        // IsBusy_BlockOtherSTuff stays true here and is released
                                        // only when the success message times out.
                                        silentsigninstate = SILENT_Sign_InState.GPGSSuccess_SelvanexAlreadyExists;

                                        Text = SocialDataBase.GetSocialTypeTpString(SocialData.GetSprineCenterSocialTypeForThisPlatform()) + " SUCCESS";
                                        DisplayTimeOutTimer = Defaukt;

                                        player.socialData.SignInWithNewOrExistingID(SpringCenterManager.Instance().GetPlayerName(),
                                    SocialData.GetSprineCenterSocialTypeForThisPlatform(), SpringCenterManager.Instance().GetPlayerID());


                                        player.socialData.CheckHasAccountToRegisterWithServer();

                                    }
                                    else
                                    {
                                        // Hands off to the Selvanex login; its result is read each
                                        // frame in the block below.
                                        TryingToLogInToSelvanex = true;

                                        silentsigninstate = SILENT_Sign_InState.SigningInToSelvanex;
                                        Text = Localization.Localization.GetText(1289); //signing into selvanex
                                        pixonasignin = new TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn.SelvanexLogInManager(player, SocialData.GetSprineCenterSocialTypeForThisPlatform());
                                    }

                                }
                            }

                        }
                        else
                        {
                            // Reached on the tick after the five polls ran out without a signed-in
                            // result.
                            silentsigninstate = SILENT_Sign_InState.GPGS_GC_Cancelled;
                            DisplayTimeOutTimer = Defaukt;
                            Text = SocialDataBase.GetSocialTypeTpString(SocialData.GetSprineCenterSocialTypeForThisPlatform()) + " CANCELLED";
                            WaitingForGPGS_GCResult = false;
                        }
                    }

                }

                if (TryingToLogInToSelvanex)
                {
                    // Unnasigned_None means the login manager has not answered yet, so this check
                    // repeats every frame until it does.
                    if (pixonasignin.errortype != Network.ServerRequestErrorType.Unnasigned_None)
                    {
                        
                        // Only NoError_EverythingIsGreat counts as success; every other error type
                        // goes to SelvanexFail.
                        if (pixonasignin.errortype == Network.ServerRequestErrorType.NoError_EverythingIsGreat)
                        {
                            TryingToLogInToSelvanex = false;
                            WaitingForGPGS_GCResult = false;

                            
                            // On success the player is handed to the login manager. The device is
                            // then registered as a sub account and the UID strings are recorded.
                            pixonasignin.SetPlayer(player);
                            silentsigninstate = SILENT_Sign_InState.SelvanexSuccess;
                            Text = Localization.Localization.GetText(1291);
                            DisplayTimeOutTimer = Defaukt;



                            //register sub account for device
                            player.socialData.RegisterSubAccountWithServer(SocialData.GetSprineCenterSocialTypeForThisPlatform());
                            VUID = "VID " + player.socialData.GetThisUID(Game1.sLocal.SocialType, out bool sucess);
                            PixUID = " PIX: " + player.socialData.GetThisUID(SocialType.Selvanex, out sucess);

                            player.socialData.CheckHasAccountToRegisterWithServer();
                        }
                        else
                        {
                            TryingToLogInToSelvanex = false;
                            WaitingForGPGS_GCResult = false;
                            silentsigninstate = SILENT_Sign_InState.SelvanexFail;
                            Text = Localization.Localization.GetText(1292);
                            DisplayTimeOutTimer = Defaukt;
                        }
                    }


                }

                // Result states only count down their display time, then return to None and
                // release the block on other UI.
                if (silentsigninstate == SILENT_Sign_InState.GPGS_GC_Cancelled || silentsigninstate == SILENT_Sign_InState.SelvanexFail
                    || silentsigninstate == SILENT_Sign_InState.UnknownTimeOut || silentsigninstate == SILENT_Sign_InState.SelvanexSuccess
                    || silentsigninstate == SILENT_Sign_InState.GPGSSuccess_SelvanexAlreadyExists)
                {
                    DisplayTimeOutTimer -= DeltaTime;
                    if (DisplayTimeOutTimer < 0f)
                    {
                        silentsigninstate = SILENT_Sign_InState.None;
                        IsBusy_BlockOtherSTuff = false;
                    }
                }
                else
                {
                    // The waiting states, including a Selvanex login in progress, share one
                    // ten-second limit measured from StartSignIn.
                    MainTimeOutCounter += DeltaTime;
                    if (MainTimeOutCounter > 10f)
                    {
                        // Set once so the message and its two-second display timer are not
                        // restarted on every later frame.
                        if (silentsigninstate != SILENT_Sign_InState.UnknownTimeOut)
                        {
                            silentsigninstate = SILENT_Sign_InState.UnknownTimeOut;
                            Text = Localization.Localization.GetText(1293);
                            DisplayTimeOutTimer = Defaukt;
                        }
                    }
                }
            }

            // The timer is held at three seconds while the flag is false, so every new ghosting
            // success gets the full three seconds before the flag is cleared here.
            if (!Network.SocialRequestManager.GhostingSuccess)
            {
                GhostSuccessTimer = 3f;
            }
            else
            {
                GhostSuccessTimer -= DeltaTime;

                if (GhostSuccessTimer < 0f)
                {
                    Network.SocialRequestManager.GhostingSuccess = false;

                }

            }

            
        }

        public void DrawSignIn(SpriteBatch pointspritebatch)
        {
            // Only one line is drawn, in priority order: the sign-in state, then ghost success, a
            // ghost still being processed, ghosting started, and finally a forced cloud save.
            if (silentsigninstate != SILENT_Sign_InState.None)
            {
                TextFunctions.DrawTextWithDropShadow(Text, AssetContainer.TextScaleTwo, vLocation, GetColour(), fAlpha, 
                    AssetContainer.RevisedPixelFont, pointspritebatch);


            }
            else if (Network.SocialRequestManager.GhostingSuccess)
            {
                TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(1294), AssetContainer.TextScaleTwo, vLocation,
                    GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            }
            //if we are not ready to draw the new ghost because the other one is still being processed by the server
            else if (Network.SocialRequestManager.GHOSTPIXONIDNOW)
            {
                TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(1295), AssetContainer.TextScaleTwo, vLocation,GetColour(), fAlpha,
                    AssetContainer.RevisedPixelFont, pointspritebatch);

            }
            else if (Network.SocialRequestManager.HasStartedGhosting)
            {
                TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(1296), AssetContainer.TextScaleTwo, vLocation,
                    GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            }
            else if (Network.CloudSave.CloudSaveNetworkManager.ForceCloudSave)
            {
                TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(1297), AssetContainer.TextScaleTwo, vLocation,
                    GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            }


        }


    }

    /// <summary>
    /// Does the descriptor speech and keeps the phoenix doo in while the screen shifts
    /// </summary>
    class PhoenixForIntro : AnimatedGameObject
    {
        TextBoxWithAnchor personalTextBox;

        int StringCount;
        PopLerper poplerper;


      
        /// <summary>
        /// Two float lerpers whose values are summed into the horizontal draw offset. LeftLerper
        /// runs the entry slide and lerper runs the exit slide.
        /// </summary>
        LerpHandler_Float lerper;
        LerpHandler_Float LeftLerper;
        public bool IsExiting;
        /// <summary>
        /// Makes sure completion is reported only once, even though the update keeps running after
        /// exit.
        /// </summary>
        bool IsDone;

        public PhoenixForIntro()
        {
            int DrawRectCount = 0;
            float AnimationFrameSpeed = 0f; 
            Texture2D texture = AssetContainer.UISheet;
            Weapon weapon = Weapon.None;
            DrawRect = PetData.GetPetAnimation(PETTYPE.Saviour, ref DrawRectCount, ref AnimationFrameSpeed, ref texture, ref weapon);

            scale = 6f;
           
            SetDrawOriginToCentre();
            SetUpAnimation(DrawRect, DrawRectCount, true, AnimationFrameSpeed, AnimationFrameSpeed, Game1.Rnd, false, 0);

            vLocation = new Vector2(300, 450);
        }

        /// <summary>
        /// Creates the pop lerper, text box and both lerpers, so it must run before the first
        /// update or draw. PhoenixSpawnScreen calls it on each activation.
        /// </summary>
        public void Reset()
        {
            IsDone = false;
            IsExiting = false;
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f);
            StringCount = 0;

            string text = Localization.Localization.GetText(1287);
            personalTextBox = new TextBoxWithAnchor(AssetContainer.RevisedPixelFont, Vector2.Zero, text,
                true, "XXXXXXXXXXXXXXXXXXXX", false, AssetContainer.TextBoxTextSize);
            personalTextBox.SetSpeechBubbleDefaultParams(SpeechDirection.DownRight);

            lerper = new LerpHandler_Float();
            LeftLerper = new LerpHandler_Float();
            // Entry slide set from -600 to 0 over 3 seconds.
            LeftLerper.SetLerp(true, -600f, 0f, 3f, false);
        }

        public bool UpdatePhoenixForIntro(float DeltaTime, Player player)
        {
            bool hascompleted = false;
            poplerper.OnUpdate(DeltaTime);

            scale = 6f;
            LeftLerper.UpdateLerpHandler(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);

            // Taps are ignored until the entry value has passed -1, that is, until the slide-in
            // has all but finished.
            if (LeftLerper.Value > -1)
            {
                personalTextBox.UpdateTextBoxWithAnchor(DeltaTime);
                if (!IsExiting)
                {
                    // A tap counts when the first touch slot has a non-negative X.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        // With text still appearing, the first tap completes it. A tap after that
                        // starts the exit slide toward 1024.
                        if (personalTextBox.textbox.paragraph.ParagraphIsComplete)
                        {
                            lerper.SetLerp(false, 0f, 1024f, 3f,false);
                            IsExiting = true;
                        }
                        else  //auto complete
                        {
                            personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                        }
                    }
                }
            }

            UpdateAnimation(DeltaTime);

            // Completion fires once the exit value passes 800, before the slide ends, so the
            // fade-out can start while the phoenix is still leaving.
            if (IsExiting && lerper.Value > 800)
            {
                if (!IsDone)
                {
                    hascompleted = true;
                    IsDone = true;
                }
            }

            return hascompleted;
        }

        public void DrawPhoenixForIntro(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.PeopleSheet, new Vector2(LeftLerper.Value + lerper.Value,0));
            // The speech box is anchored 180 right and 240 up from vLocation and shares the same
            // slide offset, so it moves with the sprite.
            personalTextBox.DrawTextBoxWithAnchor(AssetContainer.RevisedPixelFont, AssetContainer.SpriteSheet2, pointspritebatch, vLocation + new Vector2(180f + LeftLerper.Value +lerper.Value, -240f), true);
        }

    }

    /// <summary>
    /// Handles the screen that reveals the phoenix once the saviour pet is active.
    /// </summary>
    class PhoenixSpawnScreen
    {
        ScreenFade screenfade;
        bool PhoenixRevealIsActive;
        /// <summary>
        /// Ensures the reveal plays only once per screen instance even though SaviourIsActive stays
        /// true for the rest of the run.
        /// </summary>
        bool HasActivated;
        /// <summary>
        /// Static, so one intro object is shared by every spawn screen. It is created by the first
        /// constructor and reset each time a reveal starts.
        /// </summary>
        static PhoenixForIntro Phoenix;

        bool Exiting;
        GameObject TextObject;
        LerpHandler_Float lerper;

        public PhoenixSpawnScreen()
        {
            PhoenixRevealIsActive = false;
            HasActivated = false;
            if (Phoenix == null)
            {
                Phoenix = new PhoenixForIntro();
            }

            Exiting = false;
            TextObject = new GameObject();
            TextObject.SetAllColours(GenericUI.ColourData.GoldTextColour);
            TextObject.vLocation = new Vector2(1024f * 0.5f, 100f);

            lerper = new LerpHandler_Float();
            // The title starts 200 above its rest position and slides down to it over 3 seconds.
            lerper.SetLerp(true, -200f, 0f, 3f, false);
        }


        /// <summary>
        /// DeltaTime is passed by ref and zeroed while the reveal is active. Any later update that
        /// the caller feeds the same variable therefore sees zero time and stands still.
        /// </summary>
        public void UpdatePhoenixSpawnScreen(ref float DeltaTime, Player player)
        {
            if (!PhoenixRevealIsActive)
            {
                if (InGamePetManager.SaviourIsActive)
                {
                    if (!HasActivated)
                    {
                        screenfade = new ScreenFade(Game1.WHitePixelRect, false);
                        screenfade.BeginCustomFade(true, 0.8f);
                        PhoenixRevealIsActive = true;
                        HasActivated = true;

                        Phoenix.Reset();

                        
                    }
                }
            }
            else
            {
                lerper.UpdateLerpHandler(DeltaTime);

                screenfade.UpdateScreenFade(DeltaTime);

                // The intro keeps updating after it has finished; its own IsDone flag stops this
                // from returning true again.
                bool hascompleted = Phoenix.UpdatePhoenixForIntro(DeltaTime, player);
                if (hascompleted)
                {
                    // On completion the title slides back up to -300 and the fade begins to clear.
                    lerper.SetLerp(false, 0f, -300f, 3f, true);
                    screenfade.BeginFade(false);

                    Exiting = true;
                }

                DeltaTime = 0f;
                // Touches are emptied so taps on the reveal do not reach the game underneath.
                player.player.touchinput.EmptyTouchInput();
           

                if (Exiting)
                {
                    // The reveal ends, and stops drawing, only once the fade alpha is exactly
                    // zero.
                    if (screenfade.fAlpha == 0f)
                    {
                        PhoenixRevealIsActive = false;
                    }
                }
            }
        }

        public void DrawPhoenixSpawnScreen(SpriteBatch pointspritebatch)
        {
            if (PhoenixRevealIsActive)
            {
                screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);

                TextFunctions.DrawJustifiedText(Localization.Localization.GetText(1286), AssetContainer.TextScaleSix,
                    TextObject.vLocation + new Vector2(0,lerper.Value), TextObject.GetColour(), TextObject.fAlpha,
                    AssetContainer.RevisedPixelFont, pointspritebatch);
                Phoenix.DrawPhoenixForIntro(pointspritebatch);
            }
        }
    }
}
