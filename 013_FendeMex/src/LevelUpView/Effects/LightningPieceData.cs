/*
 * Picks a random lightning segment sprite. There are four hard-coded sheet rectangles for each
 * direction. The method returns the source rectangle and writes the segment's draw origin and the
 * offset to where the next segment attaches into the ref arguments. Every NextHandleOffset has a
 * negative Y. Left-to-right pieces have negative X offsets and the others positive, and their
 * origins sit near the right or left edge respectively.
 */
using Microsoft.Xna.Framework;
using System;

namespace FendeMex.LevelUpView.Effects
{
    class LightningPieceData
    {

        internal static Rectangle getLightningPiece(bool LeftToRight, ref Vector2 DrawOrigin , ref Vector2 NextHandleOffset)
        {

            // Next(0, 4) yields 0–3 and every value has a case, so this default and both ref
            // arguments are always overwritten.
            Rectangle ReturnRect = new Rectangle(0, 0, 100, 100);


            if (LeftToRight)
            {
                int Index = Game1.Rnd.Next(0, 4);

                switch(Index)
                {
                    case 0:
                        ReturnRect = new Rectangle(262,700,75,23);
                        // Origins are written as double-size values and halved. For example, (145,
                        // 45) / 2 = (72.5, 22.5) lies near the right-bottom corner of this 75 × 23
                        // piece.
                        DrawOrigin = new Vector2(145, 45)/2;
                        NextHandleOffset = new Vector2(-69,-19);
                        break;
                    case 1:
                        ReturnRect = new Rectangle(338, 717, 41, 14);
                        DrawOrigin = new Vector2(69, 27) / 2;
                        NextHandleOffset = new Vector2(-29, -7);
                        break;
                    case 2:
                        ReturnRect = new Rectangle(360, 732, 25, 16);
                        DrawOrigin =new Vector2(43,31)/2;
                        NextHandleOffset = new Vector2(-16, -11);
                        break;
                    case 3:
                        ReturnRect = new Rectangle(318, 724, 17, 23);
                        DrawOrigin = new Vector2(21, 45)/2;
                        NextHandleOffset = new Vector2(-6, -18);
                        break;
                }

            }
            else
            {
                int Index = Game1.Rnd.Next(0, 4);

                switch (Index)
                {
                    case 0:
                        ReturnRect = new Rectangle(338, 700, 47,16);
                        // (9, 31) / 2 = (4.5, 15.5) lies near the left-bottom of this 47 × 16
                        // piece, the opposite side from the left-to-right pieces.
                        DrawOrigin = new Vector2(9,31)/2;
                        NextHandleOffset = new Vector2(37, -10);
                        break;
                    case 1:
                        ReturnRect = new Rectangle(386, 700, 48, 45);
                        DrawOrigin = new Vector2(11, 89)/2;
                        NextHandleOffset = new Vector2(35, -39);
                        break;

                    case 2:
                        ReturnRect = new Rectangle(336, 732, 23,11);
                        DrawOrigin = new Vector2(11, 21) / 2;
                        NextHandleOffset = new Vector2(12, -6);
                        break;

                    case 3:
                        ReturnRect = new Rectangle(300, 724, 17, 23);
                        DrawOrigin = new Vector2(13, 45)/2;
                        NextHandleOffset = new Vector2(6, -18);
                    break;


                }



            }
            





            return ReturnRect;
        }



    }
}
