/*
 * Button kinds in two groups, SiegeTower_ at 0 to 3 and Game_ at 4 to 9, then None at 10; the
 * blank lines add no values.
 */
namespace FendeMex.LandBattles.LevlledButtons
{
    enum LevellButtonType
    {
        SiegeTower_MoreRecruits,
        SiegeTower_MoreHeroes,
        SiegeTower_MoreBarSpeed,
        SiegeTower_TrainTroops,

        Game_ExtraAttack,
        Game_ExtraCritical,
        Game_ExtraEvade,
        Game_ExtraBarSpeed,
        Game_ReplenishATroop,
        Game_Special,

        None

    }
}
