/*
 * Places a question-mark button at a fixed position above the scene floor and reports taps on it
 * through an out flag. RevisedBYframemanager also uses this button's location as the frame-top
 * anchor for the cost and boat panels, so moving it moves those panels too.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
    class QMButton
    {

        public QuestionMarkButton questionmarkbutton;
        public QMButton()
        {
            Vector2 CentreOffset = new Vector2(480f, Sengine.ReferenceScreenRes.Y - (SceneData.PixelScale * SceneData.FloorHeight));
            // The base point is 209 scaled units above the floor line at X 480. The button then
            // goes 283 scaled units higher and 380 to the right, ending at X 860.
            CentreOffset.Y -= 209f * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;

            questionmarkbutton = new QuestionMarkButton();
            questionmarkbutton.vLocation = CentreOffset;
            questionmarkbutton.vLocation.Y -= 283f * Sengine.ScreenRatioUpwardsMultiplier.Y* Sengine.UltraWideSreenDownardsMultiplier;
            questionmarkbutton.vLocation.X += 380f;
            questionmarkbutton.scale = 2.5f;

        }

        public void UpdateQMButton(float DeltaTime, Player player, Vector2 Offset, out bool TouchedQuestion)
        {
            // The out value is exactly the button's update result, read with the caller's offset.
            TouchedQuestion = questionmarkbutton.UpdateQuestionMarkButton(player, Offset);
        }

        public void DrawQMButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            questionmarkbutton.DrawQuestionMarkButton(pointspritebatch, Offset);
        }







    }
}
