/*
 * Declares an empty manager class with only a parameterless constructor.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LevelUpView.Environment
{
    class LUEnvironmentManager
    {


        public LUEnvironmentManager()
        {


        }


    }


}
