/*
 * Animates a route icon that cycles through eight small sprites. A spinning sprite sits behind the
 * icon and rotates every frame. Each sprite appears through SetIcon, holds for 1.5 seconds, and
 * then fades out. Once the alpha and its target both reach 0, the next sprite is picked. The
 * spinner copies the icon's alpha, so the two fade together. Both are drawn at the caller's offset
 * plus a fixed ExtraOffset.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.TownMenu.RoutePicker
{
    class Mercenary_RoutIconDetail : GameObject
    {
        float DeltaTime;
        GameObject SpinningThing;
        /// <summary>
        /// Counter is the index (0 to 7) of the sprite shown. MaxCounter is how many sprites are in
        /// the cycle.
        /// </summary>
        int Counter;
        int MaxCounter;
        /// <summary>
        /// Seconds since the current sprite was set. SetIcon resets it.
        /// </summary>
        float Timer;
        /// <summary>
        /// A fixed pixel shift added to the caller's offset for both the spinner and the icon.
        /// </summary>
        Vector2 ExtraOffset;

        Texture2D TexturetoDraw;
        float SpinSpeed;
        public Mercenary_RoutIconDetail()
        {
            ExtraOffset = new Vector2(124,-10);
            MaxCounter = 8;
            // Next's upper bound is exclusive, so the start is 0 to 7. SetIcon advances it by one
            // before the first sprite is picked.
            Counter = Game1.Rnd.Next(0, MaxCounter);
  
            scale = 3f;
            SetIcon();
            SpinningThing = new GameObject();
            // The origin is set to the centre so the spinner rotates about its middle.
            SpinningThing.DrawRect = new Rectangle(535, 0, 64, 64);
            SpinningThing.SetDrawOriginToCentre();
            SpinningThing.scale = 1f;
            SpinSpeed = 1f;

        }

        private void SetIcon()
        {
            // The index advances and then wraps. For example, Counter 7 becomes 8, which equals
            // MaxCounter, so it becomes 0.
            Counter += 1;

            if (Counter == MaxCounter)
            {
                Counter = 0;
            }

            // Scale is reset here because cases 4 to 7 lower it to 2 for the larger sprites.
            scale = 3f;
            
            switch (Counter)
            {
                case 0:
                    DrawRect = new Rectangle(745, 321, 16, 16);
                    TexturetoDraw = AssetContainer.SpriteSheet;
                    break;

                case 1:
                    DrawRect = new Rectangle(200, 51, 12, 12);
                    TexturetoDraw = AssetContainer.UISheet;
                    break;

                case 2:
                    DrawRect = new Rectangle(213, 52, 20, 12);
                    TexturetoDraw = AssetContainer.UISheet;
                    break;

                case 3:
                    DrawRect = new Rectangle(271, 0, 12, 13);
                    TexturetoDraw = AssetContainer.UISheet;
                    break;

                case 4:
                    DrawRect = new Rectangle(203, 767, 26, 30);
                    TexturetoDraw = AssetContainer.PeopleSheet;
                    scale = 2f;
                    break;

                case 5:
                    DrawRect = new Rectangle(688, 232, 17, 27);
                    TexturetoDraw = AssetContainer.SpriteSheet2;
                    scale = 2f;
                    break;

                case 6:
                    DrawRect = new Rectangle(660, 184, 19, 24);
                    TexturetoDraw = AssetContainer.SpriteSheet2;
                    scale = 2f;
                    break;

                case 7:
                    DrawRect = new Rectangle(557, 591, 26, 31);
                    TexturetoDraw = AssetContainer.PeopleSheet;
                    scale = 2f;
                    break;
            }

            SetDrawOriginToCentre();
            // Starts the new sprite's alpha change toward 1 and clears the hold timer.
            SetAlpha(false, 0.3f, 0f, 1f);
            Timer = 0;


        }

        public void UpdateMercenary_RoutIconDetail(float DeltaTime)
        {

            // Rotation grows by SpinSpeed times the frame's delta time, so the spin rate does not
            // depend on frame rate.
            SpinningThing.Rotation += (SpinSpeed * DeltaTime);
            UpdateColours(DeltaTime);

            Timer += DeltaTime;

            // The fade-out starts once after the 1.5 second hold. The fTargetAlpha check stops it
            // from being restarted on every later frame.
            if (Timer > 1.5f)
            {
                if (fTargetAlpha != 0)
                {
                    this.SetAlpha(true, 0.3f, 0f, 0f);
                }
            }
            

            // Waits until the fade has fully finished, not just been requested, before moving to
            // the next sprite.
            if (fTargetAlpha == 0 && fAlpha == 0)
            {
                SetIcon();
            }

            SpinningThing.fAlpha = fAlpha;
        }

        public void DrawMercenary_RoutIconDetail(SpriteBatch pointspritebatch, Vector2 Offset)
        {
           // The spinner is drawn first from the UI sheet, then the icon from whichever sheet
           // SetIcon chose.
           SpinningThing.Draw(pointspritebatch, AssetContainer.UISheet, Offset+ExtraOffset);
             Draw(pointspritebatch, TexturetoDraw, Offset+ExtraOffset);
        }

    }
}
