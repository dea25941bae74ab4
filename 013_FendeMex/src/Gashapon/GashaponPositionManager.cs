/*
 * Holds the vertical slide offset of the reveal panel. LerpOn(false) moves it from -768 down to 0,
 * and LerpOn(true) moves it back up to -768. Each update copies the lerper's value into Offset.Y,
 * while X stays 0.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.Gashapon
{
    class GashaponPositionManager
    {
        LerpHandler_Float lerper;
        public Vector2 Offset;
        public float OffscreenPos;

        public GashaponPositionManager()
        {
            lerper = new LerpHandler_Float();
            OffscreenPos = -768f;
            Offset = new Vector2(0, -768f);
           
            

        }

        public void LerpOn(bool LerpOff = false)
        {
            if (LerpOff)
            {
                lerper.SetLerp(false, 0f, OffscreenPos,3f,true);
            }
            else
            {
                lerper.SetLerp(true, OffscreenPos, 0f, 3f, true);
            }

        }

        public void UpdateGashaponPositionManager(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

        }


        

    }
}
