/*
 * Describes one enemy squad for a land battle: a heading type plus a list of unit entries, each
 * holding a unit type, a randomly rolled head count and a boss-talk flag. Callers create a squad
 * with a heading, then call AddUnitPair once per unit type. Each call rolls its count at once
 * through Game1.Rnd, so the numbers are fixed when the squad is built, not when it is used later.
 * The static GetSquadNameToString turns a heading type into display text by looking up a localized
 * string id, and it does not touch any squad instance. Squads built here are collected into waves
 * by LandBattleUnitWave in this namespace.
 */
using System.Collections.Generic;
using FendeMex.LandBattles.landBattleEnemyData.UnitTypes;
using SEngine.Localization;
namespace FendeMex.LandBattles.landBattleEnemyData.LandBattlrWaves
{
   /// <summary>
   /// Has no logic beyond building its list. The list field is public, so callers can read or
   /// change the entries directly after construction.
   /// </summary>
   internal class LandBattleEnemySquadSet
    {

        /// <summary>
        /// Filled in call order by AddUnitPair and starts empty. Nothing stops the same unit type
        /// from being added twice; that gives two separate entries, each with its own rolled count.
        /// </summary>
        public List<LandBattleUnitPair> UnitsForThisSquad;

        /// <summary>
        /// Heading type of the squad. Pass it to GetSquadNameToString to get the text shown for it.
        /// </summary>
        public SQUADHEADINGTYPE squadname;

        /// <summary>
        /// With no argument the squad gets the BARBARIANS heading. The list is created here so
        /// AddUnitPair can add to it without a null check.
        /// </summary>
        public LandBattleEnemySquadSet(SQUADHEADINGTYPE _squadname = SQUADHEADINGTYPE.BARBARIANS)
        {
            this.squadname = _squadname;

            this.UnitsForThisSquad = new List<LandBattleUnitPair>();
        }

        /// <summary>
        /// Rolls how many units of one type join the squad and appends the result as a new entry.
        /// The last argument is stored unchanged on the entry as its boss-talk flag. Example:
        /// AddUnitPair(unit, 3, 6) stores whatever Game1.Rnd.Next(3, 6) returns as the count.
        /// </summary>
        public void AddUnitPair(LandBattleEnemyUnit _unittype, int MinCount, int MaxCount, bool _IsBoss_cantalk = false)
        {
            // Reversed bounds are accepted and swapped, so a call such as (unit, 5, 2) is handled
            // as (unit, 2, 5) and Next always gets the smaller bound first.
            if (MinCount > MaxCount)
            {

                int temp = MinCount;

                MinCount = MaxCount;
                MaxCount = temp;
            }

            // The roll happens here, once per call, so every later read of this entry sees the
            // same count.
            LandBattleUnitPair vw = new LandBattleUnitPair(_unittype, Game1.Rnd.Next(MinCount, MaxCount),_IsBoss_cantalk);

            // Entries keep the order of the AddUnitPair calls that made them.
            this.UnitsForThisSquad.Add(vw);
        }


        /// <summary>
        /// Maps each heading type to localized text by numeric id. The cases use consecutive ids
        /// from 899 to 959 in the order they are written, except the last two, which use 2748 and
        /// 2749.
        /// </summary>
        internal static string GetSquadNameToString(SQUADHEADINGTYPE squadtype)
        {
            // Fallback result. A heading value with no case below leaves this single-space string,
            // so callers get a blank-looking label instead of an exception.
            string s =" ";

            // Each case assigns s once and then breaks, with no fall-through, so the order of the
            // cases has no effect on the result.
            switch (squadtype)
            {
                case SQUADHEADINGTYPE.BARBARIANS:
                    s = Localization.GetText(899);


                    break;



                case SQUADHEADINGTYPE.TREEMONSTER:
                    s = Localization.GetText(900);


                    break;


                case SQUADHEADINGTYPE.TOWNVILLIAGERS:
                    s = Localization.GetText(901);
                    break;


                case SQUADHEADINGTYPE.TRIBALDWELLERS1:
                   s= Localization.GetText(902);
                    break;


                case SQUADHEADINGTYPE.TRIBALDWELLERS2:
                    s= Localization.GetText(903);
                    break;


                case SQUADHEADINGTYPE.TRIBALDWELLERS1BOSS:
                    s= Localization.GetText(904);
                    break;


                case SQUADHEADINGTYPE.TRIBALDWELLERS2BOSS:
                    s=  Localization.GetText(905);
                    break;


                case SQUADHEADINGTYPE.MADBULL:
                   s= Localization.GetText(906);
                    break;

                case SQUADHEADINGTYPE.COWWHISPERER:
                    s= Localization.GetText(907);
                    break;


                case SQUADHEADINGTYPE.ODYSSEUS:
                   s= Localization.GetText(908);
                    break;


                case SQUADHEADINGTYPE.TROJANHORSE:
                   s= Localization.GetText(909);
                    break;


                case SQUADHEADINGTYPE.REDCASTLEKNIGHTS:
                    s=Localization.GetText(910);
                    break;


                case SQUADHEADINGTYPE.REDSIEGETOWERCOMMANDER:
                    s=Localization.GetText(911);
                    break;


                case SQUADHEADINGTYPE.VALKYRIETRIBE:
                   s= Localization.GetText(912);
                    break;


                case SQUADHEADINGTYPE.VALKYRIETRIBELEADER:
                   s= Localization.GetText(913);
                    break;


                case SQUADHEADINGTYPE.CAPTAINTOAD:
                    s=Localization.GetText(914);
                    break;


                case SQUADHEADINGTYPE.DESERTIMP:
                    s=Localization.GetText(915);
                    break;


                case SQUADHEADINGTYPE.ANGRYDESERTIMP:
                   s= Localization.GetText(916);
                    break;


                case SQUADHEADINGTYPE.BEN:
                   s= Localization.GetText(917);
                    break;


                case SQUADHEADINGTYPE.DESERTDWELLERS:
                   s= Localization.GetText(918);
                    break;


                case SQUADHEADINGTYPE.EGYPTIANSOLDIERS:
                   s= Localization.GetText(919);
                    break;


                case SQUADHEADINGTYPE.HORUS:
                    s = Localization.GetText(920);

                    break;


                case SQUADHEADINGTYPE.ANTHILLVILLAGERS:
                   s= Localization.GetText(921);
                    break;


                case SQUADHEADINGTYPE.SANDWORM:
                   s= Localization.GetText(922);
                    break;


                case SQUADHEADINGTYPE.ANTHILLBOSS:
                   s= Localization.GetText(923);
                    break;


                case SQUADHEADINGTYPE.STONEMONSTER:
                   s= Localization.GetText(924);
                    break;


                case SQUADHEADINGTYPE.SASQUASH:
                   s= Localization.GetText(925);
                    break;


                case SQUADHEADINGTYPE.GHOSTVIKINGS:
                   s= Localization.GetText(926);
                    break;


                case SQUADHEADINGTYPE.GHOSTVIKINGBOSS:
                   s= Localization.GetText(927);
                    break;


                case SQUADHEADINGTYPE.CASTLEKNIGHTS:
                   s= Localization.GetText(928);
                    break;


                case SQUADHEADINGTYPE.BLUECASTLEKNIGHTS:
                   s= Localization.GetText(929);
                    break;


                case SQUADHEADINGTYPE.FLOWERVILLAGERS:
                   s= Localization.GetText(930);
                    break;


                case SQUADHEADINGTYPE.QUEENBEE:
                   s= Localization.GetText(931);
                    break;


                case SQUADHEADINGTYPE.GIANTCANNONMONSMEG:
                  s=  Localization.GetText(932);
                    break;


                case SQUADHEADINGTYPE.SKYVILLAGERS:
                   s= Localization.GetText(933);
                    break;


                case SQUADHEADINGTYPE.BABYSKYDRAGON:
                   s= Localization.GetText(934);
                    break;


                case SQUADHEADINGTYPE.SKYDRAGON:
                   s= Localization.GetText(935);
                    break;


                case SQUADHEADINGTYPE.SHRINEVILLAGERS:
                   s= Localization.GetText(936);
                    break;


                case SQUADHEADINGTYPE.WHITEDRAGON:
                   s= Localization.GetText(937);
                    break;


                case SQUADHEADINGTYPE.GOLDENCASTLEKNIGHTS:
                   s= Localization.GetText(938);
                    break;


                case SQUADHEADINGTYPE.GOLDENCASTLECOMMANDER:
                   s= Localization.GetText(939);
                    break;


                case SQUADHEADINGTYPE.ESKIMOTRIBE:
                   s= Localization.GetText(940);
                    break;


                case SQUADHEADINGTYPE.WINTERTROLL:
                   s= Localization.GetText(941);
                    break;


                case SQUADHEADINGTYPE.YETI:
                   s= Localization.GetText(942);
                    break;


                case SQUADHEADINGTYPE.DWARFKNIGHTBOSS:
                   s= Localization.GetText(943);
                    break;



                case SQUADHEADINGTYPE.SILVERGOLDCASTLEKNIGHTS:
                  s=  Localization.GetText(944);
                    break;


                case SQUADHEADINGTYPE.TEEPEEBARBARIANS:
                   s= Localization.GetText(945);
                    break;


                case SQUADHEADINGTYPE.WARDOGS:
                   s= Localization.GetText(946);
                    break;


                case SQUADHEADINGTYPE.TROLLS:
                   s= Localization.GetText(947);
                    break;

                case SQUADHEADINGTYPE.NEOLITHICVILLAGERS:
                   s= Localization.GetText(948);
                    break;


                case SQUADHEADINGTYPE.NEOLITHICSHAMANBOSS:
                   s= Localization.GetText(949);
                    break;


                case SQUADHEADINGTYPE.BLACKHORNVIKINGS:
                   s= Localization.GetText(950);
                    break;


                case SQUADHEADINGTYPE.BLACKHORNVIKINGSBOSS:
                   s= Localization.GetText(951);
                    break;


                case SQUADHEADINGTYPE.BABYHOGGLY:
                   s= Localization.GetText(952);
                    break;


                case SQUADHEADINGTYPE.HYROKKIN:
                  s=  Localization.GetText(953);
                    break;


                case SQUADHEADINGTYPE.NATANDHRIMFAXI:
                   s= Localization.GetText(954);
                    break;


                case SQUADHEADINGTYPE.MOOSEBOSS:
                   s= Localization.GetText(955);
                    break;


                case SQUADHEADINGTYPE.MOOSECULT:
                   s= Localization.GetText(956);
                    break;


                case SQUADHEADINGTYPE.STRANGETINYMONSTERS:
                   s= Localization.GetText(957);
                    break;


                case SQUADHEADINGTYPE.MONSTERBREEDER:
                   s= Localization.GetText(958);
                    break;



                case SQUADHEADINGTYPE.TINYDICEADVENTURER:

                    s = Localization.GetText(959);

                    break;



                // These two headings use ids outside the 899 to 959 run, so a new heading needs
                // its id chosen explicitly instead of following the sequence.
                case SQUADHEADINGTYPE.FLAMINGMONKEYS:
                    s = Localization.GetText(2748);
                    break;
     
                case SQUADHEADINGTYPE.PLANTATIONOWNER:

                    s = Localization.GetText(2749);

                    break;


            }

            // Returns either the looked-up text or the single-space fallback; the lookup result is
            // passed through unchanged.
            return s;
        }


    }
}
