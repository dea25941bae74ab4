/*
 * Draws a 32-pixel sprite from the main UI sheet at three times size, with a centred origin, at
 * whatever offset the caller passes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.GenericUI
{
    class ViewFriendsIcon : GameObject
    {
        public ViewFriendsIcon()
        {
            DrawRect = new Rectangle(563,101,32,32);
            scale = 3f;
            SetDrawOriginToCentre();
        }

        public void DrawViewFriendsIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }

    }
}
