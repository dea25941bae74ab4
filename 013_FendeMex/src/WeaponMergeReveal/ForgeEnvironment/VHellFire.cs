/*
 * A looping animated fire sprite drawn at triple scale; MergeWorldManager makes several of these
 * and spaces them by setting vLocation.X after construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.TownMenu;

using FendeMex.WeaponMergeReveal.ForgeData;

namespace FendeMex.WeaponMergeReveal.ForgeEnvironment
{
    class vHellFire : SEngine.AnimatedGameObject
    {
        public vHellFire()
        {
            this.scale      = 3f;
            this.DrawRect   = ForgeData.ForgeData.GetFireRectangle();
            this.SetDrawOriginToCentre();
            // The anchor sits 7 source pixels below the frame's bottom edge, which lifts the flame
            // above its location instead of resting it there.
            this.DrawOrigin.Y = this.DrawRect.Height + 7;

            base.SetUpAnimation(this.DrawRect, 4, true, 0.15f, 0.2f, Game1.Rnd, false, 0);

            this.vLocation = new Vector2(0f, 0f) ;
        }

        public void UpdatevHellFire(float DeltaTime)
        {
            this.UpdateAnimation(DeltaTime);
        }

        public void DrawvHellFire(SpriteBatch pointspritebatch)
        {
            this.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.vLocation, this.scale, 0f);
        }
    }
}
