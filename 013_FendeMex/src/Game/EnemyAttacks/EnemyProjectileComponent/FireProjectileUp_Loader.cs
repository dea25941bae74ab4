/*
 * Sets up enemy projectiles that are launched upward by filling a FireProjectileUpComponent with
 * launch values. The public entry point switches on the projectile type and forwards to a private
 * per-type loader. Each loader picks a random spawn X within 400 units to the right of the world
 * origin's X and keeps the projectile's current Y. It then picks a direction that stays close to
 * the negative Y axis and a random speed, and calls the component's Initialize with zero rotation.
 * The loaders differ only in their speed range and in whether they set the projectile's scale to 2
 * before that call.
 */
using System;
using Microsoft.Xna.Framework;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    /// <summary>
    /// Holds no state: every member is static, and only the dispatcher is public, so callers always
    /// go through the type switch.
    /// </summary>
    class FireProjectileUp_Loader
    {
        /// <summary>
        /// Picks the loader for _EnemyProjectileType and lets it write spawn position, direction,
        /// speed and rotation into _Component, and in some cases set _EnemyProjectile.scale. Both
        /// arguments must be non-null for any type that reaches a loader, because the loader reads
        /// vLocation from one and calls Initialize on the other. Types whose case only breaks
        /// return without touching either object.
        /// </summary>
        public static void Load_FireProjectileUpComponent(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component, EnemyProjectileType _EnemyProjectileType)
        {
            switch (_EnemyProjectileType)
            {
                case EnemyProjectileType.Fireball:
                    Load_FireProjectileUpComponent_Fireball(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Rock:
                    Load_FireProjectileUpComponent_Rock(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Cow:
                    Load_FireProjectileUpComponent_Cow(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Barrel:
                    Load_FireProjectileUpComponent_Barrel(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.BigBoulder:
                    Load_FireProjectileUpComponent_BigBoulder(_EnemyProjectile, _Component);
                    break;
                // Dragon_Fireball has no upward loader here. Its case only breaks, so Initialize
                // is not called and the default branch is not reached either.
                case EnemyProjectileType.Dragon_Fireball:
                    break;
                // Griffin_Boulder is skipped the same way, so the component gets no launch values
                // from this class.
                case EnemyProjectileType.Griffin_Boulder:
                    break;
                case EnemyProjectileType.Cannon_Ball:
                    Load_FireProjectileUpComponent_CannonBall(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Meteor:
                    Load_FireProjectileUpComponent_Meteor(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Spike_Ball:
                    Load_FireProjectileUpComponent_SpikeBall(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Pumpkin:
                    Load_FireProjectileUpComponent_Pumpkin(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Chakram:
                    Load_FireProjectileUpComponent_Chakram(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Bomb:
                    Load_FireProjectileUpComponent_Bomb(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Chicken:
                    Load_FireProjectileUpComponent_Chicken(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Sheep:
                    Load_FireProjectileUpComponent_Sheep(_EnemyProjectile, _Component);
                    break;
                // Dragon_Purple_Fireball is also skipped, so the component and scale stay as they
                // were passed in.
                case EnemyProjectileType.Dragon_Purple_Fireball:
                    break;
                // Unicorn_Rainbow_Vomit is skipped as well, and nothing is written.
                case EnemyProjectileType.Unicorn_Rainbow_Vomit:
                    break;
                case EnemyProjectileType.Flaming_Arrow:
                    Load_FireProjectileUpComponent_FlamingArrow(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Bee_Hive:
                    Load_FireProjectileUpComponent_BeeHive(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Frog:
                    Load_FireProjectileUpComponent_Frog(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Fish:
                    Load_FireProjectileUpComponent_Fish(_EnemyProjectile, _Component); 
                    break;
                case EnemyProjectileType.Dog:
                    Load_FireProjectileUpComponent_Dog(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.Cat:
                    Load_FireProjectileUpComponent_Cat(_EnemyProjectile, _Component);
                    break;
                // Melee gets no upward launch, and this method returns with nothing set.
                case EnemyProjectileType.Melee:
                    break;
                // SerpentShot is another type that passes through without Initialize being called.
                case EnemyProjectileType.SerpentShot:
                    break;
                case EnemyProjectileType.GhostWisp:
                    Load_FireProjectileUpComponent_GhostWisp(_EnemyProjectile, _Component);
                    break;
                // Enemy_BlackAxe is not launched upward by this class, and its case is empty.
                case EnemyProjectileType.Enemy_BlackAxe:
                    break;
                case EnemyProjectileType.EV_FallingStar:
                    Load_FireProjectileUpComponent_EV_FallingStar(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.EV_CactularTotem:
                    Load_FireProjectileUpComponent_EV_CactularTotem(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.EV_XmasPresent:
                    Load_FireProjectileUpComponent_EV_XmasPresent(_EnemyProjectile, _Component);
                    break;
                // EV_Griffin_IceRock is treated like the other empty cases, so no values are
                // assigned.
                case EnemyProjectileType.EV_Griffin_IceRock:
                    break;
                case EnemyProjectileType.EV_ClockBomb:
                    Load_FireProjectileUpComponent_EV_ClockBomb(_EnemyProjectile, _Component);
                    break;
                // EV_FireBoneDragon_Fireball is skipped too, before the water balloon cases.
                case EnemyProjectileType.EV_FireBoneDragon_Fireball:
                    break;
                // The red, yellow and purple balloons all call one shared loader, so their
                // launches are drawn the same way. Colour plays no part in spawn, direction, speed
                // or scale.
                case EnemyProjectileType.EV_RedWaterBalloon:
                    Load_FireProjectileUpComponent_EV_WaterBalloon(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.EV_YellowWaterBalloon:
                    Load_FireProjectileUpComponent_EV_WaterBalloon(_EnemyProjectile, _Component);
                    break;
                case EnemyProjectileType.EV_PurpleWaterBalloon:
                    Load_FireProjectileUpComponent_EV_WaterBalloon(_EnemyProjectile, _Component);
                    break; 
                // Any enum value not listed above falls back to the Sheep loader. Such a type
                // therefore still gets full launch values and scale 2, while the listed empty
                // cases get nothing.
                default:
                    Load_FireProjectileUpComponent_Sheep(_EnemyProjectile, _Component);
                    break;
            }

        }
        /// <summary>
        /// This is the pattern every loader below follows. It draws a spawn X, a tilted direction
        /// and a speed, fixes rotation at zero, and passes them all to Initialize. This loader
        /// leaves the projectile's scale unchanged.
        /// </summary>
        static void Load_FireProjectileUpComponent_Rock(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            // X is a random integer counted from the world origin's X, truncated to int, and
            // reaching 400 units to the right. For example, WorldOriginandScale.X = 123.7
            // truncates to 123, so X lands between 123 and 523. Y copies the projectile's current
            // vLocation.Y, so the launch starts at its present height.
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            // The X part is a random integer drawn from -20 to 20, while Y is fixed at -100, so
            // the tilt from the negative Y axis stays small. For X = -20 the length is sqrt(400 +
            // 10000), about 101.98, which is an angle of roughly 11 degrees.
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            // Y is always -100, so the vector is never zero-length and normalizing always gives a
            // unit vector. With X = -20 it becomes about (-0.196, -0.981). The drawn tilt
            // therefore does not change the magnitude that comes separately from Speed.
            SpawnDirection.Normalize();
            // Speed is drawn as a whole number between 2400 and 3000 and converted to float, so it
            // never has a fractional part.
            float Speed = Game1.Rnd.Next(2400, 3000);
            // Rotation is zero for every projectile type handled in this class.
            float Rot = 0f;
            // Game1.Rnd is drawn three times before this call: position X, then direction X, then
            // speed. Reordering those draws changes which values a given random sequence produces.
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// This launch is identical to the Rock loader: same spawn range, same direction spread,
        /// speed 2400 to 3000, and scale left unchanged.
        /// </summary>
        static void Load_FireProjectileUpComponent_BigBoulder(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The pumpkin is launched exactly like the rock, with no scale change.
        /// </summary>
        static void Load_FireProjectileUpComponent_Pumpkin(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }

        /// <summary>
        /// The bee hive uses the same draws as the rock and keeps whatever scale the projectile
        /// already had.
        /// </summary>
        static void Load_FireProjectileUpComponent_BeeHive(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }

        /// <summary>
        /// The barrel gets the standard upward launch with a fast speed range and no scale change.
        /// </summary>
        static void Load_FireProjectileUpComponent_Barrel(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }

        /// <summary>
        /// The bomb uses the same values as the rock loader, and its scale is not touched.
        /// </summary>
        static void Load_FireProjectileUpComponent_Bomb(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The fireball draws the same position, direction and speed as the rock and leaves scale
        /// unchanged.
        /// </summary>
        static void Load_FireProjectileUpComponent_Fireball(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The flaming arrow uses the standard launch with Rot still 0, so this class gives it no
        /// initial angle.
        /// </summary>
        static void Load_FireProjectileUpComponent_FlamingArrow(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }

        /// <summary>
        /// The meteor is launched the same way as the rock, with no scale assignment.
        /// </summary>
        static void Load_FireProjectileUpComponent_Meteor(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The cow gets the same launch draws as the rock, but sets scale to 2 first. From here on,
        /// most loaders differ from the rock only by that assignment.
        /// </summary>
        static void Load_FireProjectileUpComponent_Cow(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            // Scale is assigned before Initialize runs, so the component is set up while the
            // projectile already has scale 2. Moving this line after the call would reverse that
            // order.
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }

        /// <summary>
        /// The chicken uses the standard launch and doubles its scale before Initialize, like the
        /// cow.
        /// </summary>
        static void Load_FireProjectileUpComponent_Chicken(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The cannon ball uses the rock's values and does not set scale.
        /// </summary>
        static void Load_FireProjectileUpComponent_CannonBall(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The chakram gets the standard launch, with scale unchanged and rotation 0.
        /// </summary>
        static void Load_FireProjectileUpComponent_Chakram(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The spike ball is launched the same way as the rock and leaves scale alone.
        /// </summary>
        static void Load_FireProjectileUpComponent_SpikeBall(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The sheep uses the standard launch with scale 2. This loader also serves as the default
        /// for any type not named in the switch.
        /// </summary>
        static void Load_FireProjectileUpComponent_Sheep(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The frog uses the standard launch draws and sets scale to 2 before Initialize.
        /// </summary>
        static void Load_FireProjectileUpComponent_Frog(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The fish is the same as the frog: standard launch values and scale 2.
        /// </summary>
        static void Load_FireProjectileUpComponent_Fish(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        } 
        /// <summary>
        /// The dog gets the standard launch and is scaled to 2 ahead of the Initialize call.
        /// </summary>
        static void Load_FireProjectileUpComponent_Dog(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The cat uses the same values as the dog, including scale 2.
        /// </summary>
        static void Load_FireProjectileUpComponent_Cat(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The ghost wisp has the only speed range in this class that differs from the rest. Its
        /// spawn and direction draws are unchanged, and it also sets scale to 2.
        /// </summary>
        static void Load_FireProjectileUpComponent_GhostWisp(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            // Speed is drawn from 500 to 800 rather than 2400 to 3000. That is roughly a fifth to
            // a quarter of the other projectiles' speed: 500 / 2400 ≈ 0.21 and 800 / 3000 ≈ 0.27.
            float Speed = Game1.Rnd.Next(500, 800);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The falling star uses the standard launch and sets scale to 2.
        /// </summary>
        static void Load_FireProjectileUpComponent_EV_FallingStar(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The cactular totem gets the standard launch values and scale 2 before Initialize.
        /// </summary>
        static void Load_FireProjectileUpComponent_EV_CactularTotem(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }

        /// <summary>
        /// The present uses the same launch as the other scaled types: fast speed and scale 2.
        /// </summary>
        static void Load_FireProjectileUpComponent_EV_XmasPresent(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
        /// <summary>
        /// The clock bomb is scaled to 2 and launched with the standard position, direction and
        /// speed draws.
        /// </summary>
        static void Load_FireProjectileUpComponent_EV_ClockBomb(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }

        /// <summary>
        /// All three water balloon types share this loader, and each gets the standard launch and
        /// scale 2.
        /// </summary>
        static void Load_FireProjectileUpComponent_EV_WaterBalloon(EnemyProjectile _EnemyProjectile, FireProjectileUpComponent _Component)
        {
            Vector2 SpawnPosition = new Vector2(Game1.Rnd.Next((int)SEngine.Sengine.WorldOriginandScale.X, (int)SEngine.Sengine.WorldOriginandScale.X + 400),
                _EnemyProjectile.vLocation.Y);
            Vector2 SpawnDirection = new Vector2(Game1.Rnd.Next(-20, 20), -100f);
            SpawnDirection.Normalize();
            float Speed = Game1.Rnd.Next(2400, 3000);
            float Rot = 0f;
            _EnemyProjectile.scale = 2f;
            _Component.Initialize(_EnemyProjectile, SpawnPosition, SpawnDirection, Speed, Rot);
        }
    }
}
