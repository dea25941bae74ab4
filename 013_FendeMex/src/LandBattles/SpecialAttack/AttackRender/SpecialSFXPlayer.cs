/*
 * Starts the opening sounds for a hero skill's special attack. A switch maps each skill to one,
 * two or three calls to SoundEffectsManager.PlaySpecialAttackSoundEffect, layering the same or
 * different samples. Each call takes a fixed second argument and a third argument drawn from
 * Game1.Rnd as an integer range scaled by 0.01. Some skills play nothing. Any skill not listed
 * also falls through the switch silently. Game1.Rnd is the same generator that PatternManager
 * passes to its pattern group, so adding, removing or reordering calls here shifts the random
 * sequence that code sees.
 */
using FendeMex.Audio;
using FendeMex.HeroInfo;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    class SpecialSFXPlayer
    {
        internal static void StartAttack_PlaySound(HeroInfo.HEROSKILL heroskill)
        {
            switch(heroskill)
            {
                // Listed only to make the silence explicit; this skill starts no sound.
                case HEROSKILL.VikingRespawn__VIKINGPARTICLES_LB:
                    break;


                case HeroInfo.HEROSKILL.ValkyrieShield__SHIELD_LB:
                    // Two layers of the same sample. Next's upper bound is exclusive, so Next(0,
                    // 10) * 0.01f gives 0.00 to 0.09 and Next(-50, -40) * 0.01f gives -0.50 to
                    // -0.41.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_WobbleDecrease, 0.6f, Game1.Rnd.Next(0, 10) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_WobbleDecrease, 0.6f, Game1.Rnd.Next(-50, -40) * 0.01f);
                    break;


                case HEROSKILL.WindsOfNjord__TRAIL_LB:
                    // Two different samples, each with its own random draw taken in call order.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_RandomSPaceSqueel, 0.5f, Game1.Rnd.Next(-50, -30) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Newest01, 0.8f, Game1.Rnd.Next(-50, -40) * 0.01f);
                    break;


                // This skill and the next play nothing on attack start.
                case HeroInfo.HEROSKILL.GodOfWealthbetterGoldLootDrop:
                    break;


                case HeroInfo.HEROSKILL.GodOfArmies_AddPercentageToRecruits_LB:
                    break;


                case HeroInfo.HEROSKILL.GodOfFire_FireSpecialAttack_LB:
                    // Next(-30, -20) * 0.01f yields -0.30 to -0.21.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_UFOFlyBy, 0.8f, Game1.Rnd.Next(-30, -20) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Newest02, 0.8f, Game1.Rnd.Next(-50, -40) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
                    // The same sample twice with different second arguments (0.5 and 0.9) and
                    // third-argument ranges: -0.30 to -0.21, and -0.80 to -0.76.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_Chop, 0.5f, Game1.Rnd.Next(-30, -20) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_Chop, 0.9f, Game1.Rnd.Next(-80, -75) * 0.01f);
                    break;


                // No sound for this skill.
                case HeroInfo.HEROSKILL.EarnPercentMoreResources_LB:
                    break;


                case HeroInfo.HEROSKILL.LightningSpecialAttack_LB:
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_RandomSPaceSqueel, 0.8f, Game1.Rnd.Next(-30, -20) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_High, 0.8f, Game1.Rnd.Next(-50, -40) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.MeteeorStorm_LB:
                    // Three layers. Next(-90, -85) gives a third argument between -0.90 and -0.86.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_RandomSPaceSqueel, 0.7f, Game1.Rnd.Next(-90, -85) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_UFOFlyBy, 0.5f, Game1.Rnd.Next(-30, -20) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Newest02, 0.8f, Game1.Rnd.Next(-50, -40) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.FloralBarrage_LB:
                    // Next(-90, -88) allows only -90 or -89, so the third argument is -0.90 or
                    // -0.89.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_WobbleDecrease, 0.8f, Game1.Rnd.Next(-30, -20) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_FLyBy, 0.8f, Game1.Rnd.Next(-90, -88) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.Trident_Wave_LB:
                    // Three layers; the last two calls draw from the same -0.90 to -0.89 range but
                    // take separate draws.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_Chop, 0.8f, Game1.Rnd.Next(-60, -55) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Newest01, 0.8f, Game1.Rnd.Next(-90, -88) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_High, 0.8f, Game1.Rnd.Next(-90, -88) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.AxeCrescendo_LB:
                    // Third arguments range from -0.40 to -0.36 and from -0.70 to -0.66.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_SpaceWobble, 0.8f, Game1.Rnd.Next(-40, -35) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_High, 0.8f, Game1.Rnd.Next(-70, -65) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.MoonPull_LB:
                    // Three layers with different second arguments: 0.8, 0.4 and 0.6.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_UFOFlyBy, 0.8f, Game1.Rnd.Next(-80, -75) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_RandomSPaceSqueel, 0.4f, Game1.Rnd.Next(-60, -55) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_SpaceWobble, 0.6f, Game1.Rnd.Next(-60, -55) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.CanonStrike_LB:
                    // The same sample twice, one drawn from -0.30 to -0.21 and one from -0.90 to
                    // -0.89.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_High, 0.8f, Game1.Rnd.Next(-30, -20) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_High, 0.8f, Game1.Rnd.Next(-90, -88) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.RainOfSpiders_LB:
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_RandomSPaceSqueel, 0.5f, Game1.Rnd.Next(- 50, -45) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_Chop, 0.8f, Game1.Rnd.Next(-20, -15) * 0.01f);
                    // The only call in this case with a positive range: Next(20, 25) * 0.01f gives
                    // 0.20 to 0.24.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_Chop, 0.4f,  Game1.Rnd.Next(20, 25) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.VortextOfShadows_LB:
                    // The same sample twice, with third arguments from -0.30 to -0.26 and from
                    // -0.80 to -0.79.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_RandomSPaceSqueel, 0.8f,  Game1.Rnd.Next(-30, -25) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_RandomSPaceSqueel, 0.6f, Game1.Rnd.Next(-80, -78) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.FireWave_LB:
                    // A single layer, drawn from -0.50 to -0.46.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Newest02, 0.8f, Game1.Rnd.Next(-50, -45) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.Nordicalypse_LB:
                    // A single layer with a second argument of 1f, the largest used in this
                    // switch.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_UFOFlyBy, 1f, Game1.Rnd.Next(-50, -45) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.CrossOver_LB:
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_ShorttNoise, 0.8f, Game1.Rnd.Next(-30, -25) * 0.01f);
                    // The middle layer uses a positive range of 0.40 to 0.49, unlike the negative
                    // ranges around it.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_UFOFlyBy, 0.8f, Game1.Rnd.Next(40, 50) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_Noise_High, 0.8f, Game1.Rnd.Next(-60, -58) * 0.01f);
                    break;


                case HeroInfo.HEROSKILL.MoreManaEarned_LB:
                    // Uses PlaySpecificSound with a generic sound type instead of a special-attack
                    // sample, and draws nothing from Game1.Rnd.
                    FendeMex.Audio.SoundEffectsManager.PlaySpecificSound(SoundEffectType.Generic_PlayerAttackStart);
                    break;


                // No sound for this skill.
                case HeroInfo.HEROSKILL.MoreManaCapacity_LB:
                    break;



            }
        }
    }
}
