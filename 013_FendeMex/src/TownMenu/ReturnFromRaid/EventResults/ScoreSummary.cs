/*
 * Draws three centred lines for the event results: the points from the last event run, a localized
 * description, and the total score stored for the last started event. The strings are built once
 * from the player in the constructor, so later score changes do not show. The total line takes its
 * colour from ClrOb, a green colour source whose alpha cycles each update, so that line pulses
 * while the other two stay gold.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.GenericUI;
using SEngine.Localization;
using FendeMex.Events.RewardsScreen.Panel;
namespace FendeMex.TownMenu.ReturnFromRaid.EventResults
{
    class ScoreSummary
    {
        GameObject gameobject;
        string NewPoints;

        string Description;
        string TotalScore;
        GameObject ClrOb;
        
        public ScoreSummary(Player player)
        {
            gameobject = new GameObject();
            gameobject.vLocation = new Vector2(512, 160 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            gameobject.SetAllColours(GenericUI.ColourData.GoldTextColour);
            NewPoints = Localization.GetText(1547) + (player.livestats.ScoreLastEventRun).ToString();
            Description = Localization.GetText(1548);
            TotalScore = Localization.GetText(1549) + (player.worldbossstatus.getScore(player.livestats.EventID_LastSTarted)).ToString();


            ClrOb = new GameObject();
            ClrOb.SetAllColours(GenericUI.ColourData.MainGreen);
        }
        public void UpdateScoreSummary(float DeltaTime)
        {
            // These two calls must run each frame for the total-score line to pulse; ClrOb is
            // never drawn itself.
            ClrOb.AlphaCycle(0.5f, 1f, 0.5f);
            ClrOb.UpdateColours(DeltaTime);
        }

        public void DrawScoreSummary(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(NewPoints, AssetContainer.TextScaleFour, gameobject.vLocation + Offset, gameobject.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch);
            // Lines are stacked 40 reference pixels apart, scaled by the upward screen ratio. With
            // a ratio of 1 they sit at y 160, 200 and 240, plus Offset.
            Vector2 Add = new Vector2(0,40*Sengine.ScreenRatioUpwardsMultiplier.Y);
            TextFunctions.DrawJustifiedText(Description, AssetContainer.TextBoxTextSize, gameobject.vLocation +Offset+Add, gameobject.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch);

            Add.Y += Sengine.ScreenRatioUpwardsMultiplier.Y * 40;

            TextFunctions.DrawJustifiedText(TotalScore, AssetContainer.TextScaleFour, gameobject.vLocation + Offset + Add, ClrOb.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch);

        }
    }
}
