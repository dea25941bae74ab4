/*
 * Picks the frame sprite behind a map icon from its lock and checkpoint state and draws it from
 * UISheet, with an extra enlarged, faint pass for a guardian reveal.
 */
namespace FendeMex.TownMenu.MapViewer.Icons
{
    class IconFrame : SEngine.GameObject
    {
        internal static Microsoft.Xna.Framework.Rectangle IconFrameBaseRect = new Microsoft.Xna.Framework.Rectangle(385, 173, 29, 29);

        bool IsCheckPoint;
        /// <summary>
        /// Unlocked frames start at X 385 and locked ones at 415. Checkpoints move to row 142, at X
        /// 593 when unlocked or 623 when locked. A broken chain greys only unlocked frames.
        /// </summary>
        public IconFrame(bool locked, bool ChainIsBroken, bool IsACheckPint)
        {
            IsCheckPoint = IsACheckPint;
            DrawRect = IconFrameBaseRect;
            if (locked)
            {
                DrawRect.X = 415;
            }
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            if (IsACheckPint)
            {
                if (!locked)
                {
                    DrawRect.X = 593;
                    DrawRect.Y = 142;
                }
                else
                {
                    DrawRect.X = 623;
                    DrawRect.Y = 142;
                }
            }
            if (ChainIsBroken == true)
            {
                if (!locked)
                {
                    SetAllColours(0.5f, 0.5f, 0.5f);
                }
            }
        }

        /// <summary>
        /// Reapplies the locked sprite, or the locked checkpoint sprite; colour is left as it is.
        /// </summary>
        public void SetLocked()
        {
            DrawRect = IconFrameBaseRect;
            DrawRect.X = 415;
            if (IsCheckPoint)
            {
                DrawRect.X = 623;
                DrawRect.Y = 142;
            }
        }

        public void UpdateIconFrame()
        {
        }

        public void DrawIconFrame(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch,Microsoft.Xna.Framework.Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }

        /// <summary>
        /// Draws once at 0.4 alpha and 1.1 times scale, then restores both, so the normal
        /// DrawIconFrame pass that follows is unaffected.
        /// </summary>
        public void SpecialDrawIconFrameForGuardianReveal(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            float a1 = fAlpha;
            float a2 = scale;

            fAlpha = 0.4f;
            scale = scale * 1.1f;
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            scale = a2;
            fAlpha = a1;
        }

    }
}
