/*
 * Wraps a results-banner display handler that shows the hero-reveal sentence, forwarding update
 * and draw calls to it.
 */
using SEngine;
using FendeMex.HeroInfo;

namespace FendeMex.BeachBattle.HeroFinding
{
    class RevealMessageManager
    {
        PVPBattleDisplay.AttackHUD.ResultsBanner.DrawDisplayHandler drawdisplaytext;

        public RevealMessageManager(HEROTYPE herotype, Player player)
        {
            drawdisplaytext = new PVPBattleDisplay.AttackHUD.ResultsBanner.DrawDisplayHandler(HeroFindingTextData.GetStringForHeroReveal(herotype,player));
        }


        public bool UpdateRevealMessageManager(float DeltaTime, Player player, out bool ExitWasInitiated)
        {
            bool exitiscompleted;
            // The handler returns whether the exit has begun and reports completion through its
            // out parameter. They are swapped here so the return value means completion.
            ExitWasInitiated = drawdisplaytext.UpdateDrawDisplayHandler(DeltaTime,player, out exitiscompleted);
            return exitiscompleted;
        }


        public void DrawRevealMessageManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch,float ExtraVerticalOffset =0f)
        {

            drawdisplaytext.DrawDrawDisplayHandler(pointspritebatch, ExtraVerticalOffset);
        }
    }
}
