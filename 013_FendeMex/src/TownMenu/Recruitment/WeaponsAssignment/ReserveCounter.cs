/*
 * Shows how many copies of a weapon are held in reserve as drop-shadowed text. When the count
 * changes, the text scale pulses and its colour moves to a set chosen by whether the count is
 * positive. A count of -1 hides the counter entirely.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment
{
    internal class ReserveCounter : GameObject
    {
        private int NumberInReserve;
        private LerpHandler_Float lerper;
        public ReserveCounter(int StartingCount)
        {
            this.NumberInReserve = StartingCount;
            this.lerper = new LerpHandler_Float();
            SetCounterColours(true);
            this.scale = 2f;
            this.vLocation = new Vector2(60f, 25f);
            if (StartingCount == -1)
            {
                this.bActive = false;
            }
            else
            {
                this.bActive = true;
            }
        }
        public void SetNewCount(int NewTotalInReserve)
        {
            // An unchanged count returns early, so repeated calls with the same value never
            // restart the pulse or the colour change.
            if (NewTotalInReserve == this.NumberInReserve)
            {
                return;
            }
            this.NumberInReserve = NewTotalInReserve;
            // The lerp value is added to the base scale of 2 in DrawReserveCounter, which gives
            // the size pulse on each change.
            this.lerper.SetLerp(true, 1f, 0f, 2f, true);
            this.SetCounterColours(false);

            // A count of -1 both hides the counter and stops its update, so a hidden counter's
            // lerp and colours freeze until it is shown again.
            if (NewTotalInReserve == -1)
            {
                this.bActive = false;
            }
            else
            {
                this.bActive = true;
            }
        }

        private void SetCounterColours(bool IsAtStart)
        {
            // Positive counts get one colour set, while zero and any other non-positive count get
            // the other; the constructor passes IsAtStart true, so only later changes pass true as
            // the first argument.
            if (this.NumberInReserve > 0)
            
                base.SetColours(!IsAtStart, 0.1f, 0.4f, 1f, 0.2f, 0.4f, 1f, 0.2f);
            
            else
            
                base.SetColours(!IsAtStart, 0.1f, 1f, 0.2f, 0.2f, 1f, 0.2f, 0.2f);
            
        }

        public void UpdateReserveCounter(float DeltaTime)
        {

            if (this.bActive == false)
            {
                return;
            }
            this.lerper.UpdateLerpHandler(DeltaTime);
            this.UpdateColours(DeltaTime);
        }
        public void DrawReserveCounter(SpriteBatch pointspritebatch, Vector2 Offset)
        {


            if (this.bActive == false)
            {
                return;
            }
            TextFunctions.DrawTextWithDropShadow(this.NumberInReserve.ToString()??"", this.scale + this.lerper.Value, this.vLocation + Offset, base.GetColour(), this.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
        }
    }
}
