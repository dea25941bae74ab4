/*
 * Chooses a localized heading for one siege tower page in the constructor. It then draws the
 * heading as gold justified text, 60 units (scaled by the screen ratio) above the offset passed to
 * the draw method.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusFrame
{
    class StatusPageFrameHeading : GameObject
    {
        private string HeadingString;

        public StatusPageFrameHeading(SiegeTowerPage towerpage)
        {
            // A page without a case leaves HeadingString null.
            switch (towerpage)
            {
                case SiegeTowerPage.Heroes: HeadingString = Localization.Localization.GetText(809); break;
                case SiegeTowerPage.Troops: HeadingString = Localization.Localization.GetText(810); break;
                case SiegeTowerPage.Strategists: HeadingString = Localization.Localization.GetText(811); break;
                case SiegeTowerPage.Training: HeadingString = Localization.Localization.GetText(812); break;
            }

            vLocation = new Vector2(0 , -60 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            scale = AssetContainer.TextScaleFour;
            this.SetAllColours(FendeMex.GenericUI.ColourData.GoldTextColour);
        }

        /// <summary>
        /// Does nothing; the heading never changes after it is built.
        /// </summary>
        public void UpdateStatusPageFrameHeading(float DeltaTime)
        {
        }

        public void DrawStatusPageFrameHeading(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Uses the object's own scale, colour and alpha, set up in the constructor.
            TextFunctions.DrawJustifiedText(HeadingString, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }
    }
}
