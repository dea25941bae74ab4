/*
 * Wraps the gacha reward shown after a successful ad. It builds a TunnelOfTimeGacha for the
 * player, hands its gacha result to a reveal screen set to the Advertising location, and forwards
 * updates and draws to that screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Adverrtising.TunnelOfTimeButtonManager
{
    class TunnelOfTimeGachaManager
    {
        Gashapon.TunnelOfTimeCalculator.TunnelOfTimeGacha gacha;
        Gashapon.GachaRevealScreen.GachaRevealManager gachadisplay;

        public TunnelOfTimeGachaManager(Player player)
        {
            gacha = new Gashapon.TunnelOfTimeCalculator.TunnelOfTimeGacha(player);
            // The reveal screen receives gacha.gacha, so the reward is fixed at construction,
            // before any update runs.
            gachadisplay = new Gashapon.GachaRevealScreen.GachaRevealManager(gacha.gacha, player, true, 0, Gashapon.GachaRevealScreen.GachaLocation.Advertising);
        }

        public bool UpdateTunnelOfTimeGachaManager(float DeltaTime, Player player)
        {
            // The caller treats true as the reveal being finished and closes this view.
            return gachadisplay.UpdateGachaRevealManager(DeltaTime, player);
        }


        public void DrawTunnelOfTimeGachaManager(SpriteBatch pointspritebatch)
        {
            gachadisplay.DrawGachaRevealManager(pointspritebatch);
        
        
        }
    }
}
