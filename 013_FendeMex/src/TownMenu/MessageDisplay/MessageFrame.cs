/*
 * Builds a 9 by 7 tiled frame box at x 512, y 370, adjusted for the screen ratio, with a simple
 * heading attached. DrawFrame draws the frame first and then the heading, at the frame's location
 * plus the same offset.
 */
using FendeMex.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MessageDisplay
{
    internal class MessageFrame
    {
        UITiledFramebox frame;
        FrameBoxSimpleHeading heading;
        public MessageFrame(string Heading)
        {

            int NumberOfYPiece = 7;
            frame = new UITiledFramebox(9, NumberOfYPiece, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            frame.vLocation.Y = 370;

            frame.vLocation.X = 512;
            frame.SetScreenRatioToSmallerVertically();
            heading = new FrameBoxSimpleHeading(frame, Heading);
            if (frame.title == "")
            {
                frame.title = " ";
            }
        }

        public void DrawFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            frame.DrawFramebox(pointspritebatch, Offset);
            heading.DrawFrameBoxSimpleHeading(Offset + frame.vLocation, pointspritebatch);
        }
    }
}
