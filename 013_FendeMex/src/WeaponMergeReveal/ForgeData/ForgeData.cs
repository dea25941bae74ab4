/*
 * Hands out fixed source rectangles, in sprite-sheet pixels, for each piece of the forge scene;
 * the environment classes copy them into DrawRect and draw them from AssetContainer.UISheetTwo.
 * Each call builds a new Rectangle, and since Rectangle is a struct, every caller gets its own
 * copy and may edit it without touching the others.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.WeaponMergeReveal.ForgeData
{
    class ForgeData
    {
        public static Rectangle GetGroundRectangle()
        {
            Rectangle temp = new Rectangle(3, 558, 524, 21);
            
            return temp;
        }

        /// <summary>
        /// This is the first spike frame; the second frame is reached by setting Y to 615, one
        /// pixel below this rectangle's bottom edge at 580 + 34 = 614.
        /// </summary>
        public static Rectangle GetSpikesFrontRectangle()
        {
            Rectangle temp = new Rectangle(4, 580, 482, 34);

            return temp;
        }

        public static Rectangle GetCeilingRocksFrontRectangle()
        {
            Rectangle temp = new Rectangle(0, 122, 414, 168);

            return temp;
        }

        public static Rectangle GetCeilingRocksMiddleRectangle()
        {
            Rectangle temp = new Rectangle(3, 438, 508, 119);

            return temp;
        }

        public static Rectangle GetCeilingRocksBackRectangle()
        {
            Rectangle temp = new Rectangle(0, 293, 507, 144);

            return temp;
        }

        /// <summary>
        /// The platform's second frame starts at X 356, one pixel past this rectangle's right edge
        /// at 312 + 43 = 355.
        /// </summary>
        public static Rectangle GetPlatformRectangle()
        {
            Rectangle temp = new Rectangle(312, 0, 43, 31);

            return temp;
        }

        public static Rectangle GetWeaponSmithRectangle()
        {
            Rectangle temp = new Rectangle(215, 60, 26, 15);

            return temp;
        }

        public static Rectangle GetSparksRectangle()
        {
            Rectangle temp = new Rectangle(223, 4, 7, 7);

            return temp;
        }

        public static Rectangle GetFireRectangle()
        {
            Rectangle temp = new Rectangle(212, 36, 23, 23);

            return temp;
        }

        public static Rectangle GetCeilingGlowRectange()
        {
            Rectangle temp = new Rectangle(3, 650, 129, 110);

            return temp;
        }

        /// <summary>
        /// Same size and row as the first glow but 130 pixels further right, so both glows can
        /// share one position and origin.
        /// </summary>
        public static Rectangle GetCeilingGlow2Rectange()
        {
            Rectangle temp = new Rectangle(133, 650, 129, 110);

            return temp;
        }
    }
}
