/*
 * Owns the OK button for message pages and reports when the player leaves the last page. The
 * button only advances its slide-in lerp and accepts input while UpdateMessageButtonManager is
 * told the page is the last one. DrawMessageButtonManager keeps the button hidden until that lerp
 * has started moving.
 */
using FendeMex.GenericUI;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.MessageDisplay
{
    internal class MessageButtonManager
    {
        UITextButton OKButton;
        public MessageButtonManager()
        {
            OKButton = ButtonGetter.GetOKButton();
            // Y ends as 562 + 80 × the screen ratio multiplier, which is 642 at a multiplier of 1
            // and 662 at 1.25.
            OKButton.vLocation.X -= 80;
            OKButton.vLocation.Y = 642;
            OKButton.vLocation.Y -= 80;
            OKButton.vLocation.Y += 80 * Sengine.ScreenRatioUpwardsMultiplier.Y;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 512, 0, 1, false);
            Offset = new Vector2(lerper.Value, 0);
        }

        LerpHandler_Float lerper;

        Vector2 Offset;


        public bool UpdateMessageButtonManager( Player player, float DeltaTime, bool IsLastPage)
        {
            bool ForceExit = false;    
            Offset = new Vector2(lerper.Value, 0);
            if(IsLastPage)
            {
                 lerper.UpdateLerpHandler(DeltaTime);
                 ForceExit = OKButton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);
                 


                
                 // A back press counts as OK and is consumed, so it is not handled a second time.
                 if (player.inputmap.BackTapped)
                 {
                     ForceExit = true;
                     player.inputmap.ConsumBackButton();
                 }
            }
            
            return ForceExit;
        }
        public void DrawMessageButtonManager(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
        {
            // The lerp starts at 512 and only moves on the last page, so the button stays hidden
            // until then.
            if(lerper.Value < 510)
            {
                OKButton.DrawButton(pointspritebatch, ExtraOffset, 1);
            }

        }


    }
}
