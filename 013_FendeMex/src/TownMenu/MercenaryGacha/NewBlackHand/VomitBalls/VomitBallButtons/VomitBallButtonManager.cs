/*
 * Groups a chest's button frame, featured-item icon and inner button, and slides them together
 * with one float lerp used as a vertical offset. ActivateButton starts the slide from 768 units
 * below into place. CancelThisEntry(true) slides the group back down and away. The frame is placed
 * 350 units above the chest's screen position, and the icon and inner button are drawn relative to
 * that frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon;
using FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls.VomitBallButtons
{
    class VomitBallButtonManager 
    {
        
        VomitBallButtonFrame vomitballframe;
        VomitButtonFeaturedItem featureditems;

        /// <summary>
        /// Stays false until the chest lands and ActivateButton runs, so nothing is updated or
        /// drawn during the throw.
        /// </summary>
        public bool Active;

        VomitButton_Button vomitbutton_button;

        LerpHandler_Float lerper;

        public VomitBallButtonManager(GachaPair gacha, Player player)
        {
            vomitballframe = new VomitBallButtonFrame(gacha, player);
            vomitballframe.vLocation = new Vector2(0, -350);
            Active = false;
            featureditems = new VomitButtonFeaturedItem(gacha,player);
            vomitbutton_button = new VomitButton_Button();
            lerper = new LerpHandler_Float();
        }

        public void CheckCost(GachaPair gacha, Player player)
        {
            vomitballframe.CheckCost(gacha,player);
        }

        public void ActivateButton()
        {
            Active = true;
            // The offset runs from 768 to 0, so the buttons rise from below into their resting
            // place.
            lerper.SetLerp(true, 768, 0, 3,false);
        }

        public void CancelThisEntry(bool Instant)
        {
            // Only an instant cancel slides away. Passing false leaves the selected chest's
            // buttons where they are.
            if (Instant)
            {
                lerper.SetLerp(false, 0, 768, 5f, false);// makes it disappear by sliding downwards
            }
        }

        public bool UpdateVomitBallButtonManager(float DeltaTime, Vector2 Offset, Player player, ref bool SomethingHasBeenPressed, bool BlockTapAndMainDisplay, out bool PressedINfo)
        {
            bool Pressed = false;
            PressedINfo = false;
            if (Active && !BlockTapAndMainDisplay)
            {
                // The offset is taken before the lerp advances, matching what was drawn this
                // frame.
                Offset.Y += lerper.Value;

                lerper.UpdateLerpHandler(DeltaTime);

                Pressed = vomitballframe.updateVomitBallButtonFrame(Offset, player, DeltaTime, ref SomethingHasBeenPressed, lerper.Value == 0, BlockTapAndMainDisplay, out PressedINfo);

                // Any non-zero offset means the panel is still moving, so both the purchase and
                // the info press are discarded.
                if (lerper.Value != 0)
                {
                    // IF not fully on screen, you can't press it
                    Pressed = false;
                    PressedINfo = false;
                }

                featureditems.UpdateVomitButtonFeaturedItem(DeltaTime,player);
                vomitbutton_button.UpdateVomitButton_Button(Offset,player);
            }
            return Pressed;
        }

        public void DrawVomitBallButtonManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (Active)
            {
                Offset.Y += lerper.Value;

                vomitballframe.DrawVomitBallButtonFrame(pointspritebatch,Offset);

                // The icon and inner button take the frame's centre as their origin.
                featureditems.DrawVomitButtonFeaturedItem(pointspritebatch, Offset + vomitballframe.vLocation);

                vomitbutton_button.DrawVomitButton_Button(pointspritebatch, Offset + vomitballframe.vLocation);
            }
        }
    }
}
