/*
 * Shows the player's event stamina as a stamina frame plus one line of gold text. The constructor
 * builds the frame from the stamina cap and current value. Each update takes the next timer string
 * from player.evemtstamina. When stillonothertimer comes back true, it re-checks stamina against
 * the clock and rebuilds the frame. Drawing places the text and the frame relative to Offset plus
 * Location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic;

namespace FendeMex.Events
{
  class EventStaminaBar
    {
        /// <summary>
        /// Filled through ref by StaminaFrame.ConstructStaminaBar, once in the constructor and
        /// again on each update that reports stillonothertimer.
        /// </summary>
        StaminaFrame staminaframe;
        Vector2 Location;

        string TextToDraw;

        GameObject gobj;
        public EventStaminaBar(Player player, Vector2 _Location)
        {

            Location = _Location;
            // Both stamina getters are called with true, and the update path rebuilds the frame
            // with the same arguments.
            StaminaFrame.ConstructStaminaBar(ref staminaframe, player.evemtstamina.GetStamcap(true), player.evemtstamina.GetCurrentStamina(true));

            // Placeholder text; the first update overwrites it with the stamina string.
            TextToDraw = "  " ; 

            gobj = new GameObject();
            gobj.scale = AssetContainer.TextScaleFour;
            gobj.SetAllColours(ColourData.GoldTextColour);
   
            // The text sits 30 units left of Location and 13 units up, with the vertical part
            // scaled by the upward screen-ratio multiplier.
            gobj.vLocation = new Vector2(-30, -13 * Sengine.ScreenRatioUpwardsMultiplier.Y);


            gobj.SetAlpha(false, 0.5f, 0, 1f);
        }

        /// <summary>
        /// Returns true only on frames where the stamina object reported stillonothertimer. On
        /// those frames the clock check and frame rebuild have also run.
        /// </summary>
        public bool UpdateEventStaminaBar(Player player, float DeltaTime)
        {
       

            bool changehappen = false;

            bool stillonothertimer = false;
            // TextToDraw is replaced every frame, and the out flag decides whether the frame is
            // rebuilt below.
            TextToDraw = player.evemtstamina.GetNextStaminaString(out stillonothertimer);

            if(stillonothertimer)
            {
                changehappen = true;
                // The clock check runs before the rebuild, so the rebuilt frame reads the cap and
                // current values after the check.
                player.evemtstamina.CheckStminaAgainstClock();  
                StaminaFrame.ConstructStaminaBar(ref staminaframe, player.evemtstamina.GetStamcap(true), player.evemtstamina.GetCurrentStamina(true));

               
            }

       

            // Any stamina above zero blanks the timer text, so the string only shows when current
            // stamina is zero or less.
            if(player.evemtstamina.GetCurrentStamina(true)>0)
            {
                TextToDraw = " ";
            }

            // The frame and text colours animate every frame, whether or not a change happened.
            staminaframe.UpdateStaminaFrame(DeltaTime);
            gobj.UpdateColours(DeltaTime);
            return changehappen; 
        }

        public void DrawEventStaminaBar(SpriteBatch pointspritebatch, Vector2 Offset)
        {


            TextFunctions.DrawTextWithDropShadow(TextToDraw,
                                                  gobj.scale,
                                                Offset + Location + gobj.vLocation,
                                                gobj.GetColour(),
                                                gobj.fAlpha,
                                                AssetContainer.RevisedPixelFont,
                                                pointspritebatch,
                                                false,
                                                true);


            staminaframe.DrawStaminaFrame(pointspritebatch,
                                                 Offset + Location,
                                                 1);


        }
    }
}
