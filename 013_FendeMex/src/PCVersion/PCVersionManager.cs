/*
 * Holds one PC_Cursor and passes each per-frame update and draw call, with the player, straight to
 * it.
 */
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.PCVersion
{
	internal class PCVersionManager 
	{
		PC_Cursor pccursor;
		public PCVersionManager()
		{
			pccursor = new PC_Cursor();
		}

		public void UpdatePCVersionManager(Player player)
		{
			pccursor.UpdatePC_Cursor(player);
		}

		public void DrawPCVersionManager(SpriteBatch pointspritebatch, Player player)
		{
			pccursor.DrawPC_Cursor(pointspritebatch, player);
		}
	}
}
