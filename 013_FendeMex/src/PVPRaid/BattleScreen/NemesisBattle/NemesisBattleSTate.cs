/*
 * Three nemesis battle phases; Start is 0 and the default.
 */
namespace FendeMex.PVPRaid.BattleScreen.NemesisBattle
{
    enum NemesisBattleSTate
    {
        Start, MonsterComing, VikingsLaunching
    }
}
