/*
 * Draws the square frame behind a special-attack button. SetActive switches between two sheet
 * regions for the ready and not-ready looks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LandBattles.SpecialAttack.SpecialButton
{
    class ButtonRendererFrame : GameObject
    {

        public ButtonRendererFrame()
        {
            scale = 1.5f;
            // Setting a DrawRect here comes before the origin is centred, so the frame starts in
            // the not-ready look.
            SetActive(false);
            this.SetDrawOriginToCentre();
        }

        public void SetActive(bool IsActive)
        {
            if (IsActive)
            {
                DrawRect = new Rectangle(568, 260, 59, 59);
            }
            else
            {
                DrawRect = new Rectangle(628, 260, 59, 59);
            }
        }

        public void DrawButtonRendererFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
        }


    }
}
