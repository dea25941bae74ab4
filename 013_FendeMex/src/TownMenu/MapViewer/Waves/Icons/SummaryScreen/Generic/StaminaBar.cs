/*
 * Shows the player's stamina as a StaminaFrame of niblits with a text label to its left. Setup
 * sizes the frame from the cap, any extra reveal niblits and the current count, then lays out the
 * label. Each update pulses the label while stamina is empty and updates the frame. Unless the bar
 * started above the cap, it also polls the player's stamina timer and rebuilds the whole bar
 * through SetUpStaminaBar when the count has changed. Drawing cross-fades the label with a
 * time-remaining string.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class StaminaBar
    {
        StaminaFrame frame;

        int Capacity;

        public Microsoft.Xna.Framework.Vector2 Location;

        GameObject TextObj;
        string Text;

        public bool HasStamina;

        int staminacount;

        List<StaminaFilling> staminafillings;

        string TimeRemainingString;
        float HoldTimerForText;
        bool SHowingDesc;
        /// <summary>
        /// 1 shows the label and 0 the time-remaining string; values between blend the two.
        /// </summary>
        float AlphaCycleMult;

        bool IsAtMaxStamina;

        public StaminaBar(Player player, int ExtraNiblitsForReveal = 0)
        {
            SetUpStaminaBar(player, ExtraNiblitsForReveal);
        }

        void SetUpStaminaBar(Player player, int ExtraNiblitsForReveal)
        {
            AlphaCycleMult = 1f;
            SHowingDesc = true;

            float NiblitWidth = 10f;

            staminacount = player.stam.GetCurrentStamina(false);

            HasStamina = staminacount > 0;
           
            Capacity = player.stam.GetStamcap(false);

            // Only a count strictly above the cap sets this; being exactly at the cap does not.
            if(staminacount > Capacity)
            {
                IsAtMaxStamina = true;
            }

            Capacity += ExtraNiblitsForReveal;

            // With no reveal niblits and 12 stamina over a cap of 10, the frame is sized for 12
            // (12 × 10 + 6 = 126 wide). With reveal niblits the count is instead clamped to the
            // cap plus extras.
            int NiblitCapForText = Capacity;
            if (ExtraNiblitsForReveal == 0)
            {
                if (staminacount > Capacity)
                {
                    NiblitCapForText = staminacount;
                }
            }
            else
            {
                if (staminacount > Capacity)
                {
                    staminacount = Capacity;
                }
            }



            // now make a Box that is as long as the capacity, or as long as the current stamina when it is over the capacity.

            float FullWidthFrame = NiblitCapForText * NiblitWidth + 6f; // the frame is a little wider than the niblits it holds.

            frame = new StaminaFrame((int)FullWidthFrame, Capacity, staminacount, NiblitWidth, ExtraNiblitsForReveal);

            Location = new Microsoft.Xna.Framework.Vector2(0f, -40f);

            TextObj = new GameObject();
            TextObj.SetAllColours(ColourData.GoldTextColour);
            TextObj.scale = AssetContainer.TextScaleFour;
            Text = Localization.Localization.GetText(2096);
            if (ExtraNiblitsForReveal == 0)
            {
                // Only without reveal niblits does the label get a count, such as ": 7/10 ".
                Text += ": " + staminacount + "/" + Capacity + " ";
            }

            // This replaces the whole label, count included.
            if (staminacount == 0 && Stam.MustConnectToTheInternetForStamina == true)
            {
                Text = Localization.Localization.GetText(2097);
            }

            // YOffset is the horizontal width of the label plus 6. With a 106-wide frame and a
            // 100-wide label, the label starts at -(106 + 12) / 2 - 106 = -165, and Location.X is
            // 53, shifting frame and label right together.
            Vector2 textwidth = SEngine.SpringFontUtil.MeasureString(Text, AssetContainer.PixelFont);
            float YOffset = textwidth.X * TextObj.scale;

            YOffset += 6f;

            TextObj.vLocation = new Vector2((FullWidthFrame + 12f) * -0.5f, -10f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            TextObj.vLocation.X -= YOffset;

            Location.X = YOffset * 0.5f;

            // An empty bar turns red and disables the frame only when no reveal niblits were asked
            // for.
            if (HasStamina == false)
            {
                if (ExtraNiblitsForReveal > 0)
                {

                }
                else
                {

                    TextObj.SetAllColours(ColourData.MainRed);
                    frame.SetDisabled();
                }
            }
        }

        public void SetForStaminaBonusScreen(int StaminaGiven)
        {
            frame.SetForStaminaBonusScreen(StaminaGiven);
        }

        /// <summary>
        /// Returns bool for is it the current stamina on his way to his MaxCap?
        /// </summary>
        public bool UpdateStaminaBar(float DeltaTime, Player player)
        {
            bool IsStamCurrentlyGoingUp = false;

            if (HasStamina == false)
            {
                TextObj.AlphaCycle(0.5f, 1f, 0.5f);
                TextObj.UpdateColours(DeltaTime);
            }
            frame.UpdateStaminaFrame(DeltaTime);

            if(IsAtMaxStamina == false)
            {
                IsStamCurrentlyGoingUp = ManageTimeRemainingString(player, DeltaTime);
            }

            return IsStamCurrentlyGoingUp;
        }

        bool ManageTimeRemainingString(Player player, float DeltaTime)
        {
            bool StamIsGoingUp = false;

            TimeRemainingString = player.stam.GetNextStaminaString(out StamIsGoingUp);

            // When the timer says stamina is rising, the clock is checked. If the count still
            // matches the one this bar was built with, nothing is reported. Otherwise the bar is
            // rebuilt with no reveal niblits, resetting its text, frame and fade but not
            // HoldTimerForText.
            if (StamIsGoingUp == true)
            {
                player.stam.CheckStminaAgainstClock();
                if (staminacount == player.stam.GetCurrentStamina(true))
                {
                    StamIsGoingUp = false;
                }
                else
                {
                    SetUpStaminaBar(player, 0);
                }
            }

            // With no time-remaining string the fade stays where it is.
            if (string.IsNullOrEmpty(TimeRemainingString) == true)
            {
                return StamIsGoingUp;
            }

            // The label shows for 1.5 s, then the countdown until 4.5 s, when the timer resets; at
            // 7 per second each fade takes about 0.14 s.
            HoldTimerForText += DeltaTime;
            if (HoldTimerForText > 1.5f && SHowingDesc == true)
            {
                SHowingDesc = false;
            }
            else
            {
                if (HoldTimerForText > 4.5f && SHowingDesc == false)
                {
                    SHowingDesc = true;
                    HoldTimerForText = 0f;
                }
            }

            if (SHowingDesc == true && AlphaCycleMult < 1f)
            {
                AlphaCycleMult += DeltaTime * 7f;
                if (AlphaCycleMult > 1f)
                {
                    AlphaCycleMult = 1f;
                }
            }
            else
            {
                if (SHowingDesc == false && AlphaCycleMult > 0f)
                {
                    AlphaCycleMult -= DeltaTime * 7f;
                    if (AlphaCycleMult < 0f)
                    {
                        AlphaCycleMult = 0f;
                    }
                }
            }

            return StamIsGoingUp;
        }

        public void DrawStaminaBar(SpriteBatch pointspritebatch, Vector2 Offset, bool IsOnNewBoatSummary = false)
        {
            // The frame uses the label's alpha, so the empty-stamina pulse dims it too.
            frame.DrawStaminaFrame(pointspritebatch, Offset + Location, TextObj.fAlpha);

            if (AlphaCycleMult > 0f || IsOnNewBoatSummary == true)
            {
                // Forcing AlphaCycleMult to 1 hides the countdown below.
                if (IsOnNewBoatSummary == true)
                {
                    AlphaCycleMult = 1f;
                }

                TextFunctions.DrawTextWithDropShadow(Text, TextObj.scale, TextObj.vLocation + Offset + Location, TextObj.GetColour(), TextObj.fAlpha * AlphaCycleMult,
                AssetContainer.PixelFont, pointspritebatch, false, false);
            }

            // Both strings share one position and split the label's alpha: at 0.3 the label draws
            // at 0.3 and the countdown at 0.7. Before the first update the mix is 1, so the
            // countdown is not drawn.
            if(AlphaCycleMult < 1f)
            {
                TextFunctions.DrawTextWithDropShadow(TimeRemainingString, TextObj.scale, TextObj.vLocation + Offset + Location, TextObj.GetColour(),
                TextObj.fAlpha * (1f - AlphaCycleMult), AssetContainer.PixelFont, pointspritebatch, false, false);
            }
        }
    }
}
