/*
 * Purchase pack kinds, Pile_Of_HackSilver = 0 through SecondTimeBuyerPack_t09 = 6, with None last
 * at 7.
 */
namespace FendeMex.Iap
{
    enum VikingsPType
    {
        Pile_Of_HackSilver,
        Sack_Of_Hack,
        Stash_Of_Hacksilver,
        Chest_Of_HackSilver,
        GoldChest_ofHackSilver,
        FirstTimeBuyerPack_t05,
        SecondTimeBuyerPack_t09,
        None
    }
}
