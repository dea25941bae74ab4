/*
 * Gashapon categories; Count is 5, so PC and LandBattle_HeroeAndPets, placed after it, fall
 * outside that total.
 */
namespace FendeMex.Gashapon
{
    enum GashaponCategories
    {
        Gold,
        LootDrop,
        Recruits,
        PVPBattle,
        Weapons,
        Count,
		PC, 
        LandBattle_HeroeAndPets
    }
}
