/*
 * Builds the loss message, which names the current opponent as the player's ally for the next
 * battle. OponentManager.currentoponent is read on each call, so it must be set before a loss
 * screen is created. The limiter lives in a static field, created on first use and shared by all
 * later calls.
 */
using SEngine.Objects;
using FendeMex.GenericUI;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.Lose
{
    class LoseTextGetter
    {
        static RandomizeRepeatLimiter randomizerForText;
        internal static string GetLoseText()
        {

            if (randomizerForText == null)
            {
                randomizerForText = new RandomizeRepeatLimiter(5, 5);

            }

            string LoseText = "YOUR TROOPS WERE SLAIN! AS A SIGN OF COMPASSION, " + OponentManager.currentoponent.DisplayName + " HAS BECOME YOUR ALLY IN YOUR NEXT BATTLE.";
                   // Indexes 0 to 3 replace the message with one of the variants below; any other
                   // index keeps the default built above. Every variant includes the opponent's
                   // display name.
                   int Index = randomizerForText.GetNextIndex(Game1.Rnd);
            switch (Index)
            {
                case 0:
                    LoseText = "THE COST OF HUMAN LIFE WAS WITHOUT MEASURE, BUT AFTER REFLECTING DEEPLY ON THEIR ACTIONS, " + OponentManager.currentoponent.DisplayName + " DECIDED TO MAKE AMMENDS, AND WILL JOIN YOU AS YOUR ALLY IN YOUR NEXT BATTLE.";
                    break;
                case 1:
                    LoseText ="AS THE FINAL SWORD SWUNG AND YOUR FINAL HERO FELL LIFELESS TO THE GROUND. " + OponentManager.currentoponent.DisplayName + " FELT REMORSE FOR WHAT THEY HAD DONE. TO MAKE AMMENDS, THEY DECIDED TO ALLY WITH YOU IN YOUR NEXT BATTLE!";
                    break;
                case 2:
                    LoseText = "NO WORDS COULD DESCRIBE THE CRIES OF RAGE AS THE SHORE AWASHED WITH THE TEARS OF YOUR ARMY. IN A MOMENT OF MERCY, " + OponentManager.currentoponent.DisplayName + " WOULD FIND HONOUR WITH YOU IN YOUR NEXT BATTLE AS YOUR ALLY!";
                    break;
                case 3:

                    LoseText = "THE LAST VIKING TRIED TO ESCAPE BUT A SWIFT ARROW QUICKLY DOWNED HIM TO THE FLOOR. IN A MOMENT'S SYMPATHY, " + OponentManager.currentoponent.DisplayName + " VOWED TO FIGHT BY YOUR SIDE AS YOUR ALLY IN YOUR NEXT GREAT BATTLE.";
                    break;

            }
            return LoseText;

            
        }
    }
}
