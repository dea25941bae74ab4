using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.SubScreenIcons
{
    class SubScreenIconText : GameObject
    {
        string SignInStatus;

        public SubScreenIconText(bool IsSignedIn, SignInSCreenState signintype)
        {
            if (IsSignedIn == true)
            {
                SetAllColours(ColourData.GoldTextColour);
            }
            else
            {
                SetAllColours(ColourData.MainRed);
            }

            switch (signintype)
            {
                case SignInSCreenState.FaceBook:
                    if (IsSignedIn == true)
                    {
                        SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Connected);
                    }
                    else
                    {
                        SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Connect);
                    }
                    break;
                case SignInSCreenState.GPGS_GAmeCentre:
#if !__IOS__
                    if (IsSignedIn == true)
                    {
                        SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Connected);
                    }
                    else
                    {
                        SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Connect);
                    }
#elif __IOS__
                        if (IsSignedIn == true)
                    {
                        SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Connected);
                    }
                    else
                    {
                        SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Connect);
                    }
#endif

                    break;
                case SignInSCreenState.FriendCode:
                    SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Share);
                    break;
                case SignInSCreenState.ManageFriends:
                    SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Friends);
                    break;
                case SignInSCreenState.EditName:
                    SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.ChangeName);
                    break;
                case SignInSCreenState.Leaderboards:
                    SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.Leaderboards);
                    break;
                case SignInSCreenState.ManageData:
                    SignInStatus = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.ManageData);
                    break;

            }
            SignInStatus = SignInStatus.ToUpper();
            vLocation.Y = -60 * Sengine.ScreenRatioUpwardsMultiplier.Y;

            scale = AssetContainer.TextScaleTwo;
        }

        public void UpdateSubScreenIconText()
        {

        }

        public void DrawSubScreenIconText(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(SignInStatus, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }


    }
}
