/*
 * Turns swipe scores into on-screen grades. On construction it subscribes to the
 * START_ROWPARTICLE_TIMER event, which SwipeManager fires with the score and the swipe bar. The
 * handler picks the first grade whose threshold the score meets and spawns it as popping text at
 * the centre of the screen. Update and Draw advance and render the popping text and the flashing
 * text every frame.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.HudComponents;
using FendeMex.Game.Events;

namespace FendeMex.Game.Swipe.Feedback
{
    class SwipeFeedbackManager
    {
        #region PRIVATE_VARS
            /// <summary>
            /// A tall, narrow scale for the popping grade text (1 wide, 5 high).
            /// </summary>
            private Vector2 vPoppingTextScale = new Vector2(1.0f, 5.0f);
            private Vector2 vPoppingTextSpawnPos;
            private PoppingText oPoppingText;
            private FlashingText oFlashingText;
            /* Tuple<score, feedbackText> */
            private Tuple<float, string>[] aFeedbackText = new Tuple<float, string>[]
                                                        {
                                                            new Tuple<float, string>(1.0f, "PERFECT"),
                                                            new Tuple<float, string>(0.85f, "GREAT"),
                                                            new Tuple<float, string>(0.7f, "GOOD"),
                                                            new Tuple<float, string>(0.5f, "OK"),
                                                            new Tuple<float, string>(0.1f, "BAD"),
                                                            new Tuple<float, string>(0.0f, "MISS")
                                                        };
        #endregion

        #region CONSTRUCTION
            public SwipeFeedbackManager()
            {
                // The spawn point is half the reference resolution on each axis, which is the
                // screen centre.
                vPoppingTextSpawnPos = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, Sengine.ReferenceScreenRes.Y * 0.5f);
                oPoppingText = new PoppingText();
                oFlashingText = new FlashingText();

                // The subscription is made once for each instance of this class.
                GameEventManager.Subscribe((uint)GameEvents.START_ROWPARTICLE_TIMER, OnSwipeComplete);
            }
        #endregion

        #region PUBLIC_METHODS
            public void Update(float dt)
            {
                oPoppingText.Update(dt);
                oFlashingText.Update(dt);
            }

            public void Draw(SpriteBatch pointspritebatch)
            {
                SpringFont font = AssetContainer.GameFont;

                #region Text
                    oPoppingText.Draw(pointspritebatch, font);
                    oFlashingText.Draw(pointspritebatch, font);
                #endregion
            }
        #endregion

        #region CALLBACK_METHODS

            public void OnSwipeComplete(uint evt, object[] parameters)
            {
                // The payload must be exactly a float and then a SwipeBar, in that order; any
                // other types make these casts throw.
                float score = (float)parameters[0];
                SwipeBar bar = (SwipeBar)parameters[1];

                SEngine.Logger.Print("SWIPE SCORE: " + score.ToString());
                Vector2 vDotPos = bar.GetDotPosition(bar.DotCount - 1);

                // The thresholds are listed from highest to lowest and the loop stops at the first
                // match. For example, 0.9 gives GREAT, 0.5 gives OK, and 0.05 gives MISS. A
                // negative score matches nothing, so no text is spawned.
                foreach (Tuple<float, string> tpl in aFeedbackText)
                {
                    if (score >= tpl.Item1)
                    {
                        oPoppingText.Spawn(tpl.Item2, vPoppingTextSpawnPos, vPoppingTextScale, Color.White, 0.02f);
                        break;
                    }
                }
            }
        #endregion
    }
}
