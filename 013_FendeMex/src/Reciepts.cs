/*
 * Keeps a list of purchase receipts from the platform store and tracks how each one is validated
 * with the server. Revallidate sends receipts that still need a check to the server through
 * Game1.iapmanager. PurchaseServerResponse marks the matching receipts complete or rejected.
 * LoadReciepts rebuilds the list and raises RecieptsNeedVallidation when a loaded receipt still
 * needs a check. SaveReciepts writes the count followed by each receipt.
 */
using System;
using System.Collections.Generic;

using SEngine;
using FendeMex;


namespace FendeMex
{
    class Reciepts
    {

        // The private list members
        List<cieptpair> RecieptList;

        public bool RecieptsNeedVallidation;

        public Reciepts()
        {
            RecieptList = new List<cieptpair>();
        }

        public void PlatformHolderReturnedPuachseOK(String RecieptID, Iap.VikingsPType purchasetype)
        {
            cieptpair newReciept = new cieptpair(RecieptID, purchasetype);

            RecieptList.Add(newReciept);

        }

        public void Revallidate()
        {

            for (int i = 0; i < RecieptList.Count; i++)
            {

                // A rejected receipt is retried while its rejection count is at most
                // RejectionThreshold. For example, with a threshold of 2, counts 0, 1 and 2 are
                // resent and 3 is not. Receipts that are waiting are always resent.
                if (RecieptList[i].status == RecieptStatus.WaitingForSpringServer ||
                    (RecieptList[i].status == RecieptStatus.WasRejected && RecieptList[i].PurcahseWasRejectedByServerThisManyTimes < (cieptpair.RejectionThreshold + 1))

                    )
                {
                    Game1.iapmanager.VallidatePurchaseWithSpringServer(RecieptList[i].RecieptID, RecieptList[i].purchasetype);
                }
            }
        }



        public void PurchaseServerResponse(String RecieptID , bool WasSuccess)
        {


            for (int i = 0; i < RecieptList.Count; i++)
            {

                // The whole list is scanned, so every entry with the same ID gets the same result.
                if (RecieptList[i].RecieptID == RecieptID)
                {

                    if (WasSuccess)
                    {
                        RecieptList[i].SetComplete();
                    }
                    else
                    {
                        RecieptList[i].SetRejection();
                    }

                }

            }

        }


        public void LoadReciepts(SEngine.Reader reader)
        {

            RecieptsNeedVallidation = false;

            RecieptList = new List<cieptpair>();

            int count = 0;
            reader.ReadInt("r", ref count);

            for (int i = 0; i < count; i++)
            {

                // The placeholder ID and type are replaced by the data that Loadcieptpair reads.
                cieptpair newReciept = new cieptpair(" ", Iap.VikingsPType.None);

                newReciept.Loadcieptpair(reader, ref RecieptsNeedVallidation);

                RecieptList.Add(newReciept);
            }

        }

        public void SaveReciepts(SEngine.Writer writer)
        {

            // The count is written first so that LoadReciepts knows how many entries to read.
            writer.WriteInt("r", RecieptList.Count);

            for (int i = 0; i < RecieptList.Count; i++)
            {
                RecieptList[i].Savecieptpair(writer);
            }

        }


    }


}
