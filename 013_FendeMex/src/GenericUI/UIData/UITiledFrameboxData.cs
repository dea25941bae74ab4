/*
 * Lazily builds and caches a table from frame box style to its nine source rectangles, texture and
 * font. The table is filled on the first GetFrameStyle call, so the referenced assets must already
 * be loaded by then. Only the STANDARD style is registered.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.GenericUI.UIData
{
    class UITiledFrameboxData
    {
        private static Dictionary<UITiledFramebox.STYLE, UITiledFrameBoxStyle> dDrawData = null;

        private static void Init()
        {
            // Filled in a local variable and assigned to the static field only when complete, so
            // the null check in GetFrameStyle sees either nothing or the whole table.
            Dictionary<UITiledFramebox.STYLE, UITiledFrameBoxStyle> _dDrawData= new Dictionary<UITiledFramebox.STYLE, UITiledFrameBoxStyle>(); 

            _dDrawData.Add(
                UITiledFramebox.STYLE.STANDARD,
                new UITiledFrameBoxStyle(
                    _topleft: new Rectangle(228, 307, 32, 32),
                    _top: new Rectangle(260, 307, 32, 32),
                    _topright: new Rectangle(388, 307, 32, 32),

                    _centerleft: new Rectangle(228, 339, 32, 32),
                    _center: new Rectangle(260, 339, 32, 32),
                    _centerright: new Rectangle(388, 339, 32, 32),

                    _bottomleft: new Rectangle(228, 467, 32, 32),
                    _bottomcenter: new Rectangle(260, 467, 32, 32),
                    _bottomright: new Rectangle(388, 467, 32, 32),
                    _texture: AssetContainer.UISheet, _font: AssetContainer.PixelFont)
                );

            dDrawData = _dDrawData;
        }

        public UITiledFrameboxData()
        {
        }

        public static UITiledFrameBoxStyle GetFrameStyle(UITiledFramebox.STYLE style)
        {
            if(dDrawData == null) Init(); 
            // A style not added in Init throws KeyNotFoundException from the dictionary indexer.
            return dDrawData[style];
        }
    }
}
