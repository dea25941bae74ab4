/*
 * Asks the player to confirm refilling stamina for a hacksilver price of STCost. The constructor
 * builds the frame off screen above and picks the price colour and yes-button text depending on
 * whether Gipc() is below the price. It also places an animated hacksilver graphic. UpdateButtons
 * advances that animation on every call and then handles back or yes. A yes that Spc accepts tops
 * stamina up and reports BACK, while a refused Spc reports NotenoughSilverForStamina. Both exit
 * paths set static flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.LevelUpView;
using FendeMex.TownMenu;
using FendeMex.Utility;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.Icons;

namespace FendeMex.PremiumCurrency.Layout
{
    // hacksilver to stamina refill layout
    class HackSilverForStaminaLayout : BaseLayout
    {       
        UITextButton backButton;
        UITextButton yesButton;

        FrameSpecialStringPlacementManager frameStrings;

        int STCost = 20;

        internal static int Cost = 20;
        /// <summary>
        /// This field is static, so one value is shared by all instances. It is set to true on both
        /// exit paths.
        /// </summary>
        internal static bool StartedExit = false;

        GenericUI.HackSilver hacksilver;
        public HackSilverForStaminaLayout(Player player) :
            base()
        {
            // Initialise the frame and frame location (off screen above)
            frameBox = new UITiledFramebox(6, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            frameBox.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
            frameBox.vLocation.Y = -Sengine.ReferenceScreenRes.Y * 0.5f;
            initialYValue = frameBox.vLocation.Y;
            frameBox.title = "GET STAMINA";
            // Get buttons
            buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.BACK_AND_YES);
            backButton = buttons[0] as UITextButton;
            yesButton = buttons[1] as UITextButton;
            this.yLerper.Value = this.yLerper.TargetValue = frameBox.vLocation.Y;

            // When Gipc() is below STCost, the yes button shows "+" and the price is tagged red;
            // otherwise the price is tagged green. The tag after the price switches the following
            // text back to the normal frame colour.
            if (player.inventory.Gipc() < STCost)
            {
                yesButton.SetText("+");
                SetText(new string[] {"REFILL YOUR STAMINA BAR ", "TO MAXIMUM FOR", CommonData.FrameTextRedColorTag+STCost+" HACKSILVER"+CommonData.FrameTextColorTag + "?"});
            }
            else
            {
                SetText(new string[] { "REFILL YOUR STAMINA BAR ", "TO MAXIMUM FOR", CommonData.FrameTextGreenColorTag + STCost + " HACKSILVER" + CommonData.FrameTextColorTag + "?" });
            }

            this.hacksilver = new GenericUI.HackSilver(6);
            this.hacksilver.vLocation = new Vector2(0, -30);

            // offset is 100 * ratio - 100. A ratio of 1.2 gives 20 and lifts the graphic from Y
            // -30 to -50; a ratio of 0.8 gives -20 and lowers it to -10.
            if (Sengine.ScreenRatioUpwardsMultiplier.Y > 0)
            {
                float offset = 100 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                offset = offset - 100;
                this.hacksilver.vLocation.Y -= offset;
            }
        }

        void SetText(string[] strings)
        {
            List<SpecialString> sList = new List<SpecialString>();
            foreach (String sString in strings)
            {
                SpecialString foo = new SpecialString(sString, "center", CommonData.FrameTextColor);
                sList.Add(foo);
            }
            frameStrings = new FrameSpecialStringPlacementManager(sList, this, FrameSpecialStringPlacementManager.ALIGNMENT.CENTER, 125);
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            BUTTON_RESULT res = BUTTON_RESULT.NONE;

            this.hacksilver.UpdateHackSilver(DeltaTime);
            // Close pressed
            if (backButton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0) || player.inputmap.BackTapped)
            {
                player.inputmap.ConsumBackButton();
                StartedExit = true;
                TownMenu.MapViewer.Waves.Icons.SummaryScreen.SummaryHolder.PremiumCurrencyJustExited = true;
                res = BUTTON_RESULT.BACK;                
            }
            // Yes pressed
            else if (yesButton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0))
            {
                // Stamina is granted and the layout exits only when Spc returns true.
                if (player.inventory.Spc(STCost, PcLoc.HackSilverForStamina))
                {
                    TownMenu.MapViewer.Waves.Icons.SummaryScreen.SummaryHolder.PremiumCurrencyJustExited = true;
                    res = BUTTON_RESULT.BACK;
                    StartedExit = true;
                    // Stamina is topped up to the larger of the cap and 20. With a cap of 50 and
                    // 12 current, it gives 38; with a cap of 10 and 5 current, it gives 15.
                    player.stam.GiveStamina(Math.Max(player.stam.GetStamcap(),20) - player.stam.GetCurrentStamina());
                }
                else
                {
                    res = BUTTON_RESULT.NotenoughSilverForStamina;
                }
            }
            return res;
        }

        public override void Draw(SpriteBatch pointspritebatch)
        {
            frameBox.DrawFramebox(pointspritebatch, Vector2.Zero);            
            if (frameStrings != null)
                frameStrings.DrawStrings(pointspritebatch);
            this.hacksilver.DrawHackSilver(pointspritebatch, this.frameBox.vLocation);
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.BACK_AND_YES, buttons);
        }
    }
}
