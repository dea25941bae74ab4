/*
 * GameObject subclass whose constructor is empty; it adds no state or behaviour of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy
{
    class HeroShadow:GameObject
    {
        public HeroShadow()
        {

        }
    }
}
