/*
 * Shows the dark bar and loot text after a win, and raises StartDetonatingLootNow on exactly one
 * frame. In land battles that happens at once; otherwise it happens once the text has finished
 * typing. In land battles nothing is drawn, though the text and bar still update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.Gashapon;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.PVPRaid;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.VictoryGacha
{
    class VictoryResultsForSmash
    {
        DarkeBar darkbar;
        int Phase;
        VictoryResultsText victoryresultstext;
        bool StartedDetonatingLoot;
        public VictoryResultsForSmash(GashaponCalculator.GachaGen gachagen)
        {
            StartedDetonatingLoot = false;
            darkbar = new DarkeBar();
            darkbar.vLocation.Y = 0f;
            victoryresultstext = new VictoryResultsText(gachagen);
        }
        public void UpdateVictoryResultsForSmash(float DeltaTime,out bool StartDetonatingLootNow, bool IsForLandBattle)
        {
            StartDetonatingLootNow = false;
            if (IsForLandBattle && StartedDetonatingLoot==false)
            {
                StartedDetonatingLoot = true;
                StartDetonatingLootNow = true;
            }
            // The check runs before the text updates, so completion is seen on the frame after it
            // happens.
            if (StartedDetonatingLoot == false &&victoryresultstext.paragraph.ParagraphIsComplete == true)
            {
                StartedDetonatingLoot = true;
                StartDetonatingLootNow = true;
            }
            
            victoryresultstext.UpdateVictoryResultsText(DeltaTime);
            // Phase is held here and passed by reference, so the bar can advance it from frame to
            // frame.
            darkbar.UpdateDarkeBar(DeltaTime,ref Phase);
        }
        public void DrawVictoryResultsForSmash(SpriteBatch pointspritebatch, bool IsForLandBattle,Vector2 ExtraOffset)
        {
            if (IsForLandBattle == false)
            {
                darkbar.DrawDarkeBar(pointspritebatch, ExtraOffset, false);
                victoryresultstext.DrawVictoryResultsText(pointspritebatch);
            }
        }
    }
}
