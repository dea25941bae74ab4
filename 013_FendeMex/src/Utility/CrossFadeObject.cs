/*
 * Cross-fades two animated objects: one fades in while the other fades out, then they swap,
 * repeating for as long as cross-fading is on. LoadCrossFadeObject must come first, since it sets
 * both objects and resets their alphas. m_FadeTime is both the fade duration and the on switch:
 * UpdateCrossFadeObject does nothing unless it is positive, so StartCrossFading must follow
 * loading, and StopCrossFading freezes both objects, animation included. The state flips only when
 * both alphas reach their ends, and new fades then start in the opposite directions.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace FendeMex.Utility
{
    class CrossFadeObject
    {
        /// <summary>
        /// Kept as an int in m_CurrentState, so updates compare against cast values and throw on
        /// anything outside these three.
        /// </summary>
        enum CROSSFADE_STATE
        {
            FADE_OUT_ONE_FADE_IN_TWO = 0,
            FADE_OUT_TWO_FADE_IN_ONE,
            FADE_BOTH_OUT
        }

        public SEngine.AnimatedGameObject m_AnimatedGameObject1;
        public SEngine.AnimatedGameObject m_AnimatedGameObject2;
        int m_CurrentState;
        float m_FadeTime;

        public CrossFadeObject()
        {
            // -1 marks cross-fading as off until StartCrossFading supplies a positive time.
            m_FadeTime = -1.0f;
            m_CurrentState = (int) CROSSFADE_STATE.FADE_OUT_ONE_FADE_IN_TWO;
        }

        /// <summary>
        /// <para>
        /// Be careful when you use this.
        /// This is essentially automating moving both animated game objects simultaneously which is
        /// important when you do not want to stage cross fade weirdness when you move it from one point to another.
        /// </para>
        /// </summary>
        public Vector2 Location
        {
            get
            {
                // Both locations should be the same anyway.
                return m_AnimatedGameObject1.vLocation;
            }
            set
            {
                // The chained assignment gives both objects the same location; the getter reads
                // object 1 only.
                m_AnimatedGameObject1.vLocation = m_AnimatedGameObject2.vLocation = value;
            }
        }

        public void LoadCrossFadeObject(SEngine.AnimatedGameObject _Object1, SEngine.AnimatedGameObject _Object2)
        {
            m_AnimatedGameObject1 = _Object1;
            m_AnimatedGameObject2 = _Object2;
            ResetAlpha();
            m_CurrentState = (int)CROSSFADE_STATE.FADE_OUT_ONE_FADE_IN_TWO;
        }

        /// <summary>
        /// This resets the alpha of the cross fade.
        /// </summary>
        public void ResetAlpha()
        {
            // Throws when either object is missing; both alphas and their targets are zeroed, and
            // only object 1 gets a SetAlpha call, using whatever fade time is set at that moment.
            if ( m_AnimatedGameObject1 != null && m_AnimatedGameObject2 != null )
            {
                m_AnimatedGameObject1.fTargetAlpha = m_AnimatedGameObject1.fAlpha = 0.0f;
                m_AnimatedGameObject2.fTargetAlpha = m_AnimatedGameObject2.fAlpha = 0.0f;
                m_AnimatedGameObject1.SetAlpha(false, m_FadeTime, 0.0f, 1.0f);
            }
            else
            {
                throw new Exception("YOU DIDN'T EVEN LOAD THE OBJECTS");
            }
        }

        /// <summary>
        /// Starts the cross fade.
        /// </summary>
        /// <param name="_FadeTime">the time it takes.</param>
        public void StartCrossFading(float _FadeTime)
        {
            // Zero or a negative value leaves updates disabled, since UpdateCrossFadeObject needs
            // more than 0.
            m_FadeTime = _FadeTime;
        }

        public void StopCrossFading()
        {
            m_FadeTime = -1.0f;
        }

        /// <summary>
        /// Uses the current m_FadeTime, so it progresses only while cross-fading is on; no handler
        /// runs in this state, so no further swap happens.
        /// </summary>
        public void StartFadingBothOut()
        {
            m_CurrentState = (int) CROSSFADE_STATE.FADE_BOTH_OUT;
            m_AnimatedGameObject1.SetAlpha(true, m_FadeTime, 1.0f, 0.0f);
            m_AnimatedGameObject2.SetAlpha(true, m_FadeTime, 1.0f, 0.0f);
        }

        private void Handle_FadeOutOneFadeInTwo(float _DeltaTime)
        {
            // if we already passed the fade time.
            if (m_AnimatedGameObject1.fAlpha >= 1.0f && m_AnimatedGameObject2.fAlpha <= 0.0f)
            {
                m_CurrentState = (int)CROSSFADE_STATE.FADE_OUT_TWO_FADE_IN_ONE;

                m_AnimatedGameObject1.SetAlpha(true, m_FadeTime, 1.0f, 0.0f);
                m_AnimatedGameObject2.SetAlpha(true, m_FadeTime, 0.0f, 1.0f);
            }
        }

        private void Handle_FadeOutTwoFadeInOne(float _DeltaTime)
        {
            // if we already passed the fade time.
            if (m_AnimatedGameObject1.fAlpha <= 0.0f && m_AnimatedGameObject2.fAlpha >= 1.0f)
            {
                m_CurrentState = (int)CROSSFADE_STATE.FADE_OUT_ONE_FADE_IN_TWO;

                m_AnimatedGameObject1.SetAlpha(true, m_FadeTime, 0.0f, 1.0f);
                m_AnimatedGameObject2.SetAlpha(true, m_FadeTime, 1.0f, 0.0f);
            }
        }

        public void UpdateCrossFadeObject(float _DeltaTime)
        {
            if (m_FadeTime > 0)
            {
                if ( m_CurrentState == (int)CROSSFADE_STATE.FADE_OUT_ONE_FADE_IN_TWO )
                {
                    Handle_FadeOutOneFadeInTwo(_DeltaTime);
                }
                else if ( m_CurrentState == (int)CROSSFADE_STATE.FADE_OUT_TWO_FADE_IN_ONE )
                {
                    Handle_FadeOutTwoFadeInOne(_DeltaTime);
                }
                else if ( m_CurrentState == (int)CROSSFADE_STATE.FADE_BOTH_OUT )
                {
                    // ok
                }
                else
                {
                    throw new Exception("IMPOSSIBLE!! YOU HAVE CORRUPTED THE INTEGER, m_CurrentState SOMEHOW");
                }

                // Animation frames and colours of both objects advance only inside this
                // positive-fade-time branch.
                m_AnimatedGameObject1.UpdateAnimation(_DeltaTime);
                m_AnimatedGameObject2.UpdateAnimation(_DeltaTime);
                m_AnimatedGameObject1.UpdateColours(_DeltaTime);
                m_AnimatedGameObject2.UpdateColours(_DeltaTime);
            }
        }

        public void DrawCrossFadeObject(SpriteBatch _SpriteBatch, Vector2 _Offset)
        {
            // Each object is null-checked on its own, and both draw from SpriteSheet2 with their
            // own scale and rotation.
            if (m_AnimatedGameObject1 != null )
            {
                m_AnimatedGameObject1.WorldOffsetDraw(
                    _SpriteBatch, 
                    AssetContainer.SpriteSheet2, 
                    m_AnimatedGameObject1.vLocation + _Offset, 
                    m_AnimatedGameObject1.scale, 
                    m_AnimatedGameObject1.Rotation
                    );
            }
            
            if ( m_AnimatedGameObject2 != null )
            {
                m_AnimatedGameObject2.WorldOffsetDraw(
                    _SpriteBatch, 
                    AssetContainer.SpriteSheet2, 
                    m_AnimatedGameObject1.vLocation + _Offset, 
                    m_AnimatedGameObject2.scale, 
                    m_AnimatedGameObject2.Rotation
                    );
            }
        }
    }
}
