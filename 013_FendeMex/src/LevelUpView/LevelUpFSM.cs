/*
 * Drives the level-up scene by updating the hero, pillar and effects managers in a fixed order
 * each frame and drawing them over the loot vault. The pillar learns when the hero has arrived and
 * when the lightning is done, and the hero is held at the pillar's height. The effects are told
 * whether the second light beam is fully visible and where the pillar is.
 */
using SEngine;

namespace FendeMex.LevelUpView
{
    class LevelUpFSM
    {
        public LevelUpState levelupscreenstatus;
        Env_CharacterManager envcharactermanager;
        public Env_PillarManager env_pillarmanager;
        public LevelUpView.Effects.LUEffectsManager effectsmanager;



        public LevelUpFSM(Player player)
        {
            levelupscreenstatus = LevelUpState.ScreenSetUp;
            envcharactermanager = new LevelUpView.Env_CharacterManager(player);
            env_pillarmanager = new LevelUpView.Env_PillarManager();
            effectsmanager = new LevelUpView.Effects.LUEffectsManager();
        }


        public void UpdateLevelUpFSM(float DeltaTime)
        {
            // The character moves first, so the arrival test below sees this frame's position.
            envcharactermanager.UpdateEnv_CharacterManager(DeltaTime);
            env_pillarmanager.UpdateEnv_PillarManager(DeltaTime,
                (envcharactermanager.character.vLocation.X == envcharactermanager.character.TargetLocation.X), effectsmanager.LightningIsComplete);

            // Copying the pillar's Y after the pillar update makes the hero ride the pillar up and
            // back down.
            envcharactermanager.character.vLocation.Y = env_pillarmanager.pillarthing.vLocation.Y;

            // True only when the second beam's alpha is exactly 1; that alpha stays 0 until the
            // pillar reaches the top.
            effectsmanager.UpdateLUEffectsManager(env_pillarmanager.pillarthing.BeamOfLightTwo.fAlpha == 1f,
                DeltaTime, env_pillarmanager.pillarthing.vLocation);


            if (levelupscreenstatus == LevelUpState.ScreenSetUp)
            {
               
            }
            else if (levelupscreenstatus == LevelUpState.WaitingToRise)
            {
                return;
            }
            else if(levelupscreenstatus == LevelUpState.PillarIsRisingSetUp || levelupscreenstatus == LevelUpState.PillarIsRising)
            {
                if (levelupscreenstatus == LevelUpState.PillarIsRisingSetUp)
                {
                    levelupscreenstatus = LevelUpState.ScreenSetUp;
                }
            }
            else if(levelupscreenstatus == LevelUpState.LightningAndStuffSetUp || levelupscreenstatus == LevelUpState.LightningAndStuff)
            {
                if(levelupscreenstatus == LevelUpState.LightningAndStuffSetUp)
                {
                    levelupscreenstatus = LevelUpState.LightningAndStuff;
                }
            }
            else if(levelupscreenstatus == LevelUpState.BoxesExplodeSetUp || levelupscreenstatus == LevelUpState.BoxesExplode)
            {
                if(levelupscreenstatus == LevelUpState.BoxesExplodeSetUp)
                {
                    levelupscreenstatus = LevelUpState.BoxesExplode;
                }
            }
            else if(levelupscreenstatus == LevelUpState.WaitingToExitSetUp || levelupscreenstatus == LevelUpState.WaitingToExitSetUp)
            {
                if (levelupscreenstatus == LevelUpState.WaitingToExitSetUp)
                {
                    levelupscreenstatus = LevelUpState.WaitingToExitSetUp;
                }
            }

        }


        public void DrawLevelUpFSM(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {

            // The loot vault goes first as the background. The pillar is drawn last so it covers
            // the hero standing on it. Both hero and pillar switch to silhouettes while the
            // effects' white flash is on.
            FendeMex.TownMenu.MenuManager.lootvaultmanager.DrawLootVaultManager(pointspritebatch);
            effectsmanager.DrawLUEffectsManager(pointspritebatch);
            envcharactermanager.DrawEnv_CharacterManager(pointspritebatch, effectsmanager.LightningWhiteFlashIsOn);
            env_pillarmanager.DrawPillarManager(pointspritebatch, effectsmanager.LightningWhiteFlashIsOn);



        }


    }
}
