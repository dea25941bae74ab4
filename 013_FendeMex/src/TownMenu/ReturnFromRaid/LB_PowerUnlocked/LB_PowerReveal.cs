/*
 * Decides, when it is built, whether one land-battle skill should be revealed, and builds the
 * reveal frame only in that case. It needs a land battle the player did not lose. One win allows
 * the Critical reveal, and more than one allows the Evade and then the SpeedUpBar reveals, tried
 * in that order. Each reveal marks its tutorial as shown at once, so each later construction
 * offers the next one. Update and Draw forward to the frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.LandBattles;
using SEngine.Localization;
using HeroSpecials = FendeMex.HeroInfo.HeroSpecials;

namespace FendeMex.TownMenu.ReturnFromRaid.LB_PowerUnlocked
{
    class LB_PowerReveal
    {
        PowerUnlockFrame frame;
        /// <summary>
        /// Callers must check this before Update or Draw, since frame is null unless it is true.
        /// </summary>
        public bool WillShow;
        HeroSpecials.HeroSkillPrimaryType skill;
        public LB_PowerReveal(Player player)
        {
            WillShow = false;


            if ((Game1.IsPlayingLandBattle) && (!Game.GaneOverHandler.PlayerLostSinglePlayerGame))
            {
                int wins = player.stats.LandBattlesWon;


                // Example: with two wins and Critical already shown, this fails and Evade is
                // chosen. With one win, only Critical can be chosen.
                if ((wins > 0) && (!player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleSkill_Revealed_Citical)))
                {
                    WillShow = true;
                    skill = HeroSpecials.HeroSkillPrimaryType.Critical;
                    // Marked as shown at construction, before the screen has run.
                    player.stats.SetNewTutorialsShown(NEWTUTORIALS.LandBattleSkill_Revealed_Citical);
                }
                else
                if ((wins > 1) && (!player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleSkill_RevealedShield)))
                {
                    skill = HeroSpecials.HeroSkillPrimaryType.Evade;
                    WillShow = true;
                    player.stats.SetNewTutorialsShown(NEWTUTORIALS.LandBattleSkill_RevealedShield);
                }
                else
                if ((wins > 1) && (!player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleSkill_RevealedSpeedUp)))
                {
                    skill = HeroSpecials.HeroSkillPrimaryType.SpeedUpBar;
                    WillShow = true;
                    player.stats.SetNewTutorialsShown(NEWTUTORIALS.LandBattleSkill_RevealedSpeedUp);
                }
            } 


            if (WillShow)
            {
                TargetZoneManager.SetAfterLoadingPlayer(player);
                frame = new PowerUnlockFrame(player,skill);
            }
        }

        public bool UpdateLB_PowerReveal(float DeltaTIme, Player player)
        {
            return frame.UpdateHeroViewFrameManager(DeltaTIme, player);
        }

        public void DrawLB_PowerReveal(SpriteBatch pointspritebatch)
        {
            frame.DrawHeroViewFrameManager(pointspritebatch);
        }
    }
}
