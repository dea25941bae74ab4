/*
 * Draws the ammo pickup icon. SetUp shows it at full alpha, and after 0.2 seconds Update starts
 * its fade to zero. While it fades, drawing scales it up: alpha 0.5 gives 1.75 times PixelScale
 * and alpha 0 gives 2.5 times.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using FendeMex.TownMenu;

namespace FendeMex.Game.AttackButton
{
    internal class NewAmmoIcon : GameObject
    {
        private float Timer;

        public NewAmmoIcon()
        {
            scale = SceneData.PixelScale;
            DrawRect = new Rectangle(234, 288, 17, 16);
            SetDrawOriginToCentre();
        }

        public void SetUpNewAmmoIcon(Vector2 Position)
        {
            vLocation = Position;
            SetAlpha(false, 0, 1.0f, 1.0f);
            Timer = 0.2f;
        }

        public void UpdateNewAmmoIcon(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            if (Timer > 0)
            {
                Timer -= DeltaTime;
                if (Timer <= 0)
                {
                    SetAlpha(true, 0.3f, 1.0f, 0);
                }
            }
        }

        public void DrawNewAmmoIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            scale = SceneData.PixelScale + (SceneData.PixelScale * ((1 - fAlpha) * 1.5f));
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
