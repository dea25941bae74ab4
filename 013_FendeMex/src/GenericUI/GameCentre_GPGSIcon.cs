/*
 * Holds one fixed 32 by 32 UI-sheet region at scale 3 with a centred origin and draws it through
 * the base Draw at the caller's offset.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.GenericUI
{
    class GameCentre_GPGSIcon : GameObject
    {
        public GameCentre_GPGSIcon()
        {
            DrawRect = new Rectangle(616, 107, 32, 32);
            SetDrawOriginToCentre();
            scale = 3;
        }
        public void DrawGameCentre_GPGSIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
