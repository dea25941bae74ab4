/*
 * Wraps one QuickButton in a horizontal slide. A float lerper moves an X offset from 300 to 0 on
 * entry and from 0 back to 300 on exit, after a delay that grows with the button's position. Each
 * update returns whether the wrapped button was tapped this frame. Drawing passes the current
 * offset so the button appears to slide.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
namespace FendeMex.TownMenu.QuickLinkMenu {
    class MicroButtonContainer {

        private static float OffscreenLoc = 300;
        private static float LerpPaueTime = 0.02f;

        private float DelayTime;

        private LerpHandler_Float lerper;

        private Vector2 Offset;

        public ButtonTypeForSubMeny buttontype;


        private QuickButton quickbutton;

        private bool Exiting;

        public MicroButtonContainer(int Index, ButtonTypeForSubMeny _buttontype) {
          buttontype = _buttontype;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, OffscreenLoc, 0, 3, false);
            Offset = new Vector2(lerper.Value, 0);


            // This staggers the buttons: index 3 waits 3 × 0.02 = 0.06 of DeltaTime's units before
            // moving, so the buttons enter one after another.
            DelayTime = Index;
            DelayTime *= LerpPaueTime;

            quickbutton = new QuickButton(200, SubMenuBtns.GetButtonTypeForSubMenyToName(_buttontype));
            // Rows start at Y 50 and are 60 units apart, scaled by the upward screen ratio.
            quickbutton.vLocation = new Vector2(900, 50 + (Index * 60) * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);

        }


        /// <summary>
        /// The caller supplies the exit index, so the exit order can differ from the entry order.
        /// </summary>
        public void StartExit(int ExitIndex) {
            Exiting = true;
            lerper.SetLerp(false, 0, OffscreenLoc, 3, false);
            DelayTime = ExitIndex;
            DelayTime *= LerpPaueTime;
        }

        public bool UpdateMicroButtonContainer(float DeltaTime, Player player) {

            bool Return = false;


            // During the delay neither the slide nor the tap check runs, so the button cannot be
            // tapped before its delay has passed.
            if (DelayTime > 0) {
                DelayTime -= DeltaTime;  
            }
            else {
                lerper.UpdateLerpHandler(DeltaTime);
                Offset = new Vector2(lerper.Value, 0);

                Return = quickbutton.UpdateQuickButton(player, Offset);

            }



            return Return;
        }


        public void DrawMicroButtonContainer(SpriteBatch pointspritebatch) {
            quickbutton.DrawQuickButton(pointspritebatch, Offset);
        }




    }
}
