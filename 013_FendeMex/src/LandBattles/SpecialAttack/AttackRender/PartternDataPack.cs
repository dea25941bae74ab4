/*
 * A mutable bag of settings that a caller fills before handing it to
 * PatternManager.ActivatePatternManager. A new pack has pattern type None and sine type None.
 * SetUpBasicParticle or SetUpPattern_AngledProjection then picks the pattern type and fills its
 * fields, and AddSineWave fills only the sine fields. Angle arguments come in as degrees and are
 * stored as radians. PatternManager reads patterntype to decide what to build and passes the whole
 * pack to Pattern_AngledProjection_Group.
 */
using System;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    /// <summary>
    /// Temporary data structure used to pass the required parameters to a PatternManager.
    /// 
    /// </summary>
    class PartternDataPack
    {


        /// <summary>
        /// Stays None until a set-up method runs; PatternManager switches on it, and only
        /// AngledProjection leads to a pattern group being built.
        /// </summary>
        public PatternController.PatternType patterntype;
        public int TotalNumberOfParticlesToSpawn;
        /// <summary>
        /// Copied unchanged by SetUpPattern_AngledProjection, with no unit conversion.
        /// </summary>
        public float SpawnTimeBetweenParticlesAtStart, SpawnTimeBetweenParticlesAtEnd;
        /// <summary>
        /// Held in radians: SetUpPattern_AngledProjection receives degrees and converts them, so 90
        /// is stored as about 1.5708.
        /// </summary>
        public float RotationWidth;
        /// <summary>
        /// Radians, with 90 degrees subtracted before conversion; see SetStartVector_InRadians.
        /// </summary>
        public float StartVector_InRadians;

        public float ParticleStartSpeed, ParticleAcceleration;
        public float ArcRotationSpeed, Arc_RotationAcceleration;

        public PatternController.AngledProjectionMode angledprojectionmode;
        public bool HardFlipRotation;

        public bool RandomizeArcRotation;


        //secondary particles
        public bool EmitsSecondaryParticles;
        public float SecondaryParticleSpawnRateMin, SecondaryParticleSpawnRateMultiplier;

        //sine wave data
        public float SinHeight_Min, SinHeightAcceleration, SinSpeed_Min,SinSpeedAcceleration;
        public float SinHeight_Max, SinSpeed_Max;
        /// <summary>
        /// Only AddSineWave changes this from None.
        /// </summary>
        public SinPatternType sinpatterntype;


        /// <summary>
        /// Stays 0 when SetUpPattern_AngledProjection is called without the optional width.
        /// </summary>
        public float EmmiterWidth;

        /// <summary>
        /// Both types start as None, so PatternManager's switch builds nothing for a pack that was
        /// never set up.
        /// </summary>
        public PartternDataPack()
        {
            this.patterntype = PatternController.PatternType.None;
            this.sinpatterntype = SinPatternType.None;
        }
        /// <summary>
        /// Changes only the type; no other field is written, and PatternManager has no case for
        /// Static, so no pattern group is created.
        /// </summary>
        public void SetUpBasicParticle()
        {

            this.patterntype = PatternController.PatternType.Static;

        }

        /// <summary>
        /// Fills every angled-projection field in one call and marks the type AngledProjection.
        /// Sine fields are not touched, so AddSineWave can be called before or after this without
        /// being undone.
        /// </summary>
        public void SetUpPattern_AngledProjection(float _SpawnTimeBetweenParticlesAtStart, float _SpawnTimeBetweenParticlesAtEnd, float StartVectorInDegrees
            , float RotationWidthAroundStartVector_IfRandom_MaxRotationIfCyclic_Degrees, 
            PatternController.AngledProjectionMode _AngledProjectionMode, int TotalProjectiles,
            float _ParticleStartSpeed, float _ParticleAcceleration,
            float _ArcRotationSpeed,float _ArcRotationSpeedAcceleration, 
            bool _HardFlipRotation, bool _RandomizeArcRotation, 
            Random Rnd, bool _EmitsSecondaryParticles,
            float _SecondarySpawnRateMin, float _SecondaryParticleSpawnRateMultiplier,
            float _EmiterWidth=0)
        {
            this.RandomizeArcRotation = _RandomizeArcRotation;

            this.patterntype = PatternController.PatternType.AngledProjection;
            this.angledprojectionmode = _AngledProjectionMode;
            this.SpawnTimeBetweenParticlesAtStart = _SpawnTimeBetweenParticlesAtStart;
            this.SpawnTimeBetweenParticlesAtEnd = _SpawnTimeBetweenParticlesAtEnd;
            this.RotationWidth = RotationWidthAroundStartVector_IfRandom_MaxRotationIfCyclic_Degrees;
            // Replaces the degree value just stored with its radian form; reading RotationWidth
            // between these two lines would give degrees.
            this.RotationWidth = SEngine.MathStuff.GetDegreesToRadians(this.RotationWidth);

            this.SetStartVector_InRadians(StartVectorInDegrees);
            this.TotalNumberOfParticlesToSpawn = TotalProjectiles;
            this.ParticleStartSpeed = _ParticleStartSpeed;
            this.ParticleAcceleration = _ParticleAcceleration;
            this.ArcRotationSpeed = _ArcRotationSpeed;
            this.Arc_RotationAcceleration = _ArcRotationSpeedAcceleration;

            this.HardFlipRotation = _HardFlipRotation;

            this.EmitsSecondaryParticles = _EmitsSecondaryParticles;
            this.SecondaryParticleSpawnRateMin = _SecondarySpawnRateMin;
            this.SecondaryParticleSpawnRateMultiplier = _SecondaryParticleSpawnRateMultiplier;

            this.EmmiterWidth = _EmiterWidth;





        }

        /// <summary>
        /// Stores the sine ranges and type only; patterntype is left as it was.
        /// </summary>
        public void AddSineWave(float _SinHeight_Min, float _SinHeightdMax,float _SinHeightAcceleration,float _SinSpeedMin,float _SinSpeedMax,float _SinSpeedAcceleration,SinPatternType _sinpatterntype)
        {
            this.sinpatterntype = _sinpatterntype;
            SinHeight_Min = _SinHeight_Min;
            SinHeight_Max = _SinHeightdMax;
            SinHeightAcceleration = _SinHeightAcceleration;
            SinSpeed_Min = _SinSpeedMin;
            SinSpeed_Max = _SinSpeedMax;
            SinSpeedAcceleration = _SinSpeedAcceleration;
        }

        /// <summary>
        /// Subtracts 90 degrees before converting. An input of 0 becomes -90 degrees (about -1.5708
        /// radians), and an input of 90 becomes 0 radians.
        /// </summary>
        void SetStartVector_InRadians(float StartVectorInDegrees_ZeroIsUpwards)
        {
            StartVector_InRadians = SEngine.MathStuff.GetDegreesToRadians(StartVectorInDegrees_ZeroIsUpwards-90);
        }


    }



}
