/*
 * Teaches the player to hold rather than tap. While the button is held, the tap reminder is not
 * drawn; it is drawn again 0.4 seconds after release. Four short taps in a row, each shorter than
 * 0.4 seconds, bring up the bold hold message and cut the delay to 0.1 seconds. Any vertical
 * offset fades the reminder out and pauses the counting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.HeroInfo;
using SEngine;
using FendeMex.Game.AttackButton;
using FendeMex.TownMenu;
using FendeMex.TownMenu.TextBoxBuutons;
namespace FendeMex.Game.RowBar.DrawableBar
{
    class RowBarHoldReminder
    {
        TapReminder tapreminder;
        /// <summary>
        /// Counts consecutive releases that follow holds shorter than 0.4 seconds; a longer hold or
        /// a call to ReleasedOnValidZone resets it.
        /// </summary>
        int HoldCounterAtBelowPointThree;
        float HoldTimer;
        float DisplayDelayTimer;
        Vector2 ExtraOffset;

        BoldHold_Message boldhold;
        public RowBarHoldReminder()
        {
            HoldCounterAtBelowPointThree = 0;
            tapreminder = new TapReminder(true, false,false);
            DisplayDelayTimer = 1;
            // Draws the reminder 80 scaled units above the position passed to the update.
            ExtraOffset = new Vector2(0, -80 * Sengine.ScreenRatioUpwardsMultiplier.Y);

            boldhold = new BoldHold_Message();

        }
        public void ReleasedOnValidZone()
        {
            HoldCounterAtBelowPointThree = 0;
        }
        public void UpdateRowBarHoldReminder(bool IsHeld, float DeltaTime,Vector2 Position,float OffsetY)
        {
            if(OffsetY !=0)
            {
                if(tapreminder.fTargetAlpha!=0)
                {
                    tapreminder.SetAlpha(false, 0.2f, 0, 0);
                    tapreminder.bouncingarrow.SetAlpha(false, 0.2f, 0f, 0f);
                }
            }
            else
            {
                if (IsHeld)
                {
                    HoldTimer += DeltaTime;                
                    // Restores the reminder's alpha only if it was already due to show, so it is
                    // ready for the next release; DisplayDelayTimer then keeps it undrawn while
                    // the button is held.
                    if (DisplayDelayTimer <= 0)
                    {
                        tapreminder.SetAlpha(false, 0.2f, 0, 1);
                        tapreminder.bouncingarrow.SetAlpha(false, 0.2f, 0f, 1f);
                    }
                    DisplayDelayTimer = 0.4f;
                }
                else
                {
                        if(HoldTimer>0 && HoldTimer<0.4f)
                        {
                            HoldCounterAtBelowPointThree++;
                            DisplayDelayTimer = 0.4f;
                            if (HoldCounterAtBelowPointThree > 3)
                            {
                                boldhold.ActiavteBoldHold();
                                DisplayDelayTimer = 0.1f;
                            }
                        }
                        else 
                        {
                            // A release with no hold before it, such as each later frame of the
                            // same release, leaves the counter alone; only a hold of 0.4 seconds
                            // or more clears it.
                            if(HoldTimer!=0)
                                HoldCounterAtBelowPointThree = 0;
                        }
                        HoldTimer = 0;
                        DisplayDelayTimer -= DeltaTime;
                }
            }
            boldhold.UpdateBoldHold_Message(DeltaTime, OffsetY);
            tapreminder.UpdateSCreenSpaceTapReminder(DeltaTime, Position+ExtraOffset);
        }
        public void DrawUpdateRowBarHoldReminder(SpriteBatch pointspritebatch,Vector2 ButtonPosition)
        {
            if(DisplayDelayTimer<=0)
            tapreminder.DrawTapReminder(pointspritebatch);
            boldhold.DrawBoldHold_Message(pointspritebatch);
        }
    }
}
