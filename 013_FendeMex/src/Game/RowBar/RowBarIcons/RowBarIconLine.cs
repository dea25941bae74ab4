/*
 * An empty GameObject subclass that adds no state or behaviour.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.RowBar.RowBarIcons
{
    class RowBarIconLine:GameObject
    {
        public RowBarIconLine()
        {
            
        }
    }
}
