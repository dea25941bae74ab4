/*
 * Drives the swipe bar in a repeating beat cycle once a rowing event starts it. Update walks a
 * three-step state machine over elapsed time: reset and play at the start of the beat, expand the
 * dots and send a forward-sweep event at half the beat, and send a backward-sweep event at the
 * full beat. The bar reports scores through callbacks. The score is stored for polling and
 * re-broadcast to the feedback manager, and a finished grading switches the bar to a new pattern.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;

using FendeMex.Game.Events;
using FendeMex.Game.Swipe.Feedback;

namespace FendeMex.Game.Swipe
{
    class SwipeManager
    {
        #region PRIVATE_VARS
            private SwipeBar oSwipeBar;
            /// <summary>
            /// 0 starts a beat, 1 waits for the half beat, and 2 waits for the full beat.
            /// </summary>
            private int iState;
            private SwipeFeedbackManager oSwipeFeedbackManager;
            private bool bTestForSwiping = false;
            private float fElapsed = 0.0f;
            /// <summary>
            /// These defaults are overwritten by the constructor's beat time.
            /// </summary>
            private float fBeatTime = 2.0f;
            private float fHalfBeatTime = 1.0f;

            private float fStoreScore = 0.0f;
            private bool bHasSwipeCompleteBeenTriggered = false;
        #endregion

        #region CONSTRUCTION
            public SwipeManager(float initialBeatTime)
            {
                iState = 0;
                fBeatTime = initialBeatTime;
                fHalfBeatTime = fBeatTime * 0.5f;
                oSwipeBar = new SwipeBar();
                oSwipeBar.SetBeatTime(initialBeatTime);
                oSwipeBar.SwipeCallback += OnSwipeCallback;
                oSwipeBar.SwipingCallback += OnSwipingCallback;
                oSwipeBar.CompletedSwipeCallback += OnSwipeGradingComplete;
                oSwipeFeedbackManager = new SwipeFeedbackManager();

                // Swiping only begins when ROW_EVENT_START arrives; until then Update just
                // animates the feedback.
                GameEventManager.Subscribe((uint)FendeMex.GameEvents.ROW_EVENT_START, OnRowingStartCallback);
            }
        #endregion

        #region PUBLIC_GET_SET_METHODS
            public float BeatTime
            {
                get { return fBeatTime; }
                // Keeps the half-beat value in step with the beat time.
                set
                {
                    fBeatTime = value;
                    fHalfBeatTime = fBeatTime * 0.5f;
                }
            }
            /// <summary>
            /// This is only true for the frame the score arrived in, because every Update clears
            /// the flag first.
            /// </summary>
            public bool HasSwipeEventBeenTriggered(out float score)
            {
                score = fStoreScore;
                return bHasSwipeCompleteBeenTriggered;
            }
        #endregion

        #region PUBLIC_METHODS
            /// <summary>
            /// The state and elapsed time are reset, so the next Update begins a fresh beat.
            /// </summary>
            public void StartSwiping()
            {
                iState = 0;
                fElapsed = 0.0f;
                bTestForSwiping = true;
            }

            public void StopSwiping()
            {
                iState = 0;
                fElapsed = 0.0f;
                bTestForSwiping = false;
            }

            public void Update(float dt, SEngine.Input.TouchInput input)
            {
                // The flag is cleared before the bar updates, so a callback fired inside
                // oSwipeBar.Update is still visible after Update returns.
                bHasSwipeCompleteBeenTriggered = false;
                
                oSwipeFeedbackManager.Update(dt);

                // The feedback keeps animating even while swiping is stopped.
                if (!bTestForSwiping) return;

                // update elapsed
                fElapsed += dt;

                oSwipeBar.Update(dt, input);

                // state

                #region Reset and Sweep Left
                    if (iState == 0)
                    {
                        GameEventManager.TriggerEvent((uint)FendeMex.GameEvents.SWIPING_BEAT_RESET, null);
                        // The bar is given the elapsed time carried over from the previous beat,
                        // so it can start in phase.
                        oSwipeBar.Play(fElapsed, fBeatTime);
                        iState = 1;
                    }
                    else if (iState == 1)
                    {
                        // tween up after quater beat
                        if(fElapsed > fBeatTime * 0.25f)
                            if(oSwipeBar.HasSwipeEvents())
                                oSwipeBar.ExpandAllDots();

                        // With a beat of 2.0 seconds, the dots expand from 0.5 seconds, the
                        // forward sweep fires after 1.0 second, and the backward sweep fires after
                        // 2.0 seconds.
                        if (fElapsed > (fBeatTime * 0.5f))
                        {
                            if (oSwipeBar.HasSwipeEvents())
                            {
                                GameEventManager.TriggerEvent((uint)FendeMex.GameEvents.SWIPING_BEAT_SWEEP_FORWARD, null);
                            }
                            iState = 2;
                        }
                    }
                    else if (iState == 2)
                    {
                        if (fElapsed > fBeatTime)
                        {
                            if (oSwipeBar.HasSwipeEvents())
                            {
                                GameEventManager.TriggerEvent((uint)FendeMex.GameEvents.SWIPING_BEAT_SWEEP_BACKWARD, null);
                            }
                            // Subtracting the beat keeps any overshoot. For example, 2.03 becomes
                            // 0.03, so the beats do not drift over time.
                            fElapsed -= fBeatTime;
                            iState = 0;
                        }
                    }
                #endregion
            }
            
            public void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.SpriteBatch bilinearSpriteBatch, Microsoft.Xna.Framework.Graphics.SpriteBatch frontlayerpointspritebatch)
            {
                oSwipeBar.Draw(pointspritebatch, bilinearSpriteBatch, frontlayerpointspritebatch);

                oSwipeFeedbackManager.Draw(pointspritebatch);
            }
        #endregion

        #region CALLBACK_METHODS

            public void OnSwipeCallback(float score)
            {
                fStoreScore = score;
                bHasSwipeCompleteBeenTriggered = true;

                // The payload order (score, then bar) is what SwipeFeedbackManager's handler casts
                // against.
                GameEventManager.TriggerEvent((uint)GameEvents.START_ROWPARTICLE_TIMER, new object[] { score, oSwipeBar });
            }

            public void OnSwipingCallback(float percentage)
            {
            }

            /// <summary>
            /// Once a swipe has been graded, the bar moves on to a new pattern.
            /// </summary>
            public void OnSwipeGradingComplete()
            {
                oSwipeBar.ChangePattern();
            }

            /// <summary>
            /// A rowing start restarts the beat from zero and picks a fresh pattern.
            /// </summary>
            public void OnRowingStartCallback(uint evt, object[] parameters)
            {
                StartSwiping();
                oSwipeBar.ChangePattern();
            }
        #endregion
    }
}
