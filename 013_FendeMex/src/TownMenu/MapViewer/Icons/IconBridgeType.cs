/*
 * Map bridge icon kinds in Gold and Locked pairs.
 */
namespace FendeMex.TownMenu.MapViewer.Icons
{
    enum IconBridgeType
    {
        /// <summary>
        /// Each Gold member is even and its Locked member is the next odd value, so
        /// AngleRightToLeftGold (4) pairs with AngleRightTpLeftLocked (5).
        /// </summary>
        LeftToRightGold, LeftToRightLocked, RightToLeftGold, RightToLeftLocked, AngleRightToLeftGold, AngleRightTpLeftLocked, AngleLeftToRightGold,
        AngleLeftToRightLocked
            
    }
}
