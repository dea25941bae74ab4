/*
 * A one-shot splash animation tied to a bucket and drawn at the bucket's location once StartSplash
 * has run. Its frame count, sheet and source rectangle depend on the event flags. Its update also
 * drives the bucket's alpha: after a 0.4 delay for Songkran, or on the first tick for the other
 * events, the bucket gets a SetAlpha call, and CNY, CNY two and Valentines also set its alpha to 0
 * at once. When UpdateAnimation reports true, the splash changes its own alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;

namespace FendeMex.TownMenu.World.IdleGame.SongkranBuckets
{
    class SplashFromBucket: AnimatedGameObject
    {
        bool IsSplashing;
        float FadeOutBucketTimer;

        Texture2D DrawWithThis;

        public SplashFromBucket()
        {
            IsSplashing = false;
            // Kept only by the final else branch, which draws from the cutscene sheet.
            DrawRect = new Rectangle(0, 578, 35, 85);

            int Frames;
            // Valentines wins over a CNY flag when both are set, because of the negated test here.
            if ((GameFlags.IsCNY || GameFlags.IsCNYTwo) && !GameFlags.IsValentines)
            {
                Frames = 9;
                DrawRect = new Rectangle(232, 992, 18, 32);
                DrawWithThis = AssetContainer.SpriteSheet;
            }
            else if (GameFlags.IsEaster)
            {
                Frames = 9;
                DrawRect = new Rectangle(232, 992, 18, 32);
                DrawWithThis = AssetContainer.SpriteSheet;
            }
            else if (GameFlags.IsValentines)
            {
                Frames = 8;
                DrawRect = new Rectangle(777, 982, 30, 42);
                DrawWithThis = AssetContainer.SpriteSheet;
            }
            else
            {
                Frames = 6;
                DrawWithThis = AssetContainer.vikingCutscene;
            }

            SetUpAnimation(DrawRect, Frames, false, .09f, .09f, Game1.Rnd, false, 0);
            PlayOnlyOnce = true;
            scale = SceneData.PixelScale;

           

            SetDrawOriginToCentre();
            // X stays centred while Y moves to the bottom edge, so the splash stands on the bucket
            // location; Songkran shifts X by 4 more.
            DrawOrigin.Y = DrawRect.Height;

            if (GameFlags.IsSongkran)
            {
                DrawOrigin.X += 4;
            }
 
        }

        public void StartSplash()
        {
            // Repeat calls do nothing, so the 0.4 delay is set only once.
            if (!IsSplashing)
            {
                IsSplashing = true;
                FadeOutBucketTimer = .4f;
            }
        }
        public void UpdateSplashFromBucket(float DeltaTime, GameObject Bucket)
        {
            if (FadeOutBucketTimer > 0)
            {
                FadeOutBucketTimer -= DeltaTime;
                // For these events the delay is skipped by forcing the timer negative on the first
                // tick.
                if (GameFlags.IsCNY || GameFlags.IsValentines || GameFlags.IsEaster || GameFlags.IsCNYTwo)
                {
                    FadeOutBucketTimer = -1;
                }
                
                if (FadeOutBucketTimer <= 0)
                {
                    // Runs once, on the tick the timer drops to 0 or below, because the outer
                    // check then fails on later ticks.
                    Bucket.SetAlpha(true, .3f, 1, 0);
                    
                    if (GameFlags.IsCNY || GameFlags.IsValentines || GameFlags.IsCNYTwo )
                    {
                        Bucket.SetAlpha(0);
                    }
                }
            }
            
             

            UpdateColours(DeltaTime);

            // UpdateColours has already run this frame, so an alpha change set here advances from
            // the next update.
            if (UpdateAnimation(DeltaTime))
            {
                if (fTargetAlpha != 0)
                {
                    SetAlpha(true, .2f, 1, 0);
                }
            }
        }
      
        public void DrawSplashFromBucket(SpriteBatch pointspritebatch, Vector2 BucketLocation)
        {           
            // Nothing draws before StartSplash; the position comes from the bucket each frame, not
            // from this object's vLocation.
            if (IsSplashing)
            {
                WorldOffsetDraw(pointspritebatch, DrawWithThis, BucketLocation, scale,Rotation);
            }
        }
    }
}
