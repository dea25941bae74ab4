/*
 * Moves one pattern point in a straight line along a direction vector, at a speed driven by an
 * accelerator. It can also sway sideways with a sine offset whose rate and height have
 * accelerators of their own. The straight-line position is kept apart from the sine offset, and
 * the two are summed into vLocation on each update, so the sway does not shift the path.
 * ActivatePattern_AngledProjection must run before any update, because it creates the movement
 * accelerator; SetUpSineOscilator is optional and must come after it. The update returns the base
 * class's secondary-emitter result.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
	class Pattern_AngledProjection : Pattern_Base
    {

        Vector2 DirectionVector;

        // MOVEMENT
        PaternComponent_Accelerator accelerator;

        // SINE
        float SinRate;
        PaternComponent_Accelerator SinRateAccelerator;
        PaternComponent_Accelerator SinDistanceAccelerator;            // the distance the sin moves    
        bool IsingSine;                                                // do it on movement or not

        Vector2 LocationWithoutSin;                                    // Base Object Loaction Without Sin
        Vector2 SinLocationOffset;                                     // Sin Locationss
        float SinTimer;                                                // tracks Sin through rate

        SinPatternType sinpatterntype;

        public void ActivatePattern_AngledProjection(float ParticleStartSpeed, float ParticleAcceleration, Vector2 DirVector, Vector2 SpawnBasePosition,
            bool _HasSecondaryEmiter, float _SecondaryEmiterRateMin, float _SecondaryEmiterMultiplier, float _EmmiterWidth, Random Rnd)
        {
            LocationWithoutSin = SpawnBasePosition; // makes sure the SINE is fixed to the center
            DirectionVector = DirVector;

            // A new accelerator on each activation, so a reused projection starts again from
            // ParticleStartSpeed.
            accelerator = new PaternComponent_Accelerator(ParticleStartSpeed, ParticleAcceleration);

            IsActive = true;

            SetUpSecondaryParticleEmmiter(_HasSecondaryEmiter, _SecondaryEmiterRateMin, _SecondaryEmiterMultiplier, Rnd);

            // Sine is switched off here and switched on only by SetUpSineOscilator, so that call
            // must follow activation.
            IsingSine = false;

            EmiterWidth = _EmmiterWidth;

            if (EmiterWidth > 0)
            {
                // The width shift moves the straight-line start once and then stays with the path.
                LocationWithoutSin += EmiterWidthCalculator.GetEmissionPoint(EmiterWidth,DirVector,Rnd);
            }

        }

        public void SetUpSineOscilator(float SinHeight_Min, float SinHeight_Max, float SinHeightAcceleratoin, float SinRateMin, float SinRateMax, float SinRateAcceleration,
            SinPatternType _sinpatterntype, Random Rnd, ref bool PingPong)
        {
            IsingSine = true;
            SinRateAccelerator = new PaternComponent_Accelerator(MathStuff.getRandomFloat(SinRateMin, SinRateMax, Rnd), SinRateAcceleration);
            SinDistanceAccelerator = new PaternComponent_Accelerator(MathStuff.getRandomFloat(SinHeight_Min, SinHeight_Max, Rnd), SinHeightAcceleratoin);

            sinpatterntype = _sinpatterntype;

            if (sinpatterntype == SinPatternType.Random)
            {
                // Example: a roll of 600 gives a starting timer of 3.0. Rolls span 0 to 4.995.
                SinTimer = Rnd.Next(0,1000);
                SinTimer *= 0.005f; // covers full sin wave
            }
            else if (sinpatterntype == SinPatternType.PingPong)
            {
                // The flag belongs to the caller and flips on every call, so every other
                // projection starts at 0.5. The others keep their current timer, which is 0 on a
                // fresh object.
                PingPong = !PingPong;
                if (PingPong) 
                {
                    SinTimer = 0.5f;
                }
            }
        }

        public bool UpdatePattern_AngledProjection(float DeltaTime, ref bool _IsActive)
        {
            bool EmitterSpawned = false;

            if (IsActive)
            {
                // Only ever set to true here. The group reads this flag to decide which
                // projections stay active.
                _IsActive = true;

                // Example: speed 200 along a direction of (1, 0) with DeltaTime 0.05 moves 10
                // units.
                LocationWithoutSin += DirectionVector * accelerator.UpdatePaternComponent_Accelerator(DeltaTime) * DeltaTime;

                if (IsingSine)
                {
                    // Both sine accelerators advance every frame, so the sway's rate and height
                    // change over time.
                    float SinValue = SinOscillator.OscillateWithSin(ref SinTimer, SinRateAccelerator.UpdatePaternComponent_Accelerator(DeltaTime), DeltaTime);
                    SinLocationOffset = MathStuff.GetPointOffsetFromAngle(MathStuff.GetVectorToRadians(DirectionVector), SinValue * SinDistanceAccelerator.UpdatePaternComponent_Accelerator(DeltaTime));
                }

                vLocation = LocationWithoutSin + SinLocationOffset;

                EmitterSpawned = UpdateBase(DeltaTime);

            }

            return EmitterSpawned;
        }

    }
}
