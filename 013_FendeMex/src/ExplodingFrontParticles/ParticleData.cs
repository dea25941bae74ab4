/*
 * A lazily built static table that maps each particle sprite type to its source rect, texture,
 * frame count and frame interval. All three getters build the table on first use, so callers never
 * have to initialise it. COIN is the only multi-frame entry, with 6 frames at 0.1 each.
 * WATER_TRAIL uses the white pixel on the main sprite sheet.
 */
using SEngine;
using System.Collections.Generic;
using FendeMex.Icons;

namespace FendeMex.ExplodingFrontParticles
{
    class ParticleData
    {
        /// <summary>
        /// Stays null until a getter first needs it, and is then filled once by Init.
        /// </summary>
        static Dictionary<SPRITE, RectTextureData> dDrawData = null;

        public enum SPRITE
        {
            COIN,
            WOOD,
            CLOTH,
            NAILS,
            ROPE,
            WATER_TRAIL

        }
        /// <summary>
        /// A plain holder whose fields are public and mutable.
        /// </summary>
        public class RectTextureData
        {
            public Microsoft.Xna.Framework.Rectangle rect;
            public Microsoft.Xna.Framework.Graphics.Texture2D texture;

            public int frameCount;
            public float frameInterval;
            public RectTextureData(Microsoft.Xna.Framework.Rectangle _rect, Microsoft.Xna.Framework.Graphics.Texture2D _tex, int _frameCount, float _frameInterval)
            {
                rect = _rect;
                texture = _tex;

                frameCount = _frameCount;
                frameInterval = _frameInterval;
            }
        }
        private static void Init()
        {
            Dictionary<SPRITE, RectTextureData> dd = new Dictionary<SPRITE, RectTextureData>();
            // The coin is a fixed 9 by 8 rect at (271, 15) on the UI sheet, with 6 frames at 0.1
            // per frame, or 0.6 per cycle.
            dd.Add(SPRITE.COIN, new RectTextureData(new Microsoft.Xna.Framework.Rectangle(271, 15, 9, 8), AssetContainer.UISheet, 6,0.1f));

            // The material sprites reuse the small icon rects from IconData and are single-frame.
            dd.Add(SPRITE.WOOD, new RectTextureData(IconData.GetRectange(IconData.SPRITE.WOOD_SMALL), AssetContainer.UISheet, 1, 1f));
            dd.Add(SPRITE.CLOTH, new RectTextureData(IconData.GetRectange(IconData.SPRITE.CLOTH_SMALL), AssetContainer.UISheet, 1, 1f));
          dd.Add(SPRITE.NAILS, new RectTextureData(IconData.GetRectange(IconData.SPRITE.NAIL_SMALL), AssetContainer.UISheet, 1, 1f));
            dd.Add(SPRITE.ROPE, new RectTextureData(IconData.GetRectange(IconData.SPRITE.ROPE_SMALL), AssetContainer.UISheet, 1, 1f));
            dd.Add(SPRITE.WATER_TRAIL, new RectTextureData(Game1.WHitePixelRect, AssetContainer.SpriteSheet, 1, 1f));


            // Assigned only after every entry is added, so the field never holds a partly filled
            // table.
            dDrawData = dd;
        }

        public static Microsoft.Xna.Framework.Rectangle GetRectange(SPRITE type)
        {
            if (dDrawData == null)
                Init();

            // Every enum value is added, so only a value outside the enum would miss the key and
            // throw.
            return dDrawData[type].rect;
        }

        public static Microsoft.Xna.Framework.Graphics.Texture2D GetTexture(SPRITE type)
        {
            if (dDrawData == null)
                Init();

            return dDrawData[type].texture;
        }

        public static RectTextureData GetData(SPRITE type)
        {
            if (dDrawData == null)
                Init();

            // Returns the shared instance itself, so any change a caller makes shows up for every
            // later caller.
            return dDrawData[type];
        }
    }
}
