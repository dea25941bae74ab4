/*
 * Names which Odin line is current, from None at zero to Complete at 5.
 */
namespace FendeMex.Vallhalla.VallhalaCharcters.OdinText
{
    enum ODINCURRENTLINE
    {
        None,
        AnnouncingDeath,
        SmashingRelic,
        KillingHero,
        SparedViking,
        Complete
    }
}
