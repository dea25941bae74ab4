/*
 * Shows the player's own friend code in gold on a translucent black box near the top of the
 * screen. The text and the box size are computed once in the constructor. If the code lookup
 * fails, a localized fallback replaces the whole line. Drawing places the text relative to the
 * box's location plus the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.Keyboard;
using SEngine.Localization;

using Spring.Comms;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode
{
    class YourCode
    {
        string YourCodeAsAString;

        Vector2 YourCodeBGSCale;
        GameObject YourCodeBG;

        GameObject YourCoideTextObj;

        


        public YourCode(Player player)
        {
            bool MadeIt = false;
            YourCodeAsAString = Localization.GetText(1663) + player.socialData.GetThisUID(SocialType.SelvanexFriendCode, out MadeIt);

            // On failure the localized prefix is dropped as well, not just the code.
            if (!MadeIt)
            {
                YourCodeAsAString = Localization.GetText(1664);
            }

            // The box size comes from the measured text, scaled like the drawn text, plus 40 in
            // width and 10 in height. Example: text measuring 200 by 20 at a scale of 2 gives 440
            // by 50.
            Vector2 WidthOfText = SpringFontUtil.MeasureString(YourCodeAsAString, AssetContainer.RevisedPixelFont);
            WidthOfText *= AssetContainer.TextScaleFour;

            YourCodeBG = new GameObject();
            YourCodeBG.DrawRect = Game1.WHitePixelRect;
            YourCodeBG.SetAllColours(0, 0, 0);
            YourCodeBG.SetDrawOriginToCentre();
            YourCodeBG.SetAlpha(0.8f);
            // Used as the draw scale for the pixel rectangle. Its origin is at the centre, so
            // vLocation (512, 140) is the box's centre.
            YourCodeBGSCale = new Vector2(WidthOfText.X + 40, WidthOfText.Y + 10);
            YourCodeBG.vLocation = new Vector2(512, 140);
            
            YourCoideTextObj = new GameObject();
            YourCoideTextObj.SetAllColours(ColourData.GoldTextColour);
            // The text object's location is an offset from the box; this moves it down by 3 times
            // the screen ratio multiplier's Y.
            YourCoideTextObj.vLocation.Y += 3 * Sengine.ScreenRatioUpwardsMultiplier.Y;

            YourCoideTextObj.scale = AssetContainer.TextScaleFour;
            
        }

        public void UpdateYourCode()
        {

        }



        public void DrawYourCode(SpriteBatch pointspritebatch, Vector2 LateralOffset)
        {
            YourCodeBG.Draw(pointspritebatch, AssetContainer.SpriteSheet, LateralOffset, YourCodeBGSCale);
            // The text position is YourCoideTextObj.vLocation plus YourCodeBG.vLocation, so moving
            // the box moves the text with it.
            TextFunctions.DrawJustifiedText(YourCodeAsAString, YourCoideTextObj.scale, YourCoideTextObj.vLocation + YourCodeBG.vLocation + LateralOffset, YourCoideTextObj.GetColour(), YourCoideTextObj.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }


    }
}
