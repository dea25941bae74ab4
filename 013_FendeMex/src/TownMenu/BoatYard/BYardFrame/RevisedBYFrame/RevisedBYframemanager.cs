using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Boats;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
		/// <summary>
		/// Revised shop: a buy popup and prompt, or a not-available message once every boat is
		/// unlocked.
		/// </summary>
		class RevisedBYframemanager
		{
		BuyBoatOrSeatPopupManager buyboatorseatpopupmanager;
		BuyBoatOrSeatTextManager buyboatorseattextmanager;
		private CurrentlyNotAvailableTextManager currentlynotavailable;
		private UnlockedTextManager unlocktextmanager;
		public RevisedBYframemanager(Player player)
		{
		buyboatorseatpopupmanager = new BuyBoatOrSeatPopupManager(player);
		// The prompt reads the popup's cost and frame top, so the popup must be built first.
		buyboatorseattextmanager = new BuyBoatOrSeatTextManager(player, buyboatorseatpopupmanager.Activeproductcost, buyboatorseatpopupmanager.FrameTop);

			if (player.player.gameflags.IsDutch() == true)
			{
				currentlynotavailable = new CurrentlyNotAvailableTextManager(player, true);
			}
			else
            {
                unlocktextmanager = null;
				currentlynotavailable = new CurrentlyNotAvailableTextManager(player, false);
			}

		
		
		}
    public void UpdateRevisedBYframemanager(float DeltaTime, Vector2 Offset, Player player,  out bool TouchedQuestion)
    {
    // Stays false when all boats are unlocked and the popup is not updated.
    TouchedQuestion = false;
    	bool BoatsAllUnlocked = buyboatorseatpopupmanager.Activeproductcost.YouHaveUnlockedAllBoats;
    	if (BoatsAllUnlocked == false)
    	{
    		// Cleared on the first update while boats remain; the draw reads it only in the
    		// unlocked branch.
    		currentlynotavailable = null;
            bool BuyStuff;
 	buyboatorseatpopupmanager.UpdateBuyBoatOrSeatPopupManager(DeltaTime, Offset, player, out BuyStuff, out TouchedQuestion);

 	if (BuyStuff == true)
 	{
 		buyboatorseatpopupmanager.UpdateValues(player, out BoatsAllUnlocked); 
 		// The prompt is rebuilt after a buy because its text depends on the seat state.
 		buyboatorseattextmanager= new BuyBoatOrSeatTextManager(player, buyboatorseatpopupmanager.Activeproductcost, buyboatorseatpopupmanager.FrameTop); 
 	}
 		
    	}
    }
  public void DrawRevisedBYframemanager(SpriteBatch pointspritebatch, Vector2 Offset)
  {
  	 if(buyboatorseatpopupmanager.Activeproductcost.YouHaveUnlockedAllBoats == false)
  	 {
    	buyboatorseatpopupmanager.DrawBuyBoatOrSeatPopupManager(pointspritebatch, Offset);
		buyboatorseattextmanager.DrawBuyBoatOrSeatTextManager(pointspritebatch, Offset);
  	 }	
		else
		{
		currentlynotavailable.DrawCurrentlyNotAvailableTextManager(pointspritebatch, Offset);
		if (unlocktextmanager != null)
		{
		unlocktextmanager.DrawParagraphTeletext(pointspritebatch, Offset);
		}
		
		}	
		}
		}
}
