/*
 * Holds fixed sprite-sheet source rectangles for the tunnel background and the vortex pieces. Each
 * call builds a new Rectangle value.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Adverrtising.TunelWorld
{
    class TunnelData
    {

        public static Rectangle GetBackground()
        {
            Rectangle SheetRect = new Rectangle(682, 0, 342, 256);
            return SheetRect;
        }

        public static Rectangle GetCenterSpinningVortex()
        {
            Rectangle SheetRect = new Rectangle(595, 321, 58, 57);
            return SheetRect;
        }

        public static Rectangle GetExpandingVortex()
        {
            Rectangle SheetRect = new Rectangle(425, 61, 85, 86);
            return SheetRect;
        }

        public static Rectangle GetExpandingVortex2()
        {
            // This is the same 85 by 86 size as GetExpandingVortex, moved 229 right and 231 down
            // on the sheet. RingObject uses it for its even-indexed rings.
            Rectangle SheetRect = new Rectangle(425+229, 61+231, 85, 86);
            return SheetRect;
        }


    }
}
