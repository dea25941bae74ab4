/*
 * Maps each splash sprite kind to a source rectangle and texture. The table is built on the first
 * GetRectange or GetTexture call, and both return fields of its entries. Every enum value has an
 * entry, every rectangle is 3 pixels tall, and all point at SpriteSheet2. Widths are always 47 for
 * front, 32 for middle and 42 for back pieces. MercenaryWaterSplashes reads the three night
 * stagnant entries for its animations and texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace FendeMex.TownMenu.MercenaryGacha.WaterSplashes
{
    internal class WaterSplashData
    {
        /// <summary>
        /// Values are used only as dictionary keys here, so their order and numbers have no effect
        /// in this file. The night stagnant trio is listed back, middle, front, unlike the other
        /// sets.
        /// </summary>
        public enum SPRITE
        {
            NIGHT_STAGNANT_LOOP_BACK, 
            NIGHT_STAGNANT_LOOP_MIDDLE, 
            NIGHT_STAGNANT_LOOP_FRONT,
            BOOST_LOOP_FRONT,
            BOOST_LOOP_MIDDLE,
            BOOST_LOOP_BACK,
            BOOST_TO_CONSTANT_FRONT,
            BOOST_TO_CONSTANT_MIDDLE,
            BOOST_TO_CONSTANT_BACK,
            CONSTANT_LOOP_FRONT,
            CONSTANT_LOOP_MIDDLE,
            CONSTANT_LOOP_BACK,
            CONSTANT_TO_BOOST_FRONT,
            CONSTANT_TO_BOOST_MIDDLE,
            CONSTANT_TO_BOOST_BACK,
            CONSTANT_TO_STAGNANT_FRONT,
            CONSTANT_TO_STAGNANT_MIDDLE,
            CONSTANT_TO_STAGNANT_BACK,
            STAGNANT_LOOP_FRONT,
            STAGNANT_LOOP_MIDDLE,
            STAGNANT_LOOP_BACK,
            NIGHT_BOOST_LOOP_FRONT,
            NIGHT_BOOST_LOOP_MIDDLE,
            NIGHT_BOOST_LOOP_BACK,
            NIGHT_BOOST_TO_CONSTANT_FRONT,
            NIGHT_BOOST_TO_CONSTANT_MIDDLE,
            NIGHT_BOOST_TO_CONSTANT_BACK,
            NIGHT_CONSTANT_LOOP_FRONT,
            NIGHT_CONSTANT_LOOP_MIDDLE,
            NIGHT_CONSTANT_LOOP_BACK,
            NIGHT_CONSTANT_TO_BOOST_FRONT,
            NIGHT_CONSTANT_TO_BOOST_MIDDLE,
            NIGHT_CONSTANT_TO_BOOST_BACK,
            NIGHT_CONSTANT_TO_STAGNANT_FRONT,
            NIGHT_CONSTANT_TO_STAGNANT_MIDDLE,
            NIGHT_CONSTANT_TO_STAGNANT_BACK,
        }

        /// <summary>
        /// Building the table on first use means AssetContainer.SpriteSheet2 is read only then. The
        /// texture reference captured at that point is kept, so that sheet must be loaded before
        /// the first lookup. Calling Init again would replace the whole dictionary.
        /// </summary>
        static void Init()
        {
            // Outside the night stagnant trio, the front, middle and back columns start at X 339,
            // 580 and 740, and each animation set takes its own row, stepping 4 pixels down from Y
            // 200 to Y 240. The night stagnant pieces sit apart at (339, 12), (469, 54) and (339,
            // 16).
            dDrawData = new Dictionary<SPRITE, RectTexturePair>()
            {
                { SPRITE.NIGHT_STAGNANT_LOOP_BACK,      new RectTexturePair(new Rectangle(339, 12, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_STAGNANT_LOOP_MIDDLE,    new RectTexturePair(new Rectangle(469, 54, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_STAGNANT_LOOP_FRONT,     new RectTexturePair(new Rectangle(339, 16, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.BOOST_LOOP_FRONT, new RectTexturePair(new Rectangle(339, 200, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.BOOST_LOOP_MIDDLE, new RectTexturePair(new Rectangle(580, 200, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.BOOST_LOOP_BACK, new RectTexturePair(new Rectangle(740, 200, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.BOOST_TO_CONSTANT_FRONT, new RectTexturePair(new Rectangle(339, 204, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.BOOST_TO_CONSTANT_MIDDLE, new RectTexturePair(new Rectangle(580, 204, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.BOOST_TO_CONSTANT_BACK, new RectTexturePair(new Rectangle(740, 204, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_LOOP_FRONT, new RectTexturePair(new Rectangle(339, 208, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_LOOP_MIDDLE, new RectTexturePair(new Rectangle(580, 208, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_LOOP_BACK, new RectTexturePair(new Rectangle(740, 208, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_TO_BOOST_FRONT, new RectTexturePair(new Rectangle(339, 212, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_TO_BOOST_MIDDLE, new RectTexturePair(new Rectangle(580, 212, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_TO_BOOST_BACK, new RectTexturePair(new Rectangle(740, 212, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_TO_STAGNANT_FRONT, new RectTexturePair(new Rectangle(339, 216, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_TO_STAGNANT_MIDDLE, new RectTexturePair(new Rectangle(580, 216, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.CONSTANT_TO_STAGNANT_BACK, new RectTexturePair(new Rectangle(740, 216, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.STAGNANT_LOOP_FRONT, new RectTexturePair(new Rectangle(339, 220, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.STAGNANT_LOOP_MIDDLE, new RectTexturePair(new Rectangle(580, 220, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.STAGNANT_LOOP_BACK, new RectTexturePair(new Rectangle(740, 220, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_BOOST_LOOP_FRONT, new RectTexturePair(new Rectangle(339, 224, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_BOOST_LOOP_MIDDLE, new RectTexturePair(new Rectangle(580, 224, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_BOOST_LOOP_BACK, new RectTexturePair(new Rectangle(740, 224, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_BOOST_TO_CONSTANT_FRONT, new RectTexturePair(new Rectangle(339, 228, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_BOOST_TO_CONSTANT_MIDDLE, new RectTexturePair(new Rectangle(580, 228, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_BOOST_TO_CONSTANT_BACK, new RectTexturePair(new Rectangle(740, 228, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_LOOP_FRONT, new RectTexturePair(new Rectangle(339, 232, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_LOOP_MIDDLE, new RectTexturePair(new Rectangle(580, 232, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_LOOP_BACK, new RectTexturePair(new Rectangle(740, 232, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_TO_BOOST_FRONT, new RectTexturePair(new Rectangle(339, 236, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_TO_BOOST_MIDDLE, new RectTexturePair(new Rectangle(580, 236, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_TO_BOOST_BACK, new RectTexturePair(new Rectangle(740, 236, 42, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_TO_STAGNANT_FRONT, new RectTexturePair(new Rectangle(339, 240, 47, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_TO_STAGNANT_MIDDLE, new RectTexturePair(new Rectangle(580, 240, 32, 3), AssetContainer.SpriteSheet2) },
                { SPRITE.NIGHT_CONSTANT_TO_STAGNANT_BACK, new RectTexturePair(new Rectangle(740, 240, 42, 3), AssetContainer.SpriteSheet2) },
            };
        }

        /// <summary>
        /// Rectangle is a struct, so the caller gets a copy and changing it leaves the table alone.
        /// A value cast from an int outside the enum throws KeyNotFoundException.
        /// </summary>
        public static Rectangle GetRectange(SPRITE type) { if (dDrawData == null) Init(); return dDrawData[type].rect; }
        /// <summary>
        /// Returns the shared texture reference, so every caller draws from the same sheet object.
        /// </summary>
        public static Texture2D GetTexture(SPRITE type) { if (dDrawData == null) Init(); return dDrawData[type].texture; }

        /// <summary>
        /// Reachable only inside this class, since both getters hand out the fields rather than the
        /// pair.
        /// </summary>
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

        /// <summary>
        /// Null until the first getter call; that null check is what triggers Init.
        /// </summary>
        private static Dictionary<SPRITE, RectTexturePair> dDrawData = null;
    }
}
