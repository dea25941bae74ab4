/*
 * Declares an empty calendar type holding only a parameterless constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class EntryHeading
    {
        public EntryHeading()
        {
        }
    }
}
