/*
 * Draws a back button that slides in horizontally on its own lerp, independent of the panel's
 * vertical slide. It reports a click only while fully at rest, and the panel overlay calls Exit
 * and LerpBackOn alongside its own slides.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;







namespace FendeMex.PVPRaid.OpponentPicker

{
    class OpponentPickerButtonManager

    {

        GenericUI.UITextButton btn;



        SEngine.LerpHandler_Float lerper;

        Vector2 Offset;
        

        public OpponentPickerButtonManager()

        {

            btn = GenericUI.ButtonGetter.GetBackButton();

            // The Y position adds 80 units scaled by ScreenRatioUpwardsMultiplier.Y.
            btn.vLocation = new Vector2(200, 560 + 80 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);



            lerper = new SEngine.LerpHandler_Float();

            lerper.SetLerp(true, -1204, 0, 3);



        }







        public void Exit()

        {

            lerper.SetLerp(false, 0, -1024, 3);

        }



        public void LerpBackOn()

        {

            lerper.SetLerp(false, -1204, 0, 3);

        }



        public bool UpdateOpponentPickerButtonManager( Player player , float DeltaTime)

        {

            bool FinishedExit = false;



            lerper.UpdateLerpHandler(DeltaTime);



            // Taps count only when Value is exactly 0, so taps made during the slide in or out are
            // ignored.
            if (lerper.Value == 0)

            {

                FinishedExit = btn.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0 );

            }





            // The horizontal Offset used by the draw is taken from the lerp after the click check,
            // so the click test never depends on it.
            Offset = new Vector2(lerper.Value, 0);









            return FinishedExit;

        }



        public void DrawOpponentPickerButtonManager(SpriteBatch pointspritebatch)

        {







            btn.DrawButton(pointspritebatch, Offset, 1);





        }



    }

}
