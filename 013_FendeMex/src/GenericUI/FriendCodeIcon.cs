/*
 * Shows one fixed 32 by 32 region of the UI sheet at scale 3 with a centred origin, drawn through
 * the base Draw with the caller's offset.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.GenericUI
{
    class FriendCodeIcon : GameObject
    {
        public FriendCodeIcon(bool IsBig = false)
        {
            DrawRect = new Rectangle(351, 434, 32, 32);
              scale = 3;
            SetDrawOriginToCentre();
        }
        public void DrawFriendCodeIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
           
        }
    }
}
