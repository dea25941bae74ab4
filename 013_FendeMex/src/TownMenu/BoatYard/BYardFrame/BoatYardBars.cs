/*
 * Holds the two bar groups in the boat yard, with index 0 for the next boat and index 1 for a
 * seat, and forwards update and draw calls to both in that order. AllBoatsPurchased is copied from
 * the boat group's flag once, at construction.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.BoatYard.BYardFrame
{
		class BoatYardBars
		{
		BoatYardBarManager[] barmanagers;
		public bool AllBoatsPurchased;
		
		public BoatYardBars(PlayerBoatData playerboatdata, PlayerInventory inventory)
		{
			barmanagers = new BoatYardBarManager[2];
			barmanagers[0] = new BoatYardBarManager(true, playerboatdata, inventory);
			AllBoatsPurchased = barmanagers[0].AllAvailableBoatsPurchased;
			barmanagers[1] = new BoatYardBarManager(false, playerboatdata, inventory);
		}
   public void UpdateBoatYardBars()
   {
   	for(int i = 0; i < barmanagers.Length; i++)
		{
			barmanagers[i].UpdateBoatYardBarManager();
		}	
   }
   
   public void DrawBoatYardBars(SpriteBatch pointspritebatch, Vector2 ParentLocation)
   {
   	for(int i = 0; i < barmanagers.Length; i++)
		{
			barmanagers[i].DrawBoatYardBarManager(pointspritebatch, ParentLocation);
		}	
   }
		}
}
