/*
 * Keeps the parent's draw offset wobbling every frame with a randomly tuned oscillator, and runs
 * the death component once SetDying is called. InitializeBehavior only stores the parent and
 * resets the target index and flags; it loads no sprite and sets no state, so the state stays IDLE
 * until SetDying sets DYING.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;
using SEngine.Objects;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    internal class KrakenBehaviour : EnemyVehicleBehaviour
    {
        private const int m_CarpetBombTimes = 2;

        private enum KRAKEN_STATE
        {
            IDLE = 0,
            WARNING,
            HIDING_IN_OCEAN,
            OUT_OF_OCEAN_ATTACK,
            DYING,
            DEAD
        }

        int m_CurrentState = (int)KRAKEN_STATE.IDLE;
        EnemyVehicle m_ParentReference;
        bool m_HasAttacked = false;
        bool m_Dying = false;

        DualSinOscillator m_DualSinOscillator;

        /* Attack Components START */
        Death_BehaviorComponent m_DeathBehaviorComponent;

        public KrakenBehaviour()
        {
            m_DeathBehaviorComponent = new Death_BehaviorComponent();

            // The first two arguments are random values from 0.20 to 0.49; both amplitudes are
            // three times SceneData.PixelScale.
            m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f,
                                                        Game1.Rnd.Next(20, 50) * 0.01f,
                                                        SceneData.PixelScale * 3.0f,
                                                        SceneData.PixelScale * 3.0f);

            m_ParentReference = null;
        }

        /// <summary>
        /// Unlike the dragon and griffin, this sets no death sprite, velocity or fade; it only sets
        /// the state and starts the death component with 0.5.
        /// </summary>
        public void SetDying()
        {
            m_CurrentState = (int)KRAKEN_STATE.DYING;
            m_DeathBehaviorComponent.Initialize(m_ParentReference, 0.5f);
        }

        public override void InitializeBehavior(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_TargetIndex = -1;
            m_Dying = false;
            m_ParentReference = parent;
            m_HasAttacked = false;
        }

        /// <summary>
        /// The oscillator runs in every state, dying included. InitializeBehavior must run first,
        /// because m_ParentReference is null until then.
        /// </summary>
        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);
            m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;

            if (m_CurrentState == (int)KRAKEN_STATE.DYING)
            {
                if (m_DeathBehaviorComponent.FinishedBehavior)
                {
                }
                else
                {
                    m_DeathBehaviorComponent.UpdateDeathBehavior(deltaTime);
                }
            }
            else if (m_CurrentState == (int)KRAKEN_STATE.DEAD)
            {
            }
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }

        /// <summary>
        /// Read-and-clear: returns true once for each time m_HasAttacked is set, then false until
        /// it is set again.
        /// </summary>
        public override bool IsAttacking()
        {
            if (m_HasAttacked == true)
            {
                m_HasAttacked = false;

                return true;
            }

            return false;
        }

    }
}
