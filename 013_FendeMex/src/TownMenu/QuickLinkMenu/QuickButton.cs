/*
 * Draws a stretchable text button from three sprite pieces: a left cap, a right cap and a
 * one-pixel middle strip stretched to the button width. Gold text is drawn over it. A tap is
 * hit-tested against the strip. The caller supplies one offset for both drawing and updating, and
 * taps count only while that offset's X is zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using FendeMex.GenericUI;
namespace FendeMex.TownMenu.QuickLinkMenu {
    class QuickButton {
        /// <summary>
        /// These pieces are shared by every button and created once by the first constructor call.
        /// Each draw then passes its own position.
        /// </summary>
        private static GameObject LeftEnd;
        private static GameObject RightEnd;
        private static GameObject StretchyBit;

        private Vector2 StretchyBitScale;

        private Vector2 EndLocation;

      public  Vector2 vLocation;

        private string TextName;
        private GameObject TextObject;

        public QuickButton(float Width, string TextToWrite) {
            if(LeftEnd == null) {
                LeftEnd = new GameObject();
                LeftEnd.DrawRect = new Rectangle(78, 715, 3, 18);
                LeftEnd.SetDrawOriginToCentre();
                LeftEnd.DrawOrigin.X = 1;
                LeftEnd.scale = 3f;

                RightEnd = new GameObject();
                RightEnd.DrawRect = new Rectangle(104, 715, 3, 18);
                RightEnd.SetDrawOriginToCentre();
                RightEnd.DrawOrigin.X = 2;
                RightEnd.scale = LeftEnd.scale;

                StretchyBit = new GameObject();
                StretchyBit.DrawRect = new Rectangle(83, 715, 1, 18);
                StretchyBit.SetDrawOriginToCentre();
            }

            TextName = TextToWrite;

            // Each cap sits half the width from the centre, less one cap scale. For Width 200 and
            // scale 3 that is 97, negated, so the left cap draws at vLocation minus 97 and the
            // right cap at vLocation plus 97.
            EndLocation = new Vector2(Width * 0.5f - LeftEnd.scale * 1, 0);
            EndLocation *= -1;

            // The strip is stretched horizontally to Width minus 1 (199 for a width of 200) and
            // vertically to the cap scale times the upward screen ratio.
            StretchyBitScale = new Vector2(Width-1, LeftEnd.scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);

            TextObject = new GameObject();
            TextObject.SetAllColours(FendeMex.GenericUI.ColourData.GoldTextColour);
            TextObject.scale = AssetContainer.TextBoxTextSize;
        }



        public bool UpdateQuickButton(Player player, Vector2 Offset) {

            bool Return = false;


            // An offset X of zero means the containing slide has finished, so a moving button
            // ignores taps. A tap slot holding a negative X is treated as empty.
            if(Offset.X == 0) {
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0) {

                    // The hit box is the strip width by the cap height times the cap scale (18 × 3
                    // = 54 units), tested at vLocation.
                    Return = SEngine.MathStuff.CheckPointCollision(true, vLocation, 1f, StretchyBitScale.X, LeftEnd.DrawRect.Height * LeftEnd.scale, player.player.touchinput.MultiTouchTapArray[0]);

                }
            }



            return Return;
        }



        public void DrawQuickButton(SpriteBatch pointspritebatch, Vector2 Position) {
            StretchyBit.Draw(pointspritebatch, AssetContainer.UISheet, Position+ vLocation, StretchyBitScale);
            LeftEnd.Draw(pointspritebatch, AssetContainer.UISheet, Position + EndLocation + vLocation);
            RightEnd.Draw(pointspritebatch, AssetContainer.UISheet, Position +vLocation- EndLocation);

            SEngine.TextFunctions.DrawJustifiedText(TextName, TextObject.scale, Position + vLocation, TextObject.GetColour(), TextObject.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);


        }

        




    }
}
