using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.WeaponMergeReveal.ForgeEnvironment
{
    class ForgeSky : SEngine.GameObject
    {
        Vector2 vScale;

        public ForgeSky()
        {
            this.DrawRect = new Rectangle(0, 594, 1, 512);

            // Stretches a one-pixel-wide, 512-high strip to cover the whole reference resolution.
            this.vScale = new Vector2(SEngine.Sengine.ReferenceScreenRes.X / this.DrawRect.Width, SEngine.Sengine.ReferenceScreenRes.Y / this.DrawRect.Height);

            this.DrawOrigin.X = 0.5f;
            this.vLocation.X = 512f;
        }

        public void DrawForgeSky(SpriteBatch pointspritebatch)
        {
            // This overload adds the offset to vLocation, so a zero offset draws the strip at
            // vLocation with the computed scale.
            this.Draw(pointspritebatch, AssetContainer.UISheetTwo, Vector2.Zero, vScale);
        }
    }
}
