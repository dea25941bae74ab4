/*
 * Draws the gold heading of the route panel: a localized label followed by a counter that runs
 * from the run's distance down to zero. When the run is a new best and an earlier best exists, a
 * pulsing bright-gold line sits above it. Updates are driven by flags on XPStateManager. While
 * State_BarAndCounterAreUpdating is set, the counter advances and a pop sound plays. When the lerp
 * finishes, the manager is marked complete. Percentage (counter / run distance) is read by
 * RouteProgressManager to shrink the route bar.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress
{
    class ProgressHeader:GameObject
    {
        string TextToDraw;
        string BestText;
        public SEngine.Lerp.NumberLerp numberlerper;
        GameObject NewBestRun;
        bool Showbest;
        float SFXTimer;

        public float Percentage;
        /// <summary>
        /// The run distance captured at construction; it is the denominator for Percentage.
        /// </summary>
        float MasterValue;
        public ProgressHeader(bool NewBest, Player player)
        {
            numberlerper = new SEngine.Lerp.NumberLerp();
            // The lerp is seeded with the run distance and then given zero as its new value, so
            // the counter counts down from the distance.
            numberlerper.SetBasicNumberAndTarget(player.livestats.CurrentDistainceForRun, 2f);
            MasterValue = player.livestats.CurrentDistainceForRun;
            numberlerper.SetNewValue(0);
            SetAllColours(GenericUI.ColourData.GoldTextColour.X, GenericUI.ColourData.GoldTextColour.Y, GenericUI.ColourData.GoldTextColour.Z);

            TextToDraw=SEngine.Localization.Localization.GetText(1540);
            scale = 4;
            vLocation = new Vector2(0, -50);
            // The width is measured with the starting counter value, so the centring below fits
            // the widest number the counter will show.
            Vector2 ST=SpringFontUtil.MeasureString(TextToDraw + ((int)numberlerper.CurrentTransitioningValue).ToString(), AssetContainer.PixelFont);

            // Moves the text left by half its scaled width so that it is centred on the panel's X.
            // For example, a measured width of 40 at scale 4 shifts it left by 80.
            vLocation.X -= ST.X * scale * 0.5f;

            // Shows the "new best" line only if an earlier best above zero exists, so the first
            // recorded run does not show it.
            if (NewBest==true && player.stats.GetBestDistance_DisplayInt() >0)
            {
                BestText = SEngine.Localization.Localization.GetText(354);
                Showbest = true;
                NewBestRun = new GameObject();
                NewBestRun.SetAllColours(GenericUI.ColourData.BrightGoldTextColour.X, GenericUI.ColourData.BrightGoldTextColour.Y, GenericUI.ColourData.BrightGoldTextColour.Z);
                // The main heading also switches to bright gold so that it matches the new-best
                // line.
                SetAllColours(GenericUI.ColourData.BrightGoldTextColour.X, GenericUI.ColourData.BrightGoldTextColour.Y, GenericUI.ColourData.BrightGoldTextColour.Z);
                NewBestRun.vLocation = new Vector2(0, -100);
                ST = SpringFontUtil.MeasureString(BestText, AssetContainer.PixelFont);
                NewBestRun.vLocation.X -= ST.X * scale * 0.5f;
            }

            Percentage = 1;
        }

        public void UpdateProgressHeader(float DeltaTime,XPStateManager xpstatemanager)
        {
            //So the colours don't grey out when I need them too
            if (Showbest == true)
            {
                // The new-best line keeps pulsing its alpha whenever it is shown, even while the
                // counter is idle.
                NewBestRun.AlphaCycle(0.3f, 1, 0.6f);
                NewBestRun.UpdateColours(DeltaTime);
            }

            if (xpstatemanager.State_BarAndCounterAreUpdating == true)
            {
                bool Decremented = numberlerper.UpdateNumberLerp(DeltaTime);
                if (Decremented == true)
                {
                    // Limits the pop sound to at most one play every 0.1 seconds while the counter
                    // is dropping, so a fast count does not stack sounds.
                    if (SFXTimer <= 0)
                    {
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopSoundForgettingXP);
                        SFXTimer = 0.1f;
                    }
                }
                SFXTimer -= DeltaTime;
                // A skip request puts both the current and the target value at zero at once. The
                // flag is cleared here, so the request is handled once.
                if (xpstatemanager.SetAutoCompleteBar == true)
                {
                    xpstatemanager.SetAutoCompleteBar = false;
                    numberlerper.CurrentTransitioningValue = 0;
                    numberlerper.CurrentTargetValue_DoNotDraw = 0;
                }

                // Once the lerp reaches its target, the counter stops updating and the bar is
                // marked complete, which hands control on through XPStateManager.
                if (xpstatemanager.BarIsComplete == false)
                {
                    if (numberlerper.LerpComplete() == true)
                    {
                        xpstatemanager.State_BarAndCounterAreUpdating = false;
                        xpstatemanager.BarIsComplete = true;
                    }
                }

                // For example, a run of 300 with the counter at 150 gives a Percentage of 0.5.
                Percentage = numberlerper.CurrentTransitioningValue / MasterValue;
            }
        }

        public void DrawProgressHeader(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (Showbest == true)
            {
                TextFunctions.DrawTextWithDropShadow(BestText, NewBestRun.scale, NewBestRun.vLocation + Offset, NewBestRun.GetColour(), NewBestRun.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            }
            // The counter is cut to a whole number for display and appended straight after the
            // localized label.
            TextFunctions.DrawTextWithDropShadow(TextToDraw + ((int)numberlerper.CurrentTransitioningValue).ToString(), scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }
    }
}
