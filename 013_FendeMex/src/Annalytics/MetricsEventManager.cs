using System.Collections.Generic;
using Spring.Comms;
using FendeMex.Annalytics;
using FendeMex.Annalytics.gpgs;
using FendeMex.Annalytics.MetricsPairsPC;

namespace FendeMex.Annalytics
{
    /// <summary>
    /// this class intercepts metric traffic between the instance of the player does and the eventual connection to Xamarin interface to 
    /// Google Analytics,Google Play Games Services and or other endpoints
    /// </summary>
    class MetricsEventManager
    {
        /// <summary>
        /// Shared by every static submit method; it is only set by SetPlayerRef, so that must run
        /// before any submit.
        /// </summary>
        private static Player playerinstance;
        public static EventSender googleeventsender;
        /// <summary>
        /// Each call replaces both the sender and the player reference, and builds a new
        /// EventSender from the given player.
        /// </summary>
        internal static void SetPlayerRef(Player _player)
        {
                                  
            googleeventsender = new EventSender(_player);
            playerinstance = _player;
            // The Google id and its error flag are read here but not kept past this method.
            string Gpid = playerinstance.socialData.GetThisUID(SocialType.GOOGLE, out bool haserror);
        }

        internal static void SubmitCOMMON()
        {
        }

        /// <summary>
        /// Builds the purchase pair list from the stored player; metricspairs is local and is not
        /// passed on from this method.
        /// </summary>
        internal static void SubmitPURCHASE(string Indentifier, string RecieptID, int SalePercentSaving, PURCHASELOCATION purchaselocation)
        {
            //Setup PURCHASE
            Purchase.SetIAPPurchase(playerinstance, out List<MetricsPair> metricspairs, Indentifier, RecieptID,SalePercentSaving, purchaselocation);            
            
        }

        internal static void SubmitFREEPREMIUM()
        {
        }

        internal static void submitSPEND()
        {
        }

        internal static void submitERROR()
        {
        }

        internal static void submitSPLEVELEND()
        {
        }
    }
}
