/*
 * Shows the player's main display name under a localized heading. Both are drawn in gold at a
 * fixed spot, shifted by the caller's offset. SwitchDisplayName rereads the name and hands
 * SetColours white and gold values. UpdateCurrentDisplayName calls UpdateColours each frame, and
 * DrawCurrentDisplayName draws the heading and then the name 35 pixels lower.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.DisplayName
{
    class CurrentDisplayName : GameObject
    {
        string Name;
        string Heading;

        public CurrentDisplayName(Player player)
        {
            SetAllColours(ColourData.GoldTextColour);
            vLocation = new Vector2(770, 100);
            
            // The name is read only once here and stays the same until SwitchDisplayName reads it
            // again.
            Name = player.socialData.GetMainDisplayName();
        }

        public void UpdateCurrentDisplayName(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void SwitchDisplayName(Player player)
        {
            //show this in yellow
            Name = player.socialData.GetMainDisplayName();

            SetColours(false, 0.4f, 1, 1, 1, ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
        }



        public void DrawCurrentDisplayName(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The heading and the name share GetColour() and fAlpha, so a colour change set by
            // SwitchDisplayName shows on both lines alike.
            TextFunctions.DrawJustifiedText(Localization.GetText(1686) , AssetContainer.TextScaleTwo, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);

            TextFunctions.DrawJustifiedText(Name , AssetContainer.TextScaleFour, vLocation + Offset + new Vector2(0, 35), GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }

    }
}
