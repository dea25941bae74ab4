/*
 * Picks the flavour text shown after a drawn battle. The limiter is created on the first call and
 * kept in a static field, so its state carries across every battle in the session.
 */
using SEngine.Objects;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.Draw
{
    class DrawTextGetter
    {
        static RandomizeRepeatLimiter randomizerForText;
        internal static string GetDrawText()
        {

            if (randomizerForText == null)
            {
                randomizerForText = new RandomizeRepeatLimiter(4, 4);

            }
            
            string Text = "YOU FOUGHT BRAVELY BUT ULTIMATELY, THERE WAS JUST NO WAY FOR EITHER OF YOU TO PREVAIL.";
            // Indexes 0 to 2 swap in one of the texts below; any other index keeps the default set
            // above.
            int Index = randomizerForText.GetNextIndex(Game1.Rnd);
            switch (Index)
            {
                case 0:
                    Text = "YOUR ARMIES WERE PERFECTLY MATCHED! AS ADVERSARIES, YOU ARE LIKE THE SUN AND THE MOON.... FOREVER LOCKED IN A ENDLESS STRUGGLE AGAINST ONE ANOTHER.";
                    break;
                case 1:
                    Text = "YOUR ARMIES OF INFINITE POWER BATTLED AGAINST EACH OTHER UNTIL THERE WAS NO WILL TO CARRY ON! THUS YOUR RETREAT WAS AT THE BEHEST OF ALL WHO VALUE TIME.";
                    break;
                case 2:
                    Text = "THE BATTLE RAGED, BUT IT WAS AS IF TIME STOOD STILL, SWORD HIT SWORD, ARROW HIT SHIELD... NO ENEMY COULD GAIN THE UPPER HAND, SO EVENTUALLY A MUTUAL EXIT WAS CALLED UPON.";
                    break;

            }
            return Text;


        }
    }
}
