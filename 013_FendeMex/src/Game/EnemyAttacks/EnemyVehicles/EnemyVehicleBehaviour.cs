/*
 * Defines what every vehicle behaviour provides: setup against its vehicle and the boat manager, a
 * per-frame update, an attacking flag, and drawing before and after the vehicle body.
 * DamageReaction is the one optional hook; its base version does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.Camera;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;
using FendeMex.Game.GameBoat;
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    abstract class EnemyVehicleBehaviour
    {
        public EnemyVehicle m_ParentReference;
        /// <summary>
        /// Starts at -1; EnemyVehicle.TargetIndex exposes it.
        /// </summary>
        public int m_TargetIndex = -1;

        public abstract void InitializeBehavior(EnemyVehicle parent, ingame_BoatManager _BoatManager);

        public abstract void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera);

        public abstract bool IsAttacking();

        public abstract void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition);

        public abstract void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition);

        public virtual void DamageReaction(float damageReceived, BehaviorType myCurrentState)
        {
        }
    }
}
