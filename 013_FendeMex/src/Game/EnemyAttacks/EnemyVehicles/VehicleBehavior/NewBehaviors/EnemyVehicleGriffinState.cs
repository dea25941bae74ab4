/*
 * Drives a griffin enemy that flies in and then drops a bomb on the boat. InitializeBehavior must
 * run first. It sets the parent, health and a start position one body width off the screen's left
 * edge, then builds a fly-by state and a bomb-drop state, with the state machine starting in the
 * fly-by. Update switches to the bomb-drop state when the fly-by finishes or when the griffin is
 * fully off the left of the screen. The draw hooks pre-draw the bomb-drop component behind the
 * body until m_HasDroppedRock is set, and draw it over the body on every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleData;
using FendeMex.TownMenu;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    class EnemyVehicleGriffinState : EnemyVehicleBehaviorBase
    {
        DualSinOscillator m_DualSinOscillator;
        DropBombState m_DropBombState;
        FlyByState m_FlyByState;
        bool m_CanDie = true;

        EnemyVehicleStateMachine m_StateMachine;

        public EnemyVehicleGriffinState()
        {
            m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, SceneData.PixelScale * 3, SceneData.PixelScale * 3);
            m_ParentReference = null;
        }

        public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
        {
            m_TargetIndex = -1;

            m_ParentReference = _Parent;
            m_ParentReference.m_Health = EnemyVehicleHealthData.RetrieveHealth(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_GRIFFIN);

            // Bomb and fire offsets are the same point, both multiplied by the parent's scale.
            Vector2 tempBombOffset = new Vector2(-7 * m_ParentReference.scale, 15 * m_ParentReference.scale);
            Vector2 tempBombFireOffset = new Vector2(-7 * m_ParentReference.scale, 15 * m_ParentReference.scale);

            Vector2 tempVector = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            tempVector.X -= (_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width * m_ParentReference.scale);
            // Same start as the dragon behaviors: one scaled body width left of the screen's
            // top-left corner, relative to the boat, at Y of minus half the reference height.
            tempVector.Y = m_ParentReference.vLocation.Y = -0.5f * Sengine.ReferenceScreenRes.Y;

            Vector2 tempVector2 = new Vector2(500, 0);
            m_FlyByState = new FlyByState(_BoatManager, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_GRIFFIN_PRE_ATTACK, tempVector, tempVector2, true, false, false);
            m_DropBombState = new DropBombState(_BoatManager, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_GRIFFIN_ROCK, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_GRIFFIN_FLY, this, tempBombOffset, tempBombFireOffset);


            m_StateMachine = new EnemyVehicleStateMachine(m_FlyByState, m_ParentReference, _BoatManager);
        }

        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, Camera.RevisedCameraManager revisedcamera)
        {
            m_StateMachine.Update(deltaTime, _BoatManager);

            // m_CanDie limits this death branch to a single run.
            if (m_ParentReference.m_Health <= 0 && m_CanDie)
            {
                m_ParentReference.m_CanBeTargeted = false;
                SetDying(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_GRIFFIN_DEATH, 0.5f, true);
                m_CanDie = false;
            }
            

            // vLocation plus the boat position gives the world position. A screen X at or below
            // minus one scaled body width means the body has left the screen entirely. This test
            // runs every frame, whatever the current state.
            if (RenderMath.TranslateWorldSpaceToScreenSpace(m_ParentReference.vLocation + _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset()).X <= -m_ParentReference.DrawRect.Width * m_ParentReference.scale)
            {
                m_StateMachine.ChangeState(m_DropBombState, _BoatManager);
            }

            // Resetting m_Finished keeps this change from repeating on later frames.
            if (m_FlyByState.m_Finished)
            {
                m_StateMachine.ChangeState(m_DropBombState, _BoatManager);
                m_FlyByState.m_Finished = false;
            }

            HandleAttacks(EnemyProjectileType.Griffin_Boulder);

            m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);
            m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            m_DropBombState.m_BombDropBehaviorComponent.DrawBombDropBehavior(_SpriteBatch, _Offset, _Scale);
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            // DropBombState resets this flag to false each time it starts.
            if (!m_DropBombState.m_HasDroppedRock)
            {
                m_DropBombState.m_BombDropBehaviorComponent.PreDrawBombDropBehavior(_SpriteBatch, _Offset, _Scale);
            }
        }
    }
}
