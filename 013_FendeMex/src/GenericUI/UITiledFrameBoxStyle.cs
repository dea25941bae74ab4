/*
 * Holds a nine-slice frame description: source rectangles for the four corners, four edges and
 * centre of a tiled box. It also holds the texture they are cut from and the font used with it.
 * Values are passed in through the constructor and exposed as public fields for the drawing code
 * to read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.GenericUI
{
    class UITiledFrameBoxStyle
    {
        public Rectangle topleft, top, topright, centerleft, center, centerright, bottomleft, bottomcenter, bottomright;
        public Texture2D texture;

        public SpringFont font;

        public UITiledFrameBoxStyle(Rectangle _topleft, Rectangle _top, Rectangle _topright,
                                    Rectangle _centerleft, Rectangle _center, Rectangle _centerright,
                                    Rectangle _bottomleft, Rectangle _bottomcenter, Rectangle _bottomright, Texture2D _texture, SpringFont _font)
        {
            topleft = _topleft;
            top = _top;
            topright = _topright;

            centerleft = _centerleft;
            center = _center;
            centerright = _centerright;

            bottomleft = _bottomleft;
            bottomcenter = _bottomcenter;
            bottomright = _bottomright;

            texture = _texture;
            font = _font;
        }    

    }
}
