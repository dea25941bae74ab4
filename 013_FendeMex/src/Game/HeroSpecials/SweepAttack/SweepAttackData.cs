/*
 * Builds the attack tuning for a sweep skill at a given hero level, with one case per supported
 * skill. Any other skill gets default data on which SetUpForSweep was never called, so auto-fire
 * is off, the hold time is zero and Setup later yields a speed of zero. The lightning case also
 * triggers a camera shake and a sound whenever its data is requested.
 */
using FendeMex.HeroInfo;
using FendeMex.TownMenu;
using FendeMex.Audio;

using SEngine;

using Microsoft.Xna.Framework;

namespace FendeMex.Game.HeroSpecials.SweepAttack
{
    class SweepAttackData
    {
        internal static HeroSpacial_AttackData GetHeroSkillAttackData(HEROSKILL heroskill, int Level)
        {
            HeroSpacial_AttackData heroattackdata=new HeroSpacial_AttackData() ;

            switch (heroskill)
            {

                case HEROSKILL.MerchantSUpport_Daldania__SWEEP:
                    // Speed is 1400 at every level, ammo is unlimited, the fire interval is 0.7 -
                    // 0.1 * level and the hold is (level + 1) * 2 seconds; at level 2 that gives
                    // 0.5 s between shots and a 6 s hold.
                    heroattackdata .SetUpForSweep(1400, 1400, true, 0.7f - 0.1f * Level, -1, (Level + 1) * 2f);


                    heroattackdata.TimeBetweenHits = 0;
                    heroattackdata.DamagePerEnemy = -1;
                    heroattackdata.MaxHits = 1;

                    heroattackdata.FireOrigin = new Vector2(-100, -350);

                    heroattackdata.HoldXPos = 100;

                    break;

                case HEROSKILL.LightningSpecialAttack_LB:
                    // Fast sweep with a fixed 0.08 s fire interval and a hold of (level + 1) * 0.5
                    // seconds; damage is (1 + level) * 40, so level 2 deals 120.
                    heroattackdata.SetUpForSweep(3000, 3000, true, 0.08f, -1,(Level + 1)*0.5f);


                    heroattackdata.TimeBetweenHits = 0;
                    heroattackdata.DamagePerEnemy =(1+Level)*40;
                    heroattackdata.MaxHits = 1;

                    heroattackdata.FireOrigin = new Vector2(0, -300);

                    heroattackdata.HoldXPos = 400;

                    //do audio
                    SEngine.CameraShake.BeginCameraShake(Game1.Rnd, 2f, 1f, true, true, 1f);

                    // Since the controller calls this only from TryToActivate on an idle
                    // controller, the shake and sound play once per activation.
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.Generic_EnemyProjectileHitBoat);



                    break;
            }

            return heroattackdata;
        }


        public SweepAttackData()
        {

        }
    }
}
