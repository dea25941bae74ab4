/*
 * Tree line kinds by position; Count is 8 and, because it follows None, it includes None.
 */
namespace FendeMex.Game.World.Data
{
    enum TreeLineType
    {
    	GreenTreesTreeLine,
        OrangeTreesTreeLine,
        RedTreesTreeLine,
        BrightSunLine,
        NightSpruceTreeLine,
        EV_StarLine,
        EV_WinterWonderlandLine,
        None,
        Count
    }
}
