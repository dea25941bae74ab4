/*
 * Declares a type with no fields and an empty constructor, so creating one has no effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.HallOfLoot.HallOfLoot;
using FendeMex.GenericUI;

namespace FendeMex.HallOfLoot.HallOfLoot
{
    class HallOfLootCollectionManager
    {
        public HallOfLootCollectionManager()
        {
        }
    }
}
