/*
 * Draws the siege tower's interior floor strip as two copies side by side from UISheetThree,
 * anchored at the right edge of the sprite and placed at the tower's floor height.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.SalesMan
{
    class SiegeTowerInteriorFloor : SEngine.GameObject
    {
        public SiegeTowerInteriorFloor() : base()
        {
            this.DrawRect = new Rectangle(2, 375, 184, 13);
            this.scale = 3;
            // Origin at the right edge (x 184) and one pixel down, so vLocation marks the strip's
            // right end.
            this.DrawOrigin = new Vector2(DrawRect.Width, 1);
            
            // X is MaxLerpOn minus 6 and Y is SiegeTowerCharacter.SirgeTowerFloorHeight, so the
            // floor lines up with where the characters stand.
            this.vLocation = new Vector2(SiregeTowerOverlayFrame.MaxLerpOn- 6, SiegeTowerCharacter.SirgeTowerFloorHeight);
        }

        public void UpdateSiegeTowerInteriorFloor(float DeltaTime) 
        {
        }

        public void DrawSiegeTowerInteriorFloor(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Reset on every draw because the line after the first draw doubles it; without the
            // reset the origin would keep growing each frame.
            DrawOrigin.X = DrawRect.Width;
            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
            // An origin of 368, two sprite widths, shifts the second copy one strip width further
            // left, so the two join end to end.
            DrawOrigin.X *= 2;
            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
        }
    }
}
