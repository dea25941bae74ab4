/*
 * Slides a popup frame between a start point half a reference height above the screen and the
 * screen's vertical centre, and reports whether the frame is visible. LerpIn or LerpOut starts a
 * move. Update then advances the move, after any lerpDelay, and writes the new Y into frameBox,
 * which subclasses must assign first.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Input;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency.Strings;


namespace FendeMex.PremiumCurrency.Layout
{
    class BaseLayout
    {
        protected const float LERP_SPEED = 4.0f;

        protected LerpHandler_Float yLerper;
        /// <summary>
        /// With a reference height of 720 this is -360, which puts the frame off the top of the
        /// screen.
        /// </summary>
        protected float initialYValue = -.5f * Sengine.ReferenceScreenRes.Y;
        public float lerpDelay = 0f;
        public UITiledFramebox frameBox;
        public bool lerpComplete = true;
        protected bool toShow = false;
        protected List<UIButton> buttons = null;

        public BaseLayout()
        {
            yLerper = new LerpHandler_Float();
        }

        public virtual void LerpIn()
        {
            this.toShow = true;
            this.lerpComplete = false;
            float screenCenter = Sengine.ReferenceScreenRes.Y;
            yLerper.SetLerp(true, initialYValue, screenCenter * 0.5f, LERP_SPEED);
        }

        public virtual void LerpOut()
        {
            this.toShow = false;
            this.lerpComplete = false;
            float screenCenter = Sengine.ReferenceScreenRes.Y;
            yLerper.SetLerp(false, screenCenter * 0.5f, initialYValue, LERP_SPEED);
        }

        public bool IsShowing()
        {
            // A frame still counts as showing while a LerpOut runs, so it stays drawn until it has
            // fully left.
            return toShow || !lerpComplete;
        }

        public bool IsLerpedIn()
        {
            return toShow && lerpComplete;
        }

        public virtual BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            return BUTTON_RESULT.NONE;
        }

        public virtual void Update(float DeltaTime, Player player)
        {
            // The delay is used up before any movement. Once it runs out it is clamped to 0, and
            // the lerp advances on that same frame.
            lerpDelay -= DeltaTime;
            if (lerpDelay > 0)
                return;

            lerpDelay = 0;

            lerpComplete = yLerper.UpdateLerpHandler(DeltaTime);
            frameBox.vLocation.Y = yLerper.Value;
        }

        protected bool ShouldNotDraw()
        {
            return !toShow && lerpComplete;
        }

        public virtual void Draw(SpriteBatch pointspritebatch)
        {
        }
    }
}
