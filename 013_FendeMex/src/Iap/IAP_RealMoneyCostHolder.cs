/*
 * Keeps the store price strings shown for the seven real-money products. Prices start as "..."
 * placeholders. SetUpCosts copies the SKU list from IAPManager.IAPNames and asks the store for
 * product details once billing is available, and OnReceiveIAPDetailsFromStore writes each returned
 * price into its slot. CheckCosts repeats the request until CostsAreFromServer is set, and
 * WaitingForCosts stops a new request from going out while one is outstanding.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using SEngine;

namespace FendeMex.Iap
{
    class IAP_RealMoneyCostHolder
    {
        public List<string> SkuNames = null;
        /// <summary>
        /// The slots are 0 pile, 1 sack, 2 stash, 3 chest, 4 gold chest, 5 first-time pack and 6
        /// second-time pack, matching the branches in OnReceiveIAPDetailsFromStore.
        /// </summary>
        public string[] Costs;

        public bool CostsAreFromServer = false;

        bool WaitingForCosts = false;

        public IAP_RealMoneyCostHolder()
        {
            Logger.Log("DEV::",  "Initialized");
           

            WaitingForCosts = false;

            InAppPurchasing.IAP.Instance.retrievedProductsCallback = new InAppPurchasing.IAPDelegates.OnRetrieveProductsFromStore(OnReceiveIAPDetailsFromStore);

            Costs = new string[7];

            Costs[0] = "...";
            Costs[1] = "...";
            Costs[2] = "...";
            Costs[3] = "...";
            Costs[4] = "...";
            Costs[5] = "...";
            Costs[6] = "...";
            CostsAreFromServer =false;

            // If IAPNames is still empty here, nothing is requested and a later CheckCosts must
            // retry.
            SetUpCosts();
        }

        public void OnReceiveIAPDetailsFromStore(Dictionary<string, IAPObject> _products)
        {
            Logger.Log("DEV::", "GOT_IAP DATA");

            
            Logger.Log("DEV::", _products.Count + "Products");
            // Cleared before the loop, so after any reply a later CheckCosts may send another
            // request unless CostsAreFromServer was set.
            WaitingForCosts = false;
            foreach (string key in _products.Keys)
            {
                IAPObject obj = _products[key];
                
                // Each comparison indexes IAPNames directly, so a missing entry for any of these
                // seven types throws. Only the pile SKU marks the costs as coming from the server,
                // so a reply without it leaves CostsAreFromServer false.
                if (key == IAPManager.IAPNames[VikingsPType.Pile_Of_HackSilver])
                {
                    Costs[0] = obj.Price;
                    Logger.Log("DEV::", "PileHackSilver" + obj.Price);
                    CallBackCoctsHaveBeenGot();
                }
                else if (key == IAPManager.IAPNames[VikingsPType.Sack_Of_Hack])
                {
                    Costs[1] = obj.Price;
                    Logger.Log("DEV::", "SackHackSilver" + obj.Price);
                }
                else if (key == IAPManager.IAPNames[VikingsPType.Stash_Of_Hacksilver])
                {
                    Costs[2] = obj.Price;
                    Logger.Log("DEV::", "StashHackSilver" + obj.Price);
                }
                else if (key == IAPManager.IAPNames[VikingsPType.Chest_Of_HackSilver])
                {
                    Costs[3] = obj.Price;
                    Logger.Log("DEV::", "ChestHackSilver" + obj.Price);
                }
                else if (key == IAPManager.IAPNames[VikingsPType.GoldChest_ofHackSilver])
                {
                    Costs[4] = obj.Price;
                    Logger.Log("DEV::", "GoldChestHackSilver" + obj.Price);
                }
                else if (key == IAPManager.IAPNames[VikingsPType.FirstTimeBuyerPack_t05])
                {
                    Costs[5] = obj.Price;
                    Logger.Log("DEV::", "FirstTime" + obj.Price);
                }
                else if (key == IAPManager.IAPNames[VikingsPType.SecondTimeBuyerPack_t09])
                {
                    Costs[6] = obj.Price;
                    Logger.Log("DEV::", "FirstTime" + obj.Price);
                }
                else
                {
                    // An unrecognised key clears the waiting flag without marking the costs as
                    // coming from the server.
                    CallBackCoctsHaveBeenGot(false);
                    
                }
            }
        }

        public void SetUpCosts()
        {
            if (SkuNames == null)
            {
                // SkuNames is built only once, so entries added to IAPNames later are not picked
                // up.
                if (IAPManager.IAPNames.Values.Count > 0)
                {
                    SkuNames = IAPManager.IAPNames.Values.ToList<string>();
                    Logger.Log("DEV::", "Count Of IAPNames" + IAPManager.IAPNames.Values.Count);
                }
                else
                {
                    return;
                }
            }

            if (!WaitingForCosts)
            {
                bool r = InAppPurchasing.IAP.Instance.IAPCanBuy();
                Logger.Log("DEV::", "Try get Request");
                // When billing is unavailable, WaitingForCosts stays false, so the next CheckCosts
                // tries again.
                if (r == true)
                {
                    Logger.Log("DEV::", "REQUEST IAP DATA DATA");
                    InAppPurchasing.IAP.Instance.GetAllProductsFromStore(SkuNames, InAppPurchasing.PurchaseType.NONCONSUMABLE);
                    WaitingForCosts = true;
                }
            }
        }

        public void CallBackCoctsHaveBeenGot(bool WasSuccess = true)
        {
            WaitingForCosts = false;
            if (WasSuccess == true)
            {
                CostsAreFromServer = true;
            }
        }

        public void CheckCosts()
        {
            if (!CostsAreFromServer)
            {
                SetUpCosts();
            }
        }
    }
}
