/*
 * Sets up the beach battle scenery for a town. It first fills the sky, beach and background layer
 * one from the town data tables. A preset then replaces them, chosen by the selected route and,
 * for campaign routes, by the town. The Lindisfarne preset is applied first for every campaign
 * town, and a town-specific preset is then layered over it. The method returns true in every
 * branch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.Game.World.Data;
using Microsoft.Xna.Framework.Input.Touch;
using System.Diagnostics; //to use debug console
using SEngine;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.World; //need to use this name space to get info on current town theme etc
using FendeMex;

namespace FendeMex.BeachBattle.PresetBeachEnvironment
{
    class CheckForPresetEnvironment
    {
        static internal bool SetUpPresetEnvironment(ref BeachEnvironmentManager beachenvironment, TownName townname)
        {
            // A town value of -1 is replaced with England1, both here and in the static
            // townnameUnderAttack. This keeps the two in step, since layer one below reads the
            // static value rather than the parameter.
            if (townname == (TownName)(-1))
            {
                townname = TownName.England1;
                BeachBattleManager.townnameUnderAttack = TownName.England1;
            }
          


            // These defaults come from the data tables. The presets in these files assign sky,
            // beach and layer one again, so the defaults are replaced once a preset runs.
            beachenvironment.beachsky = new BeachSky(BeachSkyData.GetSky(townname));

            beachenvironment.beach = new Beach(BeachEnvironmentData.GetModulousValue(townname), BeachEnvironmentData.GetBattleFieldGroundType(townname), BeachEnvironmentData.getTopBattleFieldTopEdgeType(townname), BeachEnvironmentData.GetWaterModulousValue(townname));

            //behind everything background objecs
            beachenvironment.BeachLayerOne = new BGLayerOneManager(BeachBattleManager.townnameUnderAttack);

            // Player army background pieces
            bool SetFoundLayer01 = false;

            // The Mercenaries and MultiPlayer routes both use the PVP raid preset and skip the
            // town switch entirely.
            if (RouteSelectionManager.currentlyselectedRoute == Route.Mercenaries)
            {
                SetFoundLayer01 = true;
                Preset_PVPRaid.SetUpPVPRaid(ref beachenvironment);
            }else if (RouteSelectionManager.currentlyselectedRoute == Route.MultiPlayer)
            {
                SetFoundLayer01 = true;
                Preset_PVPRaid.SetUpPVPRaid(ref beachenvironment);
            }else
            {
                SetFoundLayer01 = true;
                // Applied to every campaign town before the switch. For England1 it runs a second
                // time, and for any town not covered by the cases below Lindisfarne remains the
                // final scenery.
                Preset_Lindisfarne.SetUpLindisfarne(ref beachenvironment);

                switch (townname)
                {
                    // ACT 1 = ENGLAND==============================================
                    case TownName.England1:
                        SetFoundLayer01 = true;
                        Preset_Lindisfarne.SetUpLindisfarne(ref beachenvironment);
                        break;

                    case TownName.England2:
                        SetFoundLayer01 = true;
                        Preset_Bamborough.SetUpBamborough(ref beachenvironment);
                        break;

                    case TownName.England3:
                        SetFoundLayer01 = true;
                        Preset_England03.SetUpEngland03(ref beachenvironment);
                        break;

                    case TownName.England4:
                        SetFoundLayer01 = true;
                        Preset_England04.SetUpEngland04(ref beachenvironment);
                        break;

                    case TownName.England5:
                        SetFoundLayer01 = true;
                        Preset_England05.SetUpEngland05(ref beachenvironment);
                        break;
                    case TownName.England6:
                        SetFoundLayer01 = true;
                        Preset_England06.SetUpEngland06(ref beachenvironment);
                        break;

                    case TownName.England7:
                        SetFoundLayer01 = true;
                        Preset_England07.SetUpEngland07(ref beachenvironment);
                        break;

                    // England8 to England10 use desert-style presets rather than presets numbered
                    // after the town.
                    case TownName.England8:
                        SetFoundLayer01 = true;
                        Preset_Desert.SetUpDesert(ref beachenvironment);
                        break;

                    case TownName.England9:
                        SetFoundLayer01 = true;
                        Preset_AnthillDesert.SetUpAnthillDesert(ref beachenvironment);
                        break;

                    case TownName.England10:
                        SetFoundLayer01 = true;
                        Preset_Desert2.SetUpDesert2(ref beachenvironment);
                        break;


                    case TownName.England11:
                        SetFoundLayer01 = true;
                        Preset_England11.SetUpEngland11(ref beachenvironment);
                        break;


                    case TownName.England12:
                        SetFoundLayer01 = true;
                        Preset_England12.SetUpEngland12(ref beachenvironment);
                        break;

                    case TownName.England13:
                        SetFoundLayer01 = true;
                        Preset_England13.SetUpEngland13(ref beachenvironment);
                        break;

                    case TownName.England14:
                        SetFoundLayer01 = true;
                        Preset_England14.SetUpEngland14(ref beachenvironment);
                        break;

                    case TownName.England15:
                        SetFoundLayer01 = true;
                        Preset_England15.SetUpEngland15(ref beachenvironment);
                        break;

                    case TownName.England16:
                        SetFoundLayer01 = true;
                        Preset_StiltEuropeanHouses.SetUpStiltEuropeanHouses(ref beachenvironment);
                        break;

                    case TownName.England17:
                        SetFoundLayer01 = true;
                        Preset_ChinaTown.SetUpChinaTown(ref beachenvironment);
                        // The night ghost town preset is applied on top of China town only when
                        // the static WaveWrapManager.CurrentWave is 2. The wave must therefore be
                        // set before this method runs.
                        if(WaveWrapManager.CurrentWave == 2){
                            Preset_NightGhostTown.SetUpNightGhostTown(ref beachenvironment);
                        }                        
                        break;

                    case TownName.England18:
                        SetFoundLayer01 = true;
                        Preset_PeacefulVillage.SetUpPeacefulVillage(ref beachenvironment);
                        break;

                    // England19 and England20 use Preset_England09 and Preset_England08, so the
                    // preset number does not follow the town number here.
                    case TownName.England19:
                        SetFoundLayer01 = true;
                        Preset_England09.SetUpEngland09(ref beachenvironment);
                        break;

                    case TownName.England20:
                        SetFoundLayer01 = true;
                        Preset_England08.SetUpEngland08(ref beachenvironment);
                        break;

                    case TownName.England21:
                        SetFoundLayer01 = true;
                        Preset_FlowerTown.SetUpFlowerTown(ref beachenvironment);
                        break;

                    case TownName.England22:
                        SetFoundLayer01 = true;
                        Preset_TentTown.SetUpTentTown(ref beachenvironment);
                        break;

                    case TownName.England23:
                        SetFoundLayer01 = true;
                        Preset_StrawYurts.SetUpStrawYurts(ref beachenvironment);
                        break;

                    case TownName.England24:
                        SetFoundLayer01 = true;
                        Preset_England24.SetUpEngland24(ref beachenvironment);
                        break;



                    case TownName.England25:
                        SetFoundLayer01 = true;
                        Preset_TallRoofBuildings.SetUpTallRoofBuildings(ref beachenvironment);
                        break;
                }

            }



            // Every branch above sets this to true, so the result is always true.
            return SetFoundLayer01;
        }

    }
}
