/*
 * Chooses a sprite-sheet region and frame count for a mount, and gives the per-frame vertical
 * offset that seats the rider. Both methods are static and keep no state. Every mount type,
 * including None, takes the same branch, so the results depend only on the random draw and the
 * frame number.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine;

namespace FendeMex.LandBattles.Mounts
{
    class MountData
    {
        /// <summary>
        /// Always sets texture to UISheetThree and, through the shared branch, NumberOfFrames to 6.
        /// The returned rectangle is one of four source regions picked by Game1.Rnd.Next(0, 4),
        /// which yields 0 to 3, so repeated calls can differ.
        /// </summary>
        public static Rectangle getThisMount(MountType mountbunny, out int NumberOfFrames, out Texture2D texture)
        {
            texture = AssetContainer.UISheetThree;


            NumberOfFrames = 1;
            MountType tempMountType = mountbunny;
            switch (tempMountType)
            {
                case MountType.None:
                case MountType.Bunny:
                default:
                    NumberOfFrames = 6;
                    int mountIndex = Game1.Rnd.Next(0, 4);
                    switch (mountIndex)
                    {
                        case 0:
                            return new Rectangle(210, 599, 35, 30);
                        case 1:
                            return new Rectangle(210, 658, 35, 30);
                        case 2:
                            return new Rectangle(210, 630, 35, 27);
                        case 3:
                        default:
                            return new Rectangle(210, 689, 36, 21);
                    }
            }
        }
        public static Vector2 GetVerticalOffset(int Frame, MountType mounttyoe)
        {
            Vector2 VertOff = Vector2.Zero;
            switch (mounttyoe)
            {
                case MountType.None:
                case MountType.Bunny:
                default:
                    break;
            }
            if (Frame == 0)
            {
                VertOff.Y = -17;
            }
            else if (Frame == 1)
            {
                VertOff.Y = -17;
            }
            else if (Frame == 2)
            {
                VertOff.Y = -18;
            }
            else if (Frame == 3)
            {
                VertOff.Y = -20;
            }
            else if (Frame == 4)
            {
                VertOff.Y = -18;
            }
            else 
            {
                VertOff.Y = -19;
            }

            // Every frame is lifted by 3. For example, frame 3 gives -20 + 3 = -17, and any
            // unmatched frame (negative, or 5 and above) gives -19 + 3 = -16. X stays 0.
            VertOff.Y += 3;
            return VertOff;
        }
    }
}
