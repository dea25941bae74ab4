/*
 * Draws the dark rectangle behind the seat row: a white pixel stretched to the row width and 135
 * units high, tinted to 60% of the standard dark background colour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay
{
    class BoatAssignmentManagerBackFrame : GameObject
    {
        Vector2 vscale;
        public BoatAssignmentManagerBackFrame(float Width) : base()
        {
            DrawRect = Game1.WHitePixelRect;
            vscale = new Vector2(Width, 135);
            DrawOrigin.X = 1;
            DrawOrigin.Y = 0.8f;
            SetAllColours(ColourData.StandardDarkBGCenter * new Vector3(0.6f, 0.6f, 0.6f));
            vscale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;

        }
        public void DrawBoatAssignmentManagerBackFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Height is scaled by the screen ratio once, at construction, and by the ultrawide
            // multiplier on every draw.
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vscale * new Vector2(1, Sengine.UltraWideSreenDownardsMultiplier));
        }
    }
}
