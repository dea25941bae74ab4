/*
 * Owns and positions the route-progress panel: the background, the distance bar, the counting
 * heading and the optional auto-fire notice. It waits until the caller's offset Y is within 1 of
 * zero. It then slides the panel down from 200 units above into place. Once the slide reaches 0,
 * the heading's counter starts updating, and the bar follows header.Percentage. All parts are
 * drawn relative to (512, 190) plus the current slide offset.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress
{
    class RouteProgressManager
    {
        RouteProgressBGFrame routeBG;
        Vector2 VerticalDropInOffset;
        LerpHandler_Float lerper;
        Vector2 Position;
        bool LerpHasStarted;
        public ProgressHeader header;
        BarHolder barholder;
        bool IsNewBest;
        public bool LerpOnIsComplete;
        HalfXP halfXP;
        bool SHowingHalf;
        public RouteProgressManager(Player player)
        {
            IsNewBest = false;
            // Uses the same strict greater-than test as BarHolder, so a run that only ties the
            // best is not a new best.
            if (player.livestats.CurrentDistainceForRun > player.stats.GetBestDistance_DisplayInt())
            {
                IsNewBest = true;
            }
            routeBG = new RouteProgressBGFrame();
            lerper = new LerpHandler_Float();
            // Sets up the slide from -200 to 0, which becomes the panel's vertical drop-in offset.
            lerper.SetLerp(true, -200, 0, 3);
            LerpHasStarted = false;
            VerticalDropInOffset = new Vector2(0, lerper.Value);
            Position = new Vector2(512, 190);

            barholder = new BarHolder(player, IsNewBest);

            header = new ProgressHeader(IsNewBest, player);

            LerpOnIsComplete = false;

            SHowingHalf = player.stats.IsUsingAutoFire;
            if (SHowingHalf == true)
            {
                halfXP = new HalfXP();
            }
        }

        public void UpdateRouteProgressManager(Vector2 Offset, float DeltaTime, XPStateManager xpstatemanager)
        {
            if (LerpHasStarted == false)
            {
                // The panel waits until the outer screen offset has settled close to zero before
                // its own slide starts.
                if (Math.Abs(Offset.Y) < 1)
                {
                    LerpHasStarted = true;
                }
            }
            else
            {
                lerper.UpdateLerpHandler(DeltaTime);

                // Needs the lerp to land exactly on 0. The flag is never cleared, so once set the
                // heading keeps updating every frame.
                if (lerper.Value == 0)
                {
                    LerpOnIsComplete = true;
                }
                VerticalDropInOffset = new Vector2(0, lerper.Value);
                if (LerpOnIsComplete == true)
                {
                    header.UpdateProgressHeader(DeltaTime, xpstatemanager);
                }
                // The bar is updated from the slide's start. Until the heading itself updates,
                // Percentage stays at 1, so the bar keeps its starting fullness.
                barholder.UpdateBarHolder(DeltaTime, header.Percentage);
            }
        }

        public void DrawRouteProgressManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (LerpHasStarted == true)
            {
                // Children are given the combined offset, so they all move together during the
                // slide.
                Offset += VerticalDropInOffset + Position;
                routeBG.DrawRouteProgressBGFrame(pointspritebatch, Offset);
                barholder.DrawBarHolder(pointspritebatch, Offset);
                header.DrawProgressHeader(pointspritebatch, Offset);

                if (SHowingHalf == true)
                {
                    halfXP.DrawHalfXP(Offset,pointspritebatch);
                }
            }
        }
    }
}
