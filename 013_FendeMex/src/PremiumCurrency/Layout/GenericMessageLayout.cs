/*
 * Shows a simple message box: a titled frame, a set of centred text lines supplied through
 * SetText, and one back button. Callers set the title and text after construction. Draw skips the
 * text until SetText has run. UpdateButtons returns BACK when the back button or the device back
 * input is used.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Input;
using System;
using System.Collections.Generic;
using FendeMex.Icons;
using FendeMex.LevelUpView;
using FendeMex.TownMenu;
using FendeMex.Utility;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency.Strings;

namespace FendeMex.PremiumCurrency.Layout
{
    // Generic message view
    class GenericMessageLayout : BaseLayout
    {
        UITextButton backButton;

        FrameSpecialStringPlacementManager frameStrings;

        public GenericMessageLayout() : base()
        {
            // Initialise the frame and frame location (off screen above)
            frameBox = new UITiledFramebox(5, 3, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            // The frame is centred horizontally and placed at minus half the reference height.
            // initialYValue keeps that starting Y for the base layout.
            frameBox.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
            frameBox.vLocation.Y = -Sengine.ReferenceScreenRes.Y * 0.5f;
            initialYValue = frameBox.vLocation.Y;
            frameBox.title = "TITLE";
            // Get buttons
            buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.SINGLE_BACK_BUTTON);
            backButton = buttons[0] as UITextButton;
            // Value and TargetValue both match the starting Y, so the lerper begins at rest at
            // that position.
            this.yLerper.Value = this.yLerper.TargetValue = frameBox.vLocation.Y;
        }

        public void SetTitle(string title)
        {
            frameBox.title = title;
        }

        public void SetText(string[] strings)
        {
            List<SpecialString> sList = new List<SpecialString>();
            foreach (String sString in strings)
            {
                SpecialString foo = new SpecialString(sString, "center", CommonData.FrameTextColor);
                sList.Add(foo);
            }
            // Each call builds a new placement manager, so new text replaces any earlier text
            // rather than being added to it.
            frameStrings = new FrameSpecialStringPlacementManager(sList, this, FrameSpecialStringPlacementManager.ALIGNMENT.CENTER);
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {           
            // ConsumBackButton runs whichever input triggered the exit, the on-screen button or
            // the device back input, before BACK is returned. Otherwise the method returns NONE.
            if (backButton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0) || player.inputmap.BackTapped)
            {
                player.inputmap.ConsumBackButton();
                return BUTTON_RESULT.BACK;
            }
            return BUTTON_RESULT.NONE;
        }

        public override void Draw(SpriteBatch pointspritebatch)
        {
            frameBox.DrawFramebox(pointspritebatch, Vector2.Zero); 
            if (frameStrings != null)
                frameStrings.DrawStrings(pointspritebatch);
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.SINGLE_BACK_BUTTON, buttons);
        }
    }
}
