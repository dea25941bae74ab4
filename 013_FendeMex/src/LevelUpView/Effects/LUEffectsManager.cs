/*
 * Level-up lightning sequence that begins once the secondary glow reaches one. After a 1-second
 * start delay it alternates two phases. In the bolt phase the bolts animate until every one
 * reports all pieces on. Then comes a brief full-screen white flash, after which 1–3 new bolts
 * start from the pillar. It finishes when StrikeCounter drops below zero. Drawing shows either the
 * flash or the bolts, and nothing once complete.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;

namespace FendeMex.LevelUpView.Effects
{
    class LUEffectsManager
    {
        public bool LightningWhiteFlashIsOn;


        float Timer;
        float BaseTimer;
        GameObject FullSCreenWhite;

        /// <summary>
        /// Empty at first, so the first pass through the bolt phase goes straight to a flash.
        /// </summary>
        List<LightningManager> lightningmanager;

        public bool LightningIsComplete;
        int StrikeCounter;


        float StartTimer;
        public LUEffectsManager()
        {
            LightningWhiteFlashIsOn = false;


            FullSCreenWhite = new GameObject();
            FullSCreenWhite.DrawRect = Game1.WHitePixelRect;

            lightningmanager = new List<LightningManager>();


            LightningIsComplete = false;
            // Next(3, 5) gives 3 or 4. With 3, the counter falls 2, 1, 0, −1 over four flash ends.
            // Three sets of bolts are shown; the fourth set is created on the completing pass but
            // never drawn.
            StrikeCounter = Game1.Rnd.Next(3, 5);


            StartTimer = 1;

        }








        public void UpdateLUEffectsManager(bool SecondaryGlowIsAtOne, float DeltaTime,Vector2 PillarPosition)
        {

            if(SecondaryGlowIsAtOne && !LightningIsComplete)
            {

                if(SecondaryGlowIsAtOne && StartTimer > 0)
                {
                    StartTimer -= DeltaTime;
                }
                else
                {
                    // During the flash Timer counts down. In the bolt phase it is not counted
                    // down, and the switch happens when every bolt reports AllAreOn.
                    if (LightningWhiteFlashIsOn)
                    {
                        Timer -= DeltaTime;
                    }
                    else
                    {



                        bool AllAreON = true;
                        for (int i = 0; i < lightningmanager.Count;i++)
                        {
                            lightningmanager[i].UpdateLghtning(DeltaTime);


                            if (!lightningmanager[i].AllAreOn)
                            {
                                AllAreON = false;
                            }

                        }

                        if (AllAreON)
                        {
                            Timer = -1;
                        }



                    }


                    if (Timer < 0)
                    {

                        if (!LightningWhiteFlashIsOn)
                        {
                            LightningWhiteFlashIsOn = true;
                            // Next(5, 10) × 0.01 gives a flash of 0.05–0.09 seconds.
                            Timer = Game1.Rnd.Next(5, 10);
                            Timer *= 0.01f;
                        }
                        else
                        {
                            StrikeCounter--;

                            // A new list replaces the old bolts, so earlier strikes are no longer
                            // drawn.
                            lightningmanager = new List<LightningManager>();

                            // Next(1, 4) gives 1 to 3 bolts per strike, each starting at the
                            // pillar position.
                            int LMCount = Game1.Rnd.Next(1, 4);
                            for (int i = 0; i < LMCount; i++)
                            {
                                LightningManager lm = new LightningManager();
                                lm.StartNewLightningStrike(PillarPosition);
                                lightningmanager.Add(lm);

                            }



                            LightningWhiteFlashIsOn = false;


                            Timer = Game1.Rnd.Next(20, 35);
                            Timer *= 0.01f;

                            if (StrikeCounter < 0)
                            {
                                LightningIsComplete = true;

                            }
                        }

                    }
                }

            }

        }
        public void DrawLUEffectsManager(SpriteBatch pointspritebatch)
        {
            if (!LightningIsComplete)
            {
                if (LightningWhiteFlashIsOn)
                {
                    // A 60% white rectangle stretched over the whole reference screen resolution.
                    FullSCreenWhite.fAlpha = 0.6f;
                    FullSCreenWhite.Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, Sengine.ReferenceScreenRes);
                }
                else
                {

                    for (int i = 0; i < lightningmanager.Count; i++)
                    {
                        lightningmanager[i].DrawLightningManager(pointspritebatch);
                    }

                }

            }
        }





    }






}
