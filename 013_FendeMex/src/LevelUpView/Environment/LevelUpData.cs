/*
 * Gives sprite-sheet source rectangles (x, y, width, height) for the pillar parts and effects. The
 * plain and lit pillars share one size, so the lit one overlays the plain one with the same
 * origin. The beam rect is one pixel tall, so PillarThing stretches it with a vertical scale.
 */
using System;
using Microsoft.Xna.Framework;

namespace FendeMex.LevelUpView.Environment
{
    class LevelUpData
    {


        public static Rectangle GetPillarWithLightRect()
        {
            Rectangle rect = new Rectangle(262, 650, 97, 49);
            return rect;

        }

        public static Rectangle GetPillarRect()
        {
            Rectangle rect = new Rectangle(360, 650, 97, 49);

            return rect;
        }

        public static Rectangle GetGlowTriangleRect()
        {
            Rectangle rect = new Rectangle(215, 76, 30, 31);
            return rect;
        }

        public static Rectangle GetDustCloudRect()
        {
            Rectangle rect = new Rectangle(247, 12, 30, 22);
            return rect;

        }

        public static Rectangle GetLightBeamsRect()
        {
            Rectangle rect = new Rectangle(242, 9, 35, 1);
            return rect;

        }
    }
}
