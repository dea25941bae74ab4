/*
 * Builds one message from two localized pieces with the literal "GOOGLE PLAY " between them and
 * shows it through a MessageOnlySubScreen. Update returns that screen's result, true when it asks
 * to leave. LateralOffset reaches the update but is not used by the draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode
{
    /// <summary>
    /// Message shown when the player has no Selvanex ID, telling them to sign in to Google Play
    /// first.
    /// </summary>
    class NoSelvanexID
    {
        MessageOnlySubScreen messagescreen;

        public NoSelvanexID()
        {
            string MessageToUse = Localization.GetText(1665);

            // The literal is not localized, so it reads the same in every language; its trailing
            // space separates it from the next piece.
            MessageToUse += "GOOGLE PLAY ";
            MessageToUse += Localization.GetText(1666);

            messagescreen = new MessageOnlySubScreen(MessageToUse);
        }

        public bool UpdateNoSelvanexID(float DeltaTime, Vector2 LateralOffset, Player player)
        {
            bool Returner = false;

            Returner = messagescreen.UpdateMessageOnlySubScreen(DeltaTime, LateralOffset, player);



            return Returner;
        }
        public void DrawNoSelvanexID(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {
            messagescreen.DrawMessageOnlySubScreen(pointspritebatch);
        }

    }
}
