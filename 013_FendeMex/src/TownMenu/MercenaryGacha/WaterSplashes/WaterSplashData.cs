using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace FendeMex.TownMenu.MercenaryGacha.WaterSplashes
{
    /// <summary>
    /// Source rectangles and sheet for the splash sprites, built on first lookup, because the asset
    /// textures must already be loaded by then.
    /// </summary>
    internal class WaterSplashData
    {
        public enum SPRITE
        {
            NIGHT_STAGNANT_LOOP_BACK, 
            NIGHT_STAGNANT_LOOP_MIDDLE, 
            NIGHT_STAGNANT_LOOP_FRONT
        }

        static void Init()
        {
            dDrawData = new Dictionary<SPRITE, RectTexturePair>()
            {
                { SPRITE.NIGHT_STAGNANT_LOOP_BACK,      new RectTexturePair(new Rectangle(339, 12, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_STAGNANT_LOOP_MIDDLE,    new RectTexturePair(new Rectangle(469, 54, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_STAGNANT_LOOP_FRONT,     new RectTexturePair(new Rectangle(339, 16, 47, 3), AssetContainer.SpriteSheet2) },
            };
        }

        /// <summary>
        /// Init on first use; this lazy check is not thread-safe, which is fine as long as it runs
        /// on the game thread only.
        /// </summary>
        public static Rectangle GetRectange(SPRITE type) { if (dDrawData == null) Init(); return dDrawData[type].rect; }
        public static Texture2D GetTexture(SPRITE type) { if (dDrawData == null) Init(); return dDrawData[type].texture; }

        private class RectTexturePair
        {
            public Rectangle rect;
            public Texture2D texture;
            public RectTexturePair(Rectangle _rect, Texture2D _tex)
            {
                rect = _rect;
                texture = _tex;
            }
        }

        private static Dictionary<SPRITE, RectTexturePair> dDrawData = null;
    }
}
