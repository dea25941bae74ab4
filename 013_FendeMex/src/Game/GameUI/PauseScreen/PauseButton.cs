/*
 * Draws a pause icon at a fixed spot near the top right from one half-transparent, centred
 * white-pixel object, passed a scale vector of 8 by 24 and drawn twice at mirrored horizontal
 * offsets.
 */
using SEngine;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.Game.GameUI.PauseScreen
{
    class PauseButton: GameObject
    {
        GameObject PauseBar;
        Vector2 vScala;
        public PauseButton()
        {
            vLocation = new Vector2(1000, 40);
            vScala = new Vector2(8, 24);

           PauseBar = new GameObject();
            PauseBar.SetAlpha(0.5f);
            PauseBar.DrawRect = Game1.WHitePixelRect;
            PauseBar.SetDrawOriginToCentre();
            PauseBar.vLocation= new Vector2(9,0);
        }

        public void UpdatePauseButton()
        {
            // Sets the offset outright rather than adding to it, so repeated calls do not drift;
            // it widens the gap from the constructor's 9 to 15.
            PauseBar.vLocation = new Vector2(15, 0);
        }


        public void DrawPauseB8tton(SpriteBatch pointsprutebatch)
        {
            PauseBar.Draw(pointsprutebatch, AssetContainer.SpriteSheet, vLocation, vScala);
            // Negating the offset draws the second bar mirrored across the button location; the
            // offset stays negated afterwards, so the next draw starts on the other side, but the
            // pair remains symmetric.
            PauseBar.vLocation = -PauseBar.vLocation;
            PauseBar.Draw(pointsprutebatch, AssetContainer.SpriteSheet, vLocation, vScala);


        }

    }
}
