/*
 * Tracks one purchase receipt and its server check. It starts waiting for the server, moves to
 * success or rejected, and counts each rejection. Loading tells the caller through
 * NeedToSynchWithServer whether the receipt still has to be sent.
 */
using SEngine;

namespace FendeMex
{
    class cieptpair
    {
        public cieptpair(string _RecieptID, FendeMex.Iap.VikingsPType _purchasetype)
        {
            RecieptID = _RecieptID;
            purchasetype = _purchasetype;
            PurcahseWasRejectedByServerThisManyTimes = 0;
            status = RecieptStatus.WaitingForSpringServer;
        }

        public void SetComplete()
        {
            status = RecieptStatus.WasSuccess;
        }

        public void SetRejection()
        {
            status = RecieptStatus.WasRejected;
            PurcahseWasRejectedByServerThisManyTimes++;
        }

        /// <summary>
        /// Sets the flag when the receipt is still waiting, or when it was rejected fewer than
        /// RejectionThreshold+1 times; with a threshold of 2, that means after one or two
        /// rejections but not three. Otherwise the flag is left alone, so a true set by any earlier
        /// receipt carries through. Fields are read in Savecieptpair's order: count, status byte,
        /// id, type byte.
        /// </summary>
        public void Loadcieptpair(SEngine.Reader reader, ref bool NeedToSynchWithServer)
        {
            reader.ReadInt("r", ref PurcahseWasRejectedByServerThisManyTimes);
            byte StatusByte = 0;
            reader.ReadByte("r", ref StatusByte);
            status = (RecieptStatus)StatusByte;
            if (status == RecieptStatus.WaitingForSpringServer)
            {
                NeedToSynchWithServer = true;
            }
            else
            {
                if (status == RecieptStatus.WasRejected)
                {
                    if (PurcahseWasRejectedByServerThisManyTimes < cieptpair.RejectionThreshold + 1)
                    {
                        NeedToSynchWithServer = true;
                    }
                }
            }
            reader.ReadString("r", ref RecieptID);
            byte VikingPurchaseType = 0;
            reader.ReadByte("r", ref VikingPurchaseType);
            purchasetype = (FendeMex.Iap.VikingsPType)VikingPurchaseType;
        }

        public void Savecieptpair(SEngine.Writer writer)
        {
            writer.WriteInt("r", PurcahseWasRejectedByServerThisManyTimes);
            writer.WriteByte("r", (byte)status);
            writer.WriteString("r", RecieptID);
            writer.WriteByte("r", (byte)purchasetype);
        }

        /// <summary>
        /// Static, so one change applies to every receipt's load decision.
        /// </summary>
        internal static int RejectionThreshold = 2;

        public string RecieptID;

        public FendeMex.Iap.VikingsPType purchasetype;

        public int PurcahseWasRejectedByServerThisManyTimes;

        public RecieptStatus status;
    }
}
