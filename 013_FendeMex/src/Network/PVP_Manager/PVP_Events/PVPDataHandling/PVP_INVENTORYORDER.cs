/*
 * Slots of a player-versus-player inventory: five resources, then the same five counted for lost
 * battles.
 */
namespace FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling
{
    public enum PVP_INVENTORYORDER 
    {
        /// <summary>
        /// Each resource at index i has its lost-battles partner at i + 5, so Rope (1) pairs with
        /// Rope_BattlesLost (6). Count is 10.
        /// </summary>
        Gold, Rope, Wood, Cloth, Nails, Gold_BattlesLost = 5, Rope_BattlesLost,Wood_BattlesLost,Cloth_BattlesLost, Nails_BattlesLost, Count
    }
}
