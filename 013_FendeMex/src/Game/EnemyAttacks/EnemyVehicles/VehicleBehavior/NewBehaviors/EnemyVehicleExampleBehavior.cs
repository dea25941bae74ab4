/*
 * A sample enemy vehicle behavior that flies in, fires on a fixed timer and swaps to a death body
 * when its health runs out. InitializeBehavior loads the fly body data, places the parent at (30,
 * -400) with full alpha, makes it targetable and aims its fire displacement at the location of
 * occupied seat 0. Update counts frame time and fires a Enemy_BlackAxe attack whenever the count
 * passes one second. Each shot raises a flag that IsAttacking reports once and then clears.
 * DamageReaction lowers the parent's health, and at zero or below it loads the death body, fades
 * the parent out and makes it untargetable.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using FendeMex.Game.GameBoat;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates;
using FendeMex.Game;
using SEngine;
namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    class EnemyVehicleExampleBehavior : EnemyVehicleBehaviorBase
    {
        /// <summary>
        /// Loaded in InitializeBehavior and read again in Update to restore the fly texture on each
        /// shot, so InitializeBehavior must run before the first Update.
        /// </summary>
        ObjectData exampleBodyFlyData;

        //how much time to wait before firing
        private float interval = 1.0f;
        //current time elapsed
        private float firingTimeElapsed = 0.0f;
        //debouncing the fire
        private bool firedThisFrame = false;

        private bool isDying = false;



        public EnemyVehicleExampleBehavior()
        {
        }


        public override void InitializeBehavior(EnemyVehicle _parent, ingame_BoatManager _boatManager)
        {
            m_ParentReference = _parent;

            m_ParentReference.IsAnimating = true;

            // The texture reference is copied from the data before LoadVehicle is called with the
            // same data.
            exampleBodyFlyData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_EXAMPLE_FLY);
            _parent.m_TextureToDraw = exampleBodyFlyData.m_TextureReference;
            m_ParentReference.LoadVehicle(exampleBodyFlyData, false);

            m_ParentReference.fAlpha = m_ParentReference.fTargetAlpha = 1f;

            m_ParentReference.vLocation.X = 30;
            m_ParentReference.vLocation.Y = -400;
                           
            m_ParentReference.FlipTargetable( true);

            Vector2 pos = _boatManager.GetOccupiedSeatLocation(0);

            m_ParentReference.ClearFireDisplacement();
            m_ParentReference.AddFireDisplacement(pos);
        }

        public override void Update(float _deltaTime, ingame_BoatManager _boatManager, EnemyVehicle _parentVehicle, FendeMex.Game.Camera.RevisedCameraManager _revisedCameraManager)
        {

            // The timer is reset to 0 rather than reduced by the interval, so any time past the
            // threshold is dropped. At a steady 0.02 s per frame, the 51st frame gives 1.02 > 1.0,
            // and the next shot comes about 51 frames later.
            firingTimeElapsed += _deltaTime;

            if (firingTimeElapsed > interval)
            {
                firedThisFrame = true;   
                firingTimeElapsed = 0.0f;

                _parentVehicle.m_TextureToDraw = exampleBodyFlyData.m_TextureReference;

                m_ParentReference.ClearFireDisplacement();
                m_ParentReference.AddFireDisplacement(Vector2.Zero);


                SetHasAttacked(true);
                HandleAttacks( EnemyProjectileType.Enemy_BlackAxe);
            }
        }

        public override bool IsAttacking()
        {
            // IsAttacking consumes the flag, so it returns true only once per shot, and a second
            // call in the same frame returns false.
            if (firedThisFrame)
            {
                firedThisFrame = false;
                return true;
            }
            return false;
        }



        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }
        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }

        public override void DamageReaction(float damageReceived, BehaviorList.BehaviorType myCurrentState)
        {

            m_ParentReference.m_Health -= damageReceived;


            // The check runs on every hit, so each further hit while health stays at or below zero
            // loads the death data again and keeps the vehicle untargetable.
            if (m_ParentReference.m_Health <= 0f)
            {
                ObjectData newData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_EXAMPLE_DEATH);
                m_ParentReference.m_TextureToDraw = newData.m_TextureReference;
                m_ParentReference.LoadVehicle(newData, true);
                m_ParentReference.fTargetAlpha = 0f;
                m_ParentReference.FlipTargetable(false);

                isDying = true;

                
            }
        }

    }
}
