/*
 * Base behavior for equipment carried by an enemy vehicle: it keeps the parent reference and a
 * CanDie flag. Each update advances the parent's animation and colours, then steps a state machine
 * if one is set. Both draw hooks are empty, so only the parent's own body draw renders the piece.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using FendeMex;
using FendeMex.Game;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;
using FendeMex.Game.GameBoat.BoatArmy.Behavior;

using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Whale;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    class EnemyVehicleEquipment : EnemyVehicleBehaviorBase
    {
        /// <summary>
        /// Starts true in the constructor; WhaleArmor clears it so its death handling runs only
        /// once.
        /// </summary>
        public bool CanDie;
        private EnemyVehicleStateMachine m_StateMachine;
        private EnemyVehicleBehaviorBase m_Base;
        public FallFromBoatController FallBoat;

        public EnemyVehicleEquipment()
        {
            m_ParentReference = null;
            CanDie = true;
        }

        public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
        {
            m_ParentReference = _Parent;
            // Initialization puts the water line at 0, switches off attached-frame syncing and
            // draws from the second whale sheet.
            m_ParentReference.WaterLineForVehicle = 0;
            m_ParentReference.UseAttatchedFrames =false;
            m_ParentReference.m_TextureToDraw = AssetContainer.WhaleFrames2;
        }
        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            m_ParentReference.UpdateAnimation(deltaTime);
            m_ParentReference.UpdateColours(deltaTime);
            // The null check lets equipment update with no state machine present.
            if (m_StateMachine != null) m_StateMachine.Update(deltaTime, _BoatManager);
        }
        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {

        }
        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {

        }
    }
}
