using Microsoft.Xna.Framework;
using FendeMex.Boats;

namespace FendeMex.Game.GameBoat.BoatArmy
{
    /// <summary>
    /// Source rectangles of the rowing pieces on SpriteSheet2.
    /// </summary>
    class RowerData
    {
        public enum SPRITE
        {
            OAR,
        }

        public static Rectangle GetRectange(SPRITE sprite)
        {
            switch (sprite)
            {
                default:
                    return new Rectangle(891, 80, 24, 4);
            }
        }
    }

    /// <summary>
    /// Where a rower sits relative to his seat, by boat.
    /// </summary>
    class RowerOffset
    {
        public static Vector2 GetRowerOffset(BoatType boattype)
        {
            return new Vector2(-8, -14) * FendeMex.TownMenu.SceneData.PixelScale;
        }
    }
}
