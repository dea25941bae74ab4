/*
 * Draws the row button and turns touches into press and release signals for the row bar. Outside
 * land battle it returns true on the frame a hold starts, reports the frame the hold ends through
 * Untouch, and tracks whether the button is held. In land battle it only reports Untouch, from
 * taps. Input is read only when bar filling is allowed and the vertical offset is zero, and the
 * held state goes to a RowBarHoldReminder every frame.
 */
namespace FendeMex.Game.RowBar.DrawableBar
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using SEngine;
    using SEngine.Input;
    using FendeMex.TownMenu;

    internal class RowButton : AnimatedGameObject
    {
        public bool PressActive;
        private Rectangle TouchedRectum;
        private Rectangle UnTocuhedRectum;
        public bool ButtonIsHeld;
        private static int ExtraCollisionBufforForButtonTouch = 80;

        private RowBarHoldReminder rowbarholdreminder;

        /// <summary>
        /// This is shared by every instance. The constructor resets it only for buttons outside
        /// land battle, so a land battle button takes whatever position was last stored here.
        /// </summary>
        internal static Vector2 BTNPos = new Vector2(855, 635);

        public RowButton(bool IsForLandBattle)
        {
            if (!IsForLandBattle)
            {
                BTNPos = new Vector2(855, 635);
            }
            PressActive = false;
            UnTocuhedRectum = new Rectangle(0, 210, 35, 38);
            TouchedRectum = new Rectangle(0, 249, 35, 38);
            DrawRect = UnTocuhedRectum;
            // The same setup is repeated with 0.400 on press and back to 0.100 on release, along
            // with the sprite swap.
            this.SetUpAnimation(
                                  DrawRect,
                                  8,
                                  false,
                                  0.100f,
                                  0.100f,
                                  Game1.Rnd,
                                  false);
            this.SetDrawOriginToCentre();
            scale = SceneData.PixelScale;
            vLocation = BTNPos;

            rowbarholdreminder = new RowBarHoldReminder();
        }
    
        public bool UpdateRowButton(TouchInput touchinput, out bool Untouch, float DeltaTime, Vector2 Offset, bool CanFillBar, bool IsForLandBattle)
        {
            bool Touch = false;
            Untouch = false;
            // This is cleared every frame, so when input is skipped the reminder sees the button
            // as not held.
            ButtonIsHeld = false;
            if (CanFillBar)
            {


                // Input is handled only while the vertical offset is exactly zero; any other
                // offset leaves the press state unchanged.
                if (Offset.Y == 0)
                {
                    //for landbattle we want to squeeze the playable bar up to avoid card pros
                    if (IsForLandBattle)
                    {
                        // Land battle reads only the first tap entry and never sets Touch, so this
                        // path always returns false.
                        if (touchinput.MultiTouchTapArray[0].X >= 0)
                        {

                            if (FendeMex.FlagSettings.BlockNewLandBattleModifierBubbles)
                            {
                                Untouch = true;
                            }
                            else
                            {

                                // With the bubble flag off, taps in the lower-left area are
                                // ignored: x at most 512 and y above 600. Any other tap sets
                                // Untouch.
                                if (touchinput.MultiTouchTapArray[0].X <= 512 && touchinput.MultiTouchTapArray[0].Y > 600)
                                {
                                    //"Filtering out"
                                }
                                else
                                {
                                    Untouch = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any touch with X above 600 and Y above 300 counts as holding the button,
                        // so another finger elsewhere on the screen does not change the result.
                        for (int n = 0; n < touchinput.MultiTouchTouchLocations.Length; n++)
                        {
                            if (touchinput.MultiTouchTouchLocations[n].X > 0)
                            {
                                bool valid = false;
                                if (touchinput.MultiTouchTouchLocations[n].X > 600 &&
                                touchinput.MultiTouchTouchLocations[n].Y > 300)
                                {
                                    valid = true;
                                }
                                if (valid)
                                {
                                    ButtonIsHeld = true;
                                }
                            }
                        }
                        //if its being held, but wasnt pressed before then its a new PressActive
                        if (ButtonIsHeld)
                        {
                            // Touch is true only on the first frame of a hold, and later frames of
                            // the same hold return false.
                            if (!PressActive)
                            {
                                Touch = true;
                                PressActive = true;
                                DrawRect = TouchedRectum;

                                this.SetUpAnimation(
                                  DrawRect,
                                  8,
                                  false,
                                  0.400f,
                                  0.400f,
                                  Game1.Rnd,
                                  false);
                            }
                        }
                        //if its NOT being held, but WAS pressed before then its a new PressActive
                        else
                        {
                            if (PressActive)
                            {
                                // Untouch fires once when the hold ends, and clearing PressActive
                                // makes the next hold count as a new press.
                                PressActive = false;
                                Untouch = true;
                                DrawRect = UnTocuhedRectum;
                                this.SetUpAnimation(
                                  DrawRect,
                                  8,
                                  false,
                                  0.100f,
                                  0.100f,
                                  Game1.Rnd,
                                  false);
                            }

                        }
                    }

                }
            }

            // The reminder runs every frame, even when input was skipped, and is placed at the
            // button position plus the offset.
            rowbarholdreminder.UpdateRowBarHoldReminder(ButtonIsHeld, DeltaTime, Offset+vLocation, Offset.Y);

            base.UpdateAnimation(DeltaTime);
            return Touch;
        }

        public void DrawRowButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            rowbarholdreminder.DrawUpdateRowBarHoldReminder(pointspritebatch, Offset);
        }
    }
}
