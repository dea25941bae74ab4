/*
 * Builds the route-progress bar for the end-of-run screen. It compares the run's distance with the
 * stored best distance. It then scales the run to a 150-unit bar measured against whichever of the
 * two is larger, and passes that length to a Bar_Route. Update and draw calls are forwarded
 * straight to that Bar_Route.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;


namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress
{
    class BarHolder
    {
        float Best, FullBarLength,Current;
        bool IsNewBest;
        Bar_Route barrout;
        public BarHolder(Player player, bool _IsNewBest)
        {
            FullBarLength = 150;
            Best = player.stats.GetBestDistance_DisplayInt();
            Current = player.livestats.CurrentDistainceForRun;
            // A run that beats the stored best replaces it as the reference, so a new best always
            // yields a full 150-unit bar and a green colour.
            if (Current > Best)
            {
                IsNewBest = true;
                Best = Current;
            }
                // Converts the distance into a bar length. For example, a best of 200 and a run of
                // 100 give (100 / 200) * 150 = 75.
                Current = (Current / Best) * FullBarLength;

            barrout = new Bar_Route(FullBarLength, Current, IsNewBest);
        }


        public void UpdateBarHolder(float DeltaTime, float RewPercentage)
        {
            barrout.UpdateBar_Route(DeltaTime, RewPercentage);
        }

        public void DrawBarHolder(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            barrout.DrawBar_Route(Offset, pointspritebatch);
        }
    }
}
