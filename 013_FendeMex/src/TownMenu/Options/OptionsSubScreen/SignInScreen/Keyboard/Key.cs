/*
 * Builds and runs one key of an on-screen row of eleven. Each key takes its sprite from a
 * horizontal strip in a UI sheet, reports a tap inside its bounds, and flashes a companion
 * highlight sprite when tapped. KeyboardManager owns the keys, calls UpdateKey every frame, then
 * DrawKey, and reads the tap result.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen;
using Microsoft.Xna.Framework.Input.Touch;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.Keyboard
{
    class Key : GameObject
    {
        /// <summary>
        /// Highlight overlay that uses the key's frame one row down in the sheet. It starts fully
        /// transparent and is drawn only while its alpha is above zero.
        /// </summary>
        GameObject HighlightKey;
        public int ButtonIndex;


        public Key(int _ButtonIndex)
        {

            scale = 3;
            ButtonIndex = _ButtonIndex;

            DrawRect = new Rectangle(260, 283, 27, 27);

            // Key frames sit on a 28-pixel stride in the sheet, so index 3 reads from X = 260 + 84
            // = 344.
            DrawRect.X += 28 * ButtonIndex;

            // Screen spacing is the 28-pixel stride times scale 3, which is 84. Subtracting five
            // cells centres key 5 on X = 512: key 0 lands at 0 - 420 + 512 = 92 and key 10 at 840
            // - 420 + 512 = 932.
            float x = scale * 28;
            vLocation.X = x * ButtonIndex;

            vLocation.X -= x * 5;

            vLocation.X += 512;

            SetDrawOriginToCentre();

            HighlightKey = new GameObject();
            HighlightKey.scale = scale;
            // Rectangle is a struct, so this copies the frame, and the Y shift below leaves the
            // key's own rect untouched.
            HighlightKey.DrawRect = DrawRect;
            HighlightKey.DrawRect.Y += 28;
            HighlightKey.SetAlpha(0);


            HighlightKey.SetDrawOriginToCentre();

        }

        public bool UpdateKey(Vector2 Offset, Player player, float DeltaTime, bool CanPress, bool StringAtMaxLength)
        {
            bool retval = false;

            if (CanPress == true)
            {
                // A negative X in the first tap slot counts as no tap. The hit test uses the frame
                // size and scale at vLocation + Offset.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    retval = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);
                }
                if (retval == true)
                {
                    // When the entered string is already full, the flash is tinted (1, 0.5, 0.5)
                    // instead of white.
                    if (StringAtMaxLength == true)
                    {
                        HighlightKey.SetAllColours(1, 0.5f, 0.5f);
                    }
                    else
                    {
                        HighlightKey.SetAllColours(1, 1, 1);
                    }


                    HighlightKey.SetAlpha(false, 0.3f, 1, 0f);
                }
            }

            // Runs every frame, even when presses are disabled, so a flash that has started keeps
            // fading out.
            HighlightKey.UpdateColours(DeltaTime);


            return retval;
        }
        public void DrawKey(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);

            if (HighlightKey.fAlpha > 0)
            {
                // The highlight's own vLocation is never set, so the key's location is added here
                // explicitly.
                HighlightKey.Draw(pointspritebatch, AssetContainer.UISheetThree, vLocation + Offset);
            }
        }

    }
}
