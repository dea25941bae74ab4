/*
 * Drives a vertical screen offset between 0 and -768 with a float lerp and exposes flags that the
 * owner polls after calling UpdateScreenLerpManager each frame. The constructor and LerpOn aim the
 * lerp at 0, while LerpOff aims it at -768. Each of the three sets LerpActive, which stays set
 * until the value lands exactly on its target.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    class ScreenLerpManager
    {
        /// <summary>
        /// Only the Y part is ever set; it copies lerper.Value after the constructor and after each
        /// update.
        /// </summary>
        public Vector2 Offset;

        LerpHandler_Float lerper;

        public bool LerpActive;
        public bool IsFullyLerpedOff;
        public bool IsLerpingOff;
        public ScreenLerpManager()
        {
            IsFullyLerpedOff = false;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -768, 0, 3f, false);

            Offset = new Vector2(0, lerper.Value);
            LerpActive = true;
            IsLerpingOff = false;
        }

        public void UpdateScreenLerpManager(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);
            if (lerper.Value == lerper.TargetValue)
            {
                LerpActive = false;
            }
            // The screen counts as fully off once the target is -768 and the value is below -755,
            // so the last 13 units of travel already report off.
            if (lerper.TargetValue == -768 && lerper.Value < -755)
            {
                IsFullyLerpedOff = true;
            }
            else
            {
                IsFullyLerpedOff = false;
            }
        }

        public void LerpOff()
        {
            IsLerpingOff = true;
            lerper.SetLerp(false, 0, -768, 3f, true);
            LerpActive = true;
        }

        public void LerpOn()
        {
            IsLerpingOff = false;
            lerper.SetLerp(true, -769, 0, 3f, true);
            LerpActive = true;
        }

        public void DraWScreenLerpManager(SpriteBatch pointspritebatch)
        {
        }



    }
}
