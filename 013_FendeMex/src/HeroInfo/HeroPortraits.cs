/*
 * Declares HeroPortraits with no members or behavior.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;

namespace FendeMex.HeroInfo
{
    class HeroPortraits
    {
    }
}
