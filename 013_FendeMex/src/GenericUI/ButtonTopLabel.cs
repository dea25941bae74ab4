/*
 * Draws centred stacked text above a UIButton. The constructor reads the button's position once
 * and moves up one row per line of text, and drawing adds the caller's offset to that position.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.GenericUI
{   
    class ButtonTopLabel : GameObject
    {
        StringStacker strings;
        UIButton buttonRef;
        public ButtonTopLabel(string[] description, UIButton _btnRef)
        {
            strings = new StringStacker(description.ToList(), StringStacker.ALIGNMENT.CENTER);
            buttonRef = _btnRef;
            vLocation = buttonRef.vLocation;
            // The label rises 32 units per line, scaled by the screen ratio; two lines at
            // multiplier 1 put it 64 units above the button.
            vLocation.Y -= 32*description.Length * Sengine.ScreenRatioUpwardsMultiplier.Y;
        }
        public void DrawButtonTopLabel(SpriteBatch pointspritebatch, Vector2 offset)
        {
            strings.DrawStrings(pointspritebatch, vLocation + offset);
        }
    }
}
