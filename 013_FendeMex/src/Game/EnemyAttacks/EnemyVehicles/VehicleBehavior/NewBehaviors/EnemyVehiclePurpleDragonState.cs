/*
 * Drives a purple dragon through the same fly-by, carpet-bomb and hover sequence as the dragon
 * behavior, but with a two-headed hover attack. InitializeBehavior must run before Update or
 * drawing: it sets the parent and health, builds all three states and starts the state machine in
 * the fly-by. Update advances the active state, moves on when a state's m_Finished flag is set,
 * and sets the InState flags that AfterBodyDraw uses. When m_TwoHeads is set, both hover
 * components are halted on death and both are drawn.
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
    class EnemyVehiclePurpleDragonState : EnemyVehicleBehaviorBase
    {
        DualSinOscillator m_DualSinOscillator;
        FlyByState m_FlyByState;
        CarpetBombState m_CarpetBombState;
        HoverAttackState m_HoverAttackState;

        EnemyVehicleStateMachine m_StateMachine;
        bool m_CanDie = true;

        public EnemyVehiclePurpleDragonState()
        {
            m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, SceneData.PixelScale * 3, SceneData.PixelScale * 3);
            m_ParentReference = null;
        }

        public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
        {
            m_TargetIndex = -1;

            m_ParentReference = _Parent;

            
            Vector2 tempOffset = new Vector2(-40.5f, 6) * m_ParentReference.scale;
            Vector2 tempFireOffset = new Vector2(-55 * m_ParentReference.scale, 25 * m_ParentReference.scale);

            // The 2 and 3 offsets go to the first and second hover heads. All are pre-multiplied
            // by the parent's scale.
            Vector2 tempOffset2 = new Vector2(-14.5f, 3) * m_ParentReference.scale;
            Vector2 tempOffset3 = new Vector2(-21, -4) * m_ParentReference.scale;
            Vector2 tempFireOffset2 = new Vector2(-35 * m_ParentReference.scale, 22 * m_ParentReference.scale);
            Vector2 tempFireOffset3 = new Vector2(-37 * m_ParentReference.scale, 13 * m_ParentReference.scale);

            m_ParentReference.m_Health = EnemyVehicleHealthData.RetrieveHealth(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON);

            // Start one scaled body width left of the screen's top-left corner, relative to the
            // boat. Y is written to both the vector and the parent as minus half the reference
            // height.
            Vector2 tempVector = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(0, 0));
            tempVector.X -= (_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width * m_ParentReference.scale);
            tempVector.Y = m_ParentReference.vLocation.Y = -0.5f * Sengine.ReferenceScreenRes.Y;

            Vector2 tempVector2 = new Vector2(500, 0);
            m_FlyByState = new FlyByState(_BoatManager, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_FLYBY, tempVector, tempVector2, true, false, false);

            m_CarpetBombState = new CarpetBombState(_BoatManager, this, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_GLIDING, 2, tempOffset, tempFireOffset);
            // true is passed here together with separate second-head offsets. Update and
            // AfterBodyDraw then check m_TwoHeads to decide whether to halt and draw the second
            // hover component.
            m_HoverAttackState = new HoverAttackState(_BoatManager, this, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_HOVER, true, tempOffset2, tempOffset3, tempFireOffset2, tempFireOffset3);
            m_StateMachine = new EnemyVehicleStateMachine(m_FlyByState, m_ParentReference, _BoatManager);


            
        }

        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, Camera.RevisedCameraManager revisedcamera)
        {
            // Runs first so that completion flags raised this frame are handled below.
            m_StateMachine.Update(deltaTime, _BoatManager);

            if (m_ParentReference.m_Health <= 0 && m_CanDie)
            {
                m_ParentReference.m_CanBeTargeted = false;
                // Hover components are halted whatever the current state. SetDying then uses the
                // shared dragon death body type.
                m_HoverAttackState.m_HoverAttackComponent.HaltBehaviorCompletely();
                if (m_HoverAttackState.m_TwoHeads)
                    m_HoverAttackState.m_HoverAttackComponent2.HaltBehaviorCompletely();
                SetDying(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_DEATH, 0.6f, true);
                // Stops the death branch from running again while health stays at or below zero.
                m_CanDie = false;
            }

            // Checked before the fly-by test, so the sequence advances at most one phase from the
            // fly-by per frame. Resetting m_Finished keeps the change from repeating.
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

            // Runs after the state update, so any SetHasAttacked call the active state made this
            // frame has already happened.
            HandleAttacks(EnemyProjectileType.Dragon_Purple_Fireball);

            // m_Offset is overwritten with the random wobble every frame.
            m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);
            m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            // With else-if, the carpet-bomb draw never runs while hovering. With neither flag set,
            // as during the fly-by, nothing extra is drawn.
            if (m_HoverAttackState.InState)
            {
                m_HoverAttackState.m_HoverAttackComponent.DrawHoverAttack(_SpriteBatch, _Offset, _Scale);

                if (m_HoverAttackState.m_TwoHeads)
                    m_HoverAttackState.m_HoverAttackComponent2.DrawHoverAttack(_SpriteBatch, _Offset, _Scale);
            }
            else if(m_CarpetBombState.InState)
            {
                m_CarpetBombState.m_CarpetBombComponent.DrawCarpetBomb(_SpriteBatch, _Offset, _Scale);
            }
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }
    }
}
