/*
 * Draws the token part of the event results: a heading, a WaveToken icon, the tokens earned in the
 * last run, and the total held for the last started event. Both counts are read from the player
 * once, in the constructor. Everything is stacked downward from y 300 at x 512 and shifted by the
 * caller's Offset.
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
    class TokensSection
    {
        WaveToken wavetoken;
        string OldToekens;
        string NewTokens;
        GameObject TKNTexts;
        public TokensSection(Player player)
        {
            wavetoken = new WaveToken();
            int p = player.livestats.GetTKN();
            int i = player.worldbossstatus.GetTokens(player.livestats.EventID_LastSTarted);
            NewTokens = "NEW TOKENS EARNED: " + ((p).ToString());
            OldToekens = "TOTAL TOKENS NOW HELD: " +((i).ToString());


            TKNTexts = new GameObject();
            TKNTexts.vLocation = new Vector2(512,300* Sengine.ScreenRatioUpwardsMultiplier.Y);
            TKNTexts.SetAllColours(GenericUI.ColourData.GoldTextColour);
        }
        /// <summary>
        /// Left empty because nothing in this section animates, though the contents class still
        /// calls it every frame.
        /// </summary>
        public void UpdateTokensSection(float DeltaTime)
        {
          
        }
        public void DrawTokensSection(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText("NEW TOKENS EARNED", AssetContainer.TextScaleFive, TKNTexts.vLocation + Offset, TKNTexts.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch);
            // With a screen ratio of 1, the heading sits at y 300, the icon at 345, the earned
            // line at 395 and the held line at 435.
            Vector2 NEW = new Vector2(0, 45 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            wavetoken.DrawWaveToken(pointspritebatch, TKNTexts.vLocation + Offset + NEW);
            NEW.Y += (50 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            TextFunctions.DrawJustifiedText(NewTokens, AssetContainer.TextScaleFour, TKNTexts.vLocation +Offset+ NEW, TKNTexts.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch);
            NEW.Y += (40 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            TextFunctions.DrawJustifiedText(OldToekens, AssetContainer.TextScaleFour, TKNTexts.vLocation + Offset + NEW, TKNTexts.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch);
        }
    }
}
