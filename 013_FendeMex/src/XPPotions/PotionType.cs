/*
 * Names four potion grades, with Count equal to 4 after them.
 */
namespace FendeMex.XPPotions
{
    enum PotionType
    {
        Minor,
        Major,
        Superior,
        Ambrosia,
        Count
       
    }
}
