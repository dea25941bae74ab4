/*
 * The hero's XP bar. It starts filled to current XP / level target. Each update hands the overall
 * progress to XPWrapCalculator and shows the fullness it returns, wrapping at each level-up. The
 * constructor also counts how many times the run's XP will fill the bar
 * (NumberOfTimersBarWillGetFull, WillgetFull). It sets IsFull_AndIsAtCap when the XP lookup
 * reports a maximum or when the hero is at the top ascension level.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;


namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay
{
    class XPBar_UIBar
    {
        GenericUI.UI_Bar uibar;
        float RawPercent;
        float StartingXP;
        
        float NewXPToBeAdded;
        float XPCut_DueTpWrapping;
        float TotaTargetlXP;
        public bool IsFull_AndIsAtCap;
        bool WillgetFull;
        int HeroIndex;
        int SubAssencion_XPLevel;
        int AsscensionLevel;
        bool IsAtFullMax_CanNeverLevelAgain;
        int NumberOfTimersBarWillGetFull;

        XPWrapCalculator xpwrapcalculator;
        public XPBar_UIBar(Player player, int _HeroIndex,float CenterPoint)
        {
           xpwrapcalculator = new XPWrapCalculator(player, _HeroIndex);
            XPCut_DueTpWrapping = 0;
            HeroIndex = _HeroIndex;
            uibar = new GenericUI.UI_Bar(6, new Vector2(54, 12), Game1.WHitePixelRect, new Vector2(CenterPoint, Sengine.ReferenceScreenRes.Y* 0.65f), true);
            RawPercent = 0;
            AsscensionLevel = player.herostatusinfo.herostatuses[_HeroIndex].GetAsscensionLevel();
            SubAssencion_XPLevel = player.herostatusinfo.herostatuses[_HeroIndex].SubAssencion_XPLevel;
            IsAtFullMax_CanNeverLevelAgain = false;

            StartingXP = player.herostatusinfo.herostatuses[_HeroIndex].XP;

            
            if (player.stats.IsUsingAutoFire == true)
            {
                // Auto-fire halves the run's XP and cuts it to a whole number. For example, a
                // distance of 155 gives 77.
                NewXPToBeAdded = (int)(player.livestats.CurrentDistainceForRun*0.5f);
               
            }
            else
            {
                NewXPToBeAdded = player.livestats.CurrentDistainceForRun;
               
            }
            bool AtMax;
            TotaTargetlXP = FendeMex.HeroInfo.HeroXPData.GetXPTarget_ForNextLevel(SubAssencion_XPLevel, AsscensionLevel, out AtMax);
               GenericUI.ColourData.SetGreenBar(uibar);
               
            // For example, 30 XP against a target of 100 starts the bar 0.3 full.
            float StartingBarFullness = StartingXP / TotaTargetlXP;

            NumberOfTimersBarWillGetFull = 0;
            if (AtMax == true)
            {
                IsFull_AndIsAtCap = true;
            }

            // At the top ascension level the bar counts as capped for good, and the fill count
            // stays at zero.
            if (player.herostatusinfo.herostatuses[_HeroIndex].GetAsscensionLevel() >= HeroInfo.HeroData.MaximumHeroLevel_StartsAtZero)
            {
                IsFull_AndIsAtCap = true;
                IsAtFullMax_CanNeverLevelAgain = true;
            }
            else if (NewXPToBeAdded + StartingXP >= TotaTargetlXP)
            {
                float CountingStarting = StartingXP;
                float CountingNew = NewXPToBeAdded;
                float TempTarget = FendeMex.HeroInfo.HeroXPData.GetXPTarget_ForNextLevel(SubAssencion_XPLevel, AsscensionLevel, out AtMax);
                // Walks the run's XP through successive level targets. For example, with 30
                // starting XP, 250 new XP and targets of 100: first 100 - 30 = 70 and 250 > 70
                // leaves 180; then 180 > 100 leaves 80; then 80 fits. That is two fills. A
                // remainder equal to the target does not count as a fill.
                while (CountingNew > 0)
                {
                    if (CountingStarting > 0)
                    {
                        TempTarget -= CountingStarting;
                        CountingStarting = 0;
                    }
                    if (CountingNew > 0)
                    {
                        if (CountingNew > TempTarget)
                        {
                            CountingNew -= TempTarget;
                            NumberOfTimersBarWillGetFull++;
                            // Each next target is looked up from the hero's stored sub-level plus
                            // the fills so far, using the hero's current ascension level.
                            TempTarget = HeroInfo.HeroXPData.GetXPTarget_ForNextLevel(player.herostatusinfo.herostatuses[_HeroIndex].SubAssencion_XPLevel+NumberOfTimersBarWillGetFull, player.herostatusinfo.herostatuses[_HeroIndex].GetAsscensionLevel(), out AtMax);
                        }
                        else
                        {
                            CountingNew = 0;
                        }
                    }
                }

                WillgetFull = true;
            }

               
               
               uibar.SetFullness(StartingBarFullness);
            

        }
        
        public bool UpdateXPBar_UIBar(float RawPercentageThroughEntireLerp, float DeltaTime, Player player)
        {
            bool LevelledUp = false;
            // This local is set to true here, so the calculator path runs on each call.
            bool IsHasNeverGottenToMaxXP = true;

            if (IsHasNeverGottenToMaxXP == true)
            {
               LevelledUp= xpwrapcalculator.UpdateXPWrapCalculator(RawPercentageThroughEntireLerp, player);

               // The calculator's CurrentValue is already a 0 to 1 fraction of the current level's
               // target.
               uibar.SetFullness(xpwrapcalculator.CurrentValue);
            }
            else
            {
            }
            // Bar colours advance every frame so that any colour transition set on the bar keeps
            // playing.
            uibar.BarContents.UpdateColours(DeltaTime);
            return LevelledUp;
        }
        
        /// <summary>
        /// Puts the bar into the capped look: a colour transition, an alpha pulse and a full bar,
        /// together with IsFull_AndIsAtCap.
        /// </summary>
        void AtMax()
        {
            uibar.BarContents.SetColours(false, 0.1f, 0.8f, 0.1f, 0.1f, uibar.BarContents.fTargetRed, uibar.BarContents.fTargetGreen, uibar.BarContents.fTargetBlue);

            IsFull_AndIsAtCap = true;

            uibar.BarContents.AlphaCycle(0.2f, 1f, 0.4f);
            uibar.SetFullness(1f);
        }
        
        public void DrawXPBar_UIBar(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            uibar.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet);
        }
    }
}
