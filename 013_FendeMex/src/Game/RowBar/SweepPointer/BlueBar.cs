/*
 * Plays an 8-frame sweep animation once, then pauses for a random time before playing it again
 * from frame 0.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.RowBar.SweepPointer
{
    class BlueBar:AnimatedGameObject
    {
        float AnimWaiter;
        public BlueBar()
        {
            SetUpAnimation(new Rectangle(0, 372, 1, 18), 8, false, 0.06f, 0.06f, Game1.Rnd, false, 0);
            SetAnimPause();
            PlayOnlyOnce = true;
            SetDrawOriginToCentre();
            DrawOrigin.X = 1;
            scale = FendeMex.TownMenu.SceneData.PixelScale;
            // Keeps a fixed alpha of 0.4.
            SetAlpha(false, 0, 0.4f, 0.4f);
            // The origin at the bottom, together with vLocation moved down by half the scaled
            // height, keeps the sprite centred while its height scales from the bottom edge.
            DrawOrigin.Y = DrawRect.Height;
            vLocation.Y += scale * DrawRect.Height * 0.5f;
        }
        public void UpdateBlueBar(float DeltaTime)
        {
            bool ReachedTheEnd=false;
            if(AnimWaiter>0)
            {
                AnimWaiter -= DeltaTime;
                if(AnimWaiter<=0)
                {
                   
                    IsAnimating = true;
                    SetUpAnimation(new Rectangle(0, 372, 1, 18), 8, false, 0.06f, 0.06f, Game1.Rnd, false, 0);
                    PlayOnlyOnce = true;
                }
            }
            else
            {
                ReachedTheEnd = UpdateAnimation(DeltaTime);
            }
            if(ReachedTheEnd)
            {
                SetAnimPause();
                Frame = 0;
                SetAnimationDrawRectangle();
            }
        }
        public void SetAnimPause()
        {
           // Next(0, 150) yields 0 to 149, so the pause lasts 0 to 1.49 seconds.
           AnimWaiter= Game1.Rnd.Next(0, 150);
            AnimWaiter *= 0.01f;
        }
        public void drawBlueBar(SpriteBatch pointspritrebatch, float XPosition, Vector2 Position, float ParentAlpha)
        {
            // XPosition is used as the horizontal scale, stretching the 1-pixel-wide frame to that
            // width, and the parent's alpha shrinks the height.
            Draw(pointspritrebatch, AssetContainer.UISheet, Position, new Vector2(XPosition, scale*ParentAlpha));
        }

    }
}
