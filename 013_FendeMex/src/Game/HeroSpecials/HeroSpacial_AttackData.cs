/*
 * Holds the tuning for one hero special attack. SetUpForSweep stores the speed range, auto-fire
 * settings and hold time, and Setup must follow it to turn the range into Speed for a given power
 * level; calling Setup first leaves Speed at zero.
 */
using Microsoft.Xna.Framework;

using FendeMex.HeroInfo;
using SEngine;


namespace FendeMex.Game.HeroSpecials
{
    class HeroSpacial_AttackData
    {


        float SpeedAtMin, SpeedAtMax;





        public float DamagePerEnemy;
        public float MaxHits; //this may not get used
        public float TimeBetweenHits;
        public float Speed;

        public bool AutoFire=false;
        public float AutoFireRate;
        public int Ammo;

        public Vector2 FireOrigin=Vector2.Zero;

        public float HoldOnScreenPreChargeTime;

        public float HoldXPos=100f;

        public bool WillOnlyAttackDuringHold;

        public HeroSpacial_AttackData()
        {
            WillOnlyAttackDuringHold = true;
        }

        public void SetUpForSweep(float _SpeedAtMin, float _SpeedAtMax,bool _AutoFire= false,float _AutoFireRate=0.3f,int _Ammo = -1, float _HoldOnScreenPreChargeTime=0f)
        {
            HoldOnScreenPreChargeTime = _HoldOnScreenPreChargeTime;
            SpeedAtMin = _SpeedAtMin;
            SpeedAtMax = _SpeedAtMax;

            AutoFire = _AutoFire;
            AutoFireRate = _AutoFireRate;
            Ammo = _Ammo;


        }

        public void Setup(int PowerLevel)
        {
            // Linear interpolation across hero levels: level 0 gives SpeedAtMin, the maximum level
            // gives SpeedAtMax. If the maximum were 4, min 1000 and max 2000, level 2 would give
            // 1000 + 1000 / 4 * 2 = 1500.
            Speed = SpeedAtMin + (SpeedAtMax - SpeedAtMin) / HeroData.MaximumHeroLevel_StartsAtZero * PowerLevel;
        }

    }
}
