/*
 * Builds one row of scenery sprites for an advert world and draws them from the advert sheet. The
 * constructor starts a shared x cursor at a random point and calls SetUpRandomBut again and again.
 * Each call places one object on the floor line, then moves the cursor on by the object's scaled
 * width plus a random gap. It raises the done flag once the cursor passes 1024. GetGObjRect picks
 * both the sprite's source rectangle and the gap range for the bits type, handing the range back
 * through ref parameters.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Particles;

namespace FendeMex.Adverts_Custom.AdWorld
{
    class RandomBits
    {
        /// <summary>
        /// Objects in the order they were placed, left to right. Only the constructor adds to this
        /// list.
        /// </summary>
        List<GameObject> Bits;

        public RandomBits(AdverBitsType advertBitsType)
        {
            Bits = new List<GameObject>();

            bool Done = false;
            // Next(-100, 100) returns -100 to 99, so the first object's x lies in that range.
            float Xpos = Game1.Rnd.Next(-100, 100);

            // Done is set only after an object is placed, so at least one object is always made.
            // The object that pushes the cursor past 1024 is added as well. Each step moves the
            // cursor at least 50, so from a start of -100 it passes 1024 after at most 23 objects
            // (-100 + 23 * 50 = 1050).
            while (!Done)
            {
                GameObject GameOb = new GameObject();
                SetUpRandomBut(GameOb, ref Xpos, ref Done, advertBitsType);

                Bits.Add(GameOb);
            }
        }

        /// <summary>
        /// Draws every object made by the constructor with the advert sheet texture.
        /// </summary>
        public void DrawRandomBits(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < Bits.Count; i++)
            {
                Bits[i].Draw(pointspritebatch, AssetContainer.AdvertSheet);
            }
        }

        /// <summary>
        /// Sets up GameOb at the current cursor and advances Xpos for the next object. It sets Done
        /// when the row is full or the rectangle is empty. Xpos and Done are ref parameters, so the
        /// constructor's loop sees both changes.
        /// </summary>
        private void SetUpRandomBut(GameObject GameOb, ref float Xpos, ref bool Done, AdverBitsType advertBitsType)
        {
            int Min = 0;
            int Max = 0;

            // Min and Max are filled by GetGObjRect with the gap range that suits the chosen bits
            // type.
            GameOb.DrawRect = GetGObjRect(advertBitsType, ref Min, ref Max);
            
            // Puts the origin's Y at the rectangle's height, which is its bottom edge. The
            // location on the floor height then marks the base of the sprite rather than its top.
            GameOb.DrawOrigin.Y = GameOb.DrawRect.Height;
            GameOb.vLocation = new Vector2(Xpos, Advert_CustomManager.FloorHeightForAdvertWorld);

            GameOb.scale = Advert_CustomManager.AdverScale;

            float StartX = Xpos;
           
            // Moves the cursor to this object's right edge, using the scaled width so spacing
            // matches the drawn size.
            Xpos += GameOb.DrawRect.Width * Advert_CustomManager.AdverScale;

            // Next excludes Max, so the gap runs from Min to Max - 1. A negative Min, as with
            // trees and palms, can pull the next object back over this one.
            Xpos += Game1.Rnd.Next(Min, Max);

            // Keeps each step at least 50. For example, if the scaled width plus the gap comes to
            // 30, the cursor moves 50 instead. This also guarantees the loop reaches 1024.
            if (Xpos < StartX + 50)
            {
                Xpos = StartX + 50;
            }

            // The check runs after the object is set up, so the object that crosses 1024 still
            // ends the row. A zero-width rectangle also stops the loop.
            if (Xpos > 1024 || GameOb.DrawRect.Width == 0)
            {
                Done = true;
            }

            // Both grey building types are drawn at 0.7 alpha.
            if (advertBitsType == AdverBitsType.FarGreyBuildings)
            {
                GameOb.SetAlpha(0.7f);
            }

            if (advertBitsType == AdverBitsType.VeryFarGreyBuildings)
            {
                GameOb.SetAlpha(0.7f);
            }
        }

        /// <summary>
        /// Chooses a source rectangle for the bits type, picking one of several variants evenly
        /// with Game1.Rnd. It writes the gap range into Min and Max, defaulting them to 0 and 300
        /// before the switch.
        /// </summary>
        private Rectangle GetGObjRect(AdverBitsType advertBitsType, ref int Min, ref int Max)
        {
            Min = 0;
            Max = 300;
           
            int rand;
            
            // Rocket, and any type without its own case, uses this rectangle with the default 0 to
            // 300 gap.
            Rectangle DrawRect = new Rectangle(0,21,39,39);
                
            switch (advertBitsType)
            {
                case AdverBitsType.Rocket:
                    break;
                case AdverBitsType.Atlantis:
                    rand = Game1.Rnd.Next(0, 2);
                    
                    if (rand == 0)
                    {
                        DrawRect = new Rectangle(41, 21, 118, 87);
                    }
                    else
                    {
                        DrawRect = new Rectangle(159, 33, 84, 75);
                    }

                    break;
                case AdverBitsType.FarGreyBuildings:
                    // Gap 0 to 49, so the grey buildings sit close together in a dense row.
                    Max = 50;

                    rand = Game1.Rnd.Next(0, 4);

                    if (rand == 0)
                    {
                        DrawRect = new Rectangle(108, 136, 156, 49);
                    }
                    else if (rand == 1)
                    {
                        DrawRect = new Rectangle(265, 117, 66, 68);
                    }
                    else if (rand == 2)
                    {
                        DrawRect = new Rectangle(349, 136, 63, 49);
                    }
                    else
                    {
                        DrawRect = new Rectangle(413, 109, 68, 76);
                    }

                    break;
                case AdverBitsType.JeepAndGas:
                    // Gap 0 to 399 spaces the jeep and gas sprites widely.
                    Max = 400;

                    rand = Game1.Rnd.Next(0, 2);

                    if (rand == 0)
                    {
                        DrawRect = new Rectangle(69, 417, 34, 21);

                    }
                    else
                    {
                        DrawRect = new Rectangle(104, 428, 9, 10);
                    }

                    break;
                case AdverBitsType.RedTrees:
                    // Gap -100 to 99 lets trees overlap, though the 50 minimum step in
                    // SetUpRandomBut still applies.
                    Max = 100;
                    Min = -100;

                    rand = Game1.Rnd.Next(0, 2);

                    if (rand == 0)
                    {
                        DrawRect = new Rectangle(0, 417, 33, 35);

                    }
                    else
                    {
                        DrawRect = new Rectangle(34, 420, 34, 32);
                    }
                    break;
                case AdverBitsType.Palms:
                    Max = 100;
                    Min = -100;

                    rand = Game1.Rnd.Next(0, 2);

                    if (rand == 0)
                    {
                        DrawRect = new Rectangle(0, 109, 48, 53);

                    }
                    else
                    {
                        DrawRect = new Rectangle(49, 109, 58, 68);

                    }
                    break;
                case AdverBitsType.SandMountains:
                    // rand is 0 to 7. The first seven values pick their own rectangle, and 7 falls
                    // to the final else. All eight rectangles are 29 high on the row at y 387.
                    Max = 180;
                    Min = 0;

                    rand = Game1.Rnd.Next(0, 8);

                    if (rand == 0)
                    {
                        DrawRect = new Rectangle(0, 387, 25, 29);

                    }
                    else if (rand == 1)
                    {
                        DrawRect = new Rectangle(26, 387, 27, 29);
                    }
                    else if (rand == 2)
                    {
                        DrawRect = new Rectangle(57, 387, 26, 29);
                    }
                    else if (rand == 3)
                    {
                        DrawRect = new Rectangle(84, 387, 23, 29);

                    }
                    else if (rand == 4)
                    {
                        DrawRect = new Rectangle(108, 387, 23, 29);

                    }
                    else if (rand == 5)
                    {
                        DrawRect = new Rectangle(132, 387, 25, 29);

                    }
                    else if (rand == 6)
                    {
                        DrawRect = new Rectangle(158, 387, 14, 29);

                    }
                    else
                    {
                        DrawRect = new Rectangle(173, 387, 27, 29);
                    }
                    break;
                case AdverBitsType.ShopHouses:
                    // Gap 5 to 24. All eight shop rectangles are 108 high at y 186, so the row has
                    // an even roofline.
                    Min = 5;
                    Max = 25;

                    rand = Game1.Rnd.Next(0, 8);

                    if (rand == 0)
                    {
                        DrawRect = new Rectangle(0, 186, 65, 108);

                    }
                    else if (rand == 1)
                    {
                        DrawRect = new Rectangle(67, 186, 66, 108);
                    }
                    else if (rand == 2)
                    {
                        DrawRect = new Rectangle(134, 186, 65, 108);
                    }
                    else if (rand == 3)
                    {
                        DrawRect = new Rectangle(199, 186, 65, 108);

                    }
                    else if (rand == 4)
                    {
                        DrawRect = new Rectangle(265, 186, 66, 108);

                    }
                    else if (rand == 5)
                    {
                        DrawRect = new Rectangle(332, 186, 66, 108);

                    }
                    else if (rand == 6)
                    {
                        DrawRect = new Rectangle(399, 186, 66, 108);

                    }
                    else
                    {
                        DrawRect = new Rectangle(466, 186, 66, 108);
                    }
                    break;
                case AdverBitsType.VeryFarGreyBuildings:
                    Min = 0;
                    Max = 20;

                    // rand is 0 to 12, and each value picks a building from the row at y 453.
                    // Every building is 101 high, and the gap is 0 to 19.
                    rand = Game1.Rnd.Next(0, 13);

                    if (rand == 0)
                    {
                        DrawRect = new Rectangle(0, 453, 19, 101);

                    }
                    else if (rand == 1)
                    {
                        DrawRect = new Rectangle(20, 453, 27, 101);
                    }
                    else if (rand == 2)
                    {
                        DrawRect = new Rectangle(48, 453, 22, 101);
                    }
                    else if (rand == 3)
                    {
                        DrawRect = new Rectangle(72, 453, 30, 101);

                    }
                    else if (rand == 4)
                    {
                        DrawRect = new Rectangle(103, 453, 40, 101);

                    }
                    else if (rand == 5)
                    {
                        DrawRect = new Rectangle(228, 453, 17, 101);

                    }
                    else if (rand == 6)
                    {
                        DrawRect = new Rectangle(246, 453, 24, 101);

                    }
                    else if (rand == 7)
                    {
                        DrawRect = new Rectangle(271, 453, 31, 101);

                    }
                    else if (rand == 8)
                    {
                        DrawRect = new Rectangle(303, 453, 32, 101);

                    }
                    else if (rand == 9)
                    {
                        DrawRect = new Rectangle(458, 453, 26, 101);

                    }
                    else if (rand == 10)
                    {
                        DrawRect = new Rectangle(485, 453, 47, 101);

                    }
                    else if (rand == 11)
                    {
                        DrawRect = new Rectangle(533, 453, 44, 101);

                    }
                    else if (rand == 12)
                    {
                        DrawRect = new Rectangle(579, 453, 22, 101);
                    }
                    else
                    {
                        DrawRect = new Rectangle(603, 453, 19, 101);
                    }
                    break;

                default:
                    break;
            }

            return DrawRect;
        }

      
    }
}
