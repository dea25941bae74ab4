/*
 * The forge ground strip, drawn at triple scale and holding no per-frame state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

using FendeMex.TownMenu;

using FendeMex.WeaponMergeReveal.ForgeData;

namespace FendeMex.WeaponMergeReveal.ForgeEnvironment
{
    class vForgeFloor : SEngine.GameObject
    {
        public vForgeFloor()
        {
            this.scale = 3f;
            this.DrawRect = ForgeData.ForgeData.GetGroundRectangle();

            this.SetDrawOriginToCentre();
            // Subtracting SceneData.FloorHeight moves the anchor up from the bottom edge, so that
            // many source rows of the strip lie below vLocation.
            this.DrawOrigin.Y = this.DrawRect.Height - SceneData.FloorHeight;
        }

        public void UpdatevFloor()
        {

        }

        public void DrawvForgeFloor(SpriteBatch pointspritebatch)
        {
            this.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.vLocation, this.scale, 0f);
        }
    }
}
