/*
 * Starts store purchases and turns the store's callbacks into game state. The constructor
 * registers its handlers on the shared IAP instance, so purchase results, cancellations and
 * consumption results all come back here. StartPurchase checks billing, records the pending
 * product in Ix, shows the purchase overlay and asks the store for the SKU found in IAPNames.
 * OnPurchaseResult or OnPurchaseCancelled later clear the pending flag, set Player.didpurchase and
 * end the overlay with success or failure.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;

namespace FendeMex.Iap
{
	internal class IAPManager
	{
        /// <summary>
        /// Must hold an entry for every type passed to StartPurchase, because the dictionary
        /// indexer throws KeyNotFoundException otherwise.
        /// </summary>
        public static Dictionary<VikingsPType, string> IAPNames = new Dictionary<VikingsPType, string>();

        /// <summary>
        /// Blocks a second StartPurchase while one is pending; CancelPurchase, OnPurchaseCancelled
        /// and OnPurchaseResult clear it, but OnPurchaseValidateResult leaves it unchanged.
        /// </summary>
        internal static bool AlreadyTryingToPurchase = false;

        /// <summary>
        /// Holds the negated product type of the latest purchase, for example -3 for a type whose
        /// value is 3.
        /// </summary>
        internal static int Ix;

        public float WaitingTime = 0;

        /// <summary>
        /// The callbacks are assigned rather than added, so the most recently constructed manager
        /// receives all store callbacks.
        /// </summary>
        public IAPManager()
        {
            InAppPurchasing.IAP.Instance.purchaseFinishedCallback = new InAppPurchasing.IAPDelegates.OnSuccessfulPurchase(OnPurchaseResult);
            InAppPurchasing.IAP.Instance.purchaseFinishedThroughConsumptionCallback = new InAppPurchasing.IAPDelegates.OnPurchaseFinishedThroughConsumptionResult(OnPurchaseValidateResult);

            InAppPurchasing.IAP.Instance.cancelPurchaseCallback = new InAppPurchasing.IAPDelegates.OnCancelledPurchase(OnPurchaseCancelled);
        }


        public bool GetCanPurchase()
        {
            return true;
        }

        public bool GetBillingWorks()
        {
            bool boolf = InAppPurchasing.IAP.Instance.IAPCanBuy();
            return boolf;
        }

        public void CancelPurchase()
        {
            AlreadyTryingToPurchase = false;
        }

        public void VallidatePurchaseWithSpringServer(string reciept, VikingsPType purchasetype)
        {
        }

        public bool StartPurchase(VikingsPType purchasetype, bool DisplayScreen = true)
        {
            bool boolf = false;

            Logger.Log("DEV::", "Bill" + GetBillingWorks().ToString());
            Logger.Log("DEV::", "SERVER::" + GetCanPurchase().ToString());
            if (!GetBillingWorks() || !GetCanPurchase())
            {
                return boolf;
            }

            if (!AlreadyTryingToPurchase)
            {
                Ix = -((int)purchasetype);

                AlreadyTryingToPurchase = true;
                if (DisplayScreen)
                {
                    // Passing DisplayScreen as false skips opening the overlay, but
                    // OnPurchaseResult still calls EndPPurchase on it.
                    Game1.purchaseoverlay.StartPurchase();
                }

                InAppPurchasing.IAP.Instance.AttemptPurchase(IAPNames[purchasetype], InAppPurchasing.PurchaseType.NONCONSUMABLE);
                boolf = true;
            }

            return boolf;
        }

        #region ANDROID
        public void OnPurchaseCancelled()
        {
            Player.didpurchase = false;
            AlreadyTryingToPurchase = false;
            Game1.purchaseoverlay.EndPPurchase(false);
        }


        /// <summary>
        /// Does nothing while a purchase is pending. Otherwise it asks the store for already
        /// purchased consumables, and results come through the consumption callback that the
        /// constructor wires to OnPurchaseValidateResult.
        /// </summary>
        public void TryToGetUncosumedIAP_AndroidOnly()
        {
            if (AlreadyTryingToPurchase) return; // if you're already trying to purchase then you dont want a consumption that isnt required.
            
            WaitingTime = 0; // intialize the time to call for consumptions

            if (GetCanPurchase())
            {
                InAppPurchasing.IAP.Instance.GetAlreadyPurchasedConsumables();
            }
        }



        public void OnSuccessfulConsumption(bool wasConsumptionSuccessful)
        {
            InAppPurchasing.IAP.Instance.IsGettingConsumables = false;
            InAppPurchasing.IAP.Instance.consumedPurchaseCallback = null;
        }

        public bool OnPurchaseValidateResult(InAppPurchasing.ServerPurchaseResult inServerPurchaseResult, string inSKU, string inPurchaseToken, string inRecieptID)
        {
            // Registered again on each result and removed in OnSuccessfulConsumption, so the
            // consumption handler is set only after a validation result has arrived.
            InAppPurchasing.IAP.Instance.consumedPurchaseCallback = new InAppPurchasing.IAPDelegates.OnSuccessfulConsumption(OnSuccessfulConsumption);

            Logger.Log("DEV::", "Game Consumer Purchase Result Recieved");
            Logger.Log("DEV::", inSKU);

            VikingsPType vp = VikingsPType.None;

            // This is a substring match: the first type in dictionary order whose SKU string
            // contains inSKU is chosen.
            foreach( VikingsPType ty in IAPNames.Keys)
            {
                if (IAPNames[ty].IndexOf(inSKU) >= 0)
                {
                    vp = ty;
                    break;
                }
            }
            
            if( vp == VikingsPType.None) return false;

            if (inServerPurchaseResult == InAppPurchasing.ServerPurchaseResult.SUCCESS)
            {
                Logger.Log("DEV::", inSKU);
                Ix = -((int)vp);
                Logger.Log("DEV::", "Gonna Do the purchase");
                // Opening the overlay and ending it straight away skips the waiting dots and shows
                // the success message for one second.
                Game1.purchaseoverlay.StartPurchase();
                Player.didpurchase = true;
                Game1.purchaseoverlay.EndPPurchase(true);
            }
            
            // Returns true for any recognised SKU, including a result that was not SUCCESS.
            return true;
        }


        public void OnPurchaseResult(InAppPurchasing.ServerPurchaseResult inServerPurchaseResult, string inSKU, string inPurchaseToken, string inRecieptID)
        {
            AlreadyTryingToPurchase = false;

            Logger.Log("DEV::", "PURCHASE RETURNED");
            Logger.Log("DEV::", inSKU);

            if (inServerPurchaseResult == InAppPurchasing.ServerPurchaseResult.SUCCESS)
            {
                Player.didpurchase = true;
                Game1.purchaseoverlay.EndPPurchase(true);
            }
            else
            {
                Logger.Log("DEV::", inSKU);
                Player.didpurchase = false;
                Game1.purchaseoverlay.EndPPurchase(false);
            }
        }
        #endregion
    }
}
