/*
 * Friend-code entry panel: a gold prompt line above an on-screen keyboard (KeyLayoutHolder).
 * Update forwards to the keyboard and returns its result, which the friend-code view uses as its
 * "entry updated" signal. The keyboard field is public so callers can read CurrentString and
 * StringIsAtMaximum directly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.Keyboard;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode
{
    class CodeEntry
    {
        public KeyLayoutHolder keylayoutholder;

        GameObject TextInfo;
        string Text;

        public CodeEntry()
        {
            keylayoutholder = new KeyLayoutHolder(12);

            TextInfo = new GameObject();
            TextInfo.vLocation = new Vector2(512, 300);
            TextInfo.scale = AssetContainer.TextScaleFour;
            TextInfo.SetAllColours(ColourData.GoldTextColour);

            Text = Localization.GetText(1668);
        }

        public bool UpdateCodeEntry(Player player, Vector2 LateralOffset, float DeltaTime)
        {
            bool Returner = false;

            Returner = keylayoutholder.UpdateKeyLayoutHolder(player, LateralOffset, DeltaTime);




            return Returner;
        }

        public void DrawCodeEntry(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {
            // The prompt and the keyboard both take LateralOffset, so the whole panel slides
            // together.
            TextFunctions.DrawJustifiedText(Text, TextInfo.scale, TextInfo.vLocation + LateralOffset, TextInfo.GetColour(), TextInfo.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            keylayoutholder.DrawKeyLayoutHolder(pointspritebatch, LateralOffset);
        }

    }
}
