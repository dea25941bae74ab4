/*
 * Pet panel states; NothingSelected is 0 and the default.
 */
namespace FendeMex.TownMenu.PotionTavern.PetUI.InfoTab
{
    enum PetPanelStatues
    {
        NothingSelected,UnlockedPetSelected,LockedPetSelected
    }
}
