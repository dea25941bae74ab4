/*
 * Builds the Valhalla sun and two rings from ValahallaData sprites, places them on a diagonal and
 * draws them with world-offset drawing. There is no per-frame update.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Vallhalla.ValhallaData;


namespace FendeMex.Vallhalla.ValhallaEnvironment
{
    class VSun
    {
        GameObject Sun;
        GameObject Ring0;
        GameObject Ring1;



        public VSun()
        {

            Sun = new GameObject();
            Sun.DrawRect = ValahallaData.GetSunRectangle(0);
            Sun.scale = 2;
            Sun.SetDrawOriginToCentre();



            Ring0 = new GameObject();
            Ring0.DrawRect = ValahallaData.GetSunRectangle(1);
            Ring0.scale = 2;
            Ring0.SetDrawOriginToCentre();


            Ring1 = new GameObject();
            // Both rings use sprite 1, the ring closest to the sun; the far-ring sprite is not
            // used here.
            Ring1.DrawRect = ValahallaData.GetSunRectangle(1);
            Ring1.scale = 2;
            Ring1.SetDrawOriginToCentre();



            Sun.vLocation = new Vector2(-100, -100);

            // Each ring steps (200, 200) from the one before it: the sun sits at (-100, -100),
            // Ring0 at (100, 100) and Ring1 at (300, 300).
            Vector2 distanceFromCentre = new Vector2(200, 200);

            Ring0.vLocation = Sun.vLocation + distanceFromCentre;
            Ring1.vLocation = Ring0.vLocation + distanceFromCentre;





        }


        public void UpdateVSun()
        {

        }


        public void DrawVSun(SpriteBatch pointspritebatch)
        {
            // The sun is drawn first, so the rings overlap it.
            Sun.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
            Ring0.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
            Ring1.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);



        }
    }
}
