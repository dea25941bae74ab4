/*
 * Three drawable kinds for the sweep attack: boat (0), StandardItem (1) and None (2).
 */
namespace FendeMex.Game.HeroSpecials.SweepAttack
{
    enum TYPEOFTHINGToDraw
    {
        boat,
        StandardItem,
        None
    }
}
