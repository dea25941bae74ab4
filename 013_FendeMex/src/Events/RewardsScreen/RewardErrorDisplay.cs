/*
 * Shows a fixed error message in a ValkyrieWithTextBox when the rewards screen has no event to
 * show. Update, draw and fly-off calls are passed straight through to it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex;
using FendeMex.Game.Tutorial;
using PixelCharacter.Speech;

namespace FendeMex.Events.RewardsScreen
{
    class RewardErrorDisplay
    {
        ValkyrieWithTextBox valkyriewithtest;

        public RewardErrorDisplay()
        {
            valkyriewithtest = new ValkyrieWithTextBox("WE CANT FIND THIS REWARD INFORMATION! WHY? I HAVE NO IDEA...ITS A BIG BIG GIANT BUG, LIKE BIGGER THAN THE SPACE BUGS ON A LOW GRAVITY PLANET IN SPACE...SPACE BUGS ARE VERY SCARY, I SHOULD KNOW. ANYWAY, WHILE YOU MIGHT BE FEELING SAD ABOUT THIS BUG, JUST REMEMBER YOU DON'T HAVE SPOACE BUGS TO DEAL WITH. SO IT COULD BE WORSE RIGHT?!",
                new Vector2(-100,900),new Vector2(100,450),SpeechDirection.NoDirection ,new Vector2(100,10),true);
        }

        public void FlyOff()
        {
            valkyriewithtest.FlyOff();
        }

        /// <summary>
        /// Returns the text box's own update result unchanged. RewardsScreenManager takes true as
        /// the cue to slide the screen off.
        /// </summary>
        public bool UpdateRewardErrorDisplay(float DeltaTime)
        {
            bool e = valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);
            return e;
        }

        public void DrawRewardErrorDisplay(SpriteBatch pointspritebatch)
        {
            valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch);
        }

    }
}
