/*
 * Fires spear projectiles on a repeating timer for a special attack, limited by an ammo count, and
 * reports on which updates a shot went out. The timer starts at a full interval, so the first shot
 * waits one interval after construction.
 */
using FendeMex.HeroInfo;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.Game.Camera;

using FendeMex.Weapons;




using FendeMex.Boats;
using FendeMex.Audio;


using SEngine;

using Microsoft.Xna.Framework;

namespace FendeMex.Game.HeroSpecials
{
    class AutoFireSpecial
    {
        public float repeatTimer;
        
        float Timer;

        public int AmmoCount;
        public AutoFireSpecial(float _RateOfFire, int Ammo = -1)
        {
            AmmoCount = Ammo;
            repeatTimer = _RateOfFire;
            Timer= repeatTimer;
        }

        public bool UpdateAutoFireSpecial(float DeltaTime, Vector2 LocationInWorldSpace, ProjectileManager projectilemanager, EnemyAttackManager enemyattackmanager, float Speed, float YSplash, float WaterLineOffset, float Damage)
        {
            bool ret = false;

            // A count of -1 (the default) decrements to -2, -3 and onward and never reaches zero,
            // so firing is unlimited; a count of zero stops firing, including when a caller sets
            // it to zero.
            if (AmmoCount != 0)
            {
                Timer -= DeltaTime;
                if (Timer <= 0)
                {
                    AmmoCount--;
                    // Resets to the full interval rather than carrying over the overshoot, so at
                    // most one shot fires per update even when DeltaTime exceeds the interval.
                    Timer = repeatTimer;

                    
                    // The location is a local copy, so shifting it by the world origin X does not
                    // affect the caller's vector.
                    LocationInWorldSpace.X -= SEngine.Sengine.WorldOriginandScale.X;
                    ret = true;
                    projectilemanager.FireProjectile(LocationInWorldSpace, enemyattackmanager.projectiles, true, Speed, Weapon.Spear, YSplash, WaterLineOffset, Damage);

                }
            }

                return ret;
        }


    }
}
