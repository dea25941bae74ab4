/*
 * Wraps a RelicStatusPack; SendMyStatusToTheServer builds it from the local player's relics.
 */
namespace FendeMex.Network.PVP
{
    internal class UploadCurrentRelicStatusRequest
    {
        public RelicStatusPack relicstatuspack;

        public UploadCurrentRelicStatusRequest(RelicStatusPack _relicstatuspack)
        {
            relicstatuspack = _relicstatuspack;
        }
    }
}
