/*
 * Slides a mission-details frame and its buttons horizontally onto the screen, and off again when
 * a button asks to leave. One float lerp drives the X offset used both for drawing and for button
 * positions. UpdateMissionDetailsManager returns true once the exit slide carries the offset past
 * 1000; the caller should then stop updating and drawing it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MissionDeatils
{
    class MissionDetailsManager
    {
        UITiledFramebox framebox;
        SEngine.LerpHandler_Float lerper;
        Microsoft.Xna.Framework.Vector2 Offset;
        bool Exiting;
        MissionDetailsButtonManager missiondetailbuttonmanager;
        internal MissionDetailsManager()
        {
            int prh = 4;
            framebox = new UITiledFramebox(6, prh, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            framebox.vLocation = new Microsoft.Xna.Framework.Vector2(512, 100);
            // The button manager receives the frame height in tiles times 32 times the pixel
            // scale, which is 4 * 32 * PixelScale here.
            missiondetailbuttonmanager = new MissionDetailsButtonManager(prh * 32 * SceneData.PixelScale);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024, 0, 3);
            Exiting = false;
        }
        internal bool UpdateMissionDetailsManager(float DeltaTime, Player player)
        {
            bool Exit = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Microsoft.Xna.Framework.Vector2(lerper.Value, 0);

            // Buttons are placed at the frame location plus the current slide offset, so their hit
            // areas follow the panel as it moves.
            if(missiondetailbuttonmanager.UpdateMissionDetailsButtonManager(player, Offset + framebox.vLocation))
            {
                if(Exiting == false)
                {
                    // Latch so later button presses do not restart the exit lerp.
                    Exiting = true;

                    lerper.SetLerp(false, 0, 1300, 3f, true);
                }
            }

            if(Exiting == true)
            {
                if(lerper.Value > 1000)
                {
                    Exit = true;
                }
            }

            return Exit;
        }
        internal void DrawMissionDetailsManager(SpriteBatch pointspritebatch)
        {
            // Sets y to 300, replacing the constructor's 100. Update reads this location too, so
            // from the first draw onward the buttons are placed from it.
            framebox.vLocation = new Vector2(512, 300);
            framebox.DrawFramebox(pointspritebatch, Offset);

            missiondetailbuttonmanager.DrawMissionDetailsButtonManager(pointspritebatch, Offset + framebox.vLocation);
        }
    }
}
