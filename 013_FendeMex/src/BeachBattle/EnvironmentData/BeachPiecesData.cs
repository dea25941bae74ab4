/*
 * Declares an empty class with no fields, methods or behaviour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Boats;
using SEngine;

namespace FendeMex.BeachBattle.EnvironmentData
{
    class BeachPiecesData
    {


    }
}
