/*
 * Sets up an enemy vehicle for a scripted pass across the screen and reports when the pass is
 * over. The constructor stores the start position, velocity, facing, pre-draw flag and body type,
 * and StateOnStart copies them onto the parent vehicle. StateOnUpdate only compares the vehicle's
 * X with an off-screen bound, so any movement comes from the velocity set here and not from this
 * state.
 */
using FendeMex.Game.GameBoat;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates
{
    class FlyByState : EnemyVehicleState
    {

        ENEMY_VEHICLE_BODY_TYPE m_InitialAnimation;
        EnemyVehicle m_ParentReference;
        ingame_BoatManager m_BoatManager;
        Vector2 m_StartPos;
        Vector2 m_InitialVelocity;
        bool m_PreDraw;
        bool m_GoingRight;
        bool m_FacingLeft;

        public FlyByState(ingame_BoatManager _BoatManager, ENEMY_VEHICLE_BODY_TYPE InitialAnimation, Vector2 _StartPos,Vector2 _InitialVelocity, bool _PreDraw,bool _GoingRight, bool _FacingLeft) 
        {
            m_InitialAnimation = InitialAnimation;
            m_BoatManager = _BoatManager;
            m_InitialVelocity = _InitialVelocity;
            m_StartPos = _StartPos;
            m_PreDraw = _PreDraw;
            m_GoingRight = _GoingRight;
            m_FacingLeft = _FacingLeft;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            
            m_Finished = false;
            m_ParentReference = parent;
            m_ParentReference.vLocation = m_StartPos;
            m_ParentReference.m_IsFacingLeft = m_FacingLeft;
            m_ParentReference.m_Velocity = m_InitialVelocity;
            m_ParentReference.m_PreDraw = m_PreDraw;
            // The vehicle cannot be targeted during the pass, and this state never turns targeting
            // back on.
            m_ParentReference.m_CanBeTargeted = false;
            m_ParentReference.scale = 3.0f;
            var vehicleAnimation = EnemyVehicleData_Getter.GetEnemyVehicleData(m_InitialAnimation);
            m_ParentReference.LoadVehicle(vehicleAnimation,false);
        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            if (m_GoingRight) {
                // Finishes once X drops below the scaled body width minus one and a half reference
                // screen widths. For example, a width of 100, a pixel scale of 2 and a reference
                // width of 1280 give 200 - 1920 = -1720.
                if (m_ParentReference.vLocation.X < (m_ParentReference.DrawRect.Width * FendeMex.TownMenu.SceneData.PixelScale) - (Sengine.ReferenceScreenRes.X*1.5f)) {
                    m_ParentReference.m_PreDraw = true;
                    m_Finished = true;
                }
            }
            else
            {
                // This is the bound on the other side: with the same numbers, X must pass 200 +
                // 1920 = 2120. This branch sets the pre-draw flag false, while the other branch
                // sets it true.
                if (m_ParentReference.vLocation.X > (m_ParentReference.DrawRect.Width * FendeMex.TownMenu.SceneData.PixelScale) + (Sengine.ReferenceScreenRes.X * 1.5f))
                {
                    m_ParentReference.m_PreDraw = false;
                    m_Finished = true;
                }
            }
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
            
        }
    }
}
