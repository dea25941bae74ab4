/*
 * A hero-soul stone sprite from the UI sheet, in a small or a large source size, both drawn at
 * triple scale. Its update advances its colour animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;

namespace FendeMex.GenericUI.HeroSouls
{
    class HeroSoulObject : GameObject
    {


        public HeroSoulObject(bool IsSmallStone)
        {
            // The small stone uses a 10x10 source and the large one 18x18. The draw origin is
            // centred after this choice, so it matches the chosen size.
            if (IsSmallStone)
                DrawRect = new Rectangle(957, 646, 10, 10);
            else
                DrawRect = new Rectangle(395, 128, 18, 18);


            SetDrawOriginToCentre();
            scale = 3f;

        }

        public void UpdateHeroSoulObject(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawHeroSoulObject(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
