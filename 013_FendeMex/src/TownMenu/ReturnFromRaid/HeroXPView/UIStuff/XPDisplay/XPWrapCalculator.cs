/*
 * Turns the progress of a countdown into XP bar fullness that wraps at each level. The incoming
 * percentage is flipped, so a value falling from 1 to 0 becomes the share of the run's XP granted
 * so far. That XP is halved under auto-fire, the starting XP is added, and XP already used up by
 * earlier levels is subtracted. The result is divided by the current level's target. Going over 1
 * wraps the bar to 0, reports a level-up and moves to the next target. At the level cap the bar
 * stays at 1.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay
{
    class XPWrapCalculator
    {
        float StartingXP;
        float NewXPToBeAdded;
        /// <summary>
        /// The XP used to complete earlier levels during this display; it is subtracted so that
        /// each level's bar starts again from zero.
        /// </summary>
        float TotalXPGivenToPlayer;
        float CurrentTargetValueForThisLevel;
        float PercentThroughLastFrame;
        int SubAssencion_XPLevel;
        int AsscensionLevel;
        float StartingBarFullness;
        public float CurrentValue;
        bool IsAtLevelCap;
        public XPWrapCalculator(Player player,int HeroIndex)
        {
            StartingXP = player.herostatusinfo.herostatuses[HeroIndex].XP;
            TotalXPGivenToPlayer = 0;

            NewXPToBeAdded = player.livestats.CurrentDistainceForRun;

            SubAssencion_XPLevel = player.herostatusinfo.herostatuses[HeroIndex].SubAssencion_XPLevel;
            AsscensionLevel = player.herostatusinfo.herostatuses[HeroIndex].GetAsscensionLevel();

            CurrentTargetValueForThisLevel = FendeMex.HeroInfo.HeroXPData.GetXPTarget_ForNextLevel(SubAssencion_XPLevel, AsscensionLevel, out IsAtLevelCap);
           
            StartingBarFullness = StartingXP / CurrentTargetValueForThisLevel;

        }

        public bool UpdateXPWrapCalculator(float PercentageThrough, Player player)
        {
            bool LevelledUp= false;

            // For example, an input of 0.4 means 0.6 of the run's XP has been granted.
            PercentageThrough = 1 - PercentageThrough;
            if (IsAtLevelCap == true)
            {
                CurrentValue = 1;
            }
            else
            {
                PercentThroughLastFrame = PercentageThrough;

                //So we start with a full bar, this bad boy begins at 1, and then subtracts 

                float FinalTarget;

                float XPToAdd = NewXPToBeAdded;
                if(player.stats.IsUsingAutoFire== true)
                {
                    XPToAdd *= 0.5f;
                }
                float _NewXPToBeAdded = (XPToAdd * PercentThroughLastFrame);
                // Example: starting XP 30, run XP 200, share 0.5 gives 100 + 30 - 0 = 130. Against
                // a target of 100 that is 1.3, which wraps.
                FinalTarget = _NewXPToBeAdded + StartingXP - TotalXPGivenToPlayer;

                //This number must be 1 to be full. 
                CurrentValue = FinalTarget / CurrentTargetValueForThisLevel;

                if (CurrentValue > 1)
                {
                    CurrentValue = 0;
                    // In that example 70 XP went into finishing the level and starting XP drops to
                    // 0. At a share of 0.55 the next frame gives 110 - 70 = 40 toward the new
                    // target.
                    TotalXPGivenToPlayer += CurrentTargetValueForThisLevel - StartingXP;
                    StartingXP = 0;

                    // At most one level is completed per call, and the bar reads 0 on the frame it
                    // wraps.
                    LevelledUp = true;
                    
                        SubAssencion_XPLevel++;
                        CurrentTargetValueForThisLevel = FendeMex.HeroInfo.HeroXPData.GetXPTarget_ForNextLevel(SubAssencion_XPLevel,AsscensionLevel, out IsAtLevelCap);
                       

                }
            }
            return LevelledUp;
        }
    }
}
