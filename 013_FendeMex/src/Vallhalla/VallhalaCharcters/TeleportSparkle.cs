/*
 * A spinning two-layer sparkle whose size follows a LerpHandler_Float that rises from 0 to 1 and
 * is then reset to fall from 1 back to 0. UpdateTeleportSparkle returns true on the one update the
 * fall reaches 0, and after that it stops rotating and lerping. SparkleChangedDirection is true
 * only on the update the rise turns into the fall. Both layers are drawn at their own scale times
 * the lerp value, and nothing is drawn while that value is 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class TeleportSparkle : GameObject
    {
        GameObject BackSpin;

        float ScaleMultiplier;

        float BackRotSpeed;
        float FrontRotSpeed;

        LerpHandler_Float lerper;

        bool IsComplete;

        public bool SparkleChangedDirection;

        public TeleportSparkle(float MasterScale)
        {
            IsComplete = false;

            SparkleChangedDirection = false;

            BackSpin = new GameObject();
            BackSpin.DrawRect = new Rectangle(967, 982, 19, 19);
            BackSpin.scale = MasterScale;
            BackSpin.SetDrawOriginToCentre();

            // The front layer is this object itself, an 11x11 region drawn over the 19x19 back
            // layer.
            DrawRect = new Rectangle(955, 982, 11, 11);
            SetDrawOriginToCentre();

            BackRotSpeed = Game1.Rnd.Next(240, 300);
            FrontRotSpeed = Game1.Rnd.Next(240, 300);

            // Each speed is an integer from 240 to 299 times 0.06, which gives 14.4 to 17.94
            // radians per unit of time added to Rotation.
            BackRotSpeed *= 0.06f;
            FrontRotSpeed *= 0.06f;

            if (Game1.Rnd.Next(0, 2) == 0)
            {
                BackRotSpeed = -BackRotSpeed;
            }
            else
            {
                BackRotSpeed = -BackRotSpeed;
            }

            ScaleMultiplier = 0f;

            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0f, 1f, 1.5f, false);
        }

        public bool UpdateTeleportSparkle(float DeltaTime)
        {
            bool Return = false;

            // The flag is cleared on every call, so it signals for one update only.
            SparkleChangedDirection = false;

            if (IsComplete == false)
            {
                BackSpin.Rotation += (BackRotSpeed * DeltaTime);
                this.Rotation += (FrontRotSpeed * DeltaTime);


                lerper.UpdateLerpHandler(DeltaTime);

                // Once the value sits exactly on a target of 1, the lerp is replaced with one
                // running from 1 to 0.
                if (lerper.Value == 1f && lerper.TargetValue == 1f)
                {
                    lerper.SetLerp(false, 1f, 0f, 2f, true);

                    SparkleChangedDirection = true;
                }

                // IsComplete stops further rotation and lerp updates, so true is returned only
                // once.
                if (lerper.TargetValue == 0f && lerper.Value == 0f && IsComplete == false)
                {
                    Return = true;
                    IsComplete = true;
                }
            }

            return Return;
        }

        public void DrawTeleportSparkle(SpriteBatch pointspritebatch)
        {
            if (lerper.Value > 0f)
            {
                BackSpin.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, vLocation, BackSpin.scale * lerper.Value, BackSpin.Rotation);

                WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, vLocation, this.scale * lerper.Value, this.Rotation);
            }
        }
    }
}
