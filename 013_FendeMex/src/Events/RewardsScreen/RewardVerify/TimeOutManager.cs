/*
 * Provides the back button for the waiting view after a reward claim. The button appears only once
 * the reward flow has finished or a time-out has passed. It then slides from a 300-unit vertical
 * offset to 0, accepts clicks only when fully in place, and slides back out once clicked.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Events.CurrentEvent;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.Network;
using FendeMex.Game.Tutorial;
using FendeMex.Gashapon;
using SEngine.Buttons;
using FendeMex.GenericUI;

namespace FendeMex.Events.RewardsScreen.RewardVerify
{
    class TimeOutManager
    {
        UITextButton backtn;
        float TimeOutTimer;
        LerpHandler_Float lerper;
        bool HasTimedOut;

        public TimeOutManager()
        {
            backtn = ButtonGetter.GetBackButton();
            this.lerper = new LerpHandler_Float();
            this.lerper.SetLerp(true, 300, 0, 3, false);
            HasTimedOut = false;
        }

        /// <summary>
        /// Brings in the back button without raising the time-out signal, because HasTimedOut is
        /// already set before the timer can report.
        /// </summary>
        public void SetCompletedRewards()
        {
            HasTimedOut = true;
        }

        /// <summary>
        /// TimeOut is true only on the frame the timer first passes 9 (in DeltaTime units), and not
        /// at all if rewards were completed first. The return value is true only on the frame the
        /// button is clicked.
        /// </summary>
        public bool UpdateTimeOutManager(float DeltaTime,out bool TimeOut,Player player)
        {
            bool BackHit = false;
            TimeOut = false;
            TimeOutTimer += DeltaTime;
            if(TimeOutTimer > 9 && !HasTimedOut)
            {
                TimeOut = true;
                HasTimedOut = true;
            }

            if(HasTimedOut)
            {
            lerper.UpdateLerpHandler(DeltaTime);

            }
            if (lerper.Value == 0 && HasTimedOut)
            {
                BackHit = this.backtn.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10, false);
                if(BackHit)
                {
                    lerper.SetLerp(false, 0, 300, 3, false);
                }

            }

            return BackHit;
        }

        public void DrawTimeOutManager(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            if (HasTimedOut)
            {
                this.backtn.DrawButton(pointspritebatch, new Vector2(0, lerper.Value) + Offset, 1);
            }
        }
    }
}
