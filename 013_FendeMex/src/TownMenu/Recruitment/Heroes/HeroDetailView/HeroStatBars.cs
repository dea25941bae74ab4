/*
 * Shows three stat bars, each with value text, for the recruitment screens. HeroStatBarsMain holds
 * attack, evade and critical bars (indices 0, 1 and 2, coloured red, green and orange) stacked
 * vertically, plus one text string per bar. Its Set methods load values from a hero at given
 * levels, from the player's basic attack unit or from the basic troop; each fills a bar as value
 * over maximum and writes "value/maximum". HeroStatBars is a smaller variant that lays out three
 * bars from StatUIBars_Wpn constants and draws them through that class's static helper. Neither
 * Update method does anything.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.HeroInfo;
using FendeMex.GenericUI;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Economy;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView
{
    class HeroStatBars
    {
        UI_Bar[] uibars;
        bool HasBeenDiscovered;
        bool Blocked;
        public HeroStatBars()
        {
            Blocked = false;

            int Goalllllreached = 3;
            uibars = new UI_Bar[Goalllllreached];
            for (int i = 0; i < Goalllllreached; i++)
            {
                // Bars sit at X 48, starting at StatUIBars_Wpn.HeightOffsetFromMainIcon, each 18
                // units below the one before.
                uibars[i] = new UI_Bar(SceneData.PixelScale,
                    new Vector2(StatUIBars_Wpn.BarLength, 5),
                    Game1.WHitePixelRect,
                    new Vector2(48, StatUIBars_Wpn.HeightOffsetFromMainIcon + i * 18),
                    false, false);
            }
        }
        public void UpdateHeroStatBars()
        {
        }

        public void DrawHeroStatBars(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            StatUIBars_Wpn.StaticDrawUIBars(pointspritebatch, Offset, Blocked, uibars, false, null);
        }
    }

    class HeroStatBarsMain
    {
        UI_Bar[] uibars;
        String[] HeroStats;
        public HeroStatBarsMain()
        {
            // HeroDetailViewFrame draws these bars offset by HeightForPowerBars, so the power bar
            // positions are set up here while Y is still 0.
            if (FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons.PowerSummary.HeightForPowerBars.Y == 0)
            {
                FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons.PowerSummary.SetUpPowerBarPositions();
            }


            int Goalllllreached = 3;
            uibars = new UI_Bar[Goalllllreached];
            HeroStats = new string[Goalllllreached];
            for (int i = 0; i < uibars.Length; i++)
            {
                uibars[i] = new UI_Bar(SceneData.PixelScale,
                    new Vector2(FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel.AttackPanelBars.FullLengthRecruitment, FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel.AttackPanelBars.Height),
                    Game1.WHitePixelRect,
                   Vector2.Zero,
                    false, false);
                // A single space gives each text a non-empty default before any Set call.
                HeroStats[i] = " ";
            }
            ColourData.SetRedBar(uibars[0]);
            ColourData.SetGreenBar(uibars[1]);
            ColourData.SetOrangeBar(uibars[2]);
            // With a bar Height of 4, a PixelScale of 3 and both multipliers at 1, bar 1 moves
            // down (4 + 2) * 3 = 18 and bar 2 moves down (8 + 4) * 3 = 36, leaving a 2-unit gap
            // between bars.
            uibars[1].vLocation.Y += ((FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel.AttackPanelBars.Height + 2) * SceneData.PixelScale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y * SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            uibars[2].vLocation.Y += ((FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel.AttackPanelBars.Height*2) + 4) * SceneData.PixelScale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y * SEngine.Sengine.UltraWideSreenDownardsMultiplier;
        }
        public void SetValuesForRecruits(Player player)
        {
            FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit BasicAttackunit = player.playerarmy.BasicUnitStrength;
            // With the flag off, stats are kept at a tenth of display scale, so the text
            // multiplies them by 10. With it on, they are already at display scale, so the bar's
            // maximum is multiplied by 10 instead. For example, with a maximum of 5, flag off and
            // AttackDmg 2.5 give fullness 0.5 and "25/50"; flag on and AttackDmg 25 give the same.
            float Mulitpltt = 10;
            float AttackRawStatDmgMul = 1;
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                AttackRawStatDmgMul = 10;
                Mulitpltt = 1;
            }
            uibars[0].SetFullness(BasicAttackunit.AttackDmg / (EconomyData.MaximumInHeroBar * AttackRawStatDmgMul), true);
            HeroStats[0] = ((BasicAttackunit.AttackDmg * Mulitpltt).ToString()) + '/' + ((EconomyData.MaximumInHeroBar * 10f).ToString());

            uibars[1].SetFullness(BasicAttackunit.Evade / (EconomyData.MaximumInHeroBar * AttackRawStatDmgMul), true);
            HeroStats[1] = ((BasicAttackunit.Evade * Mulitpltt).ToString()) + '/' + ((EconomyData.MaximumInHeroBar * 10f).ToString());

            uibars[2].SetFullness(BasicAttackunit.Critical / (EconomyData.MaximumInHeroBar * AttackRawStatDmgMul), true);
            HeroStats[2] = ((BasicAttackunit.Critical * Mulitpltt).ToString()) + '/' + ((EconomyData.MaximumInHeroBar * 10f).ToString());

        }
        public void SetNewValues(HEROTYPE herotype, Player player)
        {
            // herostatuses is indexed by the HEROTYPE's integer value, so it needs an entry at
            // every type passed in.
            HeroStatus herostatus = player.herostatusinfo.herostatuses[(int)herotype];
            // The hero's ascension and evolution levels choose which stat block HeroData returns.
            SetNewValues(herotype, HeroInfo.HeroData.GetThisHero(herotype, herostatus.GetAsscensionLevel(), herostatus.GetEvolutionLevel()));
        }
        public void SetNewValues(HEROTYPE herotype, int AscensionLevel, int EvolutionLevel)
        {
            SetNewValues(herotype, HeroInfo.HeroData.GetThisHero(herotype, AscensionLevel, EvolutionLevel));
        }
        /// <summary>
        /// Both public overloads end here; it uses the same scaling as SetValuesForRecruits.
        /// </summary>
        void SetNewValues(HEROTYPE herotype, GenericAttackUnit ga)
        {
            float Mulitpltt = 10;
            float AttackRawStatDmgMul = 1;
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                AttackRawStatDmgMul = 10;
                Mulitpltt = 1;
            }
            uibars[0].SetFullness(ga.AttackDmg / (EconomyData.MaximumInHeroBar * AttackRawStatDmgMul), true);
            HeroStats[0] = ((ga.AttackDmg * Mulitpltt).ToString()) + '/' + ((EconomyData.MaximumInHeroBar * 10f).ToString());

            uibars[1].SetFullness(ga.Evade / (EconomyData.MaximumInHeroBar * AttackRawStatDmgMul), true);
            HeroStats[1] = ((ga.Evade * Mulitpltt).ToString()) + '/' + ((EconomyData.MaximumInHeroBar * 10f).ToString());

            uibars[2].SetFullness(ga.Critical / (EconomyData.MaximumInHeroBar * AttackRawStatDmgMul), true);
            HeroStats[2] = ((ga.Critical * Mulitpltt).ToString()) + '/' + ((EconomyData.MaximumInHeroBar * 10f).ToString());
        }
        public void SetValuesForBasicTroop(Player player)
        {
            FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit ga = new FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit();

            // With the flag on, the current basic unit strength is copied into a fresh unit
            // through Combine. With it off, the values come from the deprecated vector (X
            // critical, Y attack, Z evade), each times 10.
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                ga.Combine(player.playerarmy.BasicUnitStrength);
            }
            else
            {
                ga.Critical = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X * 10;
                ga.AttackDmg = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y * 10;
                ga.Evade = player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z * 10;
            }
            
            // Example: a deprecated Y of 3 gives AttackDmg 30; with MaximumInVikingRecruitBar at
            // 10 the bar fills 30 / 100 = 0.3 and the text reads "30/100".
            uibars[0].SetFullness(ga.AttackDmg / (EconomyData.MaximumInVikingRecruitBar*10), true);
            HeroStats[0] = ga.AttackDmg.ToString()+'/'+(EconomyData.MaximumInVikingRecruitBar * 10).ToString();

            uibars[1].SetFullness(ga.Evade / (EconomyData.MaximumInVikingRecruitBar * 10), true);
            HeroStats[1] = ga.Evade.ToString() + '/' + (EconomyData.MaximumInVikingRecruitBar * 10).ToString();

            uibars[2].SetFullness(ga.Critical / (EconomyData.MaximumInVikingRecruitBar * 10), true);
            HeroStats[2] = ga.Critical.ToString() + '/' + (EconomyData.MaximumInVikingRecruitBar * 10).ToString();
        }
        public void UpdateHeroStatBarsMain()
        {
        }

        public void DrawHeroStatBarsMain(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Each text is drawn at its own bar's location, so it follows the stacking set in the
            // constructor.
            for (int i = 0; i < uibars.Length; i++)
            {
                uibars[i].DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, false);
                // The text size scales with ScreenRationReductionMultiplier.Y.
                TextFunctions.DrawJustifiedText(HeroStats[i], 3*SEngine.Sengine.ScreenRationReductionMultiplier.Y,
                    uibars[i].vLocation + Offset, Color.Gray,  1, AssetContainer.PixelFont, pointspritebatch, false);
            }
        }
    }
   
}
