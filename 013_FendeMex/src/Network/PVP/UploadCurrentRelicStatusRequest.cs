namespace FendeMex.Network.PVP
{
    // Token: 0x02000A4A RID: 2634
    internal class UploadCurrentRelicStatusRequest
    {
        /// <summary>
        /// The snapshot of held relics per wave that is sent in the upload.
        /// </summary>
        public RelicStatusPack relicstatuspack;

        // Token: 0x060042B5 RID: 17077 RVA: 0x0021BC99 File Offset: 0x00219E99
        public UploadCurrentRelicStatusRequest(RelicStatusPack _relicstatuspack)
        {
            relicstatuspack = _relicstatuspack;
        }
    }
}
