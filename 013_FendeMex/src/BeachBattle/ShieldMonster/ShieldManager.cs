/*
 * Declares two empty classes, Seamonster and ShieldManager, each with only a parameterless
 * constructor that does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
namespace FendeMex.BeachBattle.ShieldMonster
{
    class Seamonster
    {
        public Seamonster()
        {

        }
    }




    class ShieldManager
    {
        public ShieldManager()
        {
        }
    }
}
