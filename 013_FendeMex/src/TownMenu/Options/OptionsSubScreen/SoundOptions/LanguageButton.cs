/*
 * Shows a single LANGUAGE button that slides vertically onto the screen and reports a tap once it
 * has settled. LerpOff and LerpIn slide it away and back for the sound options screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SoundOptions
{
    class LanguageButton
    {
        FendeMex.GenericUI.UITextButton LANGUAGE;
        LerpHandler_Float lerper;
        Vector2 Offset;

        float Timer;
        
        public LanguageButton()
        {
            LANGUAGE = new GenericUI.UITextButton("Language".ToUpper(),1);
            LANGUAGE.vLocation = new Vector2(768,625);


            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024,0,3);
            Timer = 0;

            Offset = new Vector2(0, lerper.Value);
        }

        public void LerpOff()
        {
            lerper.SetLerp(true, 0, -1024, 2);
        }

        public void LerpIn()
        {
            lerper.SetLerp(false, -1024, 0, 2);
        }

        public bool UpdateLanguageButton(float DeltaTime, Player player)
        {
            bool Val = false;
            // For the first 0.4 of accumulated time the button neither moves nor takes taps.
            if (Timer < 0.4f)
            {
                Timer += DeltaTime;
                return Val;
            }

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

            // Taps count only at a lerp value of 0, where the drawn offset is zero, so
            // Vector2.Zero matches the drawn position.
            if (lerper.Value == 0)
            {
                Val = LANGUAGE.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);
            }

            return Val;
        }

        public void DrawLanguageButton()
        {
            LANGUAGE.DrawButton(AssetContainer.pointspritebatch, Offset);
        }



    }
}
