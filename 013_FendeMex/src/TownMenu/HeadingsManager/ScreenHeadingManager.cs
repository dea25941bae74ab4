/*
 * Slides the screen heading off to the left and back on when the menu moves to a different state,
 * and swaps the heading text while it is hidden. One float lerper runs between -1 (off) and 0
 * (on), and its value times 500 becomes the heading's x offset. Two static flags let other code
 * hide the heading and keep it hidden, or let it return on the next completed slide-off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.GenericUI;


namespace FendeMex.TownMenu.HeadingsManager
{
    class ScreenHeadingManager
    {

        bool IsLerpingOff;
        bool WillLerpBackOn;
        LerpHandler_Float lerper;
        Heading heading;

        internal static bool ForceOffScreen = false;
        internal static bool ForceOnScreen = false;
        
        public ScreenHeadingManager()
        {
            lerper = new LerpHandler_Float();
            // Starts and ends at -500, which draws at an x offset of -250000, so nothing shows
            // until LerpOn runs.
            lerper.SetLerp(true, -500,-500, 3, false);
            // Syncs the last state so that construction does not count as a state change.
            menuStateManager.lastmenustate = menuStateManager.menustate;
            heading = new Heading();
            WillLerpBackOn = true;
        }

        public void SetVallHalla()
        {
            heading.SetNewHeading(MenuState.Valhalla);
            LerpOn();
        }

        public void UpdateScreenHeadingManager(float DeltaTime)
        {

            // Both flags are read once and then cleared. ForceOffScreen also blocks the automatic
            // return.
            if(ScreenHeadingManager.ForceOffScreen == true)
            {
                LerpOff();
                this.WillLerpBackOn = false;
                ScreenHeadingManager.ForceOffScreen = false;
            }
            // This only allows the heading to come back. IsLerpingOff is still set, so the heading
            // slides back once the off lerp reaches its target.
            if(ScreenHeadingManager.ForceOnScreen == true)
            {
                ScreenHeadingManager.ForceOnScreen = false;
                this.WillLerpBackOn = true;
            }

            lerper.UpdateLerpHandler(DeltaTime);

            // lastmenustate is updated in both branches so each change is handled only once.
            // States that the menu state manager treats as the same leave the heading in place.
            if (menuStateManager.lastmenustate != menuStateManager.menustate)
            {
                if (menuStateManager.AreTheseTheSameState(menuStateManager.lastmenustate, menuStateManager.menustate) == false)
                {
                    LerpOff();
                    menuStateManager.lastmenustate = menuStateManager.menustate;
                }
                else
                {
                    menuStateManager.lastmenustate = menuStateManager.menustate;
                }
                
            }

                if (IsLerpingOff == true)
                {
                    // This check holds on every frame after a finished slide-off, so the text is
                    // refreshed from the current state just before the heading slides back.
                    if (lerper.Value == lerper.TargetValue)
                    {
                        if(this.WillLerpBackOn == true)
                        {
                            heading.SetNewHeading(menuStateManager.menustate);
                            LerpOn();
                        }                        
                    }
                }
        }

        void LerpOn()
        {
            lerper.SetLerp(true, -1, 0, 3, true);
            this.IsLerpingOff = false;
        }

        void LerpOff()
        {
            lerper.SetLerp(false, 0, -1, 3, true);
            this.IsLerpingOff = true;
        }




        public void DrawScreenHeadingManager(SpriteBatch pointspritebatch)
        {
            heading.DrawHeading(pointspritebatch, new Vector2(lerper.Value * 500, 0));
        }

        


    }
}
