/*
 * Holds a horizontal screen offset that a float lerp slides between -1024 and 0. LerpOffScreen
 * picks the direction, and UpdatePositionController must be called each frame for Offset to move.
 */
using Microsoft.Xna.Framework;
using SEngine;
namespace FendeMex.TownMenu.Recruitment
{
    class PositionController
    {
        LerpHandler_Float lerper;
        public Vector2 Offset;
        public PositionController()
        {
            lerper = new LerpHandler_Float();
            Offset = new Vector2(-1024, 0);
        }
        public void LerpOffScreen(bool LerpOff=true)
        {
            if(LerpOff) lerper.SetLerp(false, 0, -1024, 3f, true);
            else lerper.SetLerp(true, -1024, 0, 3f, true);
        }
        public void UpdatePositionController(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0);
        }

    }
}
