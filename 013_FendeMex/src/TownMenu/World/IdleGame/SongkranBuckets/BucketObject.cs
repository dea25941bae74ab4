/*
 * A tappable idle-game object whose sprite depends on the event flags, checked in the order
 * Songkran, Valentines, Easter, with the CNY look as the fallback. It spawns at a random screen
 * position on the ground line. On its first hit it starts a splash, consumes the tap, plays an
 * event sound and credits the player through AddTap. After that it ignores input and only advances
 * its splash, which also fades the bucket.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.Audio;
using FendeMex.TownMenu.World.FrontTreeLayer;

namespace FendeMex.TownMenu.World.IdleGame.SongkranBuckets
{
    class BucketObject : GameObject
    {
        Vector2 Offset;
        bool HasBeenTapped;

        SplashFromBucket splashfrombucket;
        public BucketObject()
        {
            // Every branch of the event setup below overwrites this before Offset is computed from
            // the height.
            DrawRect = Game1.WHitePixelRect;
            scale = 3;



            if (GameFlags.IsSongkran)
            {
                SetUpForSongkran();
            }
            else if (GameFlags.IsValentines)
            {
                SetUpForValentines();
            }
            else if (GameFlags.IsEaster)
            {
                SetUpForEaster();
            }
            else
            {
                SetUpForCNY();
            }


            vLocation = ObjectSpawner.GetObjectPosition();
            HasBeenTapped = false;

            SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);

            // Offset lifts the hit point by half the scaled height: a 13-pixel Songkran sprite at
            // scale 3 gives (0, -19.5), the sprite's middle above its bottom-centre origin.
            Offset = new Vector2(0, DrawRect.Height / 2f * -scale);

            splashfrombucket = new SplashFromBucket();

            // Y is forced to 0 after spawning, discarding the screen origin's Y.
            vLocation.Y = 0;
        }

        void SetUpForSongkran()
        {
            // Next(0, 5) gives 0 to 4; cases 0 to 3 step down the sheet 14 pixels each, and 4
            // takes the neighbouring column at X 230.
            int i = Game1.Rnd.Next(0, 5);
            switch (i)
            {
                case 0:
                    {
                        DrawRect = new Rectangle(213, 962, 16, 13);
                        break;
                    }
                case 1:
                    {
                        DrawRect = new Rectangle(213, 976, 16, 13);
                        break;
                    }
                case 2:
                    {
                        DrawRect = new Rectangle(213, 990, 16, 13);
                        break;
                    }
                case 3:
                    {
                        DrawRect = new Rectangle(213, 1004, 16, 13);
                        break;
                    }
                default:
                    {
                        DrawRect = new Rectangle(230, 990, 16, 13);
                        break;
                    }
            }

            
        }

        void SetUpForValentines()
        {
            DrawRect = new Rectangle(777, 982, 30, 42);
        }
        void SetUpForEaster()
        {
            DrawRect = new Rectangle(213, 992, 18, 32);
        }
        void SetUpForCNY()
        {
            DrawRect = new Rectangle(213, 992, 18, 32);
        }

        /// <summary>
        /// A hit bucket moves the first tap to (-10000, -10000), so buckets later in the same list
        /// pass fail the positive-X test and one tap claims at most one bucket.
        /// </summary>
        public void UpdateBucketObject(float DeltaTime, Player player, ref bool SomethingWasTapped)
        {
            Vector2 ScreenLocation = RenderMath.TranslateWorldSpaceToScreenSpace (vLocation);

            UpdateColours(DeltaTime);
            if (!HasBeenTapped)
            {
                if (!SomethingWasTapped)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0f )
                    {


                        // The test point is the screen location shifted by Offset, with Offset and
                        // scale both multiplied by the world zoom in WorldOriginandScale.Z, and
                        // the raw source size as width and height.
                        bool Hitbucket = MathStuff.CheckPointCollision(true, ScreenLocation + Offset*Sengine.WorldOriginandScale.Z, scale*Sengine.WorldOriginandScale.Z,
                            DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);
                        // Hits while a shortcut shop is open are ignored, and the tap is left in
                        // place.
                        if (!ShortCuts.ShortCutmanager.IsInShop)
                        {
                            if (Hitbucket)
                            {
                                splashfrombucket.StartSplash();
                                HasBeenTapped = true;
                                player.player.touchinput.CancelNextTapRelease = true;
                                player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-10000, -10000);
                                // CNY, CNY two, Valentines and Easter play the hit sound; any
                                // other case, Songkran included, plays the quiet splash.
                                if (GameFlags.IsCNY || GameFlags.IsValentines || GameFlags.IsEaster || GameFlags.IsCNYTwo)
                                {
                                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.BarricadeHit);
                                }
                                else
                                {
                                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.BigSplashAtDaldaniaQuiet);
                                }



                                player.idlegamestate.AddTap(player);
                            }

                        }
                    }
                }
            }
            else
            {
                // Once tapped, the bucket never tests input again; the splash gets this bucket so
                // it can change its alpha.
                splashfrombucket.UpdateSplashFromBucket(DeltaTime, this);
            }

        }

        public void DrawBucketObject(SpriteBatch pointspritebatch)
        {
            // Nothing draws while a shortcut shop is open, matching the tap guard in update.
            if (!ShortCuts . ShortCutmanager . IsInShop )
            {
                WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet);

                splashfrombucket.DrawSplashFromBucket(pointspritebatch, vLocation);
            }
        }
    }
}
