/*
 * Keeps the game's sound effects in static fields and plays them through one global volume.
 * LoadSplashSound must run first, since it creates the instance list and loads the intro clip;
 * LoadSFX loads the rest. PlaySpecificSound maps a SoundEffectType to a clip and volume.
 * CleanSoundEffects is meant to run every frame: it counts down the timers that throttle splash
 * and rower sounds and disposes stopped instances held in the list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;


using Microsoft.Xna.Framework;

namespace FendeMex.Audio
{
  static class SoundEffectsManager
    {
        /// <summary>
        /// Multiplies every playback volume; at 0, PlaySoundEffect skips Play entirely.
        /// </summary>
        internal static float SFXVolume = 1;

        /// <summary>
        /// Created only in LoadSplashSound; CleanSoundEffects and ClearSoundEffects assume it
        /// exists.
        /// </summary>
        static List<SoundEffectInstance> ActiveInstances;
        
        internal static SoundEffect Menu_GBintro;

        internal static SoundEffect Generic_PlayerAttackStart;
        internal static SoundEffect Generic_PlayProjectileHitEnemy1;
        internal static SoundEffect Generic_EnemyProjectileHitBoat1;
        internal static SoundEffect Generic_EnemyProjectileFired;
        internal static SoundEffect SmallWaterSplash;
        internal static SoundEffect SwitchPageInTown;
        internal static SoundEffect BigSplash;
        internal static SoundEffect Click;
        internal static SoundEffect FirreForForge;
        internal static SoundEffect MissBoatBar;
        internal static SoundEffect Lightning;
        internal static SoundEffect BarricadeHit;
        internal static SoundEffect BarricadeSmash;
        internal static SoundEffect Coin02;

        internal static SoundEffect Sp_FLyBy;
        internal static SoundEffect Sp_Newest01;
        internal static SoundEffect Sp_Newest02;
        internal static SoundEffect Sp_Noise_Chop;
        internal static SoundEffect Sp_Noise_High;
        internal static SoundEffect Sp_RandomSPaceSqueel;
        internal static SoundEffect Sp_ShorttNoise;
        internal static SoundEffect Sp_SpaceWobble;
        internal static SoundEffect Sp_UFOFlyBy;
        internal static SoundEffect Sp_WobbleDecrease;

        /// <summary>
        /// Seconds left before the next splash or rower sound may play. Both start at 0, so the
        /// first request always plays, and they only count down in CleanSoundEffects.
        /// </summary>
        static float SplashSFXTimer;
        static float ThrowRowerSFXTimer;

        /// <summary>
        /// Loads only the intro clip, so this can run before LoadSFX.
        /// </summary>
        internal static void LoadSplashSound()
        {
            ActiveInstances = new List<SoundEffectInstance>();
            Menu_GBintro = Game1.SFXMngr.Load<SoundEffect>("SFX/GBIntro");

            // The disabled flag is checked in both loaders, so the volume is 0 whichever of them
            // runs.
            if (FlagSettings.SFXDisabled)
            {
                SFXVolume = 0;
            }
        }

        /// <summary>
        /// Every clip except Menu_GBintro is loaded here; playing one of them before this runs,
        /// with volume above 0, would call Play on null.
        /// </summary>
        internal static void LoadSFX()
        {
            if (FlagSettings.SFXDisabled)
            {
                SFXVolume = 0;
            }
          
            Generic_PlayerAttackStart = Game1.SFXMngr.Load<SoundEffect>("SFX/Generic_PlayerAttackStart");
            Generic_PlayProjectileHitEnemy1 = Game1.SFXMngr.Load<SoundEffect>("SFX/Generic_PlayProjectileHitEnemy1");
            Generic_EnemyProjectileHitBoat1 = Game1.SFXMngr.Load<SoundEffect>("SFX/Generic_EnemyPHitBoat");
            Generic_EnemyProjectileFired = Game1.SFXMngr.Load<SoundEffect>("SFX/Generic_EnemyProjectileFired");
            SmallWaterSplash = Game1.SFXMngr.Load<SoundEffect>("SFX/SmallWaterSplash");
            SwitchPageInTown = Game1.SFXMngr.Load<SoundEffect>("SFX/SwitchPageInTown");
            BigSplash = Game1.SFXMngr.Load<SoundEffect>("SFX/BigSplash");
            MissBoatBar = Game1.SFXMngr.Load<SoundEffect>("SFX/MissBoatBar");
            FirreForForge = Game1.SFXMngr.Load<SoundEffect>("SFX/FirreForForge");
            Click = Game1.SFXMngr.Load<SoundEffect>("SFX/Click");
            Lightning = Game1.SFXMngr.Load<SoundEffect>("SFX/Lightning");
            BarricadeSmash = Game1.SFXMngr.Load<SoundEffect>("SFX/BarricadeSmash");
            BarricadeHit = Game1.SFXMngr.Load<SoundEffect>("SFX/BarricadeHit");
            Coin02 = Game1.SFXMngr.Load<SoundEffect>("SFX/Coin02");
            
            Sp_FLyBy = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_FLyBy"); 
            Sp_Newest01 = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_Newest01"); 
            Sp_Newest02 = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_Newest02"); 
            Sp_Noise_Chop = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_Noise_Chop"); 
            Sp_Noise_High = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_Noise_High"); 
            Sp_RandomSPaceSqueel = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_RandomSPaceSqueel"); 
            Sp_ShorttNoise = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_ShorttNoise"); 
            Sp_SpaceWobble = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_SpaceWobble"); 
            Sp_UFOFlyBy = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_UFOFlyBy"); 
            Sp_WobbleDecrease = Game1.SFXMngr.Load<SoundEffect>("SFX/Sp_WobbleDecrease"); 
        }


        internal static void PlaySPlashSoundEffect()
        {
            // Requests within 0.2 seconds of the last played splash are dropped, not queued.
            if (SplashSFXTimer <= 0)
            {
                SplashSFXTimer = 0.2f;
                PlaySpecificSound(SoundEffectType.SmallWaterSplash);
            }
        }


        internal static float GetPicth()
        {
            // Next(75, 125) gives 75 to 124, so the result ranges from -0.25 to 0.24; a roll of 90
            // returns -0.10.
            float Pitch = Game1.Rnd.Next(75, 125);
            Pitch -= 100;
            Pitch *= 0.01f;
            return Pitch;
        }

        internal static void ThrowRowerFromBoat()
        {
            // The same 0.2-second throttle as the splash, using its own timer.
            if (ThrowRowerSFXTimer <= 0)
            {
                PlaySpecificSound(SoundEffectType.Generic_EnemyProjectileHitBoat);
                ThrowRowerSFXTimer = 0.2f;
            }
        }



        /// <summary>
        /// Every clip goes through PlaySoundEffect, so the SFXVolume check and scaling apply to all
        /// of them.
        /// </summary>
        internal static void PlaySpecificSound(SoundEffectType soundeffecttype)
        {
            // Types without a case play nothing.
            switch (soundeffecttype)
            {
                case SoundEffectType.Menu_Splash:
                    PlaySoundEffect(Menu_GBintro, 1);
                    break;

                case SoundEffectType.Generic_PlayerAttackStart:
                    PlaySoundEffect(Generic_PlayerAttackStart, 1);
                    break;
                case SoundEffectType.Generic_PlayerProjectile_HitEnemy:
                    PlaySoundEffect(Generic_PlayProjectileHitEnemy1, 1);
                    break;
                case SoundEffectType.Generic_EnemyProjectileHitBoat:
                    PlaySoundEffect(Generic_EnemyProjectileHitBoat1, 1);
                    break;
                case SoundEffectType.SmallWaterSplash:
                    // Next(10, 30) gives 10 to 29, so each splash plays at a volume between 0.10
                    // and 0.29 before SFXVolume is applied.
                    PlaySoundEffect(SmallWaterSplash, Game1.Rnd.Next(10, 30) * 0.01f, Game1.Rnd.Next(-70, 15) * 0.01f);
                    break;
                case SoundEffectType.SwitchPageInTown:
                    PlaySoundEffect(SwitchPageInTown, 0.1f, 0.3f);
                    break;
                case SoundEffectType.BigSplash:
                    PlaySoundEffect(BigSplash, 0.7f, GetPicth());
                    break;
                case SoundEffectType.Lightning:
                    PlaySoundEffect(BigSplash, 0.7f, GetPicth());
                    break;
                // These two cases reuse BigSplash at the lower volumes 0.4 and 0.2.
                case SoundEffectType.BigSplashAtDaldania:
                    PlaySoundEffect(BigSplash, 0.4f, GetPicth());
                    break;
                case SoundEffectType.BigSplashAtDaldaniaQuiet:
                    PlaySoundEffect(BigSplash, 0.2f, GetPicth());
                    break;
                case SoundEffectType.MissBoatBar:
                    PlaySoundEffect(MissBoatBar, 1);
                    break;
                case SoundEffectType.Click:
                    PlaySoundEffect(Click, 1);
                    break;
                case SoundEffectType.FirreForForge:
                    PlaySoundEffect(FirreForForge, 0.7f, -0.5f);
                    break;
                case SoundEffectType.BarricadeSmash:
                    PlaySoundEffect(BarricadeSmash, 1);
                    break;
                case SoundEffectType.BarricadeHit:
                    PlaySoundEffect(BarricadeHit, 0.7f, -0.5f);
                    break;
                case SoundEffectType.Coin02:
                    PlaySoundEffect(Coin02, 0.3f);
                    break;
                case SoundEffectType.GateClosed:
                    // GateClosed layers two clips, each at its own volume.
                    PlaySoundEffect(Sp_ShorttNoise, 0.2f, -0.8f);
                    PlaySoundEffect(Generic_PlayProjectileHitEnemy1, 0.4f, -0.4f);
                    break;


            }
        }

        internal static void PlaySpecialAttackSoundEffect(SoundEffect thisSound, float Vol = 1, float Pitch = 0)
        {
            // Halves the volume before SFXVolume is applied: Vol 1 with SFXVolume 0.8 plays at
            // 0.4.
            PlaySoundEffect(thisSound, Vol * 0.5f, Pitch);

        }

        internal static void PlaySoundEffect(SoundEffect thisSound, float Vol = 1 , float Pitch = 0)
        {
            if (SFXVolume > 0)
            {
                thisSound.Play(Vol * SFXVolume, 0, 0);
            }
        }

        /// <summary>
        /// Must be called each frame with the elapsed seconds, or the throttles in
        /// PlaySPlashSoundEffect and ThrowRowerFromBoat never reopen.
        /// </summary>
        internal static void CleanSoundEffects(float DeltaTime)
        {
            // The timers keep falling below 0; they are only compared with <= 0 and reset to 0.2
            // when a sound plays.
            SplashSFXTimer -= DeltaTime;
            ThrowRowerSFXTimer -= DeltaTime;

            // Walking backwards lets RemoveAt drop an entry without shifting the ones still to be
            // checked; null entries are left in place.
            for (int I = ActiveInstances.Count - 1; I >= 0; I--)
            {
                if (ActiveInstances[I] != null)
                {
                    if (ActiveInstances[I].State == SoundState.Stopped)
                    {
                        ActiveInstances[I].Dispose();

                        ActiveInstances.RemoveAt(I);
                    }
                }
            }

        }

        internal static void ClearSoundEffects(float DeltaTime)
        {

            // Disposes every instance whether or not it has stopped, and empties the list.
            for (int I = ActiveInstances.Count - 1; I >= 0; I--)
            {
                ActiveInstances[I].Dispose();
                ActiveInstances.RemoveAt(I);
            }

        }

    }
}
