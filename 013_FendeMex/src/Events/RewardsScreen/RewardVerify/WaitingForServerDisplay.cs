/*
 * Shows a speaking character with a text box while a reward is validated with the server, changing
 * its message on timeout or on completion. The owner calls TimeOut, ClaimComplete and FlyOff as
 * validation progresses and updates it each frame until the speech reports it is finished.
 */
using System;
using PixelCharacter.Speech;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using FendeMex.Game.Tutorial;


namespace FendeMex.Events.RewardsScreen.RewardVerify
{
    class WaitingForServerDisplay
    {
        ValkyrieWithTextBox valkyriewithtest;

        /// <summary>
        /// Once ClaimComplete sets this, TimeOut no longer replaces the congratulation message with
        /// the waiting complaint.
        /// </summary>
        bool HasHitTimeOut;
        public WaitingForServerDisplay()
        {
            HasHitTimeOut = false;
            valkyriewithtest = new ValkyrieWithTextBox(GetText(), new Vector2(-100, 900), new Vector2(100, 450), SpeechDirection.Down_BubbleLeft, new Vector2(100, 10), true);
        }
        String GetText() {
            String txt = "BEFORE WE CAN GIVE YOU YOUR REWARD, WE HAVE TO VALIDATE IT WITH THE SERVER! PLEASE WAIT A MOMENT.";
            return txt;
        }

        public void TimeOut()
        {
            if (!HasHitTimeOut)
            {
                valkyriewithtest.SetNewText("THIS IS TAKING A LONG TIME, MY WINGS ARE GETTING TIRED! YOU CAN WAIT IF YOU WANT... BUT REMEMBER, MY WINGS ARE GETTING TIRED! VERY VERY TIRED! JUST BECAUSE YOU CAN'T FLY, PERHAPS YOU FIND IT HARD TO EMPATHIZE! I ASSURE YOU, WING FATIGUE IS THE WORST KIND OF FATIGUE THERE IS!", SpeechDirection.Down_BubbleLeft);
            }
        }

        public void ClaimComplete()
        {
            HasHitTimeOut = true;
            valkyriewithtest.SetNewText("CONGRATULATIONS ON YOUR REWARD!",SpeechDirection.Down_BubbleLeft);
        }

        public void FlyOff()
        {
            valkyriewithtest.FlyOff();
        }

        public bool UpdateWaitingForServerDisplay(float DeltaTime)
        {
            // Passes on the speech object's own result, which is true while its speech is still
            // working.
            bool SpeechStillWorking = valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);
            return SpeechStillWorking;
        }

        public void DrawWaitingForServerDisplay(SpriteBatch pointspritebatch)
        {
            // Drawn with a zero offset, so it does not follow any screen slide.
            valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch,Vector2.Zero);
        }
    }
}
