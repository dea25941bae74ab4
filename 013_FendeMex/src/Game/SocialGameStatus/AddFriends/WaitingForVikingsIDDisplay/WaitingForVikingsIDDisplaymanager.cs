/*
 * Draws the waiting screen shown while friend IDs are fetched. Each Update does three things: it
 * pulses the heading's alpha, advances a five-step ellipsis every 0.2 seconds, and runs the icon's
 * fade. StartExit arms a one-second timer. When that timer runs out, or earlier on a back press or
 * touch release, the icon fades to zero. Update then reports finished once the icon's alpha reads
 * exactly 0. Both text lines multiply their alpha by the icon's alpha, so the whole screen fades
 * out together with the icon.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn;

namespace FendeMex.Game.SocialGameStatus.AddFriends.WaitingForVikingsIDDisplay
{
    /// <summary>
    /// The waiting screen: a pulsing heading, an animated ellipsis and a Selvanex icon that fades out
    /// on exit.
    /// </summary>
    class WaitingForVikingsIDDisplaymanager
    {
        /// <summary>
        /// Time accumulated toward the next ellipsis step; it is reset to 0 at each step, so any
        /// overshoot past 0.2 seconds is dropped.
        /// </summary>
        float FrameTimer = 0;
        string WaitText;
        string tripledots;
        GameObject TextColourForWait;
        GameObject TextColourheading;
        /// <summary>
        /// Index into the five ellipsis strings. It runs 0 to 4 and then wraps back to 0.
        /// </summary>
        int frame;

        bool isExiting;
        /// <summary>
        /// Counts down from 1 once exiting starts; the fade only begins when it expires or the
        /// player taps.
        /// </summary>
        float ExitTimer;

        SelvanexIcon pixonaicon;
        UIButton backbutton;

        public WaitingForVikingsIDDisplaymanager()
        {
            isExiting = false;
            pixonaicon = new SelvanexIcon(false);
            pixonaicon.vLocation = new Vector2(512, 350);
            pixonaicon.scale = 8;
            pixonaicon.SetAlpha(false, 0.3f, 0f, 1f);

            WaitText = Localization.GetText(727);
            tripledots = "";

            TextColourheading = new GameObject();
            TextColourheading.SetAllColours(ColourData.GoldTextColour);
            TextColourheading.scale = 6;
          
            TextColourheading.vLocation = new Vector2(512, 100);

            TextColourForWait = new GameObject();
            TextColourForWait.SetAllColours(0.5f, 0.5f, 0.5f);

            // Nothing in this class draws or updates the back button.
            backbutton = ButtonGetter.GetBackButton();
          
        }
        /// <summary>
        /// tell the manager to start the exit animnation
        /// </summary>
        public void StartExit()
        {
            // The guard stops repeated calls from restarting the one-second countdown.
            if (!isExiting)
            {
                isExiting = true;
                ExitTimer = 1;//the exit timer thing is so it peels away after a little bit of time, basiclly so people know what to touch to get out
            }
        }

        public bool UpdateWaitingForVikingsIDDisplaymanager(float DeltaTime,Player player)
        {
            bool FinishedExiting = false;
            
            if (isExiting)
            {
                if (ExitTimer > 0)
                {
                    ExitTimer -= DeltaTime;
                    
                    // The back press is consumed so that the same tap does not also act on the
                    // screen underneath. A touch counts here when the first release-tap entry has
                    // a positive X.
                    if (ExitTimer <= 0 || player.inputmap.BackTapped || player.player.touchinput.ReleaseTapArray[0].X > 0)
                    {
                        player.inputmap.ConsumBackButton();
                        pixonaicon.SetAlpha(false, 0.2f, 1f, 0f);
                    }
                }
            }
            
            pixonaicon.UpdateColours(DeltaTime);
           
            // Keeps the heading's alpha cycling. Its result is then multiplied by the icon alpha
            // when the heading is drawn.
            TextColourheading.AlphaCycle(0.3f, 1, 0.5f);
            TextColourheading.UpdateColours(DeltaTime);
            
            FrameTimer += DeltaTime;
            // At 60 frames per second (dt about 0.0167), a step happens every 13 frames. The full
            // cycle is "", ".", "..", "...", and then two spaces, which takes just over one
            // second.
            if (FrameTimer > 0.2f)
            {
                FrameTimer = 0;
                frame += 1;
                // After frame 4 comes frame 0, so the dots restart from empty.
                if (frame > 4) { frame = 0; }

                switch (frame)
                {
                    case 0:
                        {
                            tripledots = "";
                            break;
                        }
                    case 1:
                        {
                            tripledots = ".";
                            break;
                        }
                    case 2:
                        {
                            tripledots = "..";
                            break;
                        }
                    case 3:
                        {
                            tripledots = "...";
                            break;
                        }
                    case 4:
                        {
                            tripledots = "  ";
                            break;
                        }
                }
            }
            if (isExiting)
            {
                // Finishing depends only on the icon's alpha, so an icon that never reaches
                // exactly 0 keeps the display running.
                if (pixonaicon.fAlpha == 0)
                {
                    FinishedExiting = true;
                }
            }

           

            return FinishedExiting;
            
        }


        public void DrawWaitingForVikingsIDDisplaymanager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
           
            pixonaicon.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            
            // The heading's alpha is its pulse value times the icon's alpha, so it vanishes along
            // with the icon during exit.
            TextFunctions.DrawJustifiedText("GETTING FRIEND INFO FROM SELVANEX SERVER", 5, TextColourheading.vLocation + Offset, TextColourheading.GetColour(), TextColourheading.fAlpha * pixonaicon.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);

            
            // The wait text is drawn at a fixed screen position, with a localized string plus the
            // current ellipsis step.
            TextFunctions.DrawTextWithDropShadow(WaitText + tripledots, 4, new Vector2(800, 700) + Offset, TextColourForWait.GetColour(), TextColourForWait.fAlpha * pixonaicon.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);

        }
    }
}
