/*
 * Wall post kinds; COUNT is 1, covering only PROMOTE.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
     enum VikingFacebookStaticWallPostKind
    {
        PROMOTE, COUNT
    }
}
