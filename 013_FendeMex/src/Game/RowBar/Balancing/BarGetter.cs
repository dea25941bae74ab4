/*
 * Builds the list of target zones for the next row bar. It decides which zones the bar gets and
 * how wide each one is, then places them along the bar in random order. In single player land
 * battle the widths come from Balancing_Zone; otherwise the normal, perfect, easy, arrows and hero
 * special rules are asked in turn, and all of them read the same progress record. Placement draws
 * zones one at a time and asks GetStartPoint for a start no earlier than the previous zone's end
 * cut to a whole number.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    using System;
    using System.Collections.Generic;
    using FendeMex.Boats;
    using FendeMex.Game.RowBar.Balancing.LandBattle;
    using FendeMex.HeroInfo;
    using FendeMex.TownMenu;

    class BarGetter
    {
        //these are the means in which the playtest can be correlated and analysed and balanced

        static float LandBattle_ExtraAttackWidth;
        static float LandBattle_ExtraCriticalWidth;
        static float LandBattle_ExtraEvadeWidth;
        static float LandBattle_ExtraBarSpeedWidth;
        static float LandBattle_ReplenishATroopWidth;
        static float LandBattle_SpecialWidth;

        internal static List<BarZoneDataEntry> GetNextBarData(BoatType boattype, BarGameplayProgressRecord progressrecord, Player player)
        {
            // These hold the widths of upgraded normal and upgraded easy zones, which take over
            // from WidthForNormalTargtZone and EasyWidthTz when an upgrade roll wins.
            float OverlayWidthBonus = 0;
            float ExtraPerfectTzWidth = 0;
            List<TargetZone> TargetZonesToFill = new List<TargetZone>();            

            List<BarZoneDataEntry> barzonestoprocess = new List<BarZoneDataEntry>();

            TargetZone TargetZoneType = TargetZone.NormalRow;

            // This is the sum of the widths not yet placed. The loop subtracts each placed width,
            // so GetStartPoint always sees what still has to fit.
            float FullLengthOfTargetZones = 0;
            float WidthForNormalTargtZone = 0;
            float PerfectWidth = 0;
            float EasyWidthTz = 0;
            float ArrowWidth = 0;
            float SpecialWidth = 0;

            TargetZone Herospecial_TargetZone = TargetZone.None;

            // Clearing these on each call keeps widths from an earlier land battle bar out of this
            // one.
            LandBattle_ExtraAttackWidth = 0;
            LandBattle_ExtraCriticalWidth = 0;
            LandBattle_ExtraEvadeWidth = 0;
            LandBattle_ExtraBarSpeedWidth = 0;
            LandBattle_ReplenishATroopWidth = 0;
            LandBattle_SpecialWidth = 0;

            // Land battle zones are used only when a land battle runs on the single player route;
            // every other case gets the rowing zones.
            if (Game1.IsPlayingLandBattle && TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute == TownMenu.RoutePicker.Route.SinglePlayerGame)
            {
                SetLandbattleZones(ref TargetZonesToFill, ref FullLengthOfTargetZones, progressrecord);
            }
            else
            {
                WidthForNormalTargtZone = Balancing_NormalTargetZone.GetWidthForNormalTargtZone(boattype, progressrecord);

                // With the upgrade special, a roll under the percentage turns the normal zone into
                // a perfect-scoring one of the same width, but only while the perfect streak is 3
                // or less.
                if (HeroActiveSpecialsData.PercentageBoostsAreUpgraded > 0)
                {
                    if (progressrecord.ConsecutivePerfects <= 3)
                    {
                        if (Game1.Rnd.Next(0, 100) < HeroActiveSpecialsData.PercentageBoostsAreUpgraded)
                        {
                            TargetZoneType = TargetZone.UpgradedNormalRow_NowPerfect;
                            // The width moves to ExtraPerfectTzWidth and the normal width becomes
                            // 0, so the total below counts it once and the NormalRow case is never
                            // reached.
                            ExtraPerfectTzWidth = WidthForNormalTargtZone;
                            WidthForNormalTargtZone = 0;
                        }
                    }
                }

                // This is either NormalRow or its upgraded type, so every rowing bar queues at
                // least one zone and the loop below never starts on an empty list.
                TargetZonesToFill.Add(TargetZoneType);
                FullLengthOfTargetZones = WidthForNormalTargtZone + ExtraPerfectTzWidth;

                PerfectWidth = 0;
                // A perfect zone is queued in addition to the normal one, so both can appear on
                // the same bar.
                if (Balancing_PerfectTargetZone.WillThisHavePerfect(ref PerfectWidth, boattype, progressrecord))
                {
                    TargetZonesToFill.Add(TargetZone.PerfectRow);
                    FullLengthOfTargetZones += PerfectWidth;
                }

                EasyWidthTz = 0;//highly unlikely to be just 0, but just incase
                // The easy zone has its own upgrade roll. On a win its width moves to
                // OverlayWidthBonus and EasyWidthTz becomes 0, so the running total stays correct
                // whichever type is queued.
                if (Balancing_EasyTargetZone.WillThisHaveAnEasy(ref  EasyWidthTz, boattype, progressrecord))
                {
                    TargetZoneType = TargetZone.EasyRow;
                    if (HeroActiveSpecialsData.PercentageBoostsAreUpgraded > 0)
                    {
                        if (Game1.Rnd.Next(0, 100) < HeroActiveSpecialsData.PercentageBoostsAreUpgraded)
                        {
                            TargetZoneType = TargetZone.UpgradedEasyRow_NowMedium;
                            OverlayWidthBonus = EasyWidthTz;
                            EasyWidthTz = 0;
                        }
                    }

                    TargetZonesToFill.Add(TargetZoneType);
                    FullLengthOfTargetZones += EasyWidthTz + OverlayWidthBonus;
                }

                ArrowWidth = 0;
                // Arrows are offered only once the player has attempted at least one raid, and
                // only then does the big arrow counter advance.
                if (player.stats.TotalRaidsAttempted > 0)
                {
                    if (Balancing_ArrowsTargetZone.WillThisHaveArrows(ref ArrowWidth, boattype, progressrecord))
                    {
                        TargetZonesToFill.Add(TargetZone.Arrows);
                        FullLengthOfTargetZones += ArrowWidth;
                    }
                }

                //Bigger boosts and the easy zones will have to be resequenced
                SpecialWidth = 0;
                // The list gets the HeroSpecialUnnasigned placeholder, and the placement loop
                // swaps in the zone type returned through Herospecial_TargetZone.
                if (Balancing_HeroSpecialsZone.WillThisBarHaveAHeroSpecial(ref SpecialWidth, boattype, progressrecord, out Herospecial_TargetZone))
                {
                    TargetZonesToFill.Add(TargetZone.HeroSpecialUnnasigned);
                    FullLengthOfTargetZones += SpecialWidth;
                }
            }


            bool AssignOut = false;
            // This drops together with the list, so it always equals the number of zones still to
            // place when GetStartPoint is called.
            int TotalNumberOfTargetZones = TargetZonesToFill.Count;

            float LastEnd = 0;
            // The body runs before the count is checked, so the list must hold at least one zone
            // when the loop starts. The land battle path depends on Balancing_Zone returning at
            // least one positive width for this.
            while (AssignOut == false)
            {
                // Picking a random index each time places the queued zones in random order along
                // the bar; for example normal, perfect and arrows can come out as arrows, normal,
                // perfect.
                int Random = FendeMex.Game1.Rnd.Next(0, TargetZonesToFill.Count);
                TargetZoneType = TargetZonesToFill[Random];

                BarZoneDataEntry DataEntry = new BarZoneDataEntry();

                // Each case takes its start from GetStartPoint, ends at the start plus that zone's
                // width, and subtracts the width from the remaining total before the next pick.
                switch (TargetZoneType)
                {
                    case TargetZone.Arrows:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + ArrowWidth;
                        FullLengthOfTargetZones -= ArrowWidth;
                        DataEntry.targetzonetype = TargetZone.Arrows;
                        break;
                    case TargetZone.EasyRow:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + EasyWidthTz;
                        FullLengthOfTargetZones -= EasyWidthTz;
                        DataEntry.targetzonetype = TargetZone.EasyRow;
                        break;
                    case TargetZone.NormalRow:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + WidthForNormalTargtZone;
                        FullLengthOfTargetZones -= WidthForNormalTargtZone;
                        DataEntry.targetzonetype = TargetZone.NormalRow;
                        break;
                    case TargetZone.PerfectRow:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + PerfectWidth;
                        DataEntry.targetzonetype = TargetZone.PerfectRow;
                        FullLengthOfTargetZones -= PerfectWidth;
                        break;
                    case TargetZone.UpgradedEasyRow_NowMedium:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + OverlayWidthBonus;
                        DataEntry.targetzonetype = TargetZone.UpgradedEasyRow_NowMedium;
                        FullLengthOfTargetZones -= OverlayWidthBonus;
                        break;
                    case TargetZone.UpgradedNormalRow_NowPerfect:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + ExtraPerfectTzWidth;
                        DataEntry.targetzonetype = TargetZone.UpgradedNormalRow_NowPerfect;
                        FullLengthOfTargetZones -= ExtraPerfectTzWidth;
                        break;
                    // The placeholder is placed with SpecialWidth but gets the hero zone type
                    // chosen earlier.
                    case TargetZone.HeroSpecialUnnasigned:                        
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + SpecialWidth;
                        DataEntry.targetzonetype = Herospecial_TargetZone;
                        FullLengthOfTargetZones -= SpecialWidth;
                        break;
                    // Land battle entries keep the queued type itself and use the widths stored by
                    // SetLandbattleZones.
                    case TargetZone.LandBattle_ExtraAttack:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + LandBattle_ExtraAttackWidth;
                        DataEntry.targetzonetype = TargetZoneType;
                        FullLengthOfTargetZones -= LandBattle_ExtraAttackWidth;
                        break;
                    case TargetZone.LandBattle_ExtraEvade:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + LandBattle_ExtraEvadeWidth;
                        DataEntry.targetzonetype = TargetZoneType;
                        FullLengthOfTargetZones -= LandBattle_ExtraEvadeWidth;
                        break;
                    case TargetZone.LandBattle_ExtraCritical:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + LandBattle_ExtraCriticalWidth;
                        DataEntry.targetzonetype = TargetZoneType;
                        FullLengthOfTargetZones -= LandBattle_ExtraCriticalWidth;
                        break;
                    case TargetZone.LandBattle_ExtraBarSpeed:

                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + LandBattle_ExtraBarSpeedWidth;
                        DataEntry.targetzonetype = TargetZoneType;
                        FullLengthOfTargetZones -= LandBattle_ExtraBarSpeedWidth;

                        break;
                    case TargetZone.LandBattle_ReplenishATroop:
                        DataEntry.StartPoint = GetStartPoint(LastEnd, FullLengthOfTargetZones, TotalNumberOfTargetZones);
                        DataEntry.EndPoint = DataEntry.StartPoint + LandBattle_ReplenishATroopWidth;
                        DataEntry.targetzonetype = TargetZoneType;
                        FullLengthOfTargetZones -= LandBattle_ReplenishATroopWidth;

                        break;
                }

                // The count and the list shrink together, so the next GetStartPoint divides by the
                // number of zones still left.
                TotalNumberOfTargetZones--;
                TargetZonesToFill.RemoveAt(Random);

                // The next start is drawn from this end onward, so the zones follow each other
                // along the bar.
                LastEnd = DataEntry.EndPoint;

                barzonestoprocess.Add(DataEntry);

                if (TargetZonesToFill.Count == 0)
                {
                    AssignOut = true;
                }
            }

            return barzonestoprocess;
        }

        /// <summary>
        /// Draws a random whole-number start between LastEnd and the free bar space divided by the
        /// zones left, where the free space is the full bar length minus the widths still to place.
        /// Math.Max keeps the upper bound at least LastEnd + 1, so Next never gets a range ending
        /// below its start, and it returns LastEnd once space runs out. With a bar of 1000, 300 of
        /// width left over 3 zones and LastEnd 0, the start falls in 0 to 232; with LastEnd 400 the
        /// bound becomes 401 and the start is 400.
        /// </summary>
        static float GetStartPoint(float LastEnd, float FullLengthOfZones, int TotalNumberOfZones)
        {
            return Game1.Rnd.Next((int)(LastEnd), (int)Math.Max(LastEnd + 1, (int)((RowBarData.FullBarLength - FullLengthOfZones) / TotalNumberOfZones)));
        }

        /// <summary>
        /// Asks Balancing_Zone for each land battle width, queues a zone only when its width is
        /// positive, and adds all the widths to the running total.
        /// </summary>
        static void SetLandbattleZones(ref List<TargetZone> targetzones, ref float FullLengthOfZones, BarGameplayProgressRecord progressrecord)
        {
            LandBattle_ExtraAttackWidth = Balancing_Zone.GetWidthForAttackZone(progressrecord);
            if (LandBattle_ExtraAttackWidth > 0)
            {
                targetzones.Add(TargetZone.LandBattle_ExtraAttack);
            }

            LandBattle_ExtraCriticalWidth = Balancing_Zone.GetWidthForCriticalZone(progressrecord);
            if (LandBattle_ExtraCriticalWidth > 0)
            {
                targetzones.Add(TargetZone.LandBattle_ExtraCritical);
            }

            LandBattle_ExtraEvadeWidth = Balancing_Zone.GetWidthForEvadeZone(progressrecord);
            if (LandBattle_ExtraEvadeWidth > 0)
            {
                targetzones.Add(TargetZone.LandBattle_ExtraEvade);
            }

            LandBattle_ExtraBarSpeedWidth = Balancing_Zone.GetWidthForSpeedUp(progressrecord);
            if (LandBattle_ExtraBarSpeedWidth > 0)
            {
                targetzones.Add(TargetZone.LandBattle_ExtraBarSpeed);
            }

            LandBattle_ReplenishATroopWidth = Balancing_Zone.GetWidthForReplenishATroop(progressrecord);
            if (LandBattle_ReplenishATroopWidth > 0)
            {
                targetzones.Add(TargetZone.LandBattle_ReplenishATroop);
            }

            // Zones with width 0 are not queued but add 0 here, so the total still matches the
            // queued zones.
            FullLengthOfZones = FullLengthOfZones +
                        LandBattle_ExtraAttackWidth +
                        LandBattle_ExtraCriticalWidth +
                        LandBattle_ExtraEvadeWidth +
                        LandBattle_ExtraBarSpeedWidth +
                        LandBattle_ReplenishATroopWidth +
                        LandBattle_SpecialWidth;
        }
    }

}
