/*
 * Lets an enemy vehicle play a one-off animation and report when it ends. Initialize stores the
 * vehicle and loads the given animation data into it with LoadVehicle. FinishedBehavior then
 * returns that vehicle's AnimationFinished flag, so the vehicle decides when the wait is over, not
 * this component.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Utility;
using FendeMex.TownMenu;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class AwaitAnimation_BehaviorComponent
    {
        private enum AWAIT_ANIMATION_STATE
        {
            ANIMATING,
            FINISHED_ANIMATING
        }

        private EnemyVehicle m_ParentReference;

        // 
        // Execution..
        //
        private int m_CurrentState;

        public AwaitAnimation_BehaviorComponent()
        {
        }

        public bool FinishedBehavior
        {
            get
            {
                // Initialize must run first, because until then the parent reference is null and
                // reading this property throws.
                return m_ParentReference.AnimationFinished;
            }
        }

        public void Initialize(EnemyVehicle parent, ObjectData animationData)
        {
            m_ParentReference = parent;
            m_CurrentState = (int)AWAIT_ANIMATION_STATE.ANIMATING;

            m_ParentReference.LoadVehicle(animationData, true);
        }

        public void UpdateAwaitAnimationBehavior(float deltaTime)
        {
                
        }
    }
}
