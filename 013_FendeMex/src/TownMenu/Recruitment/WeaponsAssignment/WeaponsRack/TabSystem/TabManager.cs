/*
 * Holds no state, and its constructor does nothing, so creating one has no effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
 
namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack.TabSystem
{
    class TabManager
    {

        public TabManager()
        {

        }
    }
}
