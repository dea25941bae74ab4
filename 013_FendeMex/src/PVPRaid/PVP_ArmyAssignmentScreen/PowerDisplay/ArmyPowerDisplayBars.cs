#region File Description
//-----------------------------------------------------------------------------
// ArmyPowerDisplayBars  UP [ArmyPowerDisplayBars]
// Description: displays power for a given army in red, green, orange
#endregion

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Economy;
using FendeMex.HeroInfo;
using FendeMex.TownMenu;
using FendeMex.GenericUI;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.AttackPanel;


namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.PowerDisplay
{
    /// <summary>
    /// Shows three stat bars in order: attack (red), evade (green) and critical (orange). Each has
    /// a grey back bar, a coloured value bar and a "value/max" label. Values are set only when the
    /// object is constructed, so showing new stats needs a new instance.
    /// </summary>
    class ArmyPowerDisplayBars
    {
        UI_Bar[] uibars;
        UI_Bar[] uibarsForActualValue;
        string[] HeroStats;
        float LargetsBar = 100;

        /// <summary>
        /// Works out a bar scale from two armies: the player's army as if all seats were built, and
        /// the ally army. The largest attack, critical or evade value is rounded up to the next 100
        /// and multiplied by 10, so 234 gives 2.34, then a ceiling of 3, then 3000. This also
        /// revalidates the player's PVP army from the most recently selected boat.
        /// </summary>
        internal static float GetLongestBarIfUsingHeroAndAlly(Player player)
        {
            //primary attack 
            PlayerBoatData pdata = player.GetMostRecentlySelectedBoatData();
            player.playerarmy.FullyVallidatePVPArmyForPlayer(player, pdata.SeatsBuilt, BoatCosts.GetMaximumSeatsForThisBoat(pdata.ThisBoatType));

            float LargestBarLength = Math.Max(player.playerarmy.PVParmyMaximumIfAllSeatsBuilt.PrimaryUnit.AttackDmg, player.playerarmy.PVParmyMaximumIfAllSeatsBuilt.PrimaryUnit.Critical); 
            LargestBarLength = Math.Max(LargestBarLength, player.playerarmy.PVParmyMaximumIfAllSeatsBuilt.PrimaryUnit.Evade);

            Army AllyArmy = new Army();
            AllyArmy.weaponsForArmy_WithLevels_AndEvolution = player.playerpvpinfo.AllyWeaponsAndLevels;
            AllyArmy.HeroesInThisArmy_AndLevels = player.playerpvpinfo.AllyHeroesAndLevels;
            AllyArmy.VallidatePVP_Army(player.playerpvpinfo.AllyHeroesAndLevels, player.playerpvpinfo.AllyBoatSeats, player.playerpvpinfo.AllyStandardVikings, player.playerpvpinfo.GetAlly_BasicUnitStats_Float(), player.playerpvpinfo.GetAlly_BasicUnitStats_GenericAttackUnit());

            LargestBarLength = Math.Max(LargestBarLength, AllyArmy.PVP_PrimaryUnit.Critical);
            LargestBarLength = Math.Max(AllyArmy.PVP_PrimaryUnit.AttackDmg, LargestBarLength);
            LargestBarLength = Math.Max(LargestBarLength, AllyArmy.PVP_PrimaryUnit.Evade);

            LargestBarLength = (float)Math.Ceiling(LargestBarLength * 0.01f);
            LargestBarLength *= 1000;

            return LargestBarLength;
        }




        /// <summary>
        /// The player's PVP army is validated before anything is read. The values then come from
        /// one of three places: a freshly built ally army, the player's boat army through
        /// SetNewValues, or the land-battle hero list.
        /// </summary>
        public ArmyPowerDisplayBars(Player player, int MaxSeats, int BuiltSeats, bool IsForAlly = false, float LongestBarOverride = -1, bool IsForBoat = false)
        {
            uibars = new UI_Bar[3];

            //create bars and apply its values
            float Ypos = 60;

            uibars = new UI_Bar[3];

            HeroStats = new string[3];

            uibarsForActualValue = new UI_Bar[3];

            for (int i = 0; i < uibars.Length; i++)
            {
                uibars[i] = new UI_Bar(
                    SceneData.PixelScale,
                    new Vector2(Ypos, AttackPanelBars.Height * Sengine.ScreenRatioUpwardsMultiplier.Y),
                    Game1.WHitePixelRect,
                    Vector2.Zero
                    , false, false);
                uibarsForActualValue[i] = new UI_Bar(
                  SceneData.PixelScale,
                  new Vector2(Ypos, AttackPanelBars.Height * Sengine.ScreenRatioUpwardsMultiplier.Y),
                  Game1.WHitePixelRect,
                  Vector2.Zero
                  , false, false);
                HeroStats[i] = " ";
            }

            ColourData.SetGreyBar(uibars[0]);
            ColourData.SetGreyBar(uibars[1]);
            ColourData.SetGreyBar(uibars[2]);

            ColourData.SetRedBar(uibarsForActualValue[0]);
            ColourData.SetGreenBar(uibarsForActualValue[1]);
            ColourData.SetOrangeBar(uibarsForActualValue[2]);

            // Each bar sits one bar height plus 2 below the previous one, scaled by PixelScale.
            // Bar 1 is offset by (height + 2) and bar 2 by 2 × (height + 2).
            uibars[1].vLocation.Y += (AttackPanelBars.Height * Sengine.ScreenRatioUpwardsMultiplier.Y + 2) * SceneData.PixelScale;
            uibarsForActualValue[1].vLocation.Y += (AttackPanelBars.Height * Sengine.ScreenRatioUpwardsMultiplier.Y + 2) * SceneData.PixelScale;

            uibars[2].vLocation.Y += (AttackPanelBars.Height * Sengine.ScreenRatioUpwardsMultiplier.Y * 2 + 4) * SceneData.PixelScale;
            uibarsForActualValue[2].vLocation.Y += (AttackPanelBars.Height * Sengine.ScreenRatioUpwardsMultiplier.Y * 2 + 4) * SceneData.PixelScale;

            // BuiltSeats comes first, as FullyVallidatePVPArmyForPlayer expects. Any PVParmy
            // values read later come from this call.
            player.playerarmy.FullyVallidatePVPArmyForPlayer(player, BuiltSeats, MaxSeats);

            if (IsForAlly)
            {
                // The ally army is built fresh from stored ally data, and only its primary unit is
                // shown.
                Army theArmy = new Army();
                theArmy.weaponsForArmy_WithLevels_AndEvolution = player.playerpvpinfo.AllyWeaponsAndLevels;
                theArmy.VallidatePVP_Army(player.playerpvpinfo.AllyHeroesAndLevels, player.playerpvpinfo.AllyBoatSeats, player.playerpvpinfo.AllyStandardVikings, player.playerpvpinfo.GetAlly_BasicUnitStats_Float(), player.playerpvpinfo.GetAlly_BasicUnitStats_GenericAttackUnit());

                SetSimpleValues(theArmy.PVP_PrimaryUnit, LongestBarOverride);
            }
            else
            {
                if (IsForBoat)
                {
                    SetNewValues(player, MaxSeats, BuiltSeats, LongestBarOverride);

                }
                else
                {
                    //primary attack 
                    GenericAttackUnit primaryattackunit = Army.GetHeroListAsAttackUnit(player.herostatusinfo.HeroesForLandBattles, player);

                    float LargestBarLength = Math.Max(primaryattackunit.AttackDmg, primaryattackunit.Critical);
                    LargestBarLength = Math.Max(LargestBarLength, primaryattackunit.Evade);

                    LargestBarLength *= 0.1f;

                    if (LargestBarLength < 1)
                    {
                        LargestBarLength = 1;
                    }
                    else
                    {
                        if (LargestBarLength <= 10)
                        {
                            LargestBarLength = 10;
                        }
                        else
                        {
                            LargestBarLength = (float)Math.Ceiling(LargestBarLength * 0.1f);
                            LargestBarLength *= 10;
                        }
                    }

                    SetSimpleValues(primaryattackunit, (int)LargestBarLength * 100);
                }
            }
        }

        /// <summary>
        /// Without a positive override, the scale is the largest stat rounded up and multiplied by
        /// 10, so 23.2 gives 240. Stats are multiplied by 10 unless the new rounding flag is set.
        /// With the flag off, AttackDmg 45 on a scale of 1000 fills 0.45 of the red bar and reads
        /// "450/1000". The grey bars get a fullness of 0, and labels show rounded values.
        /// </summary>
        public void SetSimpleValues(GenericAttackUnit primaryattackunit, float LongestBarOverride)
        {
            float LargestBarLength = Math.Max(primaryattackunit.AttackDmg, primaryattackunit.Critical);
            LargestBarLength = Math.Max(LargestBarLength, primaryattackunit.Evade);
            LargestBarLength = (float)Math.Ceiling(LargestBarLength);
            LargestBarLength *= 10;

            //apply when in boat
            if (LongestBarOverride > 0)
            {
                LargestBarLength = LongestBarOverride;
            }
            float ValueMulitplier = 10;
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                ValueMulitplier = 1;

            }
            uibars[0].SetFullness(0 / LargestBarLength, true);
            uibarsForActualValue[0].SetFullness((primaryattackunit.AttackDmg * ValueMulitplier) / LargestBarLength, true);
            int ActualValuae = (int)Math.Round(primaryattackunit.AttackDmg * ValueMulitplier);
            HeroStats[0] = ActualValuae.ToString() + "/" + ((int)LargestBarLength).ToString();

            uibars[1].SetFullness(0 / LargestBarLength, true);
            uibarsForActualValue[1].SetFullness((primaryattackunit.Evade * ValueMulitplier) / LargestBarLength, true);
            ActualValuae = (int)Math.Round(primaryattackunit.Evade * ValueMulitplier);
            HeroStats[1] = ActualValuae.ToString() + "/" + ((int)LargestBarLength).ToString();

            uibars[2].SetFullness(0 / LargestBarLength, true);
            uibarsForActualValue[2].SetFullness((primaryattackunit.Critical * ValueMulitplier) / LargestBarLength, true);
            ActualValuae = (int)Math.Round(primaryattackunit.Critical * ValueMulitplier);
            HeroStats[2] = ActualValuae.ToString() + "/" + ((int)LargestBarLength).ToString();

        }


        /// <summary>
        /// Reads the player's PVP army validated in the constructor. The scale is the largest stat
        /// rounded up and multiplied by 10, but it is never lower than the field's previous value,
        /// which starts at 100: a largest stat of 4.3 gives 50, which is raised to 100. A positive
        /// override replaces the scale. Grey and coloured bars get the same fullness, and the
        /// labels print the unrounded float value.
        /// </summary>
        public void SetNewValues(Player player, int MaxSeats, int BuiltSeats, float LongestBarOverride)
        {
            float OldLargestBar = LargetsBar; //to keep consist across the different options;
            LargetsBar = Math.Max(player.playerarmy.PVParmy.PVP_PrimaryUnit.AttackDmg, player.playerarmy.PVParmy.PVP_PrimaryUnit.Critical);

            LargetsBar = Math.Max(LargetsBar, player.playerarmy.PVParmy.PVP_PrimaryUnit.Evade);

            LargetsBar = (float)Math.Ceiling(LargetsBar);
            LargetsBar *= 10;

            if (LargetsBar < OldLargestBar)
            {
                LargetsBar = OldLargestBar;
            }


            //apply when in boat
            if (LongestBarOverride > 0)
            {
                LargetsBar = LongestBarOverride;
            }

            float ValueMultipler = 10;
            if (FlagSettings.UseNewRoundingForAttackUnits)
            {
                ValueMultipler = 1;
            }

            uibars[0].SetFullness((player.playerarmy.PVParmy.PVP_PrimaryUnit.AttackDmg * ValueMultipler) / LargetsBar, true);
            uibarsForActualValue[0].SetFullness((player.playerarmy.PVParmy.PVP_PrimaryUnit.AttackDmg * ValueMultipler) / LargetsBar, true);
            HeroStats[0] = (player.playerarmy.PVParmy.PVP_PrimaryUnit.AttackDmg * ValueMultipler).ToString() + "/" + ((int)LargetsBar).ToString();

            uibars[1].SetFullness((player.playerarmy.PVParmy.PVP_PrimaryUnit.Evade * ValueMultipler) / LargetsBar, true);
            uibarsForActualValue[1].SetFullness((player.playerarmy.PVParmy.PVP_PrimaryUnit.Evade * ValueMultipler) / LargetsBar, true);
            HeroStats[1] = (player.playerarmy.PVParmy.PVP_PrimaryUnit.Evade * ValueMultipler).ToString() + "/" + ((int)LargetsBar).ToString();

            uibars[2].SetFullness((player.playerarmy.PVParmy.PVP_PrimaryUnit.Critical * ValueMultipler) / LargetsBar, true);
            uibarsForActualValue[2].SetFullness((player.playerarmy.PVParmy.PVP_PrimaryUnit.Critical * ValueMultipler) / LargetsBar, true);
            HeroStats[2] = (player.playerarmy.PVParmy.PVP_PrimaryUnit.Critical * ValueMultipler).ToString() + "/" + ((int)LargetsBar).ToString();

        }

        public void UpdateArmyPowerDisplayBars()
        {

        }



        /// <summary>
        /// For each stat, the grey bar is drawn first, then the coloured value bar, then the label
        /// at the bar's location.
        /// </summary>
        public void DrawArmyPowerDisplayBars(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < uibars.Length; i++)
            {
                uibars[i].DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet);
                uibarsForActualValue[i].DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet, true);
                TextFunctions.DrawJustifiedText(HeroStats[i], AssetContainer.TextBoxTextSize, uibars[i].vLocation + Offset, Color.Gray, 1, AssetContainer.PixelFont, pointspritebatch);
            }
        }


    }
}
