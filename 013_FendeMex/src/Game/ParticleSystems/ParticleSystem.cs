/*
 * Runs a fixed-size pool of sprite particles. Particles are emitted in timed batches from an
 * origin point, pushed outward, pulled by gravity, scaled, rotated and tinted along a color ramp
 * over their lifetime, then recycled. The constructor allocates every Particle up front and puts
 * all their indexes in a free-index queue. OnUpdate dequeues indexes to spawn a batch, advances
 * each active particle and enqueues the indexes of particles that died. Most settings are public
 * fields read only at spawn time; gravity, velocity-by-scale, lifetime and the color ramp are read
 * on every update, and at least one ramp color must exist before the first spawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendeMex.Game.ParticleSystems
{
    /// <summary>
    /// Instances come only from the capacity constructor, since the parameterless and copying
    /// constructors are private.
    /// </summary>
    internal class ParticleSystem
    {
        // initial time instantiation var
        public Random RNG = Game1.Rnd;
        public Vector2 vInitialScale = new Vector2(2 * Sengine.ScreenRationReductionMultiplier.Y, 2);                   // particle scale
        /// <summary>
        /// Each variance pair is (min, max) for RandomFloatRange, and the result is added to the
        /// base value at spawn; (0, 0) adds exactly nothing.
        /// </summary>
        public Tuple<float, float> scaleVarianceX = Tuple.Create(0.0f, 0.0f);   // variance of scale at initial time
        public Tuple<float, float> scaleVarianceY = Tuple.Create(0.0f, 0.0f);   // variance of scale at initial time
        /// <summary>
        /// Per axis, movement in OnUpdate is multiplied by 1 + modifier * scale, so 0 leaves speed
        /// unchanged and 0.5 with a scale of 2 doubles it.
        /// </summary>
        public float velocityModifierByScaleX = 0;        // velocity is modified by scale, (bigger scale = faster?)
        public float velocityModifierByScaleY = 0;        // velocity is modified by scale, (bigger scale = faster?)

        // increment of scale options
        public float incrementOfScaleXPerSec = 0.0f;
        /// <summary>
        /// Added to the particle's scale per second of dt; a negative rate shrinks it, and the
        /// particle dies once either axis reaches zero or below.
        /// </summary>
        public float incrementOfScaleYPerSec = 0.0f;
        public Tuple<float, float> incrementOfScaleXPerSecVariance = Tuple.Create(0.0f, 0.0f);
        public Tuple<float, float> incrementOfScaleYPerSecVariance = Tuple.Create(0.0f, 0.0f);

        // rotation 
        public float rotation = 0.0f;
        /// <summary>
        /// Rotation variance and rate variance are drawn once per particle at spawn, so each
        /// particle keeps its own spin rate for its whole life.
        /// </summary>
        public Tuple<float, float> incrementOfRotationPerSecVariance = Tuple.Create(0.0f, 0.0f);
        public float incrementOfRotationPerSec = 0.0f;
        public Tuple<float, float> rotationVariance = Tuple.Create(0.0f, 0.0f);

        // origin of particle emitter
        public Vector2 origin = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f - 200, -200);

        // emission controls
        public Vector2 emissionDirection = new Vector2(0, -1);
        /// <summary>
        /// Variances are added to emissionDirection before normalizing, so they tilt the direction
        /// rather than change speed: (0,-1) plus (0.3, 0) normalizes to about (0.29, -0.96).
        /// </summary>
        public Tuple<float, float> emissionDirectionXVariance = Tuple.Create(-0.3f, 0.3f);
        public Tuple<float, float> emissionDirectionYVariance = Tuple.Create(-0.1f, 0.1f);
        /// <summary>
        /// Speed after normalizing; the defaults 32 and (-12, 12) give speeds from 20 up to just
        /// under 44.
        /// </summary>
        public float emissionForceMagnitude = 32;
        public Tuple<float, float> emissionForceMagnitudeVariance = Tuple.Create(-12.0f, 12.0f);
        /// <summary>
        /// Elapsed time must strictly exceed this before a batch spawns; at 0, every update with a
        /// positive dt spawns a batch.
        /// </summary>
        public float emissionInterval = 0.0f;
        public int emissionRate = 24;
        /// <summary>
        /// Passed to Random.Next, whose upper bound is exclusive, so (-8, 8) adds -8 to 7 and
        /// default batches hold 16 to 31; a negative total spawns nothing.
        /// </summary>
        public Tuple<int, int> emissionRateVariance = Tuple.Create(-8, 8);

        // gravity variance
        public float gravityMultiplier = 0.1f;
        public Vector2 gravityDirectionNormalized = new Vector2(0, 1);
        // lifetime
        public float lifetime = 0.5f;

        /// <summary>
        /// Copied to each particle's DrawOrigin at spawn, replacing the centred origin the
        /// constructor gave it.
        /// </summary>
        private Vector2 m_DrawOrigin = Vector2.Zero;

        // draw
        private List<Tuple<float, Rectangle>> m_drawRectProbabilityRamp;
        public Rectangle drawRect
        {
            get
            {
                if (m_drawRectProbabilityRamp.Count == 0)
                {
                    // With no entries, callers get a 1x1 placeholder rect.
                    return new Rectangle(1, 1, 1, 1);
                }
                else
                    return m_drawRectProbabilityRamp[0].Item2;
            }
            set
            {
                // Replacing the ramp with a single entry at limit 1.0 means every roll in [0, 1)
                // picks this rect.
                m_drawRectProbabilityRamp.Clear();
                m_drawRectProbabilityRamp.Add(Tuple.Create(1.0f, value));
            }
        }
        /// <summary>
        /// After clearing, SpawnParticle falls back to drawRect, which then yields the 1x1
        /// placeholder.
        /// </summary>
        public void ClearProbabilityRamp() { m_drawRectProbabilityRamp.Clear(); }
        

        // override stuff
        public float scale
        {
            get
            {
                return vInitialScale.Y;
            }
            set
            {
                // These uniform wrappers write both axes but read back only the Y value, so an X
                // set on its own is not reflected by the getter.
                vInitialScale = new Vector2(value, value);
            }
        }
        public Tuple<float, float> scaleVariance
        {
            get
            {
                return scaleVarianceY;
            }
            set
            {
                scaleVarianceX = value;
                scaleVarianceY = value;
            }
        }
        public float velocityModifierByScale
        {
            get
            {
                return velocityModifierByScaleY;
            }
            set
            {
                velocityModifierByScaleX = value;
                velocityModifierByScaleY = value;
            }
        }
        public float incrementOfScalePerSec
        {
            get
            {
                return incrementOfScaleYPerSec;
            }
            set
            {
                incrementOfScaleXPerSec = value;
                incrementOfScaleYPerSec = value;
            }
        }
        public Tuple<float, float> incrementOfScalePerSecVariance
        {
            get
            {
                return incrementOfScaleYPerSecVariance;
            }
            set
            {
                incrementOfScaleXPerSecVariance = value;
                incrementOfScaleYPerSecVariance = value;
            }
        }


        // post update callback
        public delegate bool OnPostUpdateParticle(Particle _particle);
        /// <summary>
        /// Copied into each particle at spawn; OnUpdate calls it after each step of that particle
        /// and drops it once it returns true.
        /// </summary>
        public OnPostUpdateParticle postUpdateParticleFunc = null;

        // interpolation color ramp
        private List<Tuple<Vector4, float>> m_colorRamp;
        /// <summary>
        /// A single index shared by every particle and every PickColor call, holding the start of
        /// the last matched ramp segment.
        /// </summary>
        private int m_colorRampIndexCache = 0;

        // time elasped for emission
        private float m_emissionTimeElasped = 0.0f;

        // --
        public class Particle
        {
            /// <summary>
            /// Holds position, rotation, draw rect, draw origin and the active flag that marks the
            /// slot as in use.
            /// </summary>
            public GameObject gameObject;
            public Vector2 vScale;
            public Vector4 color;
            /// <summary>
            /// Acts as velocity in units per second: set by emission at spawn, then increased by
            /// gravity each update.
            /// </summary>
            public Vector2 accumForces;
            /// <summary>
            /// Counts down by dt; the particle is retired once this drops below zero.
            /// </summary>
            public float lifeTimeRemaining;
            public float incrementOfScaleXPerSec;
            public float incrementOfScaleYPerSec;
            public float incrementOfRotationPerSec;
            private float LifeTimerSaftetyOverride;
            public OnPostUpdateParticle postUpdateFunc;
            public Particle()
            {
                gameObject = new GameObject();
                vScale = Vector2.Zero;
                color = Vector4.Zero;
                accumForces = Vector2.Zero;
                lifeTimeRemaining = 0;
                incrementOfScaleXPerSec = 0;
                incrementOfScaleYPerSec = 0;
                incrementOfRotationPerSec = 0;
                postUpdateFunc = null;
            }
        }

        // container
        private List<Particle> m_particles;
        public List<Particle> Particles
        {
            get { return m_particles; }
        }

        // queue of free indexes for respawning particles
        private Queue<int> m_freeIndexes;

        // respawn utility
        public static void Shuffle<T>(IList<T> list, Random rnd)
        {
            // Fisher–Yates: each position i swaps with a random index in [i, Count), since
            // Random.Next excludes its upper bound.
            for (var i = 0; i < list.Count; i++)
                Swap(list, i, rnd.Next(i, list.Count));
        }
        public static void Swap<T>(IList<T> list, int i, int j)
        {
            var temp = list[i];
            list[i] = list[j];
            list[j] = temp;
        }

        // utility
        float RandomFloatRange(float _min, float _max)
        {
            // NextDouble is in [0, 1), so the result is in [min, max); equal bounds return exactly
            // min, and reversed bounds interpolate downward.
            return _min + (float)RNG.NextDouble() * (_max - _min);
        }

        // public functions
        public int FreeParticlesCount
        {
            get
            {
                // Counts queued inactive slots; it equals MaxCapacity only when no particle is
                // alive.
                return m_freeIndexes.Count;
            }
        }
        public int MaxCapacity
        {
            // Fixed at construction, because the pool list is only filled in the constructor.
            get { return m_particles.Count; }
        }

        // control
        public void SetDrawOrigin(Vector2 drawOrigin)
        {
            m_DrawOrigin = drawOrigin;
        }
        public void SetDrawOriginNormalize(Vector2 normalizedDrawOrigin)
        {
            // Scales by the current drawRect, which is the first ramp entry, so the rect must be
            // set first: (0.5, 0.5) on a 16x8 rect gives (8, 4).
            m_DrawOrigin = new Vector2(normalizedDrawOrigin.X * drawRect.Width, normalizedDrawOrigin.Y * drawRect.Height);
        }
        public void AddTargetColorAtLifeTime(Vector4 _targetColor, float _targetLifeTime)
        {
            // Times are seconds of elapsed life, and PickColor scans entries in list order, so
            // they are read as ascending; the last entry also gives the spawn-time GameObject
            // color.
            m_colorRamp.Add(Tuple.Create(_targetColor, _targetLifeTime));
        }
        public void ModifyTargetColor(int _index, Vector4 _targetColor, float _targetLifeTime)
        {
            // The index must already exist, because List indexer assignment throws otherwise.
            m_colorRamp[_index] = Tuple.Create(_targetColor, _targetLifeTime);
        }
        public Vector4 GetTargetColorAt(int _index)
        {
            return m_colorRamp[_index].Item1;
        }
        public float GetTargetColorTimeAt(int _index)
        {
            return m_colorRamp[_index].Item2;
        }
        private Tuple<Vector4, float> GetTargetColorAndLifeTimeAt(int _index)
        {
            return m_colorRamp[_index];
        }

        // picking color
        public Vector4 PickColor(float _lifeTimeRemaining)
        {
            // Elapsed life is what ramp times are compared against; for example, lifetime 0.5 with
            // 0.4 remaining gives 0.1.
            float lifeTimePassed = lifetime - _lifeTimeRemaining;
            Vector4 result = Vector4.Zero;

            // first attempt; try from where previous result was found
            for (int i = 0; i < m_colorRampIndexCache; ++i)
            {
                Vector4 colorA = m_colorRamp[i    ].Item1;
                float timeA    = m_colorRamp[i    ].Item2;
                Vector4 colorB = m_colorRamp[i + 1].Item1;
                float timeB    = m_colorRamp[i + 1].Item2;

                if (lifeTimePassed <= timeB)
                {
                    m_colorRampIndexCache = i;
                    // Linear blend inside the segment: with ramp (red, 0), (yellow, 0.25) and 0.1
                    // elapsed, t = 0.1 / 0.25 = 0.4, giving red + 0.4 * (yellow - red).
                    return colorA + (((lifeTimePassed - timeA) / (timeB - timeA)) * (colorB - colorA));
                }
            }

            // second attempt; if nothing was found, try the remaining list
            for (int i = m_colorRampIndexCache; i < m_colorRamp.Count - 1; ++i)
            {
                Vector4 colorA = m_colorRamp[i].Item1;
                float timeA = m_colorRamp[i].Item2;
                Vector4 colorB = m_colorRamp[i + 1].Item1;
                float timeB = m_colorRamp[i + 1].Item2;

                if (timeA < lifeTimePassed && lifeTimePassed <= timeB)
                {
                    m_colorRampIndexCache = i;
                    return colorA + (((lifeTimePassed - timeA) / (timeB - timeA)) * (colorB - colorA));
                }
            }

            // If no segment matches, for example when elapsed life falls outside the ramp or the
            // ramp has fewer than two entries, the color is all zeros, which also means zero
            // alpha.
            return result;
        }
        public void DeclarePossibleDrawRect(float _probabilityUpperLimit, Rectangle _rect)
        {
            // Limits must be declared in ascending order and are cumulative: (0.3, A) then (1.0,
            // B) gives A about 30% of the time; rolls not under any limit keep the rect the slot
            // had before.
            m_drawRectProbabilityRamp.Add(Tuple.Create(_probabilityUpperLimit, _rect));
        }

        private ParticleSystem() { }

        /// <summary>
        /// Field initializers have already run, so each slot gets default scale and rotation here,
        /// and the ramp is still empty, so DrawRect is the 1x1 placeholder; spawning overwrites all
        /// of these.
        /// </summary>
        public ParticleSystem(int _maxNumParticles)
        {
            m_particles = new List<Particle>(_maxNumParticles);
            m_freeIndexes = new Queue<int>();
            m_colorRamp = new List<Tuple<Vector4, float>>();
            m_drawRectProbabilityRamp = new List<Tuple<float, Rectangle>>();

            for (int i = 0; i < _maxNumParticles; ++i)
            {
                Particle p = new Particle();
                p.gameObject.DrawRect = drawRect;
                p.vScale = new Vector2(vInitialScale.X + RandomFloatRange(scaleVarianceX.Item1, scaleVarianceX.Item2), vInitialScale.Y + RandomFloatRange(scaleVarianceY.Item1, scaleVarianceY.Item2));
                p.gameObject.Rotation = rotation + RandomFloatRange(rotationVariance.Item1, rotationVariance.Item2);
                p.gameObject.SetDrawOriginToCentre();
                p.gameObject.bActive = false;
                p.gameObject.fAlpha = 1.0f;
                p.lifeTimeRemaining = lifetime;
                m_particles.Add(p);
                // Every slot starts free and inactive, so the first batch can use any index.
                m_freeIndexes.Enqueue(i);
            }
            // Only this call normalizes the direction; a value assigned to the field later is used
            // as given.
            gravityDirectionNormalized.Normalize();
        }

        /// <summary>
        /// Returns the system to an inert configuration: no emission, no gravity, zero lifetime and
        /// scale, and emissionInterval 1.
        /// </summary>
        public void Reset()
        {
            KillAllParticles();
            m_colorRamp.Clear();
            m_colorRampIndexCache = 0;
            m_drawRectProbabilityRamp.Clear();
            m_DrawOrigin = Vector2.Zero;

            origin = Vector2.Zero;
            // The setter adds a (1.0, empty rect) entry after the clear above, so the ramp is not
            // empty after Reset and that entry wins every roll until the ramp is cleared.
            drawRect = new Rectangle(0, 0, 0, 0);
            emissionDirection = Vector2.Zero;
            emissionDirectionXVariance = Tuple.Create(0.0f, 0.0f);
            emissionDirectionYVariance = Tuple.Create(0.0f, 0.0f);
            emissionForceMagnitude = 0;
            emissionForceMagnitudeVariance = Tuple.Create(0.0f, 0.0f);
            emissionInterval = 1.0f;
            emissionRate = 0;
            emissionRateVariance = Tuple.Create(0, 0);
            gravityDirectionNormalized = Vector2.Zero;
            gravityMultiplier = 0;
            lifetime = 0;
            incrementOfScaleXPerSec = 0;
            incrementOfScaleYPerSec = 0;
            incrementOfScaleXPerSecVariance = Tuple.Create(0.0f, 0.0f);
            incrementOfScaleYPerSecVariance = Tuple.Create(0.0f, 0.0f);
            vInitialScale = Vector2.Zero;
            velocityModifierByScale = 0;
            scaleVariance = Tuple.Create(0.0f, 0.0f);
            rotation = 0;
            rotationVariance = Tuple.Create(0.0f, 0.0f);
            incrementOfRotationPerSec = 0;
            incrementOfRotationPerSecVariance = Tuple.Create(0.0f, 0.0f);
        }
        private ParticleSystem(ParticleSystem _rhs) { }

        /// <summary>
        /// Reinitialises the pool slot at _index from the current settings and marks it active.
        /// </summary>
        void SpawnParticle(int _index)
        {
            m_particles[_index].gameObject.bActive = true;

            //randomize draw rect
            if (m_drawRectProbabilityRamp.Count == 0)
            {
                m_particles[_index].gameObject.DrawRect = drawRect;
            }
            else
            {
                // One roll in [0, 1) is compared against the cumulative limits.
                float probability = (float)RNG.NextDouble();

                for (int i = 0; i < m_drawRectProbabilityRamp.Count; ++i)
                {
                    if (probability < m_drawRectProbabilityRamp[i].Item1)
                    {
                        m_particles[_index].gameObject.DrawRect = m_drawRectProbabilityRamp[i].Item2;
                        break;
                    }
                }
            }

            // set draw origin
            m_particles[_index].gameObject.DrawOrigin = m_DrawOrigin;

            // set init values
            m_particles[_index].vScale.X = vInitialScale.X + RandomFloatRange(scaleVarianceX.Item1, scaleVarianceX.Item2);
            m_particles[_index].vScale.Y = vInitialScale.Y + RandomFloatRange(scaleVarianceY.Item1, scaleVarianceY.Item2);
            m_particles[_index].gameObject.Rotation = rotation + RandomFloatRange(rotationVariance.Item1, rotationVariance.Item2);
            m_particles[_index].lifeTimeRemaining = lifetime;
            // Last() throws InvalidOperationException on an empty ramp, so a color must be added
            // before any spawn; the draw methods use the ramp color from PickColor instead.
            m_particles[_index].gameObject.fRed = m_particles[_index].gameObject.fTargetRed = m_colorRamp.Last().Item1.X;
            m_particles[_index].gameObject.fGreen = m_particles[_index].gameObject.fTargetGreen = m_colorRamp.Last().Item1.Y;
            m_particles[_index].gameObject.fBlue = m_particles[_index].gameObject.fTargetBlue = m_colorRamp.Last().Item1.Z;
            m_particles[_index].gameObject.fAlpha = m_particles[_index].gameObject.fTargetAlpha = m_colorRamp.Last().Item1.W;
            m_particles[_index].gameObject.vLocation = origin;

            // randomize directional intervals
            float xVariance = RandomFloatRange(emissionDirectionXVariance.Item1, emissionDirectionXVariance.Item2);
            float yVariance = RandomFloatRange(emissionDirectionYVariance.Item1, emissionDirectionYVariance.Item2);

            // With the default direction (0,-1) and rolls of 0.2 and 0.05, this gives (0.2, -0.95)
            // before normalizing.
            m_particles[_index].accumForces = new Vector2(emissionDirection.X + xVariance, emissionDirection.Y + yVariance);
            // Normalizing before scaling keeps the speed set only by the magnitude and its
            // variance.
            m_particles[_index].accumForces.Normalize();
            m_particles[_index].accumForces *= emissionForceMagnitude + RandomFloatRange(emissionForceMagnitudeVariance.Item1, emissionForceMagnitudeVariance.Item2);

            m_particles[_index].incrementOfScaleXPerSec = incrementOfScaleXPerSec + RandomFloatRange(incrementOfScaleXPerSecVariance.Item1, incrementOfScaleXPerSecVariance.Item2);
            m_particles[_index].incrementOfScaleYPerSec = incrementOfScaleYPerSec + RandomFloatRange(incrementOfScaleYPerSecVariance.Item1, incrementOfScaleYPerSecVariance.Item2);
            m_particles[_index].incrementOfRotationPerSec = incrementOfRotationPerSec + RandomFloatRange(incrementOfRotationPerSecVariance.Item1, incrementOfRotationPerSecVariance.Item2);

            m_particles[_index].postUpdateFunc = postUpdateParticleFunc;
            // end
        }

        /// <summary>
        /// Setting this above emissionInterval forces a batch on the next OnUpdate.
        /// </summary>
        public void SetTimeElasped(float _rhs) { m_emissionTimeElasped = _rhs; }
        
        public void KillAllParticles()
        {
            // The queue is rebuilt from scratch so that no index appears in it twice.
            m_freeIndexes.Clear();
            for (int i = 0; i < m_particles.Count; i++)
            {
                m_particles[i].gameObject.bActive = false;
                m_freeIndexes.Enqueue(i);
            }
        }

        /// <summary>
        /// Spawns happen before the update pass, so new particles also get their first step, and
        /// their color, in the same call.
        /// </summary>
        public void OnUpdate(float _dt)
        {
            // try to spawn in new particles
            m_emissionTimeElasped += _dt;
            // The timer restarts at 0 rather than subtracting the interval, so leftover time is
            // dropped and at most one batch spawns per call.
            if (m_emissionTimeElasped > emissionInterval)
            {
                m_emissionTimeElasped = 0;
                int batchCount = emissionRate + RNG.Next(emissionRateVariance.Item1, emissionRateVariance.Item2);
                for (int i = 0; i < batchCount; ++i)
                {
                    // When the pool is exhausted, the rest of the batch is dropped silently.
                    if (m_freeIndexes.Count != 0)
                    {
                        SpawnParticle(m_freeIndexes.Dequeue());
                    }
                }
            }

            // update 
            for (int i = 0; i < m_particles.Count; ++i)
            {
                if (m_particles[i].gameObject.bActive == false)
                    continue;

                // die?
                if (m_particles[i].lifeTimeRemaining < 0 || m_particles[i].vScale.X <= 0 || m_particles[i].vScale.Y <= 0)
                {
                    // Death is checked before moving, so a particle whose life ran out during the
                    // last step stays active, and drawable, until this call.
                    m_particles[i].gameObject.bActive = false;
                    // Freed indexes join the back of the queue and are reused in first-in,
                    // first-out order.
                    m_freeIndexes.Enqueue(i);
                    continue;
                }

                // interpolate color
                m_particles[i].color = PickColor(m_particles[i].lifeTimeRemaining);

                // net force
                m_particles[i].accumForces += (gravityMultiplier * gravityDirectionNormalized * 9.81f * _dt); // since everything else is in m/s

                // velocity modified by scale
                float velScaleX = 1.0f + (velocityModifierByScaleX * m_particles[i].vScale.X);
                // Example: modifier 0.5 and scale 2 give a factor of 2, doubling movement on that
                // axis.
                float velScaleY = 1.0f + (velocityModifierByScaleY * m_particles[i].vScale.Y);

                // update positions
                m_particles[i].gameObject.vLocation.X += velScaleX * m_particles[i].accumForces.X * _dt;
                // Explicit Euler step: position advances by velocity times dt, after gravity has
                // already been added this step.
                m_particles[i].gameObject.vLocation.Y += velScaleY * m_particles[i].accumForces.Y * _dt;

                // scale
                m_particles[i].vScale.X += m_particles[i].incrementOfScaleXPerSec * _dt;
                m_particles[i].vScale.Y += m_particles[i].incrementOfScaleYPerSec * _dt;

                //rotation
                m_particles[i].gameObject.Rotation += m_particles[i].incrementOfRotationPerSec * _dt;

                // decrement
                m_particles[i].lifeTimeRemaining -= _dt;

                // functional 
                if (m_particles[i].postUpdateFunc != null)
                {
                    // A true return stops further calls for this particle's current life.
                    bool ok = m_particles[i].postUpdateFunc(m_particles[i]);
                    if (ok)
                        m_particles[i].postUpdateFunc = null;
                }
            } // end 
        }


        /// <summary>
        /// vLocation is treated as screen coordinates, and only the point itself is tested against
        /// the reference resolution, so a sprite whose location is just off-screen is skipped even
        /// if part of it would show.
        /// </summary>
        public void OnDrawInScreenSpace(SpriteBatch _targetSpriteBatch, Texture2D _spriteSheet)
        {
            for (int i = 0; i < m_particles.Count; ++i)
            {
                if (m_particles[i].gameObject.bActive)
                {
                    // test screen bounds
                    Vector2 pos = m_particles[i].gameObject.vLocation;
                    if (pos.Y < 0) continue;
                    if (pos.Y > Sengine.ReferenceScreenRes.Y) continue;
                    if (pos.X < 0) continue;
                    if (pos.X > Sengine.ReferenceScreenRes.X) continue;
                    m_particles[i].gameObject.Draw(_targetSpriteBatch, _spriteSheet, m_particles[i].gameObject.vLocation, m_particles[i].vScale,
                        m_particles[i].gameObject.Rotation, true, m_particles[i].gameObject.DrawRect, m_particles[i].color.W, new Color(m_particles[i].color.X, m_particles[i].color.Y, m_particles[i].color.Z,m_particles[i].color.W), m_particles[i].gameObject.DrawOrigin);
                }
            }
        }
        public void OnDraw(SpriteBatch _targetSpriteBatch, Texture2D _spriteSheet)
        {
            // Same as OnDrawWithOffset with no offset.
            OnDrawWithOffset(_targetSpriteBatch, _spriteSheet, Vector2.Zero);
        }
        /// <summary>
        /// Converts to screen space only for culling; the draw call receives the world location
        /// plus offset.
        /// </summary>
        public void OnDrawWithOffset(SpriteBatch _targetSpriteBatch, Texture2D _spriteSheet, Vector2 offset)
        {
            for (int i = 0; i < m_particles.Count; ++i)
            {
                if (m_particles[i].gameObject.bActive)
                {
                    // test screen bounds
                    Vector2 pos = FendeMex.Utility.UtilityFunction.WorldOffsetSpaceToScreenSpace(m_particles[i].gameObject.vLocation + offset);
                    // Each bound is widened by scale times rect size, so sprites near an edge
                    // still draw: scale 2 with height 8 allows a 16-pixel overhang.
                    if (pos.Y + ((m_particles[i].vScale.Y) * m_particles[i].gameObject.DrawRect.Height) < 0) continue;
                    if (pos.Y - ((m_particles[i].vScale.Y) * m_particles[i].gameObject.DrawRect.Height)  > Sengine.ReferenceScreenRes.Y) continue;
                    if (pos.X + ((m_particles[i].vScale.X) * m_particles[i].gameObject.DrawRect.Width ) < 0) continue;
                    if (pos.X - ((m_particles[i].vScale.X) * m_particles[i].gameObject.DrawRect.Width ) > Sengine.ReferenceScreenRes.X) continue;
                    m_particles[i].gameObject.WorldOffsetDraw(_targetSpriteBatch, _spriteSheet,
                        (m_particles[i].gameObject.vLocation + offset),
                        m_particles[i].vScale, m_particles[i].gameObject.Rotation, m_particles[i].gameObject.DrawRect, m_particles[i].color.W, new 
                        Color(m_particles[i].color.X, m_particles[i].color.Y, m_particles[i].color.Z,m_particles[i].color.W), m_particles[i].vScale.Y, true, false);
                }
            }
        }

    }
}
