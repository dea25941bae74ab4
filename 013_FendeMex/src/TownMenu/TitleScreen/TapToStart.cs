/*
 * Shows the localized tap-to-start prompt at a fixed point once a 3-second delay has passed. The
 * constructor starts a fade-in from zero alpha. Once alpha reaches exactly 1, the prompt switches
 * to a continuous alpha cycle. Colours are not updated, and nothing is drawn, until the delay
 * expires.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.TitleScreen
{
    class TapToStart : global::SEngine.GameObject //This is just the symbol that flashes on and off asking the player to tap to start the game.
    {
        float Timer;
        bool FadingIn = false;
        float WaitTimer = 3f; //We give players 3 seconds of reflection.

        public TapToStart()
        {
            vLocation = new Vector2(512, 700);
            scale = AssetContainer.TextBoxTextSize;
            FadingIn = true;
            WaitTimer = 3f;
            SetAllColours(FendeMex.GenericUI.ColourData.GoldTextColour);
            SetAlpha(false, 0.5f, 0f, 1f);
        }
        

        public void UpdateTapToStart(float DeltaTime)
        {
            WaitTimer -= DeltaTime;

            if (WaitTimer <= 0f)
            {
                // The exact comparison means cycling starts only after the fade-in has fully
                // reached 1.
                if (FadingIn == true && fAlpha == 1)
                {
                    FadingIn = false;
                }
                if (FadingIn == false)
                {
                    AlphaCycle(0.5f, 1f, 0.7f);
                }
               

                UpdateColours(DeltaTime);
            }
        }
     

        public void DrawTapToStart(SpriteBatch pointspritebatch)
        {
            // The same timer gates drawing, so the prompt stays invisible for the first 3 seconds.
            if (WaitTimer <= 0f)
            {
                global::SEngine.TextFunctions.DrawJustifiedText(global::SEngine.Localization.Localization.GetText(1489) /*a touch to begin*/, scale, vLocation, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
            }
        }
    }
}
