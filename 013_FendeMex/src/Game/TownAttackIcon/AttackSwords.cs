/*
 * Draws the small icons on a town attack box: a crossed-swords badge whose tint and alpha depend
 * on whether the reward has been earned, a barricade hint, and a bouncing arrow. Each manager owns
 * one sprite, forwards update and draw calls to it, and passes in the box centre and box alpha.
 * The final alpha of an icon is the product of the box alpha and its own settings. The last class
 * holds one static tracker-hint reference that any code in the assembly can reach.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.TownAttackIcon
{
    class AttackSwords : SEngine.GameObject
    {
        float Alpha;

        public AttackSwords()
        {
            DrawRect = new Rectangle(115, 106, 73, 18);
            scale = FendeMex.TownMenu.SceneData.PixelScale;
            vLocation = new Vector2(0f, 116f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
            SetDrawOriginToCentre();
        }

        /// <summary>
        /// Resets to full colour and full alpha first, so a reused icon never keeps the grey from
        /// an earlier spawn. The swords are greyed to 0.7 and half alpha only when the reward is
        /// claimed and neither the barricade hint nor the tracker icon is in use.
        /// </summary>
        public void SetAlphaOnSpaen(bool HasBeenClaimed, bool Usingbarricadehint, bool UsingTackerIcon)
        {
            Alpha = 1f;
            SetAllColours(1f, 1f, 1f);
            if (HasBeenClaimed && !Usingbarricadehint && !UsingTackerIcon)
            {
                SetAllColours(0.7f, 0.7f, 0.7f);
                Alpha = 0.5f;
            }
        }

        public void UpdateAttackSwords(float DeltaTime)
        {
        }

        public void DrawAttackSwords(SpriteBatch pointspritebatch, Vector2 CenterOfBox, float BoxAlpha)
        {
            // Multiplies rather than replaces the alpha, so the swords fade with their box. For
            // example, a box alpha of 0.8 on a claimed icon with no hint gives 0.8 × 0.5 = 0.4.
            fAlpha = BoxAlpha * Alpha;
            Draw(pointspritebatch, AssetContainer.UISheet, CenterOfBox);
        }
    }

    class AttackSwordsManager
    {
        AttackSwords attackswords;

        bool HasBeenEarned;

        public AttackSwordsManager()
        {
            attackswords = new AttackSwords();
        }

        /// <summary>
        /// The same flag is stored here for drawing and passed on as the claimed state, so "earned"
        /// and "claimed" always agree for this icon.
        /// </summary>
        public void Activate(bool _HasBeenEarned, bool Usingbarricadehint, bool UsingTackerIcon)
        {
            HasBeenEarned = _HasBeenEarned;
            attackswords.SetAlphaOnSpaen(_HasBeenEarned, Usingbarricadehint, UsingTackerIcon);
        }

        public void UpdateAttackSwordsManager(float DeltaTime)
        {
            attackswords.UpdateAttackSwords(DeltaTime);
        }

        public void DrawAttackSwordsManager(SpriteBatch pointspritebatch, Vector2 CenterOfBox, float BoxAlpha, float CycingAlpha)
        {
            // Only unearned swords pulse with the cycling alpha. Earned swords keep a steady
            // alpha: half of the box alpha when greyed, or the full box alpha when a hint is in
            // use.
            if (!HasBeenEarned)
            {
                BoxAlpha *= CycingAlpha;
            }
            attackswords.DrawAttackSwords(pointspritebatch, CenterOfBox, BoxAlpha);
        }
    }

    class BarricadeHint : SEngine.GameObject
    {
        public BarricadeHint()
        {
            DrawRect = FendeMex.TownMenu.MapViewer.Waves.Icons.BarrierStatus.BarricadeRect;
            // The centring runs at scale 1. Both origin components are then overwritten, so the
            // final anchor is 40 across and a further 12.5 past the rectangle's height, whatever
            // the centring computed.
            scale = 1f;
            SetDrawOriginToCentre();
            scale = 3f;
            DrawOrigin.X = 40f;
            DrawOrigin.Y = DrawRect.Height + 12.5f;
        }

        public void DrawBarricadeHint(SpriteBatch pointspritebtch, Vector2 Offset)
        {
            Draw(pointspritebtch, AssetContainer.SpriteSheet2, Offset);
        }
    }

    class BouncingArrow : SEngine.GameObject
    {
        float Timer;

        float YOffset;

        public BouncingArrow()
        {
            scale = FendeMex.TownMenu.SceneData.PixelScale;
            vLocation = new Vector2(0f, 180f);
            DrawRect = new Rectangle(192, 80, 13, 8);
            SetDrawOriginToCentre();
        }

        public void UpdateBouncingArrow(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            // The oscillator advances the timer by reference, and the result is kept as a unitless
            // offset that the draw step scales by 10.
            YOffset = SEngine.SinOscillator.OscillateWithSin(ref Timer, 1f, DeltaTime);
        }

        public void DrawBouncingArrow(SpriteBatch pointspritebatch, Vector2 CenterOfBox, float BoxAlpha, bool IsSideWays)
        {
            // The sideways flag picks the axis of the bounce. Either way the offset is added to
            // the box centre, so the arrow swings about that point.
            Vector2 BounceOffset;
            if (IsSideWays)
            {
                BounceOffset = new Vector2(YOffset * 10f, 0f);
            }
            else
            {
                BounceOffset = new Vector2(0f, YOffset * 10f);
            }
            Draw(pointspritebatch, AssetContainer.UISheet, CenterOfBox + BounceOffset);
        }
    }

    class BouncingArrowManager
    {
        BouncingArrow bouncingarrow;

        public BouncingArrowManager()
        {
            bouncingarrow = new BouncingArrow();
        }

        public void Activate()
        {
        }

        public void UpdateBouncingArrowManager(float DeltaTime)
        {
            bouncingarrow.UpdateBouncingArrow(DeltaTime);
        }

        public void DrawBouncingArrowManager(SpriteBatch pointspritebatch, Vector2 CenterOfBox, float BoxAlpha)
        {
            // The manager always passes false, so its arrow only bounces vertically.
            bouncingarrow.DrawBouncingArrow(pointspritebatch, CenterOfBox, BoxAlpha, false);
        }
    }

    class StaticElementsStuff
    {
        /// <summary>
        /// The field is static, so it is one shared instance rather than one per attack box.
        /// </summary>
        internal static TreasureTrackerHint trackerhint;
    }
}
