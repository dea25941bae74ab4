/*
 * Creates eleven keys indexed 0 to 10 and forwards per-frame update and draw calls to them. It
 * turns taps into a single key index for the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.Keyboard
{
    class KeyboardManager
    {
        Key[] keys;
        public KeyboardManager()
        {

            keys = new Key[11];
            for (int i = 0; i < 11; i++)
            {
                keys[i] = new Key(i);
            }
        }

        /// <summary>
        /// Returns the index of the tapped key, or -1 when no key was hit. If several keys report a
        /// tap in one frame, the highest index wins because later matches overwrite retval. Every
        /// key is updated even after a hit, so all highlights keep fading.
        /// </summary>
        public int UpdateKeyboardManager(Player player, Vector2 Offset, float DeltaTime, bool CanPressButtons, bool StringAtMaxLength)
        {
            int retval = -1;

            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i].UpdateKey(Offset, player, DeltaTime, CanPressButtons, StringAtMaxLength) == true)
                {
                    retval = i;
                }
            }

            return retval;
        }
        public void DrawKeyboardManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                keys[i].DrawKey(pointspritebatch, Offset);
            }
        }
    }
}
