/*
 * Shows a swipe hint: an animated arrow graphic with a hand that repeatedly slides across it. The
 * Swiper can drop in from above through its lerper. Its update advances the arrow animation, the
 * fade, the drop-in and the hand. Its draw passes its own position, including the drop-in offset,
 * to the hand, so the two move together.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu;

namespace FendeMex.GenericUI
{
    class Swiper : AnimatedGameObject
    {
        LerpHandler_Float lerper;

        float TargetDelay = 2;
        float HoldDelay = 1;

        float LerpSpeed = 0f;

        float LerpTime = 1f;
        bool WillLerpOn;
        bool m_PointingLeft;
        HandStages CurrentState;
        enum HandStages
        {
            FadeIn,
            HoldFront,
            Move,
            HoldBack,
            FadeOut
        }
        SwiperHand swiperhand;
        LerpHandler_Float newLerp;

        public Swiper(bool PointingLeft = true, bool _WillLerpOn = false)
        {
            newLerp = new LerpHandler_Float();
            WillLerpOn = _WillLerpOn;
            // The default source rectangle is the right-pointing arrow; PointingLeft moves it to
            // another area of the sheet.
            DrawRect = new Rectangle(49, 774, 50, 31);
            if (PointingLeft)
            {
                DrawRect.X = 0;
                DrawRect.Y = 845;
            }
            scale = SceneData.PixelScale;

            // Two-frame animation starting at the chosen rectangle.
            SetUpAnimation(DrawRect, 2, true, 0.2f, 0.2f, Game1.Rnd, false);
            vLocation = new Vector2(0, -300);
            SetDrawOriginToCentre();

            lerper = new LerpHandler_Float();
            // When lerping on, the graphic starts 1024 units above its resting spot and slides
            // down to it over the lerp.
            if (WillLerpOn)
            {
                lerper.SetLerp(true, -1024, 0.0f, 1.5f, false);
            }

            swiperhand = new SwiperHand(PointingLeft);
        }

        public void UpdateSwiper(float DeltaTime)
        {
            UpdateAnimation(DeltaTime);
            this.UpdateColours(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);

            swiperhand.UpdateSwiperHand(DeltaTime);
        }

        public void DrawSwiper(SpriteBatch pointspritebatch)
        {
            this.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet, vLocation + new Vector2(0, lerper.Value), scale, 0);
            swiperhand.DrawSwiperHand(pointspritebatch, vLocation + new Vector2(0, lerper.Value));
        }
    }

    /// <summary>
    /// A hand that fades in, slides from one side to the other, fades out and starts again. The
    /// slide moves only while the hand is fully opaque. Its horizontal offset is value × Multiplier
    /// × WidthOfLerp. With WidthOfLerp 100 and pointing left, it goes from +100 to −100; otherwise
    /// it goes from −100 to +100.
    /// </summary>
    class SwiperHand : GameObject
    {
        Vector2 LerpOffset;
        LerpHandler_Float lerper;
        float Multiplier;
        bool HasCompleted;
        /// <summary>
        /// Static, so it is shared by every hand. Each SetUp writes 100 to it.
        /// </summary>
        static float WidthOfLerp = 300;
        public SwiperHand(bool PointingLeft)
        {
            DrawRect = new Rectangle(151, 780, 15, 25);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            DrawOrigin.Y = 2;
            SetAlpha(0f);
            lerper = new LerpHandler_Float();
            Multiplier = 1;
            if (!PointingLeft)
            {
                Multiplier = -1;
            }
            SetUp();
        }

        /// <summary>
        /// Restarts a pass: the lerp runs from 1 to −1 and alpha fades in from 0 to 1.
        /// </summary>
        void SetUp()
        {
            HasCompleted = false;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, -1, 1f, false);
            SetAlpha(true, 0.3f, 0, 1);
            WidthOfLerp = 100;
        }
        public void UpdateSwiperHand(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);
            if (fAlpha == 1 && fTargetAlpha == 1)
            {
                lerper.UpdateLerpHandler(DeltaTime * 1f);
            }
            // The pass ends when the lerp value equals exactly −1. The fade-out starts only once
            // per pass because of HasCompleted.
            if (lerper.Value == -1 && HasCompleted == false)
            {
                HasCompleted = true;
                SetAlpha(true, 0.3f, 1, 0);
            }
            if (HasCompleted == true && fAlpha == 0)
            {
                SetUp();
            }

            LerpOffset = new Vector2(lerper.Value * Multiplier * WidthOfLerp, 0);
        }

        public void DrawSwiperHand(SpriteBatch pointspritebatch, Vector2 ParentLocation)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet, ParentLocation + LerpOffset, scale, 0);
        }
    }

    /// <summary>
    /// A still hand sprite using the same source rectangle as SwiperHand, with no motion of its
    /// own.
    /// </summary>
    public class SwipingHand : GameObject
    {
        public SwipingHand()
        {
            DrawRect = new Rectangle(151, 780, 15, 25);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
        }
    }
}
