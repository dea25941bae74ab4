/*
 * Two nemesis avatar kinds; Whale is 0 and the default.
 */
namespace FendeMex.PVPRaid.BattleScreen.NemesisBattle
{
    enum NemesisAvatarType
    {
        Whale, Serpent
    }
}
