/*
 * Typed-out text describing the PvP drop and its count against the current opponent, sliding in
 * vertically. Timer starts at 0.5 and counts up to 0.9, giving about 0.4 seconds before the slide
 * and typing begin. Callers watch ParagraphIsComplete on the public paragraph to know when the
 * text is done.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Text;
using FendeMex.Gashapon;
using FendeMex.LootUsage;
using FendeMex.PVPRaid.Oponent;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.VictoryGacha
{
    class VictoryResultsText
    {
        public ParagraphTeletext paragraph;
        LerpHandler_Float lerper;
        float Timer;
        public VictoryResultsText(GashaponCalculator.GachaGen gachagen)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1f * 256f, 0f, 3f, false);
            Timer = 0.5f;
            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(new Vector2(1024f / 2f, 50f), 0f, AssetContainer.PixelFont, 4f, LootTypes.GetPVPDropToPVPResultsString(gachagen.pvpdrop, gachagen.PVPDropCount, OponentManager.currentoponent.DisplayName), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2f, 1f, false, -1f);
        }
        public void UpdateVictoryResultsText(float DeltaTime)
        {
            if (Timer < 0.9f)
            {
                Timer += DeltaTime;
            }
            else
            {
                lerper.UpdateLerpHandler(DeltaTime);
                paragraph.UpdateParagraphTeleText(DeltaTime);
            }
        }
        public void DrawVictoryResultsText(SpriteBatch pointspritebatch)
        {
                // The lerp value is the vertical draw offset, so the text slides with it.
                paragraph.DrawParagraphTeletext(AssetContainer.PixelFont, pointspritebatch, new Vector2(0f, lerper.Value), true);

        }
    }
}
