/*
 * Drives a purple dragon through a fixed sequence. It enters from beyond the left edge during a
 * fly-by, switches to a carpet-bombing phase given the boat's position at that moment, then hovers
 * and fires from two hover-attack components until its health runs out. Each phase is owned by a
 * behavior component whose FinishedBehavior triggers the next phase, which loads that phase's
 * appearance and resets the parent's fire locations. At the end of every Update, HandleAttacks
 * reads the one-shot fire flag through IsAttacking and launches one projectile per fire location.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;
using Spring.Comms;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    /// <summary>
    /// The Purple Dragon's behavior.
    /// </summary>
    class PurpleDragonBehaviour : EnemyVehicleBehaviour
    {
        /// <summary>
        /// The current state of behavior for this dragon.
        /// </summary>
        enum DRAGON_STATE
        {
            IDLE,               // Does nothing.
            FLY_BY,             // Initial fly by.
            CARPET_BOMBING,     // Rains fireballs.
            HOVER_ATTACK,       // Fires a spray of fireballs on target.
            DYING,              // The dragon is dying, hover down and explode.
            DEAD,               // Unused. The dragon is automatically released from memory.
        }

        #region Constans.
        /// <summary>
        /// Passed to the carpet-bomb component when the fly-by ends.
        /// </summary>
        const int m_CarpetBombTimes                     = 2;
        #endregion

        #region References.
        /// <summary>
        /// Set in InitializeBehavior; Update and SetDying dereference it, so they must not run
        /// before it.
        /// </summary>
        EnemyVehicle    m_ParentReference               = null;                             // The dragon.

        /// <summary>
        /// Produces the hover sway that the global block writes to the parent's offset each frame.
        /// </summary>
        SEngine.Objects.DualSinOscillator m_DualSinOscillator;                       // Hover oscillation.

        int             m_CurrentState                  = (int)DRAGON_STATE.IDLE;        
        /// <summary>
        /// One-shot fire signal, set from the active attack component each frame and cleared when
        /// IsAttacking reads it, which HandleAttacks does at the end of every Update.
        /// </summary>
        bool            m_HasFired_FireBall             = false;
        #endregion

        #region Behaviors.
        FlyBy_BehaviorComponent         m_FlyByBehaviorComponent;
        Death_BehaviorComponent         m_DeathBehaviorComponent;
        HoverAttack_BehaviorComponent   m_HoverAttackComponent;
        /// <summary>
        /// The two hover components fire from separate mouth displacements, giving up to two
        /// fireballs per frame.
        /// </summary>
        HoverAttack_BehaviorComponent   m_HoverAttackComponent2;
        CarpetBomb_BehaviorComponent m_CarpetBombComponent;
        #endregion

        #region Constructor
        /// <summary>
        /// Construsts an instance of Purple Dragon Behaviour.
        /// </summary>
        public PurpleDragonBehaviour()
        {
            // 1). Initialize references.
            m_HoverAttackComponent              = new HoverAttack_BehaviorComponent();
            m_HoverAttackComponent2             = new HoverAttack_BehaviorComponent();
            m_CarpetBombComponent               = new CarpetBomb_BehaviorComponent();
            m_FlyByBehaviorComponent            = new FlyBy_BehaviorComponent();
            m_DeathBehaviorComponent            = new Death_BehaviorComponent();

            // Built once per dragon from two random values between 0.20 and 0.49 (Next(20, 50)
            // excludes 50) and two values of three times the pixel scale, so dragons do not sway
            // in step.
            m_DualSinOscillator     = new SEngine.Objects.DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, SceneData.PixelScale * 3, SceneData.PixelScale * 3);

            m_ParentReference                   = null;
        }
        #endregion

        /// <summary>
        /// Sets (invokes) dying.
        /// </summary>
        public void SetDying()
        {
            m_CurrentState = (int)DRAGON_STATE.DYING;

            // Halting both hover components stops their fire signals; AfterBodyDraw draws attack
            // effects only in the attack states, so none are drawn while dying.
            m_HoverAttackComponent.HaltBehaviorCompletely();
            m_HoverAttackComponent2.HaltBehaviorCompletely();

            m_DeathBehaviorComponent.Initialize( m_ParentReference, 0.6f );

            ObjectData l_Vehicle = null;

            l_Vehicle = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_DEATH);
            if (l_Vehicle != null)
            {
                m_ParentReference.LoadVehicle(l_Vehicle);
            }
        
            m_ParentReference.m_IsFacingLeft    = true;

            // Starts falling with a downward speed of 100 and a downward acceleration of 1200.
            m_ParentReference.m_Velocity        = new Vector2(0, 100);
            m_ParentReference.m_Acceleration    = new Vector2(0, 1200);
            m_ParentReference.SetAlpha( true, 0.6f, 1, 0 );

            // Zeroes the sway offset at the moment of death; later frames rewrite it from the
            // oscillator, because the global block also runs in DYING.
            m_ParentReference.m_Offset          = Vector2.Zero;
            m_ParentReference.AnimationFinished = false;
        }

        /// <summary>
        /// Inits the component.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="_BoatManager"></param>
        public override void InitializeBehavior(EnemyVehicle parent, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            m_TargetIndex       = -1;
            m_ParentReference   = parent;
            m_HasFired_FireBall = false;
            // Fixed starting health of 60 for each spawn.
            parent.m_Health     = 60;
            parent.SetHelth(ref parent.m_Health);
            
            ObjectData l_Vehicle = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_FLYBY);

            m_ParentReference.LoadVehicle(l_Vehicle, false);
            // The dragon skips IDLE and starts directly in FLY_BY.
            m_CurrentState                  = (int)DRAGON_STATE.FLY_BY;

            m_FlyByBehaviorComponent.Initialize(m_ParentReference);

            Vector2 l_LeftMostPosition      = RenderMath.TranslateScreenSpaceToWorldSpace(new Microsoft.Xna.Framework.Vector2(0, 0));
            // Starts one sprite width left of the screen's left edge, relative to the boat: left
            // edge X minus boat X minus width times scale. With the left edge at 0, the boat at
            // 400 and a 100-wide sprite at scale 2, X is -600.
            l_LeftMostPosition.X            -= _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X + m_ParentReference.DrawRect.Width  * m_ParentReference.scale;
            m_ParentReference.vLocation.X   = l_LeftMostPosition.X;
            // Starts half a reference screen height above world Y zero.
            m_ParentReference.vLocation.Y   = -0.5f * Sengine.ReferenceScreenRes.Y;

            m_ParentReference.m_IsFacingLeft = false;           
            // Faces right and flies right at 500 during the fly-by.
            m_ParentReference.m_Velocity.X   = 500;
        }

        private void CheckTargettableByPlayer(Vector2 boatLocation)
        {
            // Targetable only while its location plus the boat position falls inside the screen.
            m_ParentReference.FlipTargetable(UtilityFunction.CheckWorldSpacePositionWithinScreenSpace(m_ParentReference.vLocation + boatLocation));
        }

        /// <summary>
        /// <para>Performs the attacks depending on the state.</para>
        /// <para>States control if we are attacking and whether or not damage is being done.</para>
        /// </summary>
        public override void Update(float deltaTime, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, FendeMex.Game.Camera.RevisedCameraManager revisedcamera)
        {
            #region globlalupdates.
            // Starts dying once when health reaches zero; the DYING and DEAD checks stop it from
            // re-triggering every frame.
            if (m_ParentReference.m_Health <= 0 && m_CurrentState != (int)DRAGON_STATE.DYING && m_CurrentState != (int)DRAGON_STATE.DEAD)
            {
                SetDying();
            }
            else
            {
                // During the fly-by, targetability is left as it was at spawn.
                if (!(
                m_CurrentState == 
                    (int)DRAGON_STATE.FLY_BY))
                {
                    // Only become targettable if we're attacking or idling.
                    CheckTargettableByPlayer(_BoatManager.ingameboatpositioncontroller.boat.BoatPosition);
                }

                m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);
                m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset;
            }
            #endregion


            #region Hover
            if ( m_CurrentState == (int)DRAGON_STATE.HOVER_ATTACK)
            {
                m_HoverAttackComponent.UpdateHoverAttack(deltaTime);   
                m_HoverAttackComponent2.UpdateHoverAttack(deltaTime);   


                // Change the surface points if we switch off surface points.
                if(m_HasFired_FireBall == false && m_ParentReference.GetFireLocations().Count > 0 )
                {
                    m_ParentReference.ClearFireDisplacement();
                }

                // Has the dragon fired fireball ever since?
                bool FW1 = m_HoverAttackComponent.IsAttacking();
                bool FW2 = m_HoverAttackComponent2.IsAttacking();

                // Either component firing sets the shared flag that HandleAttacks consumes below.
                m_HasFired_FireBall = FW1 || FW2;


                // Fireball 1
                if(FW1)
                {
                    // Each firing component adds its own mouth position; at scale 2 this one is
                    // (-70, 44).
                    m_ParentReference.AddFireDisplacement(new Vector2(-35 * m_ParentReference.scale, 22 * m_ParentReference.scale));
                }

                // Fireball 2
                if(FW2)
                {
                    m_ParentReference.AddFireDisplacement(new Vector2(-37 * m_ParentReference.scale, 13 * m_ParentReference.scale));
                }
            }
            #endregion

            #region Carpet Bombing.
            else if(m_CurrentState == (int)DRAGON_STATE.CARPET_BOMBING )
            {
                if( m_CarpetBombComponent.FinishedBehavior )
                {
                    // Hover is the last phase: in Update only dying leaves HOVER_ATTACK.
                    m_CurrentState = (int)DRAGON_STATE.HOVER_ATTACK;


                    ObjectData l_Vehicle = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_HOVER);
                    m_ParentReference.LoadVehicle(l_Vehicle, false);                    
                    // Drops the carpet-bomb fire location; the hover branch adds its fire
                    // locations frame by frame.
                    m_ParentReference.ClearFireDisplacement();


                    m_HoverAttackComponent.Initialize(m_ParentReference, 0.75f, 2f);
                    m_HoverAttackComponent.SetDisplacement(new Vector2(-14.5f, 3) * m_ParentReference.scale);
                 
                    m_HoverAttackComponent2.Initialize(m_ParentReference, 0.75f, 2f);
                    m_HoverAttackComponent2.SetDisplacement(new Vector2(-21, -4) * m_ParentReference.scale);
                    
                }
                else
                {
                    m_CarpetBombComponent.UpdateCarpetBomb(deltaTime, _BoatManager);

                    // Mirrors the carpet-bomb component's fire signal; every bomb uses the single
                    // fire location set when the fly-by ended.
                    m_HasFired_FireBall = m_CarpetBombComponent.IsAttacking();
                }
            }
            #endregion

            #region Fly By.
            else if(m_CurrentState == (int)DRAGON_STATE.FLY_BY )
            {
                if(m_FlyByBehaviorComponent.FinishedBehavior )
                {
                    m_CurrentState = (int)DRAGON_STATE.CARPET_BOMBING;
               
                    // The boat position is passed as a Vector2 value, so the bombing works from
                    // where the boat was at this moment.
                    m_CarpetBombComponent.Initialize(m_ParentReference, m_CarpetBombTimes, m_ParentReference.m_EnemyVehicleType, _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset() );
                    m_CarpetBombComponent.SetDisplacement(new Vector2(-40.5f, 6) * m_ParentReference.scale);

                    ObjectData l_Vehicle = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_GLIDING);
                    m_ParentReference.LoadVehicle(l_Vehicle, false);
                    m_ParentReference.ClearFireDisplacement();
                    // One fire location for the glide; at scale 2 it is (-110, 50) from the
                    // dragon's offset location.
                    m_ParentReference.AddFireDisplacement(new Vector2(-55 * m_ParentReference.scale, 25 * m_ParentReference.scale));
                }
                else
                {
                    m_FlyByBehaviorComponent.UpdateFlyByBehavior( deltaTime );
                }
            }
            #endregion

            #region Dying
            else if( m_CurrentState == (int)DRAGON_STATE.DYING )
            {
                // Nothing further happens after the death animation; the state stays DYING.
                if( m_DeathBehaviorComponent.FinishedBehavior )
                {
                    // Goodbye.
                }
                else
                {
                    m_DeathBehaviorComponent.UpdateDeathBehavior( deltaTime );
                }
            }
            #endregion

            #region Dead
            else if( m_CurrentState == (int)DRAGON_STATE.DEAD )
            {

            }
            #endregion
            // Runs after every state branch.
            HandleAttacks();
        }

        private void HandleAttacks()
        {
            if(IsAttacking())
            {
                List<Vector2> _Projectiles = m_ParentReference.GetFireLocations();

                for (int ProjectileIndex = 0; ProjectileIndex < _Projectiles.Count; ProjectileIndex++)
                {
                    // Each projectile starts at the dragon's location with offset plus one stored
                    // fire displacement, so two hover fire signals in one frame give two
                    // fireballs.
                    EnemyProjectileLauncher.LaunchEnemyProjectile(EnemyProjectileType.Dragon_Purple_Fireball, m_ParentReference.GetVehicleLocationWithOffset() + _Projectiles[ProjectileIndex], true, -1 );
                }
            }
        }

        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
            // Attack effects are drawn over the body only during their own phase.
            if (m_CurrentState == (int)DRAGON_STATE.HOVER_ATTACK)
            {
                m_HoverAttackComponent.DrawHoverAttack( _SpriteBatch, _Offset, _Scale );
                m_HoverAttackComponent2.DrawHoverAttack( _SpriteBatch, _Offset, _Scale );
            }
            else if( m_CurrentState == (int)DRAGON_STATE.CARPET_BOMBING )
            {
                m_CarpetBombComponent.DrawCarpetBomb( _SpriteBatch, _Offset, _Scale );
            }
        }

        /// <summary>
        /// Before. Unused.
        /// </summary>
        /// <param name="_SpriteBatch"></param>
        /// <param name="_Offset"></param>
        /// <param name="_Scale"></param>
        /// <param name="_ParentPosition"></param>
        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {

        }

        /// <summary>
        /// <para>Returns whether the dragon is attacking.</para>
        /// </summary>
        public override bool IsAttacking()
        {
            // Cleared on read, so each fire signal launches at most once.
            if(m_HasFired_FireBall)
            {
                m_HasFired_FireBall = false;
                return true;
            }

            return false;
        }
    }
}
