/*
 * Records that the premium overlay view was completed; its update method returns false on every
 * call.
 */
namespace FendeMex.TownMenu.RoutePicker.Mercenaries
{
	internal class WaitForActivationManager
	{
		public bool UpdateActivationManager()
		{
			bool result = false;
			return result;
		}

		
		public void PlayerCompletedPremiumOverLayView(bool PlayerMadePurchase, int PurchaseID)
		{
			this.playermadepurchase = true;
		}

		
		private bool playermadepurchase;
	}
}
