using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Boats;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.BoatNotUnlocked
{
    /// <summary>
    /// This is right above the tesletext that explains the boest
    /// </summary>
    class BoatPortrait :GameObject
    {
        public BoatPortrait(BoatType nextboattype)
        {
            DrawRect = BoatData.GetBoatMiniPortrat(nextboattype);

            scale = 3f* Sengine.UltraWideSreenDownardsMultiplier;
            SetDrawOriginToCentre();
            // The origin is at the bottom centre, so vLocation marks where the boat's base sits.
            DrawOrigin.Y = DrawRect.Height;

            //hze default location to be above the teletext that quickfix will have in the views above it. 
            vLocation = new Vector2(512f, 120f * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
        }

        public void UpdateBoatPortrait()
        {


        }

        public void DrawBoatPortrait(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.BoatSpriteSheet, Offset);
        }
    }
}
