/*
 * Declares an empty class with no members.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using SEngine;

namespace FendeMex.TownMenu.World
{
    internal class WorldLayer
    {
    }
}
