/*
 * Shows a banner saying a new hull or a new seat is unlocked. It is centred horizontally in the
 * click area, 150 screen-scaled units down, with an exclamation mark 105 units above it. Update
 * advances both by the frame's delta time. Draw renders the text first and the mark second, so the
 * mark lies on top where they meet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu.World;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.TutorialManager
{
    class BYardTutorialHintManager
    {
        private ScreenText tutorialscreentext;
        private ExclamaitionMark exclamaitionmark;


        public BYardTutorialHintManager(bool IsNewBoatNotSeat)
        {
            if (IsNewBoatNotSeat == true)
            {
                tutorialscreentext = new ScreenText("NEW HULL UNLOCKED!", new Vector2(SceneData.IphoneClickArea.Width / 2, 150 * Sengine.ScreenRatioUpwardsMultiplier.Y), AssetContainer.PixelFont, ColourData.GreyTextColour, ColourData.BlackTextColour, 5, 0, 2, true);
            }
            else
            {
                tutorialscreentext = new ScreenText("NEW SEAT UNLOCKED!", new Vector2(SceneData.IphoneClickArea.Width / 2, 150 * Sengine.ScreenRatioUpwardsMultiplier.Y), AssetContainer.PixelFont, ColourData.GreyTextColour, ColourData.BlackTextColour, 5, 0, 2, true);
            }

           
            // The mark is placed from the text's vLocation after the text is built, so it follows
            // whatever position the ScreenText settled on.
            exclamaitionmark = new ExclamaitionMark(tutorialscreentext.vLocation + new Vector2(0, -105));
        }

        public void UpdateBYardTutorialHintManager(float DeltaTime)
        {

            tutorialscreentext.UpdateScreenText(DeltaTime);
            
            exclamaitionmark.UpdateExclamaitionMark(DeltaTime);
        }

        public void DrawBYardTutorialHintManager(SpriteBatch pointspritebatch)
        {

            tutorialscreentext.DrawScreenText(pointspritebatch);

            exclamaitionmark.DrawExclamaitionMark(pointspritebatch);
        }

    }
}
