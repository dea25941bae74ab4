/*
 * Builds and draws three stacked stat bars for an army: attack, evade and critical. Grey base bars
 * show the basic unit. Coloured bars show the primary unit only when it beats the basic unit, and
 * then always at least two percent of the bar further. Each bar has a "value/max" label. The
 * constructor can swap the army's primary unit for its PVP one and puts the original back before
 * it returns. OverrideArmyText later rewrites labels as "base+bonus" in yellow-green.
 * SetForBonusGreen recolours the coloured bars.
 */
using FendeMex.GenericUI;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Economy;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel
{
    class AttackPanelBars
    {
        private UI_Bar[] uibars;
        private UI_Bar[] BaseUnituibars;
        /// <summary>
        /// A value of -1 means no troop count is drawn; zero or more is drawn as text.
        /// </summary>
        public int Troops = -1;
        private GameObject TroopObj;
        private string[] Stats;
        internal static float  Height = 5;
        internal static float FullLengthRecruitment = 45;
        private bool DrawBonusBar0 = false, DrawBonusBar1 = false, DrawBonusBar2 = false;
        public bool DrawText = true;

        private bool SkipDrawFrame = false;

        Color[] TextColours;

        /// <summary>
        /// The army passed in is changed while this runs when UsePVPArmy is set: its PrimaryUnit is
        /// swapped for PVP_PrimaryUnit so every bar and label reads the PVP stats. The original is
        /// restored before returning.
        /// </summary>
        public AttackPanelBars(Army army, bool IfForPVPBattleScreen = false, int TroopCountToDisplay = -1, bool UsePVPArmy =false, bool _DrawText = true, bool DooNotDrawFrameBG = false, bool IsForWeaponsPanel = false)
        {
            SkipDrawFrame = DooNotDrawFrameBG;
            DrawText = _DrawText;
            GenericAttackUnit Primary = army.PrimaryUnit;
            if (UsePVPArmy)
            {
                army.PrimaryUnit = army.PVP_PrimaryUnit;
            }
            Troops = TroopCountToDisplay;
            uibars = new UI_Bar[3];
            BaseUnituibars = new UI_Bar[3];
            Stats = new string[3];
            Stats[0] = " ";
            Stats[1] = " ";
            Stats[2] = " ";
                // Both branches overwrite the initial height of 6, so bars are always 5 high. They
                // are 50 wide on the PVP battle screen and 45 elsewhere.
                int val = 45;
                int yVal = 6;
                if(IfForPVPBattleScreen)
                {
                    yVal = 5;
                    val = 50;
                }
                else
                {
                    val = 45;
                    yVal = 5;
                }
            for (int i = 0; i < uibars.Length; i++)
            {
                // Coloured and grey bars start with the same size and location, so each grey bar
                // sits under its coloured bar.
                uibars[i] = new UI_Bar(SceneData.PixelScale, new Vector2(val, yVal), Game1.WHitePixelRect, Vector2.Zero, false, false);
                BaseUnituibars[i] = new UI_Bar(SceneData.PixelScale, new Vector2(val, yVal), Game1.WHitePixelRect, Vector2.Zero, false, false);
                ColourData.SetGreyBar(BaseUnituibars[i]);
            }
            ColourData.SetRedBar(uibars[0]);
            ColourData.SetGreenBar(uibars[1]);
            ColourData.SetOrangeBar(uibars[2]);
            if (IfForPVPBattleScreen)
            {
                // This stacks the bars downward by one bar height plus a gap. With height 5, the
                // second bar drops 7.5 units and the third 14.5 on the PVP screen, against 7 and
                // 14 elsewhere, each scaled by pixel scale and the screen-ratio multipliers.
                uibars[1].vLocation.Y += (yVal + 2.5f) * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;
                uibars[2].vLocation.Y += (yVal * 2f + 4.5f) * SceneData.PixelScale* Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;
            }
            else
            {
                uibars[1].vLocation.Y += ((float)yVal + 2) * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;
                uibars[2].vLocation.Y += ((float)yVal * 2 + 4) * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;
            }

            // With the new rounding flag the stats are on a tenfold scale, so a full bar is ten
            // times MaximumInAnyArmyBar. For example, if that maximum were 10, an attack of 55
            // fills 55/100 = 0.55 of the bar.
            float MultiplierForBars = 1f;
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                MultiplierForBars = 10f;
            }

            BaseUnituibars[0].SetFullness(army.BasicUnit.AttackDmg / (EconomyData.MaximumInAnyArmyBar * MultiplierForBars), true);
            BaseUnituibars[1].SetFullness(army.BasicUnit.Evade / (EconomyData.MaximumInAnyArmyBar * MultiplierForBars), true);
            BaseUnituibars[2].SetFullness(army.BasicUnit.Critical / (EconomyData.MaximumInAnyArmyBar * MultiplierForBars), true);

            // Only rows two and three moved, so only those Y values are copied; row one already
            // lines up.
            BaseUnituibars[1].vLocation.Y = uibars[1].vLocation.Y;
            BaseUnituibars[2].vLocation.Y = uibars[2].vLocation.Y;
            DrawBonusBar0 = false;
            DrawBonusBar1 = false;
            DrawBonusBar2 = false;

            // A coloured bar's fullness is set only when the primary stat exceeds the basic stat;
            // otherwise it is left as constructed and its bonus flag stays false.
            if (army.PrimaryUnit.AttackDmg > army.BasicUnit.AttackDmg)
            {
                //weird base offset cos of rounding error
                uibars[0].SetFullness(EnsurePercentBigger(army.BasicUnit.AttackDmg, army.PrimaryUnit.AttackDmg, 2f, EconomyData.MaximumInAnyArmyBar * MultiplierForBars), true);
                DrawBonusBar0 = true;
            }
            if (army.PrimaryUnit.Evade > army.BasicUnit.Evade)
            {
                uibars[1].SetFullness(EnsurePercentBigger(army.BasicUnit.Evade, army.PrimaryUnit.Evade, 2f, EconomyData.MaximumInAnyArmyBar * MultiplierForBars), true);
                DrawBonusBar1 = true;
            }
            if (army.PrimaryUnit.Critical > army.BasicUnit.Critical)
            {
                uibars[2].SetFullness(EnsurePercentBigger(army.BasicUnit.Critical, army.PrimaryUnit.Critical, 2f, EconomyData.MaximumInAnyArmyBar * MultiplierForBars), true);
                DrawBonusBar2 = true;
            }
            // The label multiplier is the inverse of the bar one. Without the flag, stats are on
            // the small scale and are shown times ten; with it, they are shown as is. The
            // denominator is always ten times the maximum. For example, with a maximum of 10 and
            // no flag, an attack of 5.5 reads "55/100".
            float MultiplierForBarString = 10f;
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                MultiplierForBarString = 1f;
            }
            Stats[0] = ((int)(army.PrimaryUnit.AttackDmg* MultiplierForBarString)).ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();
            Stats[1] = ((int)(army.PrimaryUnit.Evade * MultiplierForBarString)).ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();
            Stats[2] = ((int)(army.PrimaryUnit.Critical * MultiplierForBarString)).ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();

            TroopObj = new GameObject();
            // The troop count is placed to the left of the bars, with its vertical offset scaled
            // by the screen ratio.
            TroopObj.vLocation = new Vector2(-77, 15 + 36 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            TroopObj.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);

            // This restores the caller's primary unit, undoing the PVP swap above.
            army.PrimaryUnit = Primary;

            // All labels start grey; only OverrideArmyText turns any of them yellow-green.
            TextColours = new Color[3];
            for(int i = 0;i<TextColours.Length;i++)
            {
                TextColours[i] = Color.Gray;
            }
        }

        /// <summary>
        /// The parameter order (damage, critical, evade) differs from the label order (0 attack, 1
        /// evade, 2 critical), so each flag maps to its own index below. The bonus is the
        /// difference of the two truncated values. For example, without the flag, a base of 3.2 and
        /// a modified 4.7 give 32 and 47, shown as "32+15/100" if the maximum is 10.
        /// </summary>
        public void OverrideArmyText(GenericAttackUnit PrimaryUnit,  bool SetDamageToGreen, bool SetCriticalToGreem, bool SetEvadeToGreen, GenericAttackUnit PrimaryUnitWIthoutModifiers)
        {
            float MultiplierForBarString = 10f;
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                MultiplierForBarString = 1f;
            }
            Stats[0] = ((int)(PrimaryUnit.AttackDmg * MultiplierForBarString)).ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();
            Stats[1] = ((int)(PrimaryUnit.Evade * MultiplierForBarString)).ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();
            Stats[2] = ((int)(PrimaryUnit.Critical * MultiplierForBarString)).ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();

            if(SetDamageToGreen)
            {
                TextColours[0] = Color.YellowGreen;
                int BaseNo = (int)(PrimaryUnitWIthoutModifiers.AttackDmg * MultiplierForBarString);
                int addition = (int)(PrimaryUnit.AttackDmg * MultiplierForBarString);
                addition -= BaseNo;
                Stats[0] = BaseNo.ToString() + "+" + addition.ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();
            }
            if(SetCriticalToGreem)
            {
                TextColours[2] = Color.YellowGreen;
                int BaseNo = (int)(PrimaryUnitWIthoutModifiers.Critical * MultiplierForBarString);
                int addition = (int)(PrimaryUnit.Critical * MultiplierForBarString);
                addition -= BaseNo;
                Stats[2] = BaseNo.ToString() + "+" + addition.ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();
            }
            if(SetEvadeToGreen)
            {
                TextColours[1] = Color.YellowGreen;
                int BaseNo = (int)(PrimaryUnitWIthoutModifiers.Evade * MultiplierForBarString);
                int addition = (int)(PrimaryUnit.Evade * MultiplierForBarString);
                addition -= BaseNo;
                Stats[1] = BaseNo.ToString() + "+" + addition.ToString() + "/" + (EconomyData.MaximumInAnyArmyBar * 10).ToString();
            }
        }

        /// <summary>
        /// Only the coloured bars change colour; the grey base bars keep their colour.
        /// </summary>
        public void SetForBonusGreen()
        {
            for (int i = 0; i < uibars.Length; i++)
            {
                ColourData.SetSuperGreenBar(uibars[i]);
            }
        }

        /// <summary>
        /// Returns a fill fraction that is at least Percent points above the base, so a small bonus
        /// still shows past the grey bar. With a full length of 100 and a base of 50: a stat of 51
        /// gives 0.51, below 0.52, so 0.52 is returned; a stat of 60 returns 0.60.
        /// </summary>
        private float EnsurePercentBigger(float BaseStat, float StatWithWeapons, float Percent, float fullBarLength)
        {
            float BaseStat_Percentaged = (float)BaseStat / fullBarLength;
            float BaseStatWithBaseAndWeaponBonus = (float)StatWithWeapons / fullBarLength;
            if (BaseStatWithBaseAndWeaponBonus < BaseStat_Percentaged + (Percent * 0.01f))
            {
                BaseStatWithBaseAndWeaponBonus = BaseStat_Percentaged + (Percent * 0.01f);
            }
            return BaseStatWithBaseAndWeaponBonus;
        }

        public void UpdateAttackPanelBars()
        {

        }

        /// <summary>
        /// Each coloured bar is drawn first, with its frame unless SkipDrawFrame is set. The grey
        /// base bar is then drawn over it, always without a frame, so only the part beyond the base
        /// shows in colour. The label is drawn last at the bar's location.
        /// </summary>
        public void DrawAttackPanelManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < uibars.Length; i++)
            {
                uibars[i].DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, SkipDrawFrame);
                BaseUnituibars[i].DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, true);
                if (DrawText)
                {
                    TextFunctions.DrawJustifiedText(Stats[i], 3f * Sengine.ScreenRationReductionMultiplier.Y, uibars[i].vLocation + Offset, TextColours[i], 1f, AssetContainer.PixelFont, pointspritebatch);
                }
            }
            // The troop count is drawn only when it is zero or more, using the stored gold colour
            // and alpha.
            if (Troops > -1)
            {
                TextFunctions.DrawTextWithDropShadow(Troops.ToString(), AssetContainer.TextScaleFour * Sengine.UltraWideSreenDownardsMultiplier, Offset + TroopObj.vLocation, TroopObj.GetColour(), TroopObj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            }
        }
    }
}
