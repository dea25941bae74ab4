/*
 * Maps each icon kind to a source rectangle and texture on the UI sprite sheet. The table is built
 * on the first call to GetRectange or GetTexture and kept in a static field, so
 * AssetContainer.UISheet must already be loaded at that point, because the texture reference is
 * captured only once. MakeIcon returns a GameObject that carries only the rectangle and a centred
 * origin, so callers pass GetTexture's result when drawing it.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Icons
{
    class IconData
    {
        /// <summary>
        /// NONE has no table entry, so passing it to GetRectange, GetTexture or MakeIcon throws
        /// KeyNotFoundException.
        /// </summary>
        public enum SPRITE
        {
            HACKSILVER, // single
            HACKSILVER_NUMEROUS, // small
            HACKSILVER_BIG_BAG, // bigger
            HACKSILVER_SMALL,
            BUY_HACKSILVER, // small pile of coins used for the buy button
            BUY_GOLD, // single simple coin used for the buy gold button
            COINS,    // few coins with shadow under (notice that they aren't quite the same size
            MORE_COINS,
            ONE_GOLD, // simple single coin used for the pure gold button
            GOLD_SACK,
            FACEBOOK,
            WOOD,
            CLOTH,
            NAIL,
            ROPE,
            WOOD_SMALL,
            CLOTH_SMALL,
            NAIL_SMALL,
            ROPE_SMALL,
            GREEN_HAMMER,
            FIRSTTIMEBUYERSPACKZERO,
            NONE
        }

        /// <summary>
        /// A class rather than a struct, so Init can change the rect of an entry that is already
        /// stored in the dictionary.
        /// </summary>
        private class RectTexturePair
        {
            public Rectangle rect;
            public Texture2D texture;

            public RectTexturePair( Rectangle _rect, Texture2D _tex )
            {
                rect = _rect;
                texture = _tex;
            }
        }

        /// <summary>
        /// Null until Init runs, and it is never rebuilt afterwards.
        /// </summary>
        private static Dictionary<SPRITE, RectTexturePair> dDrawData = null;

        private static void Init()
        {
            Dictionary<SPRITE, RectTexturePair> d = new Dictionary<SPRITE, RectTexturePair>();

            // Each rectangle gives x, y, width and height in texels of the UI sheet, and every
            // entry uses that sheet.
            d.Add(SPRITE.HACKSILVER, new RectTexturePair(new Rectangle(329, 0, 12, 12), AssetContainer.UISheet));
            d.Add(SPRITE.HACKSILVER_NUMEROUS, new RectTexturePair(new Rectangle(353, 0, 20, 17), AssetContainer.UISheet));
            d.Add(SPRITE.HACKSILVER_BIG_BAG, new RectTexturePair(new Rectangle(374, 0, 22, 17), AssetContainer.UISheet));
            d.Add(SPRITE.HACKSILVER_SMALL, new RectTexturePair(new Rectangle(988, 684, 7, 7), AssetContainer.UISheet));
            d.Add(SPRITE.BUY_HACKSILVER, new RectTexturePair(new Rectangle(397, 0, 19, 12), AssetContainer.UISheet));
            d.Add(SPRITE.BUY_GOLD, new RectTexturePair(new Rectangle(397, 12, 16, 9), AssetContainer.UISheet));
            d.Add(SPRITE.COINS, new RectTexturePair(new Rectangle(922, 675, 9, 6), AssetContainer.UISheet));
            d.Add(SPRITE.MORE_COINS, new RectTexturePair(new Rectangle(287, 0, 9, 14), AssetContainer.UISheet));
            d.Add(SPRITE.ONE_GOLD, new RectTexturePair(new Rectangle(297, 0, 12, 12), AssetContainer.UISheet));
            d.Add(SPRITE.GOLD_SACK, new RectTexturePair(new Rectangle(271, 0, 12, 13), AssetContainer.UISheet));
            
            d.Add(SPRITE.FACEBOOK, new RectTexturePair(new Rectangle(102,124,25, 25), AssetContainer.UISheet));

            d.Add(SPRITE.WOOD, new RectTexturePair(new Rectangle(234, 52, 20, 10), AssetContainer.UISheet));
            d.Add(SPRITE.CLOTH, new RectTexturePair(new Rectangle(213, 52, 20, 12), AssetContainer.UISheet));
            d.Add(SPRITE.NAIL, new RectTexturePair(new Rectangle(200, 51, 12, 12), AssetContainer.UISheet));
            d.Add(SPRITE.ROPE, new RectTexturePair(new Rectangle(197, 66, 15, 13), AssetContainer.UISheet));

            d.Add(SPRITE.WOOD_SMALL, new RectTexturePair(new Rectangle(957, 657, 10, 5), AssetContainer.UISheet));
            d.Add(SPRITE.CLOTH_SMALL, new RectTexturePair(new Rectangle(957, 663, 10, 6), AssetContainer.UISheet));
            d.Add(SPRITE.NAIL_SMALL, new RectTexturePair(new Rectangle(957, 670, 6, 6), AssetContainer.UISheet));
            d.Add(SPRITE.ROPE_SMALL, new RectTexturePair(new Rectangle(957, 677, 8, 6), AssetContainer.UISheet));

            d.Add(SPRITE.GREEN_HAMMER, new RectTexturePair(new Rectangle(971, 762, 15, 13), AssetContainer.UISheet));
            
            d.Add(SPRITE.FIRSTTIMEBUYERSPACKZERO, new RectTexturePair(new Rectangle(474, 0, 33, 31), AssetContainer.UISheet));
            
            // dDrawData and d are the same dictionary, so the override below changes the stored
            // entry.
            dDrawData = d;
            if (FlagSettings.BlockConvertingCurrenyToGold)
            {
                // With the flag set, the buy-gold icon's rectangle shrinks to a single texel.
                dDrawData[SPRITE.BUY_GOLD].rect = new Rectangle(0, 30, 1, 1);
            }
        }

        public static Rectangle GetRectange( SPRITE type )
        {
            if (dDrawData == null) Init();
            return dDrawData[type].rect;
        }

        public static Texture2D GetTexture( SPRITE type )
        {
            if (dDrawData == null) Init();
            return dDrawData[type].texture;
        }

        public static GameObject MakeIcon( SPRITE type )
        {
            GameObject go = new GameObject();
            go.DrawRect = GetRectange(type);
            // The icon holds no texture, so draw it with GetTexture(type).
            go.SetDrawOriginToCentre();

            return go;
        }
    }
}
