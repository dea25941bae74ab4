using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.ViewFriends
{
    class NoFriends
    {
        MessageOnlySubScreen messagescreen;
        public NoFriends(Player player)
        {
            string temp = "YOU HAVE NO FRIENDS!~";
            temp += "WELL THAT ISN'T TRUE, I AM SURE YOU HAVE MANY!~";
            temp += "YOU JUST AREN'T CONNECTED TO ANYONE IN THIS GAME.~~";
            temp += "YOU CAN CONNECT WITH PLAYERS WITH FACEBOOK, ";
#if __IOS__
                temp += "GAME CENTRE ";
#elif __ANDROID__
            temp += "GOOGLE PLAY ";
#endif
            temp += "OR BY USING FRIEND CODES.";

            messagescreen = new MessageOnlySubScreen(temp);
        }
        public bool UpdateNoFriends(float DeltaTime, Vector2 LateralOffset, Player player)
        {
            return messagescreen.UpdateMessageOnlySubScreen(DeltaTime, LateralOffset, player);
        }
        public void DrawNoFriends(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {
            messagescreen.DrawMessageOnlySubScreen(pointspritebatch);
        }
    }
}
