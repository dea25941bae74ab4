using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using SEngine.Scenes;

namespace FendeMex.HeroInfo
{
    /// <summary>
    /// This class has no members.
    /// </summary>
    class HeroPortraits
    {
    }
}
