/*
 * Holds the list of target zones a row bar can produce, each paired with a power level.
 * SetUpRowBarTargets fills it when a bar is created. Land battles get a fixed set of seven zones.
 * At sea the list has seven default rowing zones plus one zone for each supported skill of the
 * player's primary hero, powered by that hero's ascension level. GetLandBattleZoneToIndex maps
 * land-battle zones to their position in the land-battle list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using System.Security.Policy;
using FendeMex.Game.HeroSpecials;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.HeroInfo;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.Game.RowBar
{
    class RowBarTargetZoneInfo
    {
        public TargetZone targetzone;
        /// <summary>
        /// Strength passed on when the zone fires: 0 for the default zones, the hero's ascension
        /// level for hero specials.
        /// </summary>
        public int PowerLevel;
        public RowBarTargetZoneInfo(TargetZone _targetzone, int _PowerLevel)
        {
            targetzone = _targetzone;
            PowerLevel = _PowerLevel;
        }


        /// <summary>
        /// Returns the index of a land-battle zone in the list built by SetUpRowBarTargets, so the
        /// two orders must match. Any other zone, including sea zones, falls through to 0, the same
        /// as Miss. For example, LandBattle_ExtraEvade gives 4.
        /// </summary>
        internal static int GetLandBattleZoneToIndex(TargetZone tz)
        {
            int index = 0;

            switch (tz)
            {
                case TargetZone.Miss:
                    index = 0;
                    break;
                    
                case TargetZone.LandBattle_ExtraAttack:
                    index = 1;
                    break;
                  
                case TargetZone.LandBattle_ExtraCritical:
                    index = 2;
                    break;
                  
                case TargetZone.LandBattle_ReplenishATroop:
                    index = 3;
                    break;
                  
                case TargetZone.LandBattle_ExtraEvade:
                    index = 4;
                    break;
                  
                case TargetZone.LandBattle_ExtraBarSpeed:
                    index = 5;
                    break;
                  
                case TargetZone.LandBattle_Special:
                    index = 6;
                    break;
                 
            }

            return index;
        }

        /// <summary>
        /// Replaces the caller's list through ref instead of appending to it, so each call starts
        /// from an empty table.
        /// </summary>
        internal static void SetUpRowBarTargets(ref List<RowBarTargetZoneInfo> rowbartargets, Player player, bool IsForLandBattle)
        {
            rowbartargets = new List<RowBarTargetZoneInfo>();

            if(IsForLandBattle)
            {
                // The order here defines the indices returned by GetLandBattleZoneToIndex;
                // reordering means changing both.
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.Miss, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.LandBattle_ExtraAttack, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.LandBattle_ExtraCritical, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.LandBattle_ReplenishATroop, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.LandBattle_ExtraEvade, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.LandBattle_ExtraBarSpeed, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.LandBattle_Special, 0));

            }
            else
            {
                // add the default active zones
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.Miss, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.EasyRow, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.NormalRow, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.PerfectRow, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.Arrows, 0));

                // add the upgraded normal zones
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.UpgradedEasyRow_NowMedium, 0));
                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.UpgradedNormalRow_NowPerfect, 0));

                // Looked up once and used as the power level for every hero-special zone added
                // below.
                int AscensionLevel = player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel();

                // Each skill of the primary hero is checked. Skills without a case add no zone,
                // and a hero listing a handled skill twice gets that zone twice.
                for(int i = 0; i < HeroData.GetHeroInfo((HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID).heroskills.Count; i++)
                {
                    switch(HeroData.GetHeroInfo((HEROTYPE)player.herostatusinfo.PrimarySelectedHeroID).heroskills[i].heroskill)
                    {

                        case HEROSKILL.TeleportToNextCity:
                             // On the world boss route, teleporting is replaced by the sweep
                             // special. Example: a teleport hero at ascension 2 on a normal route
                             // ends with eight entries, the last being
                             // HeroSpecial_TeleportToNextCity with power 2; on the world boss
                             // route that entry is heroSpecial_MerchantSUpport_Daldania__SWEEP
                             // instead.
                             if(RouteSelectionManager.currentlyselectedRoute != Route.WorldBoss)
                                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.HeroSpecial_TeleportToNextCity, AscensionLevel));
                            else
                                rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.heroSpecial_MerchantSUpport_Daldania__SWEEP, AscensionLevel));
                            break;

                        case HEROSKILL.MerchantSUpport_Daldania__SWEEP:
                            rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.heroSpecial_MerchantSUpport_Daldania__SWEEP, AscensionLevel));
                            break;

                        case HEROSKILL.LightningSpecialAttack_LB:
                            rowbartargets.Add(new RowBarTargetZoneInfo(TargetZone.Special_ThorLightning, AscensionLevel));
                            break;

                    }

                }

            }
        }

        
           

    }
}
