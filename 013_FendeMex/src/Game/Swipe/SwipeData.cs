/*
 * Static lookup from sprite kind to a source rectangle and texture. Both getters create the
 * dictionary lazily when it is still null, so whichever one runs first initialises it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.Swipe
{
    class SwipeData
    {
        private static void Init()
        {
            dDrawData = new Dictionary<SPRITE, RectTexturePair>();
        }
        /// <summary>
        /// Uses the dictionary indexer, so a kind with no entry throws KeyNotFoundException.
        /// </summary>
        public static Rectangle GetRectange(SPRITE type)
        {
            if (dDrawData == null)
                Init();
            return dDrawData[type].rect;
        }
        public static Texture2D GetTexture(SPRITE type)
        {
            if (dDrawData == null)
                Init();
            return dDrawData[type].texture;
        }

        class RectTexturePair
        {
            public Rectangle rect;
            public Texture2D texture;
            public RectTexturePair(Rectangle _rect,Texture2D _tex)
            {
                rect = _rect;
                texture = _tex;
            }
        }
        private static Dictionary<SPRITE,RectTexturePair> dDrawData = null;
        public enum SPRITE
        {
            PEDAL,
            HAND,
            ARROW
        }

    }
}
