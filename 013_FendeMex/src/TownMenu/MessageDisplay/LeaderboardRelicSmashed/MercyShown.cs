/*
 * Plays the mercy outcome: four staggered headings that show the other player's display name, then
 * "SHOWED MERCY!", then a two-line explanation. The constructor builds the headings with start
 * delays of 0, 0.3, 0.6 and 0.9 seconds. Each frame the update advances all four together and adds
 * the frame time to a timer. The sequence ends after one second, or earlier on a tap or back press
 * once 0.1 seconds have passed. The owning manager polls IsDone to know when to leave.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.TownMenu.MessageDisplay.LeaderboardRelicSmashed
{
    class MercyShown
    {
        public bool IsDone;
        SmashMessageHeading smashheadingName;
        SmashMessageHeading smashheading;
        float Timer;
        SmashMessageHeading SubHeading;
        SmashMessageHeading SubHeadingTwo;

        public MercyShown(Player player, Message_SimpleRelicSmash message_simpleRelicSmash
          )
        {
            float StartDelay = 0;
            // Gap between headings; after three increments the last heading starts at 0.9 s, just
            // before the one-second automatic finish.
            float TimeDelay = 0.3f;

            smashheadingName = new SmashMessageHeading(false, message_simpleRelicSmash.DisplayNameOfAttacker, 0, StartDelay, player);

            StartDelay += TimeDelay;

            smashheading = new SmashMessageHeading(false, message_simpleRelicSmash.DisplayNameOfAttacker, 1, StartDelay, player);

            StartDelay += TimeDelay;

            SubHeading = new SmashMessageHeading(false, message_simpleRelicSmash.DisplayNameOfAttacker, 2, StartDelay, player);

            StartDelay += TimeDelay;

            SubHeadingTwo = new SmashMessageHeading(false, message_simpleRelicSmash.DisplayNameOfAttacker, 3, StartDelay, player);
        }

        public void UpdateMercyShown(float DeltaTime, Player player)
        {
            smashheadingName.UpdateSmashMessageHeading(DeltaTime);
            smashheading.UpdateSmashMessageHeading(DeltaTime);
            SubHeading.UpdateSmashMessageHeading(DeltaTime);
            SubHeadingTwo.UpdateSmashMessageHeading(DeltaTime);

            Timer += DeltaTime;

            // A tap counts when the first touch entry's X is above 0. Example: at Timer 0.05 a tap
            // is ignored, at 0.2 it ends the sequence, and with no input the sequence ends on the
            // first frame after Timer passes 1.0.
            if (Timer > 1 || ((Timer > 0.1f) && ((player.player.touchinput.MultiTouchTapArray[0].X > 0) || player.inputmap.BackTapped)))
            {
                // The back press is consumed on every finish, including the timeout, so the screen
                // behind does not also act on it.
                player.inputmap.ConsumBackButton();
                IsDone = true;
            }
        }

        public void DrawMercyShown(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            smashheadingName.DrawSmashMessageHeading(Offset, pointspritebatch);
            smashheading.DrawSmashMessageHeading(Offset, pointspritebatch);
            SubHeading.DrawSmashMessageHeading(Offset, pointspritebatch);
            SubHeadingTwo.DrawSmashMessageHeading(Offset, pointspritebatch);
        }


    }
}
