/*
 * Holds the per-wave difficulty values as shared static state and moves the game into the next
 * wave. SetWave derives the values from a wave index by fixed formulas, while NewWave_Event builds
 * most of them from supplied per-wave increments. UpdateWaveWrappiny starts the transition once
 * the boat passes a distance that grows with the wave, and DoNewWaveNow raises the wave, applies
 * SetWave and shifts camera, boat and player back by the current world offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.Army;
using FendeMex.TownMenu.Options;
using FendeMex.TownMenu.World.IdleGame;
using FendeMex.TownMenu.World.MainLayer;
using FendeMex.VikingCharacters.CharacterManager.Hero;

namespace FendeMex.TownMenu.World
{
    internal class WaveWrapManager
    {
        /// <summary>
        /// Worked example for Index 5: distance 1 + 0.2*5 = 2.0, land health 3.5, spawn time 0.95,
        /// damage 1.05, extra health 30+20+20+15+10 = 95.
        /// </summary>
        internal static void SetWave(int Index)
        {
            ExtraHealthToAddToBaseValue = 0;
            DamageMultiplier = 1f;
            SpawnTimeReductionMultipler = 1f;
            CurrentWave = Index;
            DistanceMultiplierBetweenWaves = 1f + 0.2f * CurrentWave;
            HealthMultiplierForLandBattles = 1f + 0.5f * CurrentWave;
            // The distance multiplier stops growing at 3, reached from wave 10 on.
            if (DistanceMultiplierBetweenWaves > 3f)
            {
                DistanceMultiplierBetweenWaves = 3f;
            }
            SpawnTimeReductionMultipler -= 0.01f * CurrentWave;
            // The spawn multiplier has a floor of 0.4, reached at wave 60.
            if (SpawnTimeReductionMultipler < 0.4f)
            {
                SpawnTimeReductionMultipler = 0.4f;
            }
            // Wave 0 keeps damage 1 and extra health 0.
            if (CurrentWave > 0)
            {
                DamageMultiplier += 0.01f * CurrentWave;
                ExtraHealthToAddToBaseValue = 30;
                if (CurrentWave > 1)
                {
                    ExtraHealthToAddToBaseValue += 20;
                }
                if (CurrentWave > 2)
                {
                    ExtraHealthToAddToBaseValue += 20;
                }
                if (CurrentWave > 3)
                {
                    ExtraHealthToAddToBaseValue += 15;
                }
                if (CurrentWave > 4)
                {
                    ExtraHealthToAddToBaseValue += (CurrentWave - 4) * 10;
                }
            }
            // The vehicle values copy the ground values here, while NewWave_Event builds them
            // separately.
            VehicleDMod = DamageMultiplier;
            VehicleExtraHealth = ExtraHealthToAddToBaseValue;
        }

        /// <summary>
        /// Out-of-range inputs are clamped first: health and vehicle damage multipliers to at least
        /// 1, spawn multiplier to at least 0.6. CurrentWave, the distance multiplier and the
        /// land-battle health multiplier are left as they are.
        /// </summary>
        internal static void NewWave_Event(int Wave, int BaeseAdd, float HelthMult, float SpawnMult, float VehicleDamageMult, int VehicleHealthExtra)
        {
            if (HelthMult < 1f)
            {
                HelthMult = 1f;
            }
            if (VehicleDamageMult < 1f)
            {
                VehicleDamageMult = 1f;
            }
            if (SpawnMult < 0.6)
            {
                SpawnMult = 0.6f;
            }
            DamageMultiplier = 1f;
            VehicleDMod = 1f;
            ExtraHealthToAddToBaseValue = 0;
            VehicleExtraHealth = 0;
            float healthBonus = 0f;
            float vehicleDamageBonus = 0f;
            SpawnTimeReductionMultipler = 1f;
            // The loop runs Wave - 1 times, so wave 1 or less leaves every value at its base.
            int i = 1;
            while (i < Wave)
            {
                vehicleDamageBonus += VehicleDamageMult - 1f;
                VehicleExtraHealth += VehicleHealthExtra;
                ExtraHealthToAddToBaseValue += BaeseAdd;
                healthBonus += HelthMult - 1f;
                // The spawn multiplier compounds; for example with Wave 3 and SpawnMult 0.9 it
                // ends at 0.81.
                SpawnTimeReductionMultipler *= SpawnMult;
                i++;
            }
            // The summed excess of HelthMult over 1 goes into DamageMultiplier; with Wave 3 and
            // HelthMult 1.2 that gives 1.4.
            DamageMultiplier += healthBonus;
            VehicleDMod += vehicleDamageBonus;
        }

        internal static bool UpdateWaveWrappiny(FendeMex.Game.NewWave.NewWaveTransitionManager newwavedisplaymessage)
        {
            bool result = false;
            // The Active check stops a second transition from starting while one is already
            // running; the threshold grows as the distance multiplier rises.
            if (WorldLayoutData.EnglandEnd * DistanceMultiplierBetweenWaves < inGameBoatPositionController.CurrentBoatPosition && !newwavedisplaymessage.Active)
            {
                result = true;
                newwavedisplaymessage.DoNewWave();
            }
            return result;
        }

        internal static void DoNewWaveNow(FendeMex.Game.GameBoat.ingame_BoatManager ingameboatmanager, RevisedCameraManager revisedcameramanager, Player player)
        {
            // Raises the wave before SetWave so the new difficulty matches the new index.
            CurrentWave++;
            SetWave(CurrentWave);
            // The offset is read once, before the camera is moved, so camera, boat controller,
            // boat position and hard set all use the same amount.
            float worldOffset = SEngine.Sengine.WorldOriginandScale.X;
            revisedcameramanager.DoNewWaveNow(worldOffset);
            ingameboatmanager.ingameboatpositioncontroller.DoNewWaveNow(worldOffset);
            inGameBoatPositionController.CurrentBoatPosition -= worldOffset;
            // Moves the camera back by the same offset while keeping its Y and Z.
            SEngine.CameraManager.HardSetCameraPosition(new Vector3(SEngine.Sengine.WorldOriginandScale.X - worldOffset, SEngine.Sengine.WorldOriginandScale.Y, SEngine.Sengine.WorldOriginandScale.Z), true);
            player.livestats.DoNewxtWave();
        }

        internal static int CurrentWave = 0;

        internal static float DistanceMultiplierBetweenWaves = 1f;

        internal static float SpawnTimeReductionMultipler = 1f;

        internal static float DamageMultiplier = 1f;

        internal static float HealthMultiplierForLandBattles = 1f;

        internal static int ExtraHealthToAddToBaseValue = 0;

        /// <summary>
        /// Stays 0 until SetWave or NewWave_Event first assigns it.
        /// </summary>
        internal static float VehicleDMod;

        internal static int VehicleExtraHealth;
    }
}
