/*
 * Vertical beam made of two one-pixel-tall sprite slices, one wide and one thin, stretched on Y by
 * HeroXPPortraitManager.HeroGap through vscale. The wide part's alpha cycles between 0.8 and 1,
 * and the thin part's between 0.3 and 1, so the beam shimmers. Both parts are drawn at the same
 * Offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy
{
    class CentreBeam : GameObject
    {
        GameObject ThinOne;
        public Vector2 vscale;
        public CentreBeam(float ParentScale)
        {
            this.scale = ParentScale;
            DrawRect = new Rectangle(217, 1, 11, 1);
            SetDrawOriginToCentre();
            // The origin sits at the bottom edge of the one-pixel slice, and the thin slice below
            // does the same, so both stretch from the same base line.
            DrawOrigin.Y = 1;
            ThinOne = new GameObject();
            ThinOne.DrawRect = new Rectangle(229, 1, 7, 1);
            ThinOne.SetDrawOriginToCentre();
            ThinOne.DrawOrigin.Y = 1;
            vscale = new Vector2(ParentScale, HeroXPPortraitManager.HeroGap);
        }
        public void UpdateCentreBeam(float DeltaTime)
        {
            ThinOne.AlphaCycle(0.3f, 1f, 0.6f);
            ThinOne.UpdateColours(DeltaTime);

            AlphaCycle(0.8f, 1f, 0.6f);
            SetAllColours(1f, 1f, 1f);
            UpdateColours(DeltaTime);
        }
        public void DrawCentreBeam(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset,vscale);

            ThinOne.Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset, vscale);
        }
    }
}
