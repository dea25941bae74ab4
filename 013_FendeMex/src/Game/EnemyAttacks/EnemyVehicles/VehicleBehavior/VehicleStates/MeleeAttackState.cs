/*
 * Runs an enemy's melee attack. The vehicle slides in from the right edge on its attack body, can
 * freeze on one frame for a set time, then switches to a finish body. The state ends when the
 * vehicle's frame equals GetMaxFrames(). StateOnStart loads the attack body, positions the vehicle
 * and sets up a SwimUp_BehaviorComponent. StateOnUpdate drives the pause and the switch through
 * the IsDelayed, CanDelay and canEnd flags.
 */
using FendeMex.Game.GameBoat;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates
{
    class MeleeAttackState : EnemyVehicleState
    {
        EnemyVehicle m_ParentReference;
        float m_delayCountUp = 0;
        ENEMY_VEHICLE_BODY_TYPE m_BodyType;
        ENEMY_VEHICLE_BODY_TYPE m_BodyTypeEnd;
        Rectangle[] m_AttackAnimation;
        Rectangle[] m_AttackAnimationFinish;
        float m_delayAnimation = 0;
        bool IsDelayed = false;
        bool m_DoDelay = false;
        bool CanDelay = true;
        int m_DelayFrame = 0;
        bool useAnotherAnimation = false;
        bool moveForAnimation = true;
        SwimUp_BehaviorComponent m_SwimUpComponent;
        ingame_BoatManager m_BoatManager;
        Vector2 m_TargetRowerPosition;
        /// <summary>
        /// Offset from m_TargetRowerPosition to the swim-up target: 200 added to X and 150 taken
        /// from Y.
        /// </summary>
        Vector2 m_Displacement = new Vector2(200, -150);
        bool canEnd = false;
        int m_TargetIndex = -1;


        public MeleeAttackState(ENEMY_VEHICLE_BODY_TYPE _BodyType, ENEMY_VEHICLE_BODY_TYPE _AnimationFinish, bool DoDelay,int DelayFrame, float _delayAnimation, ingame_BoatManager _BoatManager,Rectangle[] _AttackAnimation = null, Rectangle[] _AttackAnimationFinish = null, bool SwitchAnimations = false) 
        {
            m_BoatManager = _BoatManager;
            m_SwimUpComponent = new SwimUp_BehaviorComponent();
            m_BodyType = _BodyType;
            m_BodyTypeEnd = _AnimationFinish;
            m_AttackAnimation = _AttackAnimation;
            m_AttackAnimationFinish = _AttackAnimationFinish;
            m_delayAnimation = _delayAnimation;
            m_DoDelay = DoDelay;
            m_DelayFrame = DelayFrame;
            useAnotherAnimation = SwitchAnimations;
            canEnd = false;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            CanDelay = true;
            m_delayCountUp = 0;
            m_Finished = false;
            m_ParentReference = parent;
            canEnd = false;
            var vehicleAnimation = EnemyVehicleData_Getter.GetEnemyVehicleData(m_BodyType);
           
            moveForAnimation = true;
            if (m_AttackAnimation == null)
                m_ParentReference.LoadVehicle(vehicleAnimation, true);
            else {
                m_ParentReference.LoadVehicle(vehicleAnimation, true, m_AttackAnimation);
            }
            // Arms the switch to the finish body on every start, whatever SwitchAnimations was
            // passed to the constructor.
            useAnotherAnimation = true;

            if (m_SwimUpComponent != null)
            {
                Vector2 temp = m_TargetRowerPosition + m_Displacement;
                m_ParentReference.vLocation.Y = temp.Y;
                // X starts at the world-space position of the reference screen's right edge. It is
                // then shifted by the boat's oscillating X less the vehicle's scaled width, and
                // the velocity of -100 moves it left.
                Vector2 SlidePos = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(Sengine.ReferenceScreenRes.X, 0));
                SlidePos.X -= m_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X - (m_ParentReference.DrawRect.Width * m_ParentReference.scale);
                m_ParentReference.vLocation.X = SlidePos.X;
                m_ParentReference.m_Velocity.X = -100;


                // The swim-up aims at the X of temp, with the Y already set above.
                m_SwimUpComponent.Initialize(m_ParentReference, temp.X, 0.5f);
            }
        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            if (m_DoDelay)
            {
                // This check runs before the counter is advanced, so the pause lifts one update
                // after the count reaches m_delayAnimation. With 0.5 and a deltaTime of 0.1, that
                // is about six updates after the pause begins. A delay of 0 passes on the first
                // update, before the pause frame is ever reached.
                if (m_delayCountUp >= m_delayAnimation)
                {
                    IsDelayed = false;
                    // Setting CanDelay false stops the pause check below from freezing the
                    // animation again.
                    CanDelay = false;
                    if (useAnotherAnimation)
                    {
                        var vehicleAnimation = EnemyVehicleData_Getter.GetEnemyVehicleData(m_BodyTypeEnd);
                        // Frame is reset so the finish body starts from its first frame before
                        // canEnd lets the end check run.
                        m_ParentReference.Frame = 0;
                        m_ParentReference.LoadVehicle(vehicleAnimation,true, m_AttackAnimationFinish);
                        canEnd = true;
                        useAnotherAnimation = false;
                    }
                    m_ParentReference.IsAnimating = true;
                }

                if (IsDelayed)
                {
                    m_delayCountUp += 1 * deltaTime;
                }
                if (CanDelay)
                {
                    if (m_ParentReference.Frame == m_DelayFrame)
                    {
                        m_ParentReference.IsAnimating = false;
                        IsDelayed = true;
                    }
                }
            }
            // canEnd is set only when the finish body is loaded, so without DoDelay this state
            // never finishes itself.
            if (canEnd)
            {
                if (m_ParentReference.Frame == m_ParentReference.GetMaxFrames())
                {
                    m_Finished = true;
                }
            }
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
        }
    }
}
