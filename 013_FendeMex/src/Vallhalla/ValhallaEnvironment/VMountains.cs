/*
 * Builds four mountain silhouettes from ValahallaData rectangles and draws them back to front
 * using depth-based offset drawing. All four are scaled by 2 and have their origin at or below the
 * bottom edge, so their location marks the foot of the mountain. Each is placed on the horizon for
 * its depth: 0.7 for both far layers, 0.6 for the middle and 0.4 for the front. UpdateVMountains
 * computes nothing, so no per-frame motion comes from the update path.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Vallhalla.ValhallaData;


namespace FendeMex.Vallhalla.ValhallaEnvironment
{
    class VMountains
    {
        GameObject MountainBack;
        GameObject MountainBack2;
        GameObject MountainMiddle;
        GameObject MountainFront;


        public VMountains()
        {

            MountainBack = new GameObject();
            MountainBack.DrawRect = ValahallaData.GetMountainFurthestRectangle();
            MountainBack.scale = 2;
            MountainBack.SetDrawOriginToCentre();
            // The far pieces' origins sit 40 and 43 pixels below their bottom edges. This raises
            // them above the line where the middle and front pieces rest.
            MountainBack.DrawOrigin.Y = MountainBack.DrawRect.Height + 40;

            MountainBack2 = new GameObject();
            MountainBack2.DrawRect = ValahallaData.GetMountainFurthestRectangle2();
            MountainBack2.scale = 2;
            MountainBack2.SetDrawOriginToCentre();
            MountainBack2.DrawOrigin.Y = MountainBack2.DrawRect.Height + 43;


            MountainMiddle = new GameObject();
            MountainMiddle.DrawRect = ValahallaData.GetMountainMiddleRectangle();
            MountainMiddle.scale =2;
            MountainMiddle.SetDrawOriginToCentre();
            MountainMiddle.DrawOrigin.Y = MountainMiddle.DrawRect.Height;

            MountainFront = new GameObject();
            MountainFront.DrawRect = ValahallaData.GetMountainFrontRectangle();
            MountainFront.scale = 2;
            MountainFront.SetDrawOriginToCentre();
            MountainFront.DrawOrigin.Y = MountainFront.DrawRect.Height;

            MountainBack.vLocation = new Vector2(0,0);
            MountainBack.SetZDepth(0.7f);


            MountainBack2.vLocation = new Vector2(0, 0);
            MountainBack2.SetZDepth(0.7f);

            MountainMiddle.vLocation = new Vector2(0,0);
            MountainMiddle.SetZDepth(0.6f);

            MountainFront.vLocation = new Vector2(0,0);
            MountainFront.SetZDepth(0.4f);



            // Each location was reset to zero above and is then passed in here with its own depth,
            // so each layer is placed relative to the horizon for that depth.
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref MountainBack.vLocation, MountainBack.GetZDepth());
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref MountainBack2.vLocation, MountainBack2.GetZDepth());
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref MountainMiddle.vLocation, MountainMiddle.GetZDepth());
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref MountainFront.vLocation, MountainFront.GetZDepth());



        }


        public void UpdateVMountains() 
        {

        }


        public void DrawVMountains(SpriteBatch pointspritebatch)
        {

            // Layers are drawn furthest first, so nearer mountains cover farther ones.
            MountainBack.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.UISheetTwo, false, false, false, true, 1, 0, 0);

            // Each X is assigned after the previous layer's draw call. So the two back layers are
            // drawn at the X set by the constructor on the first frame, and at -150 and 420 from
            // the next frame on. The front layer's X is set before its own draw.
            MountainBack.vLocation.X = -150;
            MountainBack2.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.UISheetTwo, false, false, false, true, 1, 0, 0);

            MountainBack2.vLocation.X = 420;
            MountainMiddle.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.UISheetTwo, false, false, false, true, 1, 0, 0);
           MountainFront.vLocation.X = 55;
            MountainFront.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.UISheetTwo, false, false, false, true, 1, 0, 0);
        }

    }
}
