/*
 * Groups the idle counter and reward display and slides them vertically with a float lerp. The
 * lerp starts at -500, heads to -500 while a shortcut shop, the title, the raid return or the
 * route picker is showing, and heads to 0 otherwise. A new target is set only when the current one
 * is on the other side, so the slide is not restarted every frame. Drawing is skipped in the
 * options sub-menu, in the quick-link sub-menu, and when the value sits at -500.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.TownMenu.Options;
using FendeMex.TownMenu.QuickLinkMenu;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.TownMenu.World.IdleGame.UI;
 

namespace FendeMex.TownMenu.World.IdleGame.UI
{
    internal class IdleGameUIManager
    {
        IdleCounter idlecounter;
        IdleReward idlereward;

        LerpHandler_Float lerper;
        /// <summary>
        /// Shared X for the counter icon and the reward, so the two rows line up.
        /// </summary>
        internal static float XPos = 750f;
        public IdleGameUIManager(Player player)
        {
            idlecounter = new IdleCounter();
            idlereward = new IdleReward(player);


            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -500, -500, 3, false);

        }

        public void UpdateIdleGameUIManager(float DeltaTime, Player player)
        {

            if (  ShortCutmanager.IsInShop || menuStateManager.menustate == MenuState.Title
                || menuStateManager.menustate == MenuState.ReturnFromRaid  || menuStateManager.menustate == MenuState.RoutePicker   )
            {
                if (lerper.TargetValue > -500)
                {
                    lerper.SetLerp(false, -500, -500, 3, true);
                }
            }
            else
            {
                // Any target below -1, which here means -500, starts the slide back to 0.
                if (lerper.TargetValue <-1 )
                {
                    lerper.SetLerp(false, 0, 0, 3, true);
                }

            }

            lerper.UpdateLerpHandler(DeltaTime);


            idlecounter.UpdateCounter(player, DeltaTime);
            idlereward.UpdateIdleReward(  player, DeltaTime);
        }


        public void DrawIdleGameUIManager(SpriteBatch pointspritebatch)
        {
            if (menuStateManager.menustate == MenuState.Options && OptionsManager.IsInSubMenu)
            {
                return;
            }

            if (QuickLinkManager.QuickLinkSubMenuIsActive)
            {
                return;
            }
            // -500 is the fully hidden position; at any value above it the UI draws partly or
            // fully on screen.
            if (lerper.Value > -500)
            {
                Vector2 Offset = new Vector2(0, lerper.Value);

                idlecounter.DrawIdleCounter(pointspritebatch, Offset);
               

                idlereward.DrawIdleReward(pointspritebatch, Offset);

            }
              
        }
    }
}
