/*
 * Draws a hacksilver and loot bar that slides vertically by a lerped offset added to its draw
 * height. On creation the offset lerps toward 0, and StartExit sends it toward 512. The bar is not
 * drawn while the offset is 512 or more.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using FendeMex.PremiumCurrency.Layout;

namespace FendeMex.PremiumCurrency
{
    class StatusBar
    {
        /// <summary>
        /// Any code can set this to make the next StatusBar that draws start its exit; that bar
        /// clears the flag.
        /// </summary>
        static internal bool ForceExit;

        public bool isExiting = false;
        LerpHandler_Float lerper;

        HacksilverAndLootBarDisplay lootdisplay;

        # region constructor
        public StatusBar(Player player )
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 512f, 0, 1f, true);

            lootdisplay = new HacksilverAndLootBarDisplay(player,true);
        }

        # endregion

        public void StartExit()
        {
            // A target of 512 means the exit is already set, so the lerp is not restarted.
            if (lerper.TargetValue == 512)
            {
                return;
            }
            lerper.SetLerp(false, 0f, 512f, 2f, true);

            isExiting = true;
        }

        public void UpdateStatusBar(float DeltaTime, Player player)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            lootdisplay.UpdateHacksilverAndLootDisplay(player);
        }
        
        public void DrawStatusBar(SpriteBatch pointspritebatch)
        {
            if (ForceExit == true)
            {
                StartExit();
                ForceExit = false;
            }
            // At an offset of 512 the bar has left the screen, so drawing stops.
            if (lerper.Value < 512)
            {
                lootdisplay.DrawHacksilverAndLootDisplay(pointspritebatch, new Vector2(10, 727 + lerper.Value));

            }
        }

    }
}
