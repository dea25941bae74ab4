/*
 * Times the departure from the pier. After 0.3 seconds it tells the pier boat to sail, then
 * returns true on any frame where the raid should begin. That happens when the daily check-in
 * shortcut is forcing a submenu, when the boat's left end passes the reference screen width, when
 * a tap arrives, or when time runs out at 4 seconds (1 second when no primary hero is selected).
 * Menu dragging is blocked from construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using FendeMex.VikingCharacters.CharacterManager;
using SEngine;
using SEngine.Input;
using SEngine.Text;
using Microsoft.Xna.Framework.Content;
using FendeMex.TownMenu.ShortCuts;

namespace FendeMex.TownMenu.Pier
{
    class TransitionToRaid
    {
        /// <summary>
        /// Seconds since construction, starting from the default of 0.
        /// </summary>
        float Timer;

        public TransitionToRaid()
        {
            MenuPositionHandler.BlockMenuDrag = true;//no touching 
        }
        public bool UpdateTransitionToRaid(float DeltaTime, PierBoatManager pierboatmanager, Player player)
        {
            bool Goingtoraid = false;

            // SailAway fires on the update that takes Timer above 0.3. The end checks in the else
            // branch begin on the following update.
            if (Timer < .3f )
            {
                Timer += DeltaTime;
                if (Timer > .3f)
                {
                    pierboatmanager.SailAway();
                }
            }
            else
            {
                if (TownShortcut_OverrideManager.ForceOpenThisSubMenu == SHOPTYPE.DailyCheckIn)
                {
                    Goingtoraid = true;
                }

                Timer += DeltaTime;
                Vector2 boatscreenpos = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(pierboatmanager.boat.BoatPosition - new Vector2(pierboatmanager.boat.FullBoatLength, 0));

                if (boatscreenpos.X > Sengine.ReferenceScreenRes.X)
                {
                            Goingtoraid = true;
                }

                // Timer keeps counting from construction, so the 4 second and 1 second limits
                // include the initial 0.3 second wait.
                if (Timer > 4 || (Timer > 1 && player.herostatusinfo.PrimarySelectedHeroID==0))
                {
                    Goingtoraid = true;
                }

                // Any tap after the wait skips the rest of the departure.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    Goingtoraid = true;
                }
            }


            return Goingtoraid;
        }
    
        public void DrawTransitionToRaid()
        {
        }


    }
}
