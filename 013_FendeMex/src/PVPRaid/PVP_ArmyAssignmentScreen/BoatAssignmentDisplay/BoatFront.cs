/*
 * Draws the bow sprite for the given boat type from the boat sheet, scaled by 3 times
 * ScreenRationReductionMultiplier.Y, with its origin Y at the sprite's bottom so that vLocation
 * marks the bottom edge.
 */
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;

using Android.Net;



namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay

{
    class BoatFront: SEngine.GameObject

    {

        public BoatFront(Boats.BoatType bpattype)

        {

            DrawRect = Boats.BoatData.GetBowRect(bpattype);



            DrawOrigin.Y = DrawRect.Height;

            

            scale = 3 * SEngine.Sengine.ScreenRationReductionMultiplier.Y;



        }



        public void DrawBoatFront(SpriteBatch pointspritebatch, Vector2 Offset)

        {

            Draw(pointspritebatch, AssetContainer.BoatSpriteSheet, Offset);

        }



    }
}
