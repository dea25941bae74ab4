/*
 * Shows one skill icon in the special queue. Activation records the skill and hero level, crops
 * the skill's sprite to 16 by 16, and starts a vector lerp that moves the icon toward its queue
 * target; Consume starts a fade and marks the icon inactive. All icons share one lazily created
 * frame object, and each icon copies its scale of 2 on activation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.LandBattleTutorials;
using static FendeMex.LandBattles.LandBattleTutorials.LandTutorialCompleteChecker.TutorialCompleteChecker_Statics;

namespace FendeMex.LandBattles.SpecialAttack.SpecialQueue
{
    class StaticSpecialQueedIcon
    {
        /// <summary>
        /// Created by the first SpecialQueedIcon constructed and reused by every later one.
        /// </summary>
        internal static GameObject FrameForQueue;
    }

    class SpecialQueedIcon : GameObject
    {
        LerpHandler_Vector2 lerper;
        public HEROSKILL heroskill;
        public int herolevel;

        public bool IsBeingConsumed;

        public SpecialQueedIcon() : base()
        {
            if (StaticSpecialQueedIcon.FrameForQueue == null)
            {
                StaticSpecialQueedIcon.FrameForQueue = new GameObject();
                StaticSpecialQueedIcon.FrameForQueue.DrawRect = new Rectangle(0, 0, 18, 18);
                StaticSpecialQueedIcon.FrameForQueue.scale = 2;
                StaticSpecialQueedIcon.FrameForQueue.SetDrawOriginToCentre();
            }
        }

        public void ActivateSpecialQueedIcon(HEROSKILL _heroskill, Vector2 Origin, Vector2 Target, int _herolevel)
        {
            this.heroskill = _heroskill;
            this.herolevel = _herolevel;
            this.bActive = true;
            this.IsBeingConsumed = false;

            // A new lerper is made per activation. UpdateSpecialQueedIcon uses it without a null
            // check, so it must not be called before the first activation.
            lerper = new LerpHandler_Vector2();

            // The lerp value is an extra draw offset that starts at Origin - Target and shrinks to
            // zero.
            lerper.SetLerp(true, Origin - Target,Vector2.Zero, 3, false);
            this.DrawRect = HeroSpecialsLandBattle.GetSpecialDrawRect(_heroskill);
            int OldWidth = this.DrawRect.Width;
            // Centres a 16-pixel square inside the source region, using the width for both axes.
            // For example, a 20-pixel-wide rect moves X and Y by 2.
            this.DrawRect.X += ((OldWidth - 16) / 2);
            this.DrawRect.Y += ((OldWidth - 16) / 2);
            this.DrawRect.Width = 16;
            this.DrawRect.Height = 16;

            this.scale = StaticSpecialQueedIcon.FrameForQueue.scale;
            this.vLocation = (Target);
            this.SetAlpha(1f);
        }

        public void Consume()
        {
            SetAlpha(false, 0.3f, 0, 0);
            IsBeingConsumed = true;
            bActive = false;
        }

        public void UpdateSpecialQueedIcon(float DeltaTime)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);
            this.UpdateColours(DeltaTime);

            if (IsBeingConsumed == true)
            {
                if (fAlpha == 0f)
                {
                    bActive = false;
                }
            }
        }

        public void DrawSpecialQueedIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (bActive == true)
            {
                // Drawing is suppressed while the tutorial state is
                // ShownFirstIntroForLandBattleChains.
                if (LandTutorialChecker.landbattletutorialtyoe ==NEWTUTORIALS.ShownFirstIntroForLandBattleChains)
                {
                }
                else
                {
                    Draw(pointspritebatch, AssetContainer.UISheetThree, this.lerper.Value + Offset);
                }

            }
        }
    }
}
