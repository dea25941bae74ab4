/*
 * Picks a localized heading for a sign-in sub-screen from its state and draws it in gold with a
 * drop shadow near the top-left, shifted by the caller's lateral offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen
{
    class SubScreenTitle : GameObject
    {
        string Text;
        public SubScreenTitle(SignInSCreenState signinscreenstate)
        {
            scale = AssetContainer.TextScaleFour;
            SetAllColours(ColourData.GoldTextColour);
            // Fixed position (20, 40). The offset added at draw time carries the title along with
            // the sub-screen slide.
            vLocation = new Vector2(20, 40);

            // States without a case, such as None and Leaderboards, keep this single space rather
            // than null.
            Text = " ";
            switch (signinscreenstate)
            {
                case SignInSCreenState.FaceBook:
                    Text = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.FaceBook);
                    break;
                case SignInSCreenState.FriendCode:
                    Text = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.FriendID);
                    break;
                case SignInSCreenState.GPGS_GAmeCentre:
                    Text = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.GoogleLogin);
                    break;
                case SignInSCreenState.ManageFriends:
                    Text = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.ManageFriend);
                    break;
                case SignInSCreenState.EditName:
                    Text = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.ChangeName);
                    break;
                case SignInSCreenState.ManageData:
                    Text = SEngine.Localization.Localization.GetText(Localization.EnglishMessages.ManageData);
                    break;

            }
        }

        public void UpdateSubScreenTitle()
        {

        }

        /// <summary>
        /// ViewFriendsManager passes the LateralOffset + 1024 it receives from SignInScreenManager,
        /// so the title moves in with the sub-screen.
        /// </summary>
        public void DrawSubScreenTitle(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {
            TextFunctions.DrawTextWithDropShadow(Text, scale, vLocation + LateralOffset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }

    }
}
