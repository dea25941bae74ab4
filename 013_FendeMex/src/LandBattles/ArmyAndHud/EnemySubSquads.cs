/*
 * Draws one icon per enemy squad in the current stage, plus a power icon placed on the next squad
 * to fight, with the whole group offset vertically by a lerp. Icons are built from
 * LandBattleLocationManager when the object is constructed. PlayerJustKilledSquad expects
 * CurrentSquadIndex to already point at the next squad, and marks the one before it as killed.
 * UpdateEnemySubSquads advances the lerp and every icon, and drawing adds the lerp value to the
 * caller's offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.landBattleEnemyData.LandBattlrWaves;

namespace FendeMex.LandBattles.ArmyAndHud
{
    class EnemySubSquads
    {
        List<SquadIcon> enemysquads;
        LerpHandler_Float lerper;
        SubWavePrimaryPowerIcon powericon;
        public EnemySubSquads()
        {

            enemysquads = new List<SquadIcon>();

            lerper = new LerpHandler_Float();
            SetUpStage();
        }
        void SetUpStage()
        {
            lerper.SetLerp(true, 400f, 0f, 3f, false);

            enemysquads = new List<SquadIcon>();

            for (int i = 0; i < LandBattleLocationManager.TotalSquadsInThisStage; i++)
            {
                SquadIcon SquadIcon = new SquadIcon(i, LandBattleLocationManager.TotalSquadsInThisStage);
                enemysquads.Add(SquadIcon);
            }

            powericon = new SubWavePrimaryPowerIcon();
            // Indexes squad 0, so the stage needs at least one squad at this point.
            powericon.SetUp(LandBattleLocationManager.SquadPrimaryPowers[0], enemysquads[0].vLocation);
        }
        public void PlayerJustKilledSquad()
        {
            // Example: with 3 squads and CurrentSquadIndex advanced to 2, icon 1 is marked killed
            // and the power icon moves to squad 2; at index 3, icon 2 is marked killed and the
            // power icon is killed.
            if (LandBattleLocationManager.CurrentSquadIndex - 1 < enemysquads.Count)
            {
                enemysquads[LandBattleLocationManager.CurrentSquadIndex - 1].PlayerJustKilledThisSquad();
            }

            if (LandBattleLocationManager.CurrentSquadIndex < enemysquads.Count)
            {
                powericon.SetUp(LandBattleLocationManager.SquadPrimaryPowers[LandBattleLocationManager.CurrentSquadIndex], 
                    enemysquads[LandBattleLocationManager.CurrentSquadIndex].vLocation);
            }
            else
            {
                powericon.Kill();
            }
        }
        public void UpdateEnemySubSquads(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            for (int i = 0; i < enemysquads.Count; i++)
            {
                enemysquads[i].UpdateSquadIcon(DeltaTime);
            }
            powericon.UpdateSubWaveIcon(DeltaTime);
        }
        public void DrawEnemySubSquads(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            for (int i = 0; i < enemysquads.Count; i++)
            {
                // Icons and the power icon share the same offset, so they slide together.
                enemysquads[i].DrawSquadIcon(pointspritebatch, new Vector2(0f, lerper.Value) + ExtraOffset);
            }
            powericon.DrawSubWaveIcon(pointspritebatch, new Vector2(0f, lerper.Value) + ExtraOffset);
        }
    }
}
