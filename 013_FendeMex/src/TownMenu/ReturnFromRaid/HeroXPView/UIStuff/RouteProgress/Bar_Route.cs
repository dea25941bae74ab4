/*
 * Wraps a generic UI bar that shows the run's distance as a share of the best distance. It is
 * green for a new best and tan otherwise. The starting fullness is ActualLength /
 * FullLengthForPerfect. Each update multiplies that fullness by the percentage passed in from
 * outside, so the bar shrinks in proportion as that percentage falls.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;


namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress
{
    class Bar_Route
    {
        GenericUI.UI_Bar uibar;
        float RawPercent;
        float StartingBasdPercent;
        public Bar_Route(float FullLengthForPerfect, float ActualLength, bool IsNewBest)
        {
           

            uibar = new GenericUI.UI_Bar(3, new Vector2(FullLengthForPerfect, 9), Game1.WHitePixelRect, new Vector2(0, 30), false);
            if (IsNewBest == true)
            {
                GenericUI.ColourData.SetGreenBar(uibar);
            }
            else
            {
                GenericUI.ColourData.SetTanBar(uibar);
            }

            // With the 150-unit length from BarHolder, a length of 75 gives a starting fullness of
            // 0.5.
            StartingBasdPercent=ActualLength / FullLengthForPerfect;
            uibar.SetFullness(StartingBasdPercent);

            // Starts at 1 so that an incoming percentage of 1 is treated as unchanged and leaves
            // the starting fullness as it is.
            RawPercent = 1;
        }

        public void UpdateBar_Route( float DeltaTime, float RewPercentage)
        {
            // Recomputes fullness only when the percentage has moved. For example, 0.4 against a
            // starting fullness of 0.5 gives a bar 0.2 full.
            if (RawPercent != RewPercentage)
            {
                RawPercent = RewPercentage;
                uibar.SetFullness(RawPercent*StartingBasdPercent);
            }
        }

        public void DrawBar_Route(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            uibar.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet);
        }
    }
}
