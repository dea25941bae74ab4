/*
 * Groups the hero XP bar, the XP text and the level-progress text, with the bar and the text
 * centred at X 800. On each update the bar advances first. Its level-up result is passed on in the
 * same frame to XPWrap_LevelUp on the text and to the level-progress counter, so all three move up
 * a level together. The return value is true when the bar's IsFull_AndIsAtCap flag flipped during
 * this call.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.XPDisplay
{
    class XPBarManager
    {
        XPBar_UIBar xpbar;
        CurrentXPText currentXPText;
        levelProgress levelprogress;
        public XPBarManager(Player player,int HeroIndex,int NumberLerperStartingValue)
        {
            float CenterPoint = 800;
            xpbar = new XPBar_UIBar(player, HeroIndex, CenterPoint);
            currentXPText = new CurrentXPText(player, NumberLerperStartingValue,CenterPoint);
            levelprogress = new levelProgress(player, HeroIndex);
        }

        public bool UpdateXPBarManager(float RAwPercentageProgress,int NumberLerperValue, float DeltaTime, Player player)
        {
            bool StateHasChanged = false;

           // The flag is saved before the bar updates so that a change caused by this frame can be
           // detected.
           bool wasatfull= xpbar.IsFull_AndIsAtCap;
           bool LevelledUp =xpbar.UpdateXPBar_UIBar(RAwPercentageProgress,DeltaTime, player);

           if (LevelledUp == true)
           {
               currentXPText.XPWrap_LevelUp();
           }

            // The text update runs after any level-up reset, so XP earned in the same frame is
            // added to the new level's total.
            currentXPText.UpdateCurrentXPText(NumberLerperValue, DeltaTime);

            if (wasatfull != xpbar.IsFull_AndIsAtCap)
            {
                StateHasChanged = true;
            }
             levelprogress.UpdatelevelProgress(LevelledUp, DeltaTime);

            return StateHasChanged;
        }



        public void DrawXPBarManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            xpbar.DrawXPBar_UIBar(pointspritebatch, Offset);
            currentXPText.DrawCurrentXPText(pointspritebatch, Offset);
            levelprogress.DrawlevelProgress(pointspritebatch, Offset);
        }
    }
}
