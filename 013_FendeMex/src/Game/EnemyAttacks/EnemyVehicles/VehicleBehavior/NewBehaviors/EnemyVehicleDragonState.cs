/*
 * Drives a dragon enemy through three attack phases: a fly-by, then carpet bombing once the fly-by
 * finishes, then a hover attack once the carpet bomb finishes. InitializeBehavior must run before
 * Update or any draw call. It sets the parent reference and health and builds the three states and
 * the state machine, which starts in the fly-by. Each Update advances the state machine, reads
 * each state's m_Finished flag to choose the next state, and sets the InState flags that tell
 * AfterBodyDraw which attack component to render.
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
    class EnemyVehicleDragonState : EnemyVehicleBehaviorBase
    {
        DualSinOscillator m_DualSinOscillator;
        FlyByState m_FlyByState;
        CarpetBombState m_CarpetBombState;
        HoverAttackState m_HoverAttackState;
        /// <summary>
        /// Latch that lets the death branch in Update run once, even though health stays at or
        /// below zero on later frames.
        /// </summary>
        bool m_CanDie = true;

        EnemyVehicleStateMachine m_StateMachine;

        public EnemyVehicleDragonState()
        {
            // Rnd.Next(20, 50) returns 20 to 49, so the first two arguments fall between 0.20 and
            // 0.49 and vary per dragon; the last two are fixed at three times
            // SceneData.PixelScale.
            m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, SceneData.PixelScale * 3, SceneData.PixelScale * 3);
            m_ParentReference = null;
        }

        public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
        {
            m_TargetIndex = -1;

            m_ParentReference = _Parent;
            m_ParentReference.m_Health = EnemyVehicleHealthData.RetrieveHealth(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON);

            // Starts from the world position of the screen's top-left corner, then subtracts the
            // boat X and one scaled body width. This places the boat-relative start one body width
            // left of the screen edge.
            Vector2 tempVector = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            tempVector.X -= (_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width * m_ParentReference.scale);
            // Y is written to both the start vector and the parent: minus half the reference
            // height, for example -360 for a height of 720.
            tempVector.Y = m_ParentReference.vLocation.Y = -0.5f * Sengine.ReferenceScreenRes.Y;

            Vector2 tempVector2 = new Vector2(500, 0);
            m_FlyByState = new FlyByState(_BoatManager, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_FLYBY, tempVector, tempVector2, true, false, false);

            Vector2 tempOffset = new Vector2(-25, 6.5f) * m_ParentReference.scale;
            Vector2 tempFireOffset = new Vector2(-40 * m_ParentReference.scale, 25 * m_ParentReference.scale);
            m_CarpetBombState = new CarpetBombState(_BoatManager, this, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_GLIDING, 2, tempOffset, tempFireOffset);


            Vector2 tempOffset2 = new Vector2(-15.5f, 6) * m_ParentReference.scale;
            Vector2 tempFireOffset2 = new Vector2(-28 * m_ParentReference.scale, 20 * m_ParentReference.scale);
            // The dragon hover has one head, so both second-head offsets are zero and false is
            // passed where the purple dragon passes true.
            Vector2 tempOffset3 = Vector2.Zero;
            m_HoverAttackState = new HoverAttackState(_BoatManager, this, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_HOVER, false, tempOffset2, tempOffset3, tempFireOffset2, tempOffset3);
            m_StateMachine = new EnemyVehicleStateMachine(m_FlyByState, m_ParentReference, _BoatManager);
        }

        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, Camera.RevisedCameraManager revisedcamera)
        {
            // The active state runs first, so any m_Finished flag it raises this frame is acted on
            // below in the same frame.
            m_StateMachine.Update(deltaTime, _BoatManager);



            if (m_ParentReference.m_Health <= 0 && m_CanDie)
            {
                m_ParentReference.m_CanBeTargeted = false;
                // The hover component is halted whatever the current state, so it stops even if
                // death comes before the hover phase.
                m_HoverAttackState.m_HoverAttackComponent.HaltBehaviorCompletely();
                SetDying(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_DEATH, 0.6f, true);
                m_CanDie = false;
            }
            

            // Checked before the fly-by test, so a fly-by finishing this frame moves only to
            // carpet bombing, and hover follows on a later frame. Resetting m_Finished stops the
            // change from repeating.
            if (m_CarpetBombState.m_Finished)
            {
                m_StateMachine.ChangeState(m_HoverAttackState, _BoatManager);
                m_CarpetBombState.InState = false;
                m_HoverAttackState.InState = true;
                m_CarpetBombState.m_Finished = false;
            }

            if (m_FlyByState.m_Finished)
            {
                m_StateMachine.ChangeState(m_CarpetBombState, _BoatManager);
                m_CarpetBombState.InState = true;
                m_HoverAttackState.InState = false;
                m_FlyByState.m_Finished = false;
            }

            HandleAttacks(EnemyProjectileType.Dragon_Fireball);

            m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);
            m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            // With else-if, at most one attack component is drawn per frame, and hover wins.
            // During the fly-by neither flag is set, so nothing extra is drawn.
            if (m_HoverAttackState.InState)
            {
                m_HoverAttackState.m_HoverAttackComponent.DrawHoverAttack(_SpriteBatch, _Offset, _Scale);
            }
            else if (m_CarpetBombState.InState)
            {
                m_CarpetBombState.m_CarpetBombComponent.DrawCarpetBomb(_SpriteBatch, _Offset, _Scale);
            }
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }
    }
}
