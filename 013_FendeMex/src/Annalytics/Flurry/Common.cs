/*
 * Gathers end-of-stage player snapshots by passing one Player through a fixed series of private
 * static steps, starting from DoCommon.
 */
using System.Collections.Generic;

namespace FendeMex.Annalytics.Flurry
{
    class Common
    {


        /// <summary>
        /// The same Player goes unchanged to each step in turn: social, progress, inventory,
        /// heroes, premium currency. No step returns a value, so any effect must come from inside
        /// the step itself.
        /// </summary>
        internal static void DoCommon(Player player)
        {
                DoSocial(player);

                SinglePlayerProgress(player);

                 Inventory(player);

                Heroes(player);

                PremiumCurrency(player);
        }

        static void DoSocial(Player player)
        {

        }
       
        static void SinglePlayerProgress(Player player)
        {
            
        }

        static void Relics(Player player)
        {

        }

        static void Inventory(Player player)
        {
            
        }

        static void Heroes(Player player)
        {
            
        }

        static void PremiumCurrency(Player player)
        {

            Dictionary<string, string> PremiumSnapShot = new Dictionary<string, string>();

            

        }
    }
}
