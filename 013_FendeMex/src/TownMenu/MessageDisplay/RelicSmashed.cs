/*
 * Plays the message shown when another player smashed one of this player's relics. The constructor
 * builds a SmashedRelicEvent from the message, then stacks two headings, the relic plinth and two
 * subheadings at vertical steps of 0.3. When TrophyIndexToSmash is above -1, a 2 s countdown runs
 * before the plinth is smashed and the explosion starts. UpdateRelicSmashed sets IsDone once the
 * scene has run long enough or the player taps or presses back. DrawRelicSmashed draws the same
 * pieces in the same order.
 */
using FendeMex.TownMenu.MessageDisplay.LeaderboardRelicSmashed;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.SmashFriendRelic.SmashWorld;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Annalytics.gpgs;

using FendeMex.HeroInfo;
using FendeMex.Vallhalla.VallhalaCharcters;

namespace FendeMex.TownMenu.MessageDisplay
{
    internal class RelicSmashed
    {
        SmashedRelicEvent relicsmashevent;
        SmashMessageHeading smashheadingName;
        SmashMessageHeading smashheading;
        SmashMessageHeading SubHeading;
        SmashMessageHeading SubHeadingTwo;

        SkullPlinthRelicSmash relictosmash;

        RelicExploder relicexploder;

        /// <summary>
        /// Countdown to the smash in seconds. It is 2 when there is an exploder and otherwise stays
        /// 0, so the exit rule does not wait for it.
        /// </summary>
        float ExplosionTimer = 0;
        public RelicSmashed(Player player, Message_SimpleRelicSmash message_simpleRelicSmash)
        {
            


            // Vertical positions: 0 and 0.3 for the headings, 0.6 for the plinth, 0.9 and 1.2 for
            // the subheadings.
            float yhedne = 0;
            float yincrease = 0.3F;
            relicsmashevent = new SmashedRelicEvent(player, message_simpleRelicSmash);
            smashheadingName = new SmashMessageHeading(true, message_simpleRelicSmash.DisplayNameOfAttacker, 0, yhedne, player, false, 0, false, relicsmashevent.TrophyIndexToSmash);
            yhedne += yincrease;
            smashheading = new SmashMessageHeading(true, message_simpleRelicSmash.DisplayNameOfAttacker, 1, yhedne, player, false, 0, false, relicsmashevent.TrophyIndexToSmash);
            yhedne += yincrease;
            relictosmash = new SkullPlinthRelicSmash(relicsmashevent.PlayerHadRelicsLeftToSmash, relicsmashevent.TrophyIndexToSmash, yhedne);
            // An exploder, and with it the countdown, exists only when TrophyIndexToSmash is above
            // -1.
            if (relicsmashevent.TrophyIndexToSmash > -1)
            {
                ExplosionTimer = 2;
                relicexploder = new RelicExploder(relictosmash.vLocation, false, SEngine.Sengine.ReferenceScreenRes.Y, false);
            }
            yhedne += yincrease;
            SubHeading = new SmashMessageHeading(true, message_simpleRelicSmash.DisplayNameOfAttacker, 2, yhedne, player, true, relicsmashevent.Wave, false, relicsmashevent.TrophyIndexToSmash);
            yhedne += yincrease;
            SubHeadingTwo = new SmashMessageHeading(true, message_simpleRelicSmash.DisplayNameOfAttacker, 3, yhedne, player, true, relicsmashevent.Wave, true, relicsmashevent.TrophyIndexToSmash);
        }

        public bool IsDone = false;
        /// <summary>
        /// Seconds counted toward the exit rule; reset to 0 at the moment of the smash.
        /// </summary>
        float Timer = 0;
        public void UpdateRelicSmashed(float DeltaTime, Player player)
        {
           
            smashheadingName.UpdateSmashMessageHeading(DeltaTime);
            smashheading.UpdateSmashMessageHeading(DeltaTime);
            relictosmash.UpdateSkullPlinthRelicSmash(DeltaTime);
            if (relicexploder != null)
            {
                // The exploder is updated only after the countdown ends, starting the frame after
                // DoSmash fires.
                if(ExplosionTimer >0)
                {
                    ExplosionTimer -= DeltaTime;
                    if(ExplosionTimer <=0)
                    {
                        relictosmash.DoSmash();
                        Timer = 0;
                    }
                }
                else
                {
                    relicexploder.UpdateRelicExploder(DeltaTime);
                }

            }
            Timer += DeltaTime;
            // Automatic exit needs 1 s after the smash, so about 3 s with a relic and 1 s without.
            // A tap or back press ends the scene once 0.1 s have passed, and because Timer resets
            // at the smash, input in the first 0.1 s after it is ignored. The back button is
            // consumed whichever condition fired.
            if ((Timer > 1 && ExplosionTimer <= 0) || (Timer > 0.1F && (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.BackTapped)))
            {
                player.inputmap.ConsumBackButton();
                IsDone = true;
            }
            SubHeading.UpdateSmashMessageHeading(DeltaTime);
            SubHeadingTwo.UpdateSmashMessageHeading(DeltaTime);
        }
        public void DrawRelicSmashed(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            smashheadingName.DrawSmashMessageHeading(Offset, pointspritebatch);
            smashheading.DrawSmashMessageHeading(Offset, pointspritebatch);
            relictosmash.DrawSkullPlinthRelicSmash(pointspritebatch, Offset);
            if (relicexploder != null)
            {
                // The explosion is drawn only once the countdown has ended, matching when it is
                // updated.
                if (ExplosionTimer <= 0)
                {
                    relicexploder.DrawRelicExploder(pointspritebatch);
                }
            }
            SubHeading.DrawSmashMessageHeading(Offset, pointspritebatch);
            SubHeadingTwo.DrawSmashMessageHeading(Offset, pointspritebatch);
        }
    }
}
