/*
 * Places a still boatyard house sprite at world X 2400 in the front-tree depth band and draws it
 * with the inherited distance draw; its update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class BoatyardHouse : GameObject
    {
        internal static Rectangle BoatHouseRect = new Rectangle(666, 261, 95, 59);

        /// <summary>
        /// Both statics are written by the constructor, so they hold values only once an instance
        /// exists, and the most recently built instance's values win.
        /// </summary>
        internal static Vector2 BoatHouseLocation;
        internal static Vector2 LocationOfBoatYard;

        public BoatyardHouse()
        {
            DrawRect = BoatHouseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = 2400;
            BoatHouseLocation = vLocation;
            DrawOrigin.Y = DrawRect.Height;
            SetZDepth(SceneData.ZDepthOfFrontTrees);

            // Captured before the horizon adjustment below rewrites vLocation, and offset by minus
            // one scaled frame height in Y from the base point.
            LocationOfBoatYard = vLocation + new Vector2(0, scale * -(DrawRect.Height));
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, this.GetZDepth());
        }

        public void UpdateBoatyardHouse(float DeltaTime)
        {
        }

        public void DrawBoatyardHouse(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet,false, false, false, false, 1f, 0f, 0f);
        }
    }
}
