/*
 * Gold-tinted glow sprite from UISheet whose alpha is cycled on each update.
 */
namespace FendeMex.TownMenu.MapViewer.Icons
{
    class IconGlow : SEngine.GameObject
    {
        public IconGlow()
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(613, 177, 25, 25);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            SetAllColours(GenericUI.ColourData.BrightGoldTextColour.X,
                GenericUI.ColourData.BrightGoldTextColour.Y,
                GenericUI.ColourData.BrightGoldTextColour.Z);
        }

        /// <summary>
        /// AlphaCycle sets the cycle and UpdateColours advances it by DeltaTime; both run on each
        /// update.
        /// </summary>
        public void UpdateUpdatIconGlow(float DeltaTime)
        {
            AlphaCycle(0.5f, 0.9f, 0.4f);
            UpdateColours(DeltaTime);
        }

        public void DrawIconGlow(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
