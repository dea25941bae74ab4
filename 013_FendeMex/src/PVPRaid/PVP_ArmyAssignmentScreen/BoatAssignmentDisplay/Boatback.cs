/*
 * Draws the stern sprite for the given boat type from the boat sheet at the same scale as the bow.
 * Its origin is at the bottom-right corner, so the sprite's right edge and bottom sit on vLocation
 * and the stern extends left and up from there.
 */
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;

using Android.Net;



namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay

{
    class Boatback: SEngine.GameObject

    {

        public Boatback( Boats.BoatType bpattype)

        {

            DrawRect = Boats.BoatData.GetSternRect(bpattype);



            DrawOrigin.Y = DrawRect.Height;

            DrawOrigin.X = DrawRect.Width ;

            scale = 3 * SEngine.Sengine.ScreenRationReductionMultiplier.Y;



        }

        public void DrawBoatback(SpriteBatch pointspritebatch, Vector2 Offset)

        {

            Draw(pointspritebatch, AssetContainer.BoatSpriteSheet, Offset);

        }

    }
}
