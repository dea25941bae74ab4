/*
 * Pairs the loss text box with the ally banner. The box's update decides when exiting begins, and
 * that same flag goes to the banner so both leave together. The exit results are passed to the
 * caller unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.VictoryGacha;
using FendeMex.LootUsage;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.Lose
{
    class LoseDisplayManager
    {
        DrawDisplayHandler drawdisplaytexthandler;
        AllyBanner allybanner;
        public LoseDisplayManager()
        {
            drawdisplaytexthandler = new DrawDisplayHandler(LoseTextGetter.GetLoseText());
            allybanner = new AllyBanner();
        }
        public bool UpdateLoseDisplayManager(float DeltaTime,Player player, out bool FullyExitNow)
        {
            bool BeginCompleteExitTransition = drawdisplaytexthandler.UpdateDrawDisplayHandler(DeltaTime,player, out FullyExitNow);
            allybanner.UpdateAllyBanner(DeltaTime, BeginCompleteExitTransition);
            return BeginCompleteExitTransition;
        }
        public void DrawLoseDisplayManager(SpriteBatch pointspritebatch,Vector2 ExtraOffset)
        {
            // The text box takes only the vertical part of the extra offset.
            drawdisplaytexthandler.DrawDrawDisplayHandler(pointspritebatch,ExtraOffset.Y);
            allybanner.DrawAllyBanner(pointspritebatch,ExtraOffset);
        }
    }
}
