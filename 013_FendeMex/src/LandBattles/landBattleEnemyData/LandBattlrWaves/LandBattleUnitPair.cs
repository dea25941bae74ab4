/*
 * Stores one squad entry: an enemy unit type, how many of it are in the squad (already rolled by
 * the squad's AddUnitPair), and whether it is flagged as a talking boss.
 */
using FendeMex.LandBattles.landBattleEnemyData.UnitTypes;

namespace FendeMex.LandBattles.landBattleEnemyData.LandBattlrWaves
{
   internal class LandBattleUnitPair
    {
       public  LandBattleEnemyUnit unittype;
       public  int NumberOfUnitsOfThisTypeInSquad;
       public  bool IsBossWillTalk;

       public LandBattleUnitPair(LandBattleEnemyUnit _unittype, int _Count, bool _IsBossWillTalk )
        {
            this.IsBossWillTalk = _IsBossWillTalk;
            this.unittype = _unittype;
            this.NumberOfUnitsOfThisTypeInSquad = _Count;
        }
        

       
    }
}
