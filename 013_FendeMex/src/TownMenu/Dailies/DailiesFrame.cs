/*
 * Builds one generic frame titled "DAILY REWARDS" when constructed and draws it at whatever offset
 * the caller passes, so the caller decides where it sits or slides.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Utility;

namespace FendeMex.TownMenu.Dailies
{
    class DailiesFrame
    {
        FendeMex.GenericUI.GenericFrame_Revised frame;

        public DailiesFrame()
        {
            // Size and position are fixed here, and the frame is not rebuilt later.
            frame = new FendeMex.GenericUI.GenericFrame_Revised(600f, 900f, new Vector2(512f, 80f), 0f, 0f, false, false);

             frame.SetHeading("DAILY REWARDS");

        }

        public void UpdateDailiesFrame(float DeltaTime)
        {

        }

        public void DrawDailiesFrame(SpriteBatch pointspritebatch , Vector2 Offset)
        {
            frame.DrawGenericFrame_Revised(pointspritebatch, Offset);
        }
    }
}
