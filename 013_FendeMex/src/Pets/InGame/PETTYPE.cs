/*
 * Pet kinds, numbered by position.
 */
namespace FendeMex.Pets.InGame
{
    enum PETTYPE
    {
        ResidentEye, Wolf, BlueDragon, FairyElf, Umbra, FlameSpirit, Ev_FlyingFox,Bat,Ev_Gullinkambi,Minotaur, MuninMinion,
        /// <summary>
        /// Count is 18, the number of pets before it; Saviour (19) and None (20) lie outside the
        /// range 0 to 17.
        /// </summary>
        Ev_HuginMinion, BabyOwl, BabyEnt,Ev_Jellyfish,EV_Chicken,EV_HeartBeater,EV_Dog,  Count, Saviour,  None
    }
}
