/*
 * Holds the behaviour for an enemy projectile and forwards destroy, update and draw calls to it.
 * FireProjectile sets up the shot data, builds a behaviour object chosen by the projectile type,
 * then activates the projectile and plays the generic firing sound. Each behaviour class owns its
 * own flight logic and components, so the manager adds nothing to the per-frame work beyond
 * forwarding. Before the first FireProjectile, calls go to the plain base behaviour built in the
 * constructor. Update and draw pass the boat manager or the boat position along, because
 * behaviours aim at and draw relative to the boat.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System;
using System.Collections.Generic;
using FendeMex.Audio;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.EnemyAttacks.Explosions;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    /// <summary>
    /// A single replaceable behaviour field; every method except FireProjectile only forwards to
    /// it.
    /// </summary>
    class EnemyProjectileBehaviourManager
    {
        /// <summary>
        /// Public and reassigned on each FireProjectile; it starts as the base behaviour.
        /// </summary>
        public EnemyProjectileBehavior behaviour;

        public EnemyProjectileBehaviourManager()
        {
            // Gives the forwarding methods a target before any shot has been fired.
            behaviour = new EnemyProjectileBehavior();
        }

        /// <summary>
        /// Starts a shot of the given type. Origin and FireFromOrigin reach only the constructors
        /// that take them, and so does TargetThisSprecificBoatGuy.
        /// </summary>
        public void FireProjectile(EnemyProjectileType enemyprojectiletype, EnemyProjectile enemyprojectile, Vector2 Origin, bool FireFromOrigin, int TargetThisSprecificBoatGuy)
        {
            // Runs before the switch, so every behaviour constructor receives a projectile whose
            // shot data is already set up.
            EnemyProjectileData.SetUpShot(enemyprojectiletype, enemyprojectile);

            bool doNotPlayFireProjectileSound = false;

            // Maps each type to its behaviour class. A type with no case leaves behaviour
            // unchanged: firing such a type after a Cow keeps the CowBehaviour from the earlier
            // shot.
            switch (enemyprojectiletype)
            {
                case (EnemyProjectileType.Cow):
                    {
                        behaviour = new CowBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Fireball):
                    {
                        behaviour = new FireBallBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Rock):
                    {
                        behaviour = new RockBehaviour(enemyprojectile);
                    }
                    break;
                // The dragon fireball types take Origin and FireFromOrigin, so they can start from
                // a given point rather than the default shot start.
                case (EnemyProjectileType.Dragon_Fireball):
                    {
                        behaviour = new DragonFireBallBehaviour(enemyprojectile, Origin, FireFromOrigin);
                    }
                    break;
                case (EnemyProjectileType.Dragon_Purple_Fireball):
                    {
                        behaviour = new DragonPurpleFireBallBehaviour(enemyprojectile, Origin, FireFromOrigin);
                    }
                    break;
                case (EnemyProjectileType.Barrel):
                    {
                        behaviour = new BarrelBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.BigBoulder):
                    {
                        behaviour = new BigBoulderBehaviour(enemyprojectile);
                    }
                    break;
                // This behaviour also takes the specific boat-guy target, along with the origin
                // data.
                case (EnemyProjectileType.Griffin_Boulder):
                    {
                        behaviour = new GriffinBoulderBehaviour(enemyprojectile, Origin, FireFromOrigin, TargetThisSprecificBoatGuy);
                    }
                    break;
                case (EnemyProjectileType.Cannon_Ball):
                    {
                        behaviour = new CannonBallBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Meteor):
                    {
                        behaviour = new MeteorBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Pumpkin):
                    {
                        behaviour = new PumpkinBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Spike_Ball):
                    {
                        behaviour = new SpikeBallBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Chakram):
                    {
                        behaviour = new ChakramBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Bomb):
                    {
                        behaviour = new BombBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Chicken):
                    {
                        behaviour = new ChickenBehaviour(enemyprojectile);
                    }
                    break;
                // Takes both the origin data and the specific boat-guy target.
                case (EnemyProjectileType.Unicorn_Rainbow_Vomit):
                    {
                        behaviour = new UnicornRainbowVomitBehaviour(enemyprojectile, Origin, FireFromOrigin, TargetThisSprecificBoatGuy);
                    }
                    break;
                case (EnemyProjectileType.Sheep):
                    {
                        behaviour = new SheepBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Bee_Hive):
                    {
                        behaviour = new BeeHiveBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Flaming_Arrow):
                    {
                        behaviour = new FlamingArrowBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Frog):
                    {
                        behaviour = new FrogBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Fish):
                    {
                        behaviour = new FishBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Dog):
                    {
                        behaviour = new DogBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Cat):
                    {
                        behaviour = new CatBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.GhostWisp):
                    {
                        behaviour = new GhostWispBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.Enemy_BlackAxe):
                    {
                        behaviour = new EnemyAxeBehaviour(enemyprojectile, Origin, FireFromOrigin);
                    }
                    break;
                // Melee takes only the target index, not the origin.
                case (EnemyProjectileType.Melee):
                    {
                        behaviour = new MeleeProjectileBehavior(enemyprojectile, TargetThisSprecificBoatGuy);
                    }
                    break;
                // SerpentShot takes Origin but no FireFromOrigin flag.
                case (EnemyProjectileType.SerpentShot):
                    {
                        behaviour = new SerpentShotProjectileBehavior(enemyprojectile, Origin);
                    }
                    break;
                // The event types below build the rise-and-fall behaviours. They take only the
                // projectile, apart from the ice-rock and bone-dragon ones, which take origin
                // data.
                case (EnemyProjectileType.EV_FallingStar):
                    {
                        behaviour = new EV_FallingStarBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.EV_CactularTotem):
                    {
                        behaviour = new EV_CactularTotemBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.EV_XmasPresent):
                    {
                        behaviour = new EV_XmasPresentBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.EV_Griffin_IceRock):
                    {
                        behaviour = new EV_Griffin_IceRockBehaviour(enemyprojectile, Origin, FireFromOrigin, TargetThisSprecificBoatGuy);
                    }
                    break;
                case (EnemyProjectileType.EV_ClockBomb):
                    {
                        behaviour = new EV_ClockBombBehaviour(enemyprojectile);
                    }
                    break;
                case (EnemyProjectileType.EV_FireBoneDragon_Fireball):
                    {
                        behaviour = new EV_FireBoneDragonFireballBehaviour(enemyprojectile, Origin, FireFromOrigin);
                    }
                    break;
                // The three water-balloon types share one behaviour class and are told apart by
                // the integer passed. For example, EV_YellowWaterBalloon builds
                // EV_WaterBalloonBehaviour with 2.
                case (EnemyProjectileType.EV_RedWaterBalloon):
                    {
                        behaviour = new EV_WaterBalloonBehaviour(enemyprojectile, 1);
                    }
                    break;
                case (EnemyProjectileType.EV_YellowWaterBalloon):
                    {
                        behaviour = new EV_WaterBalloonBehaviour(enemyprojectile, 2);
                    }
                    break;
                case (EnemyProjectileType.EV_PurpleWaterBalloon):
                    {
                        behaviour = new EV_WaterBalloonBehaviour(enemyprojectile, 3);
                    }
                    break;
            }

            // Set after the constructor runs, so these values apply whatever the constructor did
            // to the projectile.
            enemyprojectile.bActive = true;
            enemyprojectile.CanBeHitWithPlayerProjectile = false;

            if (doNotPlayFireProjectileSound == false)
            {
                // Plays once per FireProjectile call, after the projectile is active.
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.Generic_EnemyProjectileFired);
            }
        }

        /// <summary>
        /// Forwards to the current behaviour's OnDestroy. What that does depends on the class: for
        /// EV_FallingStar it defers teardown to the next update, while the other event behaviours
        /// shown tear down at once.
        /// </summary>
        public virtual void Destroy(EnemyProjectile enemyprojectile)
        {
            behaviour.OnDestroy(enemyprojectile);
        }


        /// <summary>
        /// Forwards one frame to the behaviour and returns its hit flag unchanged.
        /// </summary>
        public virtual Boolean UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager, ExplosionManager explosionmanager)
        {
            Boolean HitTarget = behaviour.UpdateEnemyProjectile(DeltaTime, enemyprojectile, explodingthings, boatmanager);
            return HitTarget;
        }

        /// <summary>
        /// Passes the boat's position, which behaviours need when drawing relative to the boat.
        /// </summary>
        public virtual void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            behaviour.PreDrawEnemyProjectile(pointspritebatch, enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
        }

        public virtual void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            // Same boat position as in PreDraw. For example, the event behaviours draw their
            // falling sprite at the projectile location plus this position.
            behaviour.DrawEnemyProjectile(pointspritebatch, enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
        }

    }
}
