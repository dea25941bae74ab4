/*
 * Draws a rune sprite plus an overlay that shares its scale, origin and position, both from
 * UISheetThree; only the overlay's alpha cycles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;


namespace FendeMex.BeachBattle.NotACheckpoint
{
    class NotAcheckpointRune : GameObject
    {
        GameObject Cycler;

        public NotAcheckpointRune()
        {
            DrawRect = new Rectangle(650, 68, 45, 50);
            scale = 3f;
            SetDrawOriginToCentre();
            // Overrides the centred origin; y becomes 48 of the 50-pixel source height.
            DrawOrigin = new Vector2(0.5f, DrawRect.Height - 2);
            vLocation.X = 250f;

            //make cycler
            Cycler = new GameObject();
            Cycler.DrawRect = new Rectangle(604, 68, 45, 50);
            Cycler.scale = scale;
            Cycler.DrawOrigin = DrawOrigin;
            // Vector2 is a struct, so this is a copy and the overlay would not follow later moves
            // of the rune.
            Cycler.vLocation = vLocation;
        }


        public void UpdateNotAcheckpointRune(float DeltaTime)
        {
            Cycler.AlphaCycle(1f, 1f, 0.5f);
            Cycler.UpdateColours(DeltaTime);
        }


        public void DrawNotAcheckpointRune(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetThree);
            Cycler.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetThree);
        }
    }
}
