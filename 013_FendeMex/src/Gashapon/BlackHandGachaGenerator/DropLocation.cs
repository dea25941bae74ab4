/*
 * Internal enum of drop locations; LandBattle_Default is 0 and the default.
 */
namespace FendeMex.Gashapon.BlackHandGachaGenerator
{
   internal enum DropLocation
    {
       LandBattle_Default,
       Daldania,
       HyperPremium,
       EventReward,
       DeveloperMessage,
    }
}
