/*
 * Holds a list of hero indexes; the class has no other logic.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace FendeMex.HeroInfo
{
    class HeroGridFilter
    {
        public List<int> TheseHeroIndexes;

    }
}
