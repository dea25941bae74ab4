/*
 * Runs one special-attack sprite particle through birth, alive, dying and dead states. Setup calls
 * set its lifetime, its fade-in and grow-in, its death fade, shrink or animation, its spin, its
 * drift with drag and a one-off start offset. A caller then runs UpdateAttackParticle and
 * DrawParticle each frame. A particle paired with a Pattern_Base copies that pattern's location on
 * every update, and the link works both ways: an inactive pattern kills the particle, and killing
 * the particle deactivates the pattern. The update only ever sets its ref flag to true, so one
 * cleared flag can be passed to many particles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    class AttackParticle : AnimatedGameObject
    {

        Vector2 DriftDirection;
        float Speed;
        float Drag;
        bool UsingSpeed;

        AutoKillPosition autokillpos;

        float RotationSpeed;
        SpinDiection spindirection;




        float LifeTime;

        Rectangle DeathAnimBaseRect;
        float DeathAnimFrameRate;
        int DeathAnimFrames;

        AfterLifeAction afterlifeeffect;
        Life lifestate;
        public bool IsAlive;
        /// <summary>
        /// Seconds left before dying. It counts down only while it is zero or above, so a negative
        /// value from SetLife means the particle never expires by time.
        /// </summary>
        float LifeRemaining;

        public Texture2D textureToDrawWith;

        Pattern_Base pattern_reference;

        /// <summary>
        /// The full scale, captured from scale by the birth and death setup. Birth grows up to it
        /// and death shrinks down from it.
        /// </summary>
        float Targetscale;
        float Original_Birth_ScaleTime;
        float Birth_ScaleTimer;

        float DeathAlphaTime;
        float DeathScaletime;
        float DeathScaleTimer;

        public bool FlipSprite;


        /// <summary>
        /// Offset still to be added to the location. A zero vector means nothing is pending.
        /// </summary>
        Vector2 ExtraToAddToLocationOnFirstUpadate;

        public AttackParticle()
		{
            spindirection = SpinDiection.None;
            FlipSprite = false;
            ExtraToAddToLocationOnFirstUpadate = Vector2.Zero;
            autokillpos = AutoKillPosition.None;
        }

        public void PairWithPattern(Pattern_Base newpattern)
        {
            pattern_reference = newpattern;
        }

        public void SetAutoKillPosition(AutoKillPosition killposition)
        {
            autokillpos = killposition;
        }

        /// <summary>
        /// Must run after scale and alpha are set: alpha fades from 0 up to the current alpha, and
        /// the current scale becomes Targetscale. Birth pauses the life countdown until both the
        /// fade and the grow are done, and SetAlive keeps this state.
        /// </summary>
        public void SetBirth_CallAfterSettingScaleAndAlpha(float AlphaUpTime, float ScaleUpTime)
        {
            lifestate = Life.Birth;

            if (AlphaUpTime > 0)
            {
                SetAlpha(false, AlphaUpTime, 0, fAlpha);
            }

            if (ScaleUpTime > 0)
            {
                Original_Birth_ScaleTime = ScaleUpTime;
                Birth_ScaleTimer = 0;
            }

            Targetscale = scale;
        }

        /// <summary>
        /// Returns a reused particle to defaults so that pairing, spin, culling, alpha, rotation
        /// and one-shot playback are not carried over. The Dead state lets a later SetAlive move it
        /// to Alive.
        /// </summary>
        public void Reset()
        {
            PlayOnlyOnce = false;
            lifestate = Life.Dead;
            pattern_reference = null;
            spindirection = SpinDiection.None;
            SetAlpha(1);
            autokillpos = AutoKillPosition.None;
            Rotation = 0;
            RotationSpeed = 0;
        }

        public void SetUpRandomStart(float XOffset, float YOffset, Random Rnd)
        {
            // Example: XOffset 20 gives an X shift between -10 and 10. The shift is applied once,
            // on the next draw.
            ExtraToAddToLocationOnFirstUpadate = new Vector2(MathStuff.getRandomFloat(XOffset * -0.5f, XOffset * 0.5f, Rnd), MathStuff.getRandomFloat(YOffset * -0.5f, YOffset * 0.5f, Rnd));
        }

        public void SetUpRandomMovement(int AngleInDegrees, int WidthOfSpreadInDegrees, float SpeedMin, float SpeedMax, float Drag, Random Rnd)
        {
            UsingSpeed = true;
            // The angle is shifted by 90 degrees before it is turned into a vector.
            AngleInDegrees -= 90;
            if (WidthOfSpreadInDegrees > 0)
            {
                // Example: a spread of 30 gives Next(-15, 15), an integer from -15 to 14. A spread
                // of 1 gives Next(0, 0), so there is no spread.
                AngleInDegrees += Game1.Rnd.Next(-WidthOfSpreadInDegrees / 2, WidthOfSpreadInDegrees / 2);
            }

            DriftDirection = MathStuff.GetRadianToVector(MathStuff.GetDegreesToRadians(AngleInDegrees));
            Speed = MathStuff.getRandomFloat(SpeedMin, SpeedMax, Rnd);
            this.Drag = Drag;
        }

        public void SetRotationBehaviour(SpinDiection _spindirection, Random Rnd, float MinSpeed, float MaxSpeed, bool SetToRandomRotationAtStart = true)
        {
            spindirection = _spindirection;

            // Example: MinSpeed 0.5 and MaxSpeed 1 give Next(500, 1000), say 750, which scales by
            // 0.01 to 7.5 per second. Random.Next throws if MaxSpeed is below MinSpeed.
            float NewRotationSpeed = Rnd.Next((int)(MinSpeed * 1000), (int)(MaxSpeed * 1000));
            NewRotationSpeed *= 0.01f;

            // Backwards makes a positive speed negative, Random flips the sign on a coin toss, and
            // any other direction keeps the rolled sign.
            if (spindirection == SpinDiection.Backwards && NewRotationSpeed > 0)
            {
                NewRotationSpeed = -NewRotationSpeed;
            }
            else if (spindirection == SpinDiection.Random)
            {
                if (Rnd.Next(0, 2) == 0)
                {
                    NewRotationSpeed = -NewRotationSpeed;
                }
            }

            RotationSpeed = NewRotationSpeed;
            if (SetToRandomRotationAtStart)
            {
                Rotation = MathStuff.GetRandomRadian_From360Degrees(Rnd);
            }
        }

        public void UpdateAttackParticle(float DeltaTime, ref bool _isActive)
        {

            if (IsAlive)
            {
                if (lifestate == Life.Birth)
                {
                    // Example: ScaleUpTime 0.5 and DeltaTime 0.1 give 0.2, 0.4 and so on of
                    // Targetscale. The else branch then sets scale to exactly Targetscale, so the
                    // equality test below can end Birth.
                    if (Birth_ScaleTimer < Original_Birth_ScaleTime)
                    {
                        Birth_ScaleTimer += DeltaTime;
                        scale = (Birth_ScaleTimer / Original_Birth_ScaleTime) * Targetscale;
                    }
                    else
                    {
                        scale = Targetscale;
                    }


                    // Birth ends only when both the alpha fade and the grow have finished.
                    if (fTargetAlpha == fAlpha && scale == Targetscale)
                    {
                        lifestate = Life.Alive;
                    }

                }


                if (spindirection != SpinDiection.None)
                {
                    Rotation += RotationSpeed * DeltaTime;
                }

                // Drift runs only while Speed is positive. For example, Speed 100 with Drag 50
                // stops after about 2 seconds, and a Drag of 0 keeps it moving.
                if (Speed > 0)
                {
                    vLocation += DeltaTime * Speed * DriftDirection;
                    Speed -= Drag * DeltaTime;

                }

                // Life is frozen during Birth. SetLife(0) starts dying on the first update after
                // Birth.
                if (LifeRemaining >= 0 && lifestate != Life.Birth)
                {
                    LifeRemaining -= DeltaTime;

                    if (LifeRemaining < 0)
                    {
                        lifestate = Life.Dying;
                        SetDying();
                    }

                }



                if (lifestate == Life.Dying)
                {
                    // Example: DeathScaletime 0.4 and DeltaTime 0.1 shrink the scale to 0.75, 0.5,
                    // 0.25 and then about 0 of Targetscale. Once the timer reaches zero, the
                    // particle is killed.
                    if (DeathScaletime > 0)
                    {
                        if (DeathScaleTimer > 0)
                        {
                            DeathScaleTimer -= DeltaTime;

                            scale = (DeathScaleTimer / DeathScaletime) * Targetscale;

                        }
                        else
                        {
                            scale = 0;
                            KillParticle();
                        }
                    }

                    // A death fade with no shrink ends here, once the alpha reaches zero.
                    if (fAlpha == 0)
                    {
                        KillParticle();
                    }
                }

                {
                    // UpdateAnimation reports a finished pass. SetDying sets PlayOnlyOnce for a
                    // death animation, so finishing that animation kills the particle.
                    if (UpdateAnimation(DeltaTime))
                    {
                        // Animation has finished og lopped once
                        if (PlayOnlyOnce)
                        {
                            KillParticle();
                        }
                    }
                }

                if (pattern_reference != null)
                {
                    // Overrides any drift applied above with the pattern's location.
                    vLocation = pattern_reference.vLocation;

                    if (pattern_reference.IsActive == false)
                    {
                        KillParticle();
                        lifestate = Life.Dead;
                    }
                }



                UpdateColours(DeltaTime);
                CheckPositionCull();

                if (lifestate != Life.Dead)
                {
                    _isActive = true;
                }

            }
        }

        void CheckPositionCull()
        {
            if (autokillpos != AutoKillPosition.None)
            {
                switch (autokillpos)
                {
                    case AutoKillPosition.OffRight:
                        {
                            // Only a sprite fully past the edge is killed. Example: with a
                            // reference width of 1920 and a 64-pixel sprite at scale 1, the
                            // particle dies once X passes 1984.
                            if (vLocation.X > Sengine.ReferenceScreenRes.X)
                            {
                                // offscreen, but needs checking if fully or not
                                if (vLocation.X - (DrawRect.Width * scale) > Sengine.ReferenceScreenRes.X)
                                {
                                    // fully off screen
                                    KillParticle();
                                }
                            }
                            break;
                        }



                    case AutoKillPosition.OffLeft:
                        {
                            if (vLocation.X < 0)
                            {
                                // offscreen, but needs checking if fully or not
                                if (vLocation.X + (DrawRect.Width * scale) < 0)
                                {
                                    // fully off screen
                                    KillParticle();
                                }
                            }
                            break;
                        }

                    case AutoKillPosition.OffTop:
                        {
                            if (vLocation.Y < 0)
                            {
                                // offscreen, but needs checking if fully or not
                                if (vLocation.Y + (DrawRect.Height * scale) < 0)
                                {
                                    // fully off screen
                                    KillParticle();
                                }
                            }
                            break;
                        }

                    case AutoKillPosition.OffBotton:
                        {
                            if (vLocation.Y > Sengine.ReferenceScreenRes.Y)
                            {
                                // offscreen, but needs checking if fully or not
                                if (vLocation.Y - (DrawRect.Height * scale) > Sengine.ReferenceScreenRes.Y)
                                {
                                    // fully off screen
                                    KillParticle();
                                }
                            }
                            break;
                        }

                    case AutoKillPosition.OffScreen:
                        {
                            // The point check gets a region centred on half the reference
                            // resolution, sized to the screen plus the scaled sprite. A location
                            // the check rejects kills the particle.
                            if (MathStuff.CheckPointCollision(true, Sengine.ReferenceScreenRes * 0.5f, 1, Sengine.ReferenceScreenRes.X + (DrawRect.Width * scale), Sengine.ReferenceScreenRes.Y + (DrawRect.Height * scale), vLocation))
                            {
                                // do nothing 
                            }
                            else
                            {
                                
                                KillParticle();
                            }
                            break;

                        }


                }


            }
        }

        void SetDying()
        {
            // The death fade runs from the current alpha to 0 over DeathAlphaTime.
            if (DeathAlphaTime > 0)
            {
                SetAlpha(true, DeathAlphaTime, fAlpha, 0);
            }

            if (afterlifeeffect == AfterLifeAction.playanimation)
            {
                SetUpAnimation(DeathAnimBaseRect, DeathAnimFrames, false, DeathAnimFrameRate, DeathAnimFrameRate, Game1.Rnd, false, 0);
                PlayOnlyOnce = true;
            }
            else
            {
                // With no death animation, fade or shrink, the particle is killed at once.
                if (DeathAlphaTime == 0 && DeathScaletime == 0)
                {
                    KillParticle();
                }
            }
        }

        /// <summary>
        /// Also deactivates a paired pattern, so killing the particle stops the pattern it follows.
        /// </summary>
        public void KillParticle()
        {
            IsAlive = false;
            lifestate = Life.Dead;

            if (pattern_reference != null)
            {
                pattern_reference.DeactivatePattern_Base();
            }

        }

        public void DrawParticle(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (IsAlive)
            {
                // no effect on update
                if (ExtraToAddToLocationOnFirstUpadate != Vector2.Zero)
                {
                    vLocation += ExtraToAddToLocationOnFirstUpadate;
                    ExtraToAddToLocationOnFirstUpadate = Vector2.Zero;
                }

                if (FlipSprite)
                {
                    // Flipping passes a negative X scale, and the Y scale includes the screen
                    // ratio multiplier.
                    Draw(pointspritebatch, textureToDrawWith, Offset, new Vector2(-scale, scale * Sengine.ScreenRatioUpwardsMultiplier.Y));
                }
                else
                {
                    Draw(pointspritebatch, textureToDrawWith, Offset);
                }
            }

         
        }

        /// <summary>
        /// Only a Dead particle becomes Alive, so a Birth state set earlier survives this call.
        /// </summary>
        void SetAlive()
        {
            if (lifestate == Life.Dead)
            {
                lifestate = Life.Alive;
            }
            IsAlive = true;

        }

        public void SetLife(float LifeTimer)
        {
            SetAlive();
            LifeRemaining = LifeTimer;
            // Clears any death animation, so SetDeathAnimation has to be called after this.
            afterlifeeffect = AfterLifeAction.None;
        }

        public void SetDeathAnimation(Rectangle BaseRect, int Frames, float MinFrameRate, float MaxFrameRate, Random Rnd)
        {
            SetAlive();
            afterlifeeffect = AfterLifeAction.playanimation;
            DeathAnimBaseRect = BaseRect;
            // Example: 0.05 to 0.1 gives Next(50, 100), say 73, which scales by 0.001 to 0.073.
            DeathAnimFrameRate = Rnd.Next((int)(MinFrameRate * 1000), (int)(MaxFrameRate * 1000));
            DeathAnimFrameRate *= 0.001f;
            DeathAnimFrames = Frames;
        }

        public void SetDeath(float _FadeOutTimeAFterLife, float _ScaleToZeroTimer)
        {
            // Captures the current scale as the size to shrink from, so scale must be set first.
            // DeathScaleTimer starts full and counts down.
            Targetscale = scale;
            DeathAlphaTime = _FadeOutTimeAFterLife;
            DeathScaletime = _ScaleToZeroTimer;
            DeathScaleTimer = DeathScaletime;
        }


    }
}
