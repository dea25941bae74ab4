/*
 * A GameObject subclass whose constructor, draw and update methods have empty bodies, adding no
 * behaviour of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Events.PreBattleDisplay.Status
{
    class EVBackGround : GameObject
    {


        public EVBackGround()
        {
        }


        public void DrawEVBackGround()
        {
        }

        public void UpdateEVBackGround()
        {
        }

    }

}
