/*
 * Keeps a private time string and offers update and draw methods for a merchant time display.
 */
namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent
{
    class MerchantTimeDisplay
    {
        private string TimeLeftAsString;
        #region methods
        public void UpdateMerchantTimeDisplay()
        {
 
 
        }
        public void DrawMerchantTimeDisplay()
        {


 
        }
        #endregion
    }
}
