/*
 * Spawns and runs a pool of Pattern_AngledProjection points for one pattern data pack. A spawn
 * timer releases projections at a changing rate. Each spawn reuses the first inactive projection
 * in the pool or adds a new one, aimed in a direction chosen by the pack's mode. In the
 * full-spiral, single-cycle, ping-pong and random-widening modes, an accelerator turns that
 * direction angle every frame. Each update moves every pooled projection and appends to the
 * caller's list the positions of those whose secondary emitter fired. It returns the projection
 * spawned this frame or null, and sets the caller's flag while any projection is active.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using System.Collections.Generic;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class Pattern_AngledProjection_Group
    {
        PatternComponent_SpawnTimer patternspawntimer;
        public List<Pattern_AngledProjection> AngledProjectons;
        /// <summary>
        /// Pattern data shared by every projection in this group. It is read on each spawn and
        /// never changed here.
        /// </summary>
        PartternDataPack patterndata_ref;

        // ONLY FOR ARC PATTERN AND NEW DIIRECTIONVECTOR
        PaternComponent_Accelerator Arcspinaccelerator;
        bool UsingSPinAccelerator;
        /// <summary>
        /// The current spawn angle. It starts at StartVector_InRadians and is turned each frame by
        /// the arc accelerator in the rotating modes.
        /// </summary>
        float DirectionVectorInRadians;

        // SPRITE ROTATE
        public bool SpriteIsRotating;

        /// <summary>
        /// Shared across setup calls, so consecutive ping-pong sine projections alternate their
        /// starting phase.
        /// </summary>
        bool SinPingPongBool;
        public Pattern_AngledProjection_Group(PartternDataPack _patterndata)
        {
            patterndata_ref = _patterndata;

            patternspawntimer = new PatternComponent_SpawnTimer(patterndata_ref.TotalNumberOfParticlesToSpawn, patterndata_ref.SpawnTimeBetweenParticlesAtStart, 
                patterndata_ref.SpawnTimeBetweenParticlesAtEnd);

            AngledProjectons = new List<Pattern_AngledProjection>();

            // Only these four modes turn the spawn angle; other modes keep the start angle.
            if (patterndata_ref.angledprojectionmode == AngledProjectionMode.FullSprial || 
                patterndata_ref.angledprojectionmode == AngledProjectionMode.SingleCycle ||
                patterndata_ref.angledprojectionmode == AngledProjectionMode.PingPong ||
                patterndata_ref.angledprojectionmode == AngledProjectionMode.RandomWidening)
            {
                Arcspinaccelerator = new PaternComponent_Accelerator(patterndata_ref.ArcRotationSpeed, patterndata_ref.Arc_RotationAcceleration, 1);
                UsingSPinAccelerator = true;

            }

            DirectionVectorInRadians = patterndata_ref.StartVector_InRadians;

        }

        public Pattern_AngledProjection UpdatePattern_AngledProjection_Group(float DeltaTime, Vector2 SpawnBasePosition, 
            ref List<Vector2> SecondaryParticleSpawnPositions, Random Rnd, ref bool _IsActive)
        {
            // Stays null unless the spawn timer fired this frame.
            Pattern_AngledProjection MostRecentlySpawnedPattern = null;

            bool SpawnSuccessful = false;

            // CHeck SPAWN TIMER
            if (patternspawntimer.UpdatePatternComponent_SpawnTimer(DeltaTime))
            {
                // Reuses the first projection that has gone inactive. The pool only grows when
                // every projection in it is busy.
                for (int i = 0; i < AngledProjectons.Count; i++)
                {
                    if (AngledProjectons[i].IsActive == false)
                    {
                        SpawnSuccessful = true;
                        SetUpParticle(AngledProjectons[i], SpawnBasePosition, Rnd);
                        MostRecentlySpawnedPattern = AngledProjectons[i];
                        break;
                    }
                }

                if (SpawnSuccessful == false)
                {
                    // Spawn New
                    Pattern_AngledProjection newactiveparticle = new Pattern_AngledProjection();
                    SetUpParticle(newactiveparticle, SpawnBasePosition, Rnd);
                    MostRecentlySpawnedPattern = newactiveparticle;
                    AngledProjectons.Add(newactiveparticle);
                }
               
            }

            // UPDATEDIRECTIONVECTOR
            // IF ACCEL ARCPATTERN ECT
            if (UsingSPinAccelerator)
            {
                // Spawning above used the angle from before this turn, so a new projection takes
                // last frame's direction.
                float CurSpeed = Arcspinaccelerator.UpdatePaternComponent_Accelerator(DeltaTime);

                // Full spiral and single cycle add the signed speed with no limit.
                if (patterndata_ref.angledprojectionmode == AngledProjectionMode.FullSprial
                    || patterndata_ref.angledprojectionmode == AngledProjectionMode.SingleCycle)
                {
                    // covers all cases, combine spped +- direciton to get +-
                    DirectionVectorInRadians += CurSpeed * DeltaTime;
                }
                else if (patterndata_ref.angledprojectionmode == AngledProjectionMode.PingPong)
                {
                    // Example: StartVector 0 and RotationWidth 1 bound the angle to -0.5 and 0.5.
                    // A step that would cross a bound while heading toward it clamps the angle to
                    // that bound and flips the accelerator.
                    float DirectionVectorPlusDelta = CurSpeed * DeltaTime;

                    if ((DirectionVectorInRadians + DirectionVectorPlusDelta < patterndata_ref.StartVector_InRadians - patterndata_ref.RotationWidth * 0.5f)
                        && (Arcspinaccelerator.IsHeadingInThisDirection(false) == true))
                    {
                        // min
                        DirectionVectorInRadians = patterndata_ref.StartVector_InRadians - (patterndata_ref.RotationWidth * 0.5f);
                        // Without HardFlipRotation, the upward flip keeps a negative speed for the
                        // acceleration to brake through zero, so the angle can run past the lower
                        // bound while it slows. The downward flip at the upper bound reverses a
                        // positive speed either way.
                        Arcspinaccelerator.FlipDirection(true, patterndata_ref.HardFlipRotation);
                    }
                    else if ((DirectionVectorInRadians + DirectionVectorPlusDelta > patterndata_ref.StartVector_InRadians + patterndata_ref.RotationWidth * 0.5f)
                        && (Arcspinaccelerator.IsHeadingInThisDirection(true) == true))
                    {
                        // max
                        DirectionVectorInRadians = patterndata_ref.StartVector_InRadians + (patterndata_ref.RotationWidth * 0.5f);
                        Arcspinaccelerator.FlipDirection(false, patterndata_ref.HardFlipRotation);
                    }
                    else
                    {
                        // apply
                        DirectionVectorInRadians += DirectionVectorPlusDelta;
                    }
                }
                else if (patterndata_ref.angledprojectionmode == AngledProjectionMode.RandomWidening)
                {
                    // covers all cases, combine spped +- direciton to get +-
                    DirectionVectorInRadians += CurSpeed * DeltaTime;
                }
            }


            // UPDATE PARTICLES
            // UPDATES PATTERN_ANGLEDPROJECITON (MOVEMENT, SINE, SEC SPAWN TIMER)
            // ADDS ALL NEW SEC SPAWN LOCATIONS TO A LIST FOR LATER

            bool ParticleActive;
            // Every pooled projection is updated, including one spawned earlier this frame.
            // Inactive projections do nothing and report inactive.
            for (int i = 0; i < AngledProjectons.Count; i++)
            {
                ParticleActive = false;

                bool SpawnSecondary = AngledProjectons[i].UpdatePattern_AngledProjection(DeltaTime, ref ParticleActive);

                if (SpawnSecondary)
                {
                    // Positions are only appended to the caller's list; the list is not cleared
                    // here.
                    SecondaryParticleSpawnPositions.Add(AngledProjectons[i].vLocation);
                }

                // A projection stays active only while its own update reports it active.
                if (ParticleActive == false)
                {
                    AngledProjectons[i].IsActive = false;
                }



                if (ParticleActive)
                {
                    _IsActive = true;
                }
            }

            return MostRecentlySpawnedPattern;

        }

        void SetUpParticle(Pattern_AngledProjection pattern, Vector2 SpawnBasePosition, Random Rnd)
        {
            // The aim comes from GetVector at the moment of spawning.
            pattern.ActivatePattern_AngledProjection(
                       patterndata_ref.ParticleStartSpeed, patterndata_ref.ParticleAcceleration, GetVector(), SpawnBasePosition,
                       patterndata_ref.EmitsSecondaryParticles, patterndata_ref.SecondaryParticleSpawnRateMin, patterndata_ref.SecondaryParticleSpawnRateMultiplier,
                       patterndata_ref.EmmiterWidth, Rnd);

            // SIN TIME 
            if ((patterndata_ref.SinHeight_Min > 0) || patterndata_ref.SinHeightAcceleration > 0)
            {
                // A sine sway is added only when SinHeight_Min or SinHeightAcceleration is above
                // zero.
                pattern.SetUpSineOscilator(patterndata_ref.SinHeight_Min, patterndata_ref.SinHeight_Max, patterndata_ref.SinHeightAcceleration,
                     patterndata_ref.SinSpeed_Min, patterndata_ref.SinSpeed_Max, patterndata_ref.SinSpeedAcceleration, patterndata_ref.sinpatterntype,
                     Game1.Rnd, ref SinPingPongBool);
            }
        }

        Vector2 GetVector()
        {
            // check ref type
            Vector2 RetVector = MathStuff.GetRadianToVector(patterndata_ref.StartVector_InRadians);

            // Rotating modes aim along the current angle. Modes not listed here fall back to the
            // fixed start angle.
            if (patterndata_ref.angledprojectionmode == AngledProjectionMode.FullSprial
                ||
                    patterndata_ref.angledprojectionmode == AngledProjectionMode.PingPong
                    ||
                    patterndata_ref.angledprojectionmode == AngledProjectionMode.SingleCycle)
            {
                RetVector = MathStuff.GetRadianToVector(DirectionVectorInRadians);
            }
            else if (patterndata_ref.angledprojectionmode == AngledProjectionMode.RandomWidening
                || patterndata_ref.angledprojectionmode == AngledProjectionMode.Random)
			{
                // WIDTH ONLY
                float RandomnessForSpread = 0;

                if (patterndata_ref.angledprojectionmode == AngledProjectionMode.Random)
				{
                    // Example: RotationWidth 1 gives Next(-50, 50), which scales by 0.01 to
                    // between -0.5 and 0.49 radians around the start angle.
                    RandomnessForSpread = Game1.Rnd.Next((int)(patterndata_ref.RotationWidth * -50), (int)(patterndata_ref.RotationWidth * 50));
                }
                else
				{
                    // The spread comes from the absolute value of the rotating angle itself. An
                    // angle of 0.8 gives Next(-40, 40), up to about 0.4 radians either way, and a
                    // non-zero start angle already spreads on the first spawn.
                    RandomnessForSpread = Game1.Rnd.Next((int)(Math.Abs(DirectionVectorInRadians) * -50), (int)(Math.Abs(DirectionVectorInRadians) * 50));
                }

                RandomnessForSpread *= 0.01f;

                RetVector = MathStuff.GetRadianToVector(patterndata_ref.StartVector_InRadians + RandomnessForSpread);
            }
            

            return RetVector;
        }
    }
}
