/*
 * Builds and draws the "event complete" results page: a gold heading, a tokens section and a score
 * summary. Both sections read the player when they are constructed, so their text stays fixed
 * afterwards. Update and draw forward to the two sections, and every element is shifted by the
 * caller's Offset so the page slides as one piece.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
namespace FendeMex.TownMenu.ReturnFromRaid.EventResults
{
    class EventResultsContents
    {
        GameObject Heading;
        TokensSection tokensection;
        ScoreSummary scoresummary;
        public EventResultsContents(Player player)
        {
            // Heading only supplies a location and a colour; its scale is set, but the draw call
            // passes TextScaleFive itself.
            Heading = new GameObject();
            Heading.scale = AssetContainer.TextScaleFive;
            Heading.vLocation = new Vector2(512, 100 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            Heading.SetAllColours(GenericUI.ColourData.GoldTextColour);
            tokensection = new TokensSection(player);
            scoresummary = new ScoreSummary(player);
        }
        public void UpdateEventResultsContents(float DeltaTime)
        {
            tokensection.UpdateTokensSection(DeltaTime);
            scoresummary.UpdateScoreSummary(DeltaTime);
        }
        public void DrawEventResultsContents(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText("EVENT COMPLETE", AssetContainer.TextScaleFive, Heading.vLocation + Offset, Heading.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);

            tokensection.DrawTokensSection(pointspritebatch, Offset);
            scoresummary.DrawScoreSummary(pointspritebatch, Offset);
        }
    }
}
