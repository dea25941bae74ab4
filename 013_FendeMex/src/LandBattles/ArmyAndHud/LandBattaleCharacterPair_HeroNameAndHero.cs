/*
 * Pairs a pixel character with its hero type, so XP earned in a land battle goes to the player's
 * hero status at the enum's integer index and returns that status's AddXP result.
 */
using FendeMex.HeroInfo;

namespace FendeMex.LandBattles.ArmyAndHud
{
    class LandBattaleCharacterPair_HeroNameAndHero
    {
        public PixelCharacter.Character Character_ref;
        HEROTYPE herotype;

        public LandBattaleCharacterPair_HeroNameAndHero(
            PixelCharacter.Character heropixcha,
            HEROTYPE _herotype)
        {
            Character_ref = heropixcha;
            herotype = _herotype;
        }

        public bool AddXP(int XP_To_Add, Player player)
        {
            return player.herostatusinfo.herostatuses[(int)herotype].AddXP_CalledDuringLandBattleOnly(XP_To_Add);
        }
    }
}
