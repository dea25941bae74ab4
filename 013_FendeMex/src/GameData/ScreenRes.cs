/*
 * Screen-resolution setup hook that takes the graphics device manager; its body is empty, so
 * calling it has no effect.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using System.Runtime.CompilerServices;

namespace FendeMex.GameData
{
    class ScreenRes
    {
                
        internal static void initializeScreenRes(GraphicsDeviceManager graphics)
        {
            
        }

    }
}
