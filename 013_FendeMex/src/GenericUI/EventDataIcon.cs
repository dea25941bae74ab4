/*
 * Draws one fixed 32 by 32 region of the UI sheet at scale 3 around its centre. DrawEventDataIcon
 * passes the caller's offset to the base Draw.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.GenericUI
{
    class EventDataIcon : GameObject
    {
        public EventDataIcon(bool IsBig = false)
        {
            DrawRect = new Rectangle(0, 551, 32, 32);
            scale = 3;
            SetDrawOriginToCentre();              
        }
        public void DrawEventDataIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);           
        }
    }
}
