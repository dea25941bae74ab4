/*
 * A five-frame, non-looping splash animation drawn from SpriteSheet2. It can be drawn once for a
 * chest drop, or tiled along the length of a newly dropped boat. UpdateBoatDropSplash advances the
 * frames. On the last frame it stops animating, marks the animation finished and, when a parent
 * ThrowBoatController was given, clears that parent's canDrawSplash flag. DrawBoatDropSplash sets
 * IsAnimating on every call, so drawing is what keeps the animation running.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using FendeMex.Boats;
namespace FendeMex.TownMenu.NewBoatReveal
{
    class BoatDropSplash : SEngine.AnimatedGameObject
    {
        private ThrowBoatController m_ParentRef;
        public BoatDropSplash(ThrowBoatController _ParentRef)
        {
            m_ParentRef = _ParentRef;

            // Each frame of the source is 143 by 86. The width of 143 is also the step used when
            // the splash is repeated along a boat.
            DrawRect = new Rectangle(1 * 143 + 36, 826, 143, 86);
            scale = SceneData.PixelScale;
            SetUpAnimation(DrawRect, 5, false, .1f, .15f, Game1.Rnd, false);
            IsAnimating = false;

        }

        /// <summary>
        /// Parentless variant. When its animation ends, only its own flags change.
        /// </summary>
        public BoatDropSplash()
        {
            m_ParentRef = null;

            DrawRect = new Rectangle(1 * 143 + 36, 826, 143, 86);
            scale = SceneData.PixelScale;
            SetUpAnimation(DrawRect, 5, false, .1f, .15f, Game1.Rnd, false);
            IsAnimating = false;
        }

        public void UpdateBoatDropSplash(float DeltaTime)
        {
            UpdateAnimation(DeltaTime);

            // The last frame index is GetMaxFrames() - 1. Reaching it ends the animation instead
            // of letting it wrap.
            if (Frame == GetMaxFrames() - 1)
            {
                IsAnimating = false;
                AnimationFinished = true;
                if (m_ParentRef != null) m_ParentRef.canDrawSplash = false;
            }
        }
        public void DrawChestDropSplash(SpriteBatch pointspritebatch, Vector2 SplashLoc)
        {
            // The chest splash is drawn 200 left of and 250 above the given location.
            SplashLoc.Y -= 250;
            SplashLoc.X -= 200;
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, SplashLoc, SceneData.PixelScale, 0);
        }

        public void DrawBoatDropSplash(SpriteBatch pointspritebatch, Vector2 SplashLoc, FendeMex.Boats.Boat Newboat)
        {


            IsAnimating = true;
            SplashLoc.Y -= 250;
            // Tiling starts left of SplashLoc by the boat's full length plus 40, then steps right
            // by one frame width per copy.
            SplashLoc.X -= Newboat.FullBoatLength + 40;



            // For a boat 500 long, 500 / 143 = 3, which is reduced to 2 copies drawn at X - 540
            // and X - 397. A boat shorter than 286 gives 0 or 1, so the else branch draws a single
            // splash a further 35 to the left.
            int splashrepeats = (int)(Newboat.FullBoatLength / 143);
            if(splashrepeats>1)
            {
                splashrepeats--;
                for (int i = 0; i < splashrepeats; i++)
                {
                    WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, SplashLoc, SceneData.PixelScale, 0);
                    SplashLoc.X += 143;
                }
            }
            else
            {
                SplashLoc.X -= 35;
                WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, SplashLoc, SceneData.PixelScale, 0);
            }
        }
    }
}
