/*
 * The animated smith figure, set up like the fire sprites but with its own frame timing, and drawn
 * at triple scale from UISheetTwo.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.WeaponMergeReveal.ForgeEnvironment
{
    class vWeaponSmith : SEngine.AnimatedGameObject
    {
        public vWeaponSmith()
        {
            this.scale      = 3f;
            this.DrawRect   = ForgeData.ForgeData.GetWeaponSmithRectangle();
            this.SetDrawOriginToCentre();
            // The anchor sits 31 source pixels below the frame's bottom edge, which raises the
            // smith above vLocation.
            this.DrawOrigin.Y = this.DrawRect.Height + 31;

            base.SetUpAnimation(this.DrawRect, 4, true, 0.05f, 0.3f, Game1.Rnd, false, 0);

            this.vLocation = new Vector2(0f, 0f) ;
        }

        public void UpdatevWeaponSmith(float DeltaTime)
        {
            this.UpdateAnimation(DeltaTime);
        }

        public void DrawvWeaponSmith(SpriteBatch pointspritebatch)
        {
            this.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, this.vLocation, this.scale, 0f);
        }
    }
}
