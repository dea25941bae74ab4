/*
 * Draws a gold square, the white pixel rect scaled by 3 and centred, 150 units left of the
 * position it is given, and marks the party leader's row. UpdateCrown does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;

namespace FendeMex.Events.PartyManagement.PartyMember
{
    class Crown : GameObject
    {

        public Crown()
        {
            DrawRect = Game1.WHitePixelRect;

            SetDrawOriginToCentre();

            scale = 3;

            SetAllColours(ColourData.GoldTextColour);

            // Relative to the row position passed to DrawCrown, at the same X as the name text.
            vLocation = new Vector2(-150, 0);
        }

        public void UpdateCrown()
        {

        }

        public void DrawCrown(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }
    }
}
