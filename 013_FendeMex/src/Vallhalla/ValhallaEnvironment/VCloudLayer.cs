/*
 * Draws a scrolling cloud band for the Valhalla sky. It is one GameObject placed on the horizon at
 * depth 0.8 that drifts left on each update and is tiled across the view by a
 * WorldOffsetDistanceTileDraw helper.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Vallhalla.ValhallaData;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle;


namespace FendeMex.Vallhalla.ValhallaEnvironment
{
    class VCloudLayer : SEngine.GameObject
    {

        TEXTUREToDrawWith texturetouse;
        Vector2  Position;


        WorldOffsetDistanceTileDraw worldoffsettiledraw;
        public VCloudLayer()
        {

            DrawRect = ValahallaData.GetCloudRectangle();
            SetDrawOriginToCentre();
            // Setting the origin 50 pixels past the bottom edge raises the drawn clouds 50 source
            // pixels above their anchor point.
            DrawOrigin.Y = DrawRect.Height + 50;

           vLocation = new Vector2(0, 0);

            scale = 2;
           SetZDepth(0.8f);
            // Position keeps a copy of this horizon-adjusted location.
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());

            Position = vLocation;

           worldoffsettiledraw = new WorldOffsetDistanceTileDraw();
        }


        public void UpdateVCloudLayer(float DeltaTIme) 
        {
            // Moves 40 world units per second to the left; for example, a DeltaTime of 0.5 lowers
            // X by 20. The tiler is then updated from the new location.
            vLocation.X -= DeltaTIme * 40;
            worldoffsettiledraw.UpdatePositionForWorldOffsetDistanceTileDraw(this, false, false, true, false);
        
        }
        public void DrawVCloudLayer(SpriteBatch pointspritebatch)
        {
            worldoffsettiledraw.DrawPositionForWorldOffsetDistanceTileDraw(pointspritebatch, AssetContainer.UISheetTwo, this, false, false, 1);

        }




    }
}
