/*
 * A single rising glint drawn as a stretched white pixel. It loops through four stages: wait while
 * inactive, respawn at the icon's bottom edge, fade in while rising, then fade out and go inactive
 * again with a random delay. The parent icon's scale and width decide the spawn span and glint
 * size. SetScale must therefore run before SetUpNew, which the constructor does.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace FendeMex.GenericUI
{
    class HackSilverSparkle : GameObject
    {
        Vector2 VScale;
        float DeathTimer;
        float Speed;
        bool FadingIn;
        /// <summary>
        /// Spawn span in drawn units, equal to parent scale × parent width. For example, 3 × 12 =
        /// 36.
        /// </summary>
        float FullSpawnWith;

        public HackSilverSparkle(float ParentScale, int ParentWidth)
        {
            SetScale(ParentScale, ParentWidth);
            DrawRect = Game1.WHitePixelRect;
            DeathTimer = 0;

            // Origin at the bottom centre of the pixel, so the vertical stretch grows upward from
            // vLocation.
            DrawOrigin.Y = 1;
            DrawOrigin.X = 0.5f;

            SetUpNew();
            // Spreads starting heights by 0 to 14 units, so the first sparkles do not all start on
            // one line.
            vLocation.Y -= Game1.Rnd.Next(0, 15);
            // About half the sparkles start hidden with a delay of 0.3 to 0.897 seconds. This
            // keeps the group from pulsing together.
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                bActive = false;
                bActive = false;
                DeathTimer = Game1.Rnd.Next(100, 300);
                DeathTimer *= 0.003f;
            }
        }

        public void SetScale(float ParentScale, int ParentWidth)
        {
            scale = ParentScale;
            FullSpawnWith = ParentScale * ParentWidth;

        }
        /// <summary>
        /// Counts the delay down while inactive. While active, it moves up, advances the alpha fade
        /// and switches stages. Reaching full alpha starts a fade-out whose setting is R × 0.006
        /// (0.6 to about 2.39). Reaching alpha 0 goes inactive with a new random delay.
        /// </summary>
        public void UpdateHackSilverSparkle(float DeltaTime)
        {
            if (bActive == false)
            {
                DeathTimer -= DeltaTime;
                if (DeathTimer <= 0)
                {
                    SetUpNew();
                }
            }
            else
            {
                vLocation.Y -= Speed * DeltaTime;
                this.UpdateColours(DeltaTime);
                if (FadingIn == true && fAlpha == 1)
                {
                    FadingIn = false;
                    float R = Game1.Rnd.Next(100, 400);
                    SetAlpha(false, (R * 0.006f), 1, 0);
                }
                else
                {
                    if (fAlpha == 0)
                    {
                        bActive = false;
                        DeathTimer = Game1.Rnd.Next(100, 300);
                        DeathTimer *= 0.003f;
                    }
                }


            }
        }

        /// <summary>
        /// Speed is 15.0 to 29.9 units per second. X is random in [−span/2, span/2), and Y starts
        /// at span/2, the icon's bottom edge when the icon is centre-anchored. For a span of 36, X
        /// runs from −18 to 17 and Y is 18.
        /// </summary>
        void SetUpNew()
        {
            bActive = true;
            Speed = Game1.Rnd.Next(150, 300);
            Speed *= 0.1f;
            FadingIn = true;
            SetAlpha(true, 0.1f, 0.0f, 1f);
            vLocation.X = Game1.Rnd.Next(0, (int)FullSpawnWith) - FullSpawnWith / 2;
            vLocation.Y = FullSpawnWith / 2;

            // Width factor 0.5 to 0.99 and height factor 2 to 3.99, both times the current scale.
            // The glint is therefore a thin vertical streak.
            VScale = new Vector2(Game1.Rnd.Next(50, 100), Game1.Rnd.Next(200, 400));
            VScale *= 0.01f;
            VScale *= scale;
        }

        public void DrawHackSilverSparkle(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (bActive == true)
            {
                Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale);
            }
        }
    }
}
