/*
 * A sprite-sheet icon object. It uses a small source rectangle by default, or a larger rectangle
 * at scale 3 when IsBig is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn
{
    class SelvanexIcon : SEngine.GameObject 
    {

        public SelvanexIcon(bool IsBig = false) 
        {

            this.DrawRect = new Rectangle(128, 125, 16, 16);
            if (IsBig)
            {
                this.scale = 3;
                this.DrawRect = new Rectangle(621, 288, 32, 32);
            }
            // The origin is set after the rectangle is chosen, so the centre matches whichever
            // size is in use.
            this.SetDrawOriginToCentre();

        }



    }
}
