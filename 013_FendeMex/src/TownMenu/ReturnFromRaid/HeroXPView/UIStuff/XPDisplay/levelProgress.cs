/*
 * Draws the hero's sub-level progress toward the next ascension as "(level + 1)/(target + 1)" in
 * grey at (512, 580), with two localized lines under it. A localized level-up line sits 200 units
 * above and fades in and out when a level-up is reported. UpdatelevelProgress must receive the
 * same level-up flag the XP bar reports, so that this count stays in step with the bar.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Localization = SEngine.Localization;


namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay
{
    class levelProgress:GameObject
    {
        int AsscensionLevel;
        int SubAssencion_XPLevel;
        int AscendTarget;
        string TOne, TTwo;
        GameObject LevelUpColour;
        public levelProgress(Player player,int HeroIndex)
        {
            SetAllColours(GenericUI.ColourData.GreyTextColour);
            scale = 4;
            vLocation = new Vector2(512, 580);
            AsscensionLevel = player.herostatusinfo.herostatuses[HeroIndex].GetAsscensionLevel();
            SubAssencion_XPLevel = player.herostatusinfo.herostatuses[HeroIndex].SubAssencion_XPLevel;
            // The ascension target is looked up once here and is not recomputed when the sub-level
            // rises.
            AscendTarget = FendeMex.HeroInfo.HeroXPData.GetNextAssensionValue(SubAssencion_XPLevel, AsscensionLevel);

            TOne=SEngine.Localization.Localization.GetText(1536);
            TTwo = SEngine.Localization.Localization.GetText(1537);
            LevelUpColour = new GameObject();
            LevelUpColour.vLocation = vLocation;
            LevelUpColour.vLocation.Y -= 200;
            LevelUpColour.scale = 5;
            // The level-up line starts invisible and is drawn only after a level-up starts its
            // alpha transition.
            LevelUpColour.SetAlpha(0);
        }

        public void UpdatelevelProgress(bool LevelledUpThisFrame,float DeltaTime)
        {
            if (LevelledUpThisFrame)
            {
                SubAssencion_XPLevel++;
                // Each reported level-up raises the shown level and restarts the level-up line's
                // alpha transition.
                LevelUpColour.SetAlpha(false, 2, 1, 0);
            }

            LevelUpColour.UpdateColours(DeltaTime);
        }

        public void DrawlevelProgress(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Skips the level-up text while it is fully transparent.
            if (LevelUpColour.fAlpha > 0)
            {
                TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1538), LevelUpColour.scale, LevelUpColour.vLocation + Offset, LevelUpColour.GetColour(), LevelUpColour.fAlpha, AssetContainer.PixelFont, pointspritebatch, true);
            }
            // Both numbers are shown one higher, so a stored sub-level of 0 with a target of 4
            // reads "1/5".
            TextFunctions.DrawJustifiedText((SubAssencion_XPLevel+1).ToString()+"/"+ (AscendTarget+1).ToString(), scale * Sengine.UltraWideSreenDownardsMultiplier, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, true);
            // The two localized lines are stacked 32 and then 27 units below the count, and the
            // offset is changed only locally.
            Offset.Y += 32;
            TextFunctions.DrawJustifiedText(TOne, 3.5f * Sengine.UltraWideSreenDownardsMultiplier, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, true);
            Offset.Y += 27;
            TextFunctions.DrawJustifiedText(TTwo, 3.5f * Sengine.UltraWideSreenDownardsMultiplier, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false);
        }

    }
}
