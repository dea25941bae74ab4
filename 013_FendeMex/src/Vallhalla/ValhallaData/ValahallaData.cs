/*
 * Supplies fixed source rectangles for the Valhalla scene's sprites, which the environment classes
 * use when drawing from AssetContainer.UISheetTwo. Each getter builds a new Rectangle value, so a
 * caller can change its copy without affecting others. The Odin, glow and spear getters return
 * Game1.WHitePixelRect instead of a region of the sheet.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Vallhalla.ValhallaData
{
    class ValahallaData
    {

        public static Rectangle GetGroundRectangle() 
        {

            Rectangle ReturnValue = new Rectangle(511, 770, 512,70);

            return ReturnValue;
        }


        public static Rectangle GetMountainFrontRectangle() 
        {
            Rectangle ReturnValue = new Rectangle(566, 438, 456, 331);
            
            return ReturnValue;
        }

        public static Rectangle GetMountainMiddleRectangle() 
        {
            Rectangle ReturnValue = new Rectangle(509, 250, 512, 187);

            return ReturnValue;
        }

        public static Rectangle GetMountainFurthestRectangle() 
        {
            Rectangle ReturnValue = new Rectangle(812, 867, 97, 114);
            return ReturnValue;
        }

        public static Rectangle GetMountainFurthestRectangle2()
        {
            Rectangle ReturnValue = new Rectangle(910, 841, 114, 140);
            return ReturnValue;
        }

        public static Rectangle GetCloudRectangle() 
        {
            Rectangle ReturnValue = new Rectangle(509, 0, 512,249);
            return ReturnValue;
        }


        /// <summary>
        /// The 0,0,1000,1000 default is always replaced. A value of 0 picks the sun and 1 picks the
        /// near ring; every other value, negative ones included, falls to the else and gets the far
        /// ring.
        /// </summary>
        public static Rectangle GetSunRectangle(int GetSun_0_getRingClosestToSun_1_GetFurthestFromSun2) 
        {
            Rectangle ReturnValue = new Rectangle(0, 0, 1000, 1000);

            if (GetSun_0_getRingClosestToSun_1_GetFurthestFromSun2 == 0)
            {
                ReturnValue = new Rectangle(511, 841, 143, 183);
            }

            else if (GetSun_0_getRingClosestToSun_1_GetFurthestFromSun2 == 1)
            {
                ReturnValue = new Rectangle(512, 725, 44, 44);
            }

            else 
            {
                 ReturnValue = new Rectangle(500, 659, 65, 65);
            }

            return ReturnValue;
        }

        /// <summary>
        /// Only 0 selects the 29-pixel big star; any other value, not just 1, gives the 10-pixel
        /// particle.
        /// </summary>
        public static Rectangle GetStarRectangle(int BigStar_0_SmallStarParticle_1) 
        {

            Rectangle ReturnValue = new Rectangle(0, 0, 1000, 1000);

            if (BigStar_0_SmallStarParticle_1 == 0)
            {
                ReturnValue = new Rectangle(995, 992, 29, 29);
            }
            else
            {
                ReturnValue = new Rectangle(987, 982, 10, 10);
            }

            return ReturnValue;

        }



        internal static Rectangle GetOdinRectangle()
        {

            return Game1.WHitePixelRect;

        }

        internal static Rectangle GetOdinGlowRectangle()
        {

            return Game1.WHitePixelRect;

        }



        internal static Rectangle GetSpearRectangle()
        {
            return Game1.WHitePixelRect;

        }
    }
}
