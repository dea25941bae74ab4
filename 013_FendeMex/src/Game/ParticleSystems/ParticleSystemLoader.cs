/*
 * Builds and drives particle effects in two ways. WaterTrailManager keeps a fixed ring of
 * WaterTrailParticle objects and follows a boat each frame. While a spray runs, it reuses the next
 * pooled particle at a fixed interval, and every particle then fades and shifts colour on its own
 * until inactive. EnemyProjectileParticleComponentLoader maps a projectile effect type to a
 * ParticleSystemLoader factory, each of which returns a newly built ParticleSystem with sprite
 * rects, emission, motion and a fade-out colour ramp. LoadTrailParticleSystem instead reconfigures
 * the system a controller already holds.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.TownMenu;
using FendeMex.ExplodingFrontParticles;

namespace FendeMex.Game.ParticleSystems
{
    /// <summary>
    /// Owns a particle pool for one boat attachment point; call StartSpraying to begin, then
    /// UpdateWaterTrailManager and DrawWaterTrailManager every frame.
    /// </summary>
    class WaterTrailManager
	{
		public enum TRAIL_TYPE{
			BOAT_BASE,
			SAIL
		};

		/// <summary>
		/// Pool length; at most this many trail particles are visible at once, and the ring
		/// recycles the oldest when it wraps.
		/// </summary>
		private int POOL_SIZE = 20;
		public Vector2 vLocation = Vector2.Zero;
		/// <summary>
		/// Seconds between spawns while spraying; public so callers can change the density.
		/// </summary>
		public float sprayInterval = 0.05f;
		List<WaterTrailParticle> waterParticles;

		/// <summary>
		/// Next ring slot to reuse, kept in 0..POOL_SIZE-1 by the modulo in the update.
		/// </summary>
		int currentPoolIndex;
        bool toSpray;
        /// <summary>
        /// Countdown to the next spawn; StartSpraying resets it to 0, so the first update after a
        /// start spawns at once.
        /// </summary>
        float currentElapsed;
        /// <summary>
        /// Remaining spray time; spawning stops once it reaches zero or below.
        /// </summary>
        float sprayDuration;
        float particleScaleMod;
        TRAIL_TYPE trailType;
		TRAILCOLOURTYPE trailcolourtype;

		public WaterTrailManager(TRAIL_TYPE _trailtype)
		{
			currentPoolIndex = 0;
			sprayDuration = 0f;
			toSpray = false;
            particleScaleMod = 1f;
            trailcolourtype = TRAILCOLOURTYPE.None;
            trailType = _trailtype;
			// Base particle scale by trail type: 35 at the hull, 50 on the sail; it stays 0 for
			// any other value.
			float scale = 0f;
			switch (trailType)
			{
				case TRAIL_TYPE.BOAT_BASE:
					scale = 35f;
					break;
				case TRAIL_TYPE.SAIL:
					scale = 50f;
					break;
			}
			waterParticles = new List<WaterTrailParticle>();
			// All particles are created up front and only reused afterwards, so spawning never
			// allocates.
			for (int i = 0; i < POOL_SIZE; ++i)
				waterParticles.Add(new WaterTrailParticle(scale));
		}

		/// <summary>
		/// Restarts spraying with the given settings. With the default duration of 0, nothing
		/// spawns, because the update only spawns while duration is above zero. Passing spray false
		/// stops new spawns but leaves live particles to finish.
		/// </summary>
		public void StartSpraying(bool spray, float duration = 0f, float _particlescaleMod = 1f, TRAILCOLOURTYPE _trailcolourtype = TRAILCOLOURTYPE.None)
		{
			this.toSpray = spray;
			this.sprayDuration = duration;
			currentElapsed = 0f;
            trailcolourtype = _trailcolourtype;
            particleScaleMod = _particlescaleMod;
		}

        /// <summary>
        /// Moves the emitter to the boat, spends spray time, spawns at most one particle per call,
        /// then advances every pooled particle.
        /// </summary>
        public void UpdateWaterTrailManager(float DeltaTime, FendeMex.Boats.Boat boat)
		{
			if (trailType == TRAIL_TYPE.BOAT_BASE)
			{
				vLocation = boat.GetBoatPositionWithOscillatorOffset();
				// Shifts the hull emitter by FullBoatLength - 24 toward smaller X and by 5 toward
				// smaller Y; e.g. a length of 100 moves it 76 along X.
				vLocation.X -= boat.FullBoatLength - 24;
				vLocation.Y -= 5f;
			}
			else if (trailType == TRAIL_TYPE.SAIL)
			{
				// Without a sail the location is left unchanged, so a sail trail keeps its last
				// position.
				if (boat.HasSail)
                    vLocation = boat.GetBoatPositionWithOscillatorOffset() + boat.sail.vLocation;
			}

			if (toSpray && sprayDuration > 0f)
			{
				sprayDuration -= DeltaTime;
				currentElapsed -= DeltaTime;
				// Example: with a 0.05 interval and 0.016 s frames, the countdown goes negative
				// every fourth frame, about one particle per 0.064 s; a frame longer than the
				// interval still spawns only one.
				if (currentElapsed < 0f)
				{
                    waterParticles[currentPoolIndex].Spawn(vLocation, particleScaleMod, trailcolourtype);
					currentPoolIndex++;
					// Wraps the index, e.g. after slot 19 of 20 it returns to 0 and overwrites
					// that particle even if it is still fading.
					currentPoolIndex %= waterParticles.Count;
					currentElapsed = sprayInterval;
				}
			}
			// Particles update regardless of toSpray, so those already spawned finish fading after
			// spraying stops.
			foreach (WaterTrailParticle particle in waterParticles)
			{
				particle.UpdateParticle(DeltaTime);
			}
		}

        public void DrawWaterTrailManager(SpriteBatch pointspritebatch)
		{
			foreach (WaterTrailParticle particle in waterParticles)
			{
                particle.DrawParticle(pointspritebatch);
			}
		}
	}

	/// <summary>
	/// One pooled trail sprite that fades from MAX_ALPHA to zero and blends its tint from a start
	/// to an end colour over that fade.
	/// </summary>
	class WaterTrailParticle : SEngine.GameObject
	{
        /// <summary>
        /// Spawn alpha; life is this divided by fadingSpeed, 0.4 to 0.8 seconds with the 0.5..1
        /// speed range.
        /// </summary>
        const float MAX_ALPHA = 0.4f;

        /// <summary>
        /// Base scale from the constructor; Spawn multiplies it by the modifier each time, so
        /// repeated spawns don't compound.
        /// </summary>
        float STANDARD_SCALE;
		/// <summary>
		/// X and Y hold the lower and upper bound of the random alpha loss per second, not a
		/// position.
		/// </summary>
		Vector2 FADING_MINMAX_SPEED = new Vector2(0.5f,1f);

        Color START_COLOR = new Color(254, 67, 18);
        Color END_COLOR = new Color(255, 247, 95);

        Color startColor;
        Color endColor;

        float fadingSpeed = 1f;


        public WaterTrailParticle(float _scale = 35f)
		{
			DrawRect = ParticleData.GetRectange(ParticleData.SPRITE.WATER_TRAIL);
			// Origin set to the rect's width and height, its bottom-right corner.
			DrawOrigin.X = DrawRect.Width;
			DrawOrigin.Y = DrawRect.Height;
			fAlpha = 0f;
			STANDARD_SCALE = scale = _scale;
			// Starts inactive with zero alpha, so nothing draws until Spawn.
			bActive = false;
		}

        public void Spawn(Vector2 position, float scaleMod = 1f, TRAILCOLOURTYPE trailcolourtype = TRAILCOLOURTYPE.None)
		{
			bActive = true;
			fAlpha = MAX_ALPHA;
			vLocation = position;
            // Uniform pick in [0.5, 1): e.g. NextDouble 0.5 gives 0.75 alpha per second, a life of
            // about 0.53 s.
            fadingSpeed = FADING_MINMAX_SPEED.X + (float)Game1.Rnd.NextDouble() * (FADING_MINMAX_SPEED.Y - FADING_MINMAX_SPEED.X);
            // Recomputed from STANDARD_SCALE, e.g. a modifier of 1.5 on a sail particle gives 75.
            scale = scaleMod * STANDARD_SCALE;

            // Picks the tint pair; the default pair is white to white, so untinted trails keep a
            // constant colour.
            switch (trailcolourtype)
            {
                case TRAILCOLOURTYPE.OrangeBoost:
                    startColor = START_COLOR;
                    endColor = END_COLOR;
                    break;
                case TRAILCOLOURTYPE.PurpleHeroEffect:
                    startColor = new Color(ColourData.HeroSpecialPurpleTextColour.X, ColourData.HeroSpecialPurpleTextColour.Y, ColourData.HeroSpecialPurpleTextColour.Z);
                    endColor = END_COLOR;
                    break;
                default:
                    startColor = Color.White;
                    endColor = Color.White;
                    break;
            }
		}

        public void UpdateParticle(float DeltaTime)
		{
			if (!bActive)
				return;
           
            // Fade first, then colour from the new alpha: t = 1 - alpha/0.4 runs from 0 at spawn
            // toward 1 at expiry, e.g. alpha 0.1 gives t 0.75.
            fAlpha -= fadingSpeed * DeltaTime;
            Color newcolour = Color.Lerp(startColor, endColor, 1f - (fAlpha / MAX_ALPHA));
            // SetAllColours is given 0..1 channel values, hence each byte is divided by 255.
            this.SetAllColours(newcolour.R / 255f, newcolour.G / 255f, newcolour.B / 255f);

			// Clamps alpha at zero and deactivates, so update and draw skip this slot until the
			// ring spawns it again.
			if (fAlpha < 0f) {
				fAlpha = 0f;
				bActive = false;
			}
		}


        public void DrawParticle(SpriteBatch pointspritebatch)
		{
			// Inactive slots are skipped, so the whole pool can be passed through every frame.
			if (!bActive)
				return;
            WorldOffsetDraw(pointspritebatch, ParticleData.GetTexture(ParticleData.SPRITE.WATER_TRAIL));
		}
	}

    /// <summary>
    /// Maps an enemy projectile's particle type to a freshly built system from
    /// ParticleSystemLoader.
    /// </summary>
    class EnemyProjectileParticleComponentLoader
    {
        public static ParticleSystem LoadParticleComponent(EnemyProjectileParticleType _Type)
        {
            // Stays null for any type without a case, so callers get null rather than a default
            // system.
            ParticleSystem Result = null;

            switch (_Type)
            {
                case EnemyProjectileParticleType.SMOKE: Result = ParticleSystemLoader.GetSmokeParticleSystem(); break;
                case EnemyProjectileParticleType.PURPLE_ESSENCE: Result = ParticleSystemLoader.GetPurpleEssenceParticleSystem(); break;
                case EnemyProjectileParticleType.CHICKEN_FEATHER: Result = ParticleSystemLoader.GetChickenFeatherParticleSystem(); break;
                case EnemyProjectileParticleType.FEATHER_BURST: Result = ParticleSystemLoader.GetFeatherBurstParticleSystem(); break;
                case EnemyProjectileParticleType.RAINBOW: Result = ParticleSystemLoader.GetRainbowParticleSystem(); break;
                case EnemyProjectileParticleType.BLUE_ESSENCE: Result = ParticleSystemLoader.GetBlueEssenceParticleSystem(); break;
                case EnemyProjectileParticleType.BLUE_BURST: Result = ParticleSystemLoader.GetBlueBurstParticleSystem(); break;
                case EnemyProjectileParticleType.EV_STAR_ESSENCE: Result = ParticleSystemLoader.GetStarEssenceParticleSystem(); break;
                case EnemyProjectileParticleType.EV_STAR_BURST: Result = ParticleSystemLoader.GetStarBurstParticleSystem(); break;
                case EnemyProjectileParticleType.EV_RAINBOW_BURST: Result = ParticleSystemLoader.GetRainbowBurstParticleSystem(); break;
            }

            return Result;
        }
    }

    /// <summary>
    /// Factory methods that each build and return a new ParticleSystem; nothing is shared between
    /// calls, so every caller owns its own system.
    /// </summary>
    class ParticleSystemLoader
    {
        /// <summary>
        /// Blue essence: one 7x7 rect at scale 1.5 on a 0.05 s interval, no gravity, fully
        /// transparent by 1.4 s.
        /// </summary>
        public static ParticleSystem GetBlueEssenceParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(512);


            Result.origin = new Vector2(0f, 0f);
            Result.scale = 1.5f;
            Result.drawRect = new Rectangle(8, 450, 7, 7);
            Result.emissionRate = 0;
            Result.emissionInterval = 0.05f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            // Random start rotation over a full turn, 0 to 2π radians.
            Result.rotationVariance = Tuple.Create(0f, (float)(2f * Math.PI));
            // Base direction (-1,-1) with a 0..2 range on each axis; every Get factory here pairs
            // them this way.
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            // Base force 0, so each particle's push comes only from the 0..10 variance.
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 10f);
            Result.lifetime = 1.4f;
            Result.gravityMultiplier = 0f;
            Result.velocityModifierByScale = 1f;
            // Opaque white at 0 and transparent white at the lifetime make alpha fade over the
            // particle's life; lifetime must be set before these calls because its value is read
            // here.
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }

        /// <summary>
        /// Feather puff: four small rects picked at random, gravity 1, force up to 30, a 2.5 s
        /// life, on a 0.05 s interval.
        /// </summary>
        public static ParticleSystem GetChickenFeatherParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(32);

            Result.origin = new Vector2(0f, 0f);
            // Scale follows SceneData.PixelScale rather than a fixed number.
            Result.scale = SceneData.PixelScale;

            // Clears the ramp first, so only the rects declared below can be chosen.
            Result.ClearProbabilityRamp();
            // Thresholds rise 0.25, 0.5, 0.75, 1; each rect takes the 0.25 gap below its
            // threshold, an even four-way split.
            Result.DeclarePossibleDrawRect(0.25f, new Rectangle(681, 332, 3, 4));
            Result.DeclarePossibleDrawRect(0.5f, new Rectangle(684, 335, 4, 4));
            Result.DeclarePossibleDrawRect(0.75f, new Rectangle(677, 337, 4, 4));
            Result.DeclarePossibleDrawRect(1f, new Rectangle(683, 340, 4, 3));

            Result.emissionRate = 0;
            Result.emissionInterval = 0.05f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            Result.rotationVariance = Tuple.Create(0f, (float)(2f * Math.PI));
            Result.incrementOfRotationPerSec = 0;
            // With incrementRangeSet = -π/2 the tuple is (π/2, -π/2): first item positive, second
            // negative, a quarter turn per second at either bound.
            float incrementRangeSet = (float)(-0.5f * Math.PI);
            Result.incrementOfRotationPerSecVariance = Tuple.Create(-incrementRangeSet, incrementRangeSet);
            Result.scaleVariance = Tuple.Create(0f, 1f);
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 30f);
            Result.lifetime = 2.5f;
            Result.gravityMultiplier = 1f;
            Result.velocityModifierByScale = 1f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Star burst: two 7x7 rects at scale 2, interval -1 where the essence effects use 0.05,
        /// force up to 15, gravity 2, a 2 s life.
        /// </summary>
        public static ParticleSystem GetStarBurstParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(20);

            Result.origin = new Vector2(0f, 0f);
            Result.scale = 2f;

            Result.ClearProbabilityRamp();
            // Gaps of 0.4 and 0.6: the first rect gets 40% of picks, the second 60%.
            Result.DeclarePossibleDrawRect(0.4f, new Rectangle(607, 363, 7, 7));
            Result.DeclarePossibleDrawRect(1f, new Rectangle(607, 371, 7, 7));

            Result.emissionRate = 0;
            Result.emissionInterval = -1f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            // Start rotation range is 0..3π here, wider than the 2π used by the essence effects.
            Result.rotationVariance = Tuple.Create(0f, (float)(3f * Math.PI));
            Result.incrementOfRotationPerSec = 0;
            float incrementRangeSet = (float)(-0.5f * Math.PI);
            Result.incrementOfRotationPerSecVariance = Tuple.Create(-incrementRangeSet, incrementRangeSet);
            Result.scaleVariance = Tuple.Create(0f, 1f);
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 15f);
            Result.lifetime = 2.0f;
            Result.gravityMultiplier = 2.0f;
            // velocityModifierByScale is 1.5 here, against 1 in the essence effects.
            Result.velocityModifierByScale = 1.5f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Rainbow burst: the six rainbow rects, interval -1, force up to 30, gravity 3 and a 1 s
        /// life, the shortest of the bursts.
        /// </summary>
        public static ParticleSystem GetRainbowBurstParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(20);

            Result.origin = new Vector2(0f, 0f);
            Result.scale = 2f;

            Result.ClearProbabilityRamp();
            // Six equal slices: NextProb steps through 1/6, 2/6 and so on, and the sixth rect
            // closes the ramp at the accumulated sum, about 1.
            float Interval = (1f / 6f);
            float NextProb = Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(28, 430, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(0, 450, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(8, 450, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(16, 450, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(24, 450, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(32, 450, 7, 7));

            Result.emissionRate = 0;
            Result.emissionInterval = -1f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            Result.rotationVariance = Tuple.Create(0f, (float)(3f * Math.PI));
            Result.incrementOfRotationPerSec = 0;
            float incrementRangeSet = (float)(-0.5f * Math.PI);
            Result.incrementOfRotationPerSecVariance = Tuple.Create(-incrementRangeSet, incrementRangeSet);
            Result.scaleVariance = Tuple.Create(0f, 1f);
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 30f);
            Result.lifetime = 1.0f;
            Result.gravityMultiplier = 3.0f;
            Result.velocityModifierByScale = 1.5f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Same settings as the blue essence; only the rect differs.
        /// </summary>
        public static ParticleSystem GetStarEssenceParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(512);

            Result.origin = new Vector2(0f, 0f);
            Result.scale = 1.5f;
            Result.drawRect = new Rectangle(607, 363, 7, 7);
            Result.emissionRate = 0;
            Result.emissionInterval = 0.05f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            Result.rotationVariance = Tuple.Create(0f, (float)(2f * Math.PI));
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 10f);
            Result.lifetime = 1.4f;
            Result.gravityMultiplier = 0f;
            Result.velocityModifierByScale = 1f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Same rects, gravity and life as the chicken feather effect, but with interval -1 and
        /// force up to 60, twice the feather's 30.
        /// </summary>
        public static ParticleSystem GetFeatherBurstParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(32);

            Result.origin = new Vector2(0f, 0f);
            Result.scale = SceneData.PixelScale;

            Result.ClearProbabilityRamp();
            Result.DeclarePossibleDrawRect(0.25f, new Rectangle(681, 332, 3, 4));
            Result.DeclarePossibleDrawRect(0.5f, new Rectangle(684, 335, 4, 4));
            Result.DeclarePossibleDrawRect(0.75f, new Rectangle(677, 337, 4, 4));
            Result.DeclarePossibleDrawRect(1f, new Rectangle(683, 340, 4, 3));

            Result.emissionRate = 0;
            Result.emissionInterval = -1f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            Result.rotationVariance = Tuple.Create(0f, (float)(2f * Math.PI));
            Result.incrementOfRotationPerSec = 0;
            float incrementRangeSet = (float)(-0.5f * Math.PI);
            Result.incrementOfRotationPerSecVariance = Tuple.Create(-incrementRangeSet, incrementRangeSet);
            Result.scaleVariance = Tuple.Create(0f, 1f);
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 60f);
            Result.lifetime = 2.5f;
            Result.gravityMultiplier = 1f;
            Result.velocityModifierByScale = 1f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Same settings as the star burst, with the rects at (8,450) and (0,450) split 40/60.
        /// </summary>
        public static ParticleSystem GetBlueBurstParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(20);

            Result.origin = new Vector2(0f, 0f);
            Result.scale = 2f;

            Result.ClearProbabilityRamp();
            Result.DeclarePossibleDrawRect(0.4f, new Rectangle(8, 450, 7, 7));
            Result.DeclarePossibleDrawRect(1f, new Rectangle(0, 450, 7, 7));

            Result.emissionRate = 0;
            Result.emissionInterval = -1f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            Result.rotationVariance = Tuple.Create(0f, (float)(3f * Math.PI));
            Result.incrementOfRotationPerSec = 0;
            float incrementRangeSet = (float)(-0.5f * Math.PI);
            Result.incrementOfRotationPerSecVariance = Tuple.Create(-incrementRangeSet, incrementRangeSet);
            Result.scaleVariance = Tuple.Create(0f, 1f);
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 15f);
            Result.lifetime = 2.0f;
            Result.gravityMultiplier = 2.0f;
            Result.velocityModifierByScale = 1.5f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Like the blue essence but with the rect at (28,430) and a 2 s life instead of 1.4.
        /// </summary>
        public static ParticleSystem GetPurpleEssenceParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(512);

            Result.origin = new Vector2(0f, 0f);
            Result.scale = 1.5f;
            Result.drawRect = new Rectangle(28, 430, 7, 7);
            Result.emissionRate = 0;
            Result.emissionInterval = 0.05f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            Result.rotationVariance = Tuple.Create(0f, (float)(2f * Math.PI));
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 10f);
            Result.lifetime = 2.0f;
            Result.gravityMultiplier = 0f;
            Result.velocityModifierByScale = 1f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Rainbow trail: same six-rect ramp as the rainbow burst, but a 0.05 s interval, scale
        /// 1.5, no gravity, a 2.5 s life and a 0..2π start rotation.
        /// </summary>
        public static ParticleSystem GetRainbowParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(512);

            Result.origin = new Vector2(0f, 0f);
            Result.scale = 1.5f;

            Result.ClearProbabilityRamp();
            float Interval = (1f / 6f);
            float NextProb = Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(28, 430, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(0, 450, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(8, 450, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(16, 450, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(24, 450, 7, 7)); NextProb += Interval;
            Result.DeclarePossibleDrawRect(NextProb, new Rectangle(32, 450, 7, 7));

            Result.emissionRate = 0;
            Result.emissionInterval = 0.05f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            Result.rotationVariance = Tuple.Create(0f, (float)(2f * Math.PI));
            Result.incrementOfRotationPerSec = 0;
            float incrementRangeSet = (float)(-0.5f * Math.PI);
            Result.incrementOfRotationPerSecVariance = Tuple.Create(-incrementRangeSet, incrementRangeSet);
            Result.scaleVariance = Tuple.Create(0f, 1f);
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 30f);
            Result.lifetime = 2.5f;
            Result.gravityMultiplier = 0;
            Result.velocityModifierByScale = 1f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Smoke: one 10x10 rect at scale 1 with a scale variance of 0..2, the widest here, a 1.5 s
        /// life and no gravity.
        /// </summary>
        public static ParticleSystem GetSmokeParticleSystem()
        {
            ParticleSystem Result = new ParticleSystem(512);

            Result.origin = new Vector2(0f, 0f);
            Result.scale = 1f;
            Result.drawRect = new Rectangle(1007, 190, 10, 10);
            Result.emissionRate = 0;
            Result.emissionInterval = 0.05f;
            Result.emissionRateVariance = Tuple.Create(0, 0);
            Result.rotationVariance = Tuple.Create(0f, (float)(2f * Math.PI));
            Result.scaleVariance = Tuple.Create(0f, 2f);
            Result.emissionDirection = new Vector2(-1, -1);
            Result.emissionDirectionXVariance = Tuple.Create(0f, 2f);
            Result.emissionDirectionYVariance = Tuple.Create(0f, 2f);
            Result.emissionForceMagnitude = 0f;
            Result.emissionForceMagnitudeVariance = Tuple.Create(0f, 10f);
            Result.lifetime = 1.5f;
            Result.gravityMultiplier = 0f;
            Result.velocityModifierByScale = 1f;
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 1f), 0f);
            Result.AddTargetColorAtLifeTime(new Vector4(1f, 1f, 1f, 0f), Result.lifetime);

            return Result;
        }


        /// <summary>
        /// Reconfigures the controller's existing m_ParticleSystem in place instead of building
        /// one; a null controller is ignored. Fields not set here, such as colour keys and
        /// variances, keep whatever values that system already had.
        /// </summary>
        public static void LoadTrailParticleSystem(ParticleSystemController _ParticleSystemController)
        {
            if (_ParticleSystemController != null)
            {
                ParticleSystem Result = _ParticleSystemController.m_ParticleSystem;
                Result.origin = new Vector2(0f, 0f);
                Result.scale = 15;
                Result.drawRect = Game1.WHitePixelRect;
                Result.lifetime = 0.25f;

                // Chained assignment sets both the system's emission rate and the controller's
                // stored initial rate to 1, keeping them equal.
                _ParticleSystemController.m_InitialEmissionRate = Result.emissionRate = 1;
                // 0.0125 s is 80 intervals per second, against a particle life of 0.25 s.
                Result.emissionInterval = 0.0125f;
                Result.emissionRateVariance = Tuple.Create(0, 0);
                // Fixed direction (1,0) with zero base force; no direction or force variance is
                // set here.
                Result.emissionDirection = new Vector2(1, 0);
                Result.emissionForceMagnitude = 0f;
                Result.gravityMultiplier = 0f;
                Result.velocityModifierByScale = 1f;
            }
        }
    }
}
