/*
 * Builds the sky object from a 64 by 512 source rect and leaves every other setting at the
 * GameObject defaults.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.VillageData
{
    class SkyLayer
    {
        internal static GameObject GetSky()
        {
            GameObject sky = new GameObject();
            sky.DrawRect = new Rectangle(0, 411, 64, 512);
            return sky;
        }
    }
}
