/*
 * Shows the alchemist as a static sprite from the people sheet at double scale, drawn at an offset
 * supplied by the owning button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.GenericUI.AlchemistTopUp
{
    class AlchemistGuy : GameObject
    {

        public AlchemistGuy(bool ButtonCanBePressed)
        {
            DrawRect = new Rectangle(731, 73, 31, 31);
            scale = 2f;
            SetDrawOriginToCentre();
            // Moving the origin up by 6 source pixels draws the sprite lower than its location.
            DrawOrigin.Y -= 6 ;

            bool BlockMovementLeft = false;

            if (!BlockMovementLeft)
            {

                // BlockMovementLeft is set to false just above, so this shift runs for every
                // instance and moves the sprite 40 pixels left.
                vLocation.X -= 40;
            }

        }

        public void UpdateAlchemistGuy(float DeltaTime)
        {


        }

        public void DrawAlchemistGuy(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.PeopleSheet, Offset);
        }


    }
}
