/*
 * Builds a fixed have/need label for one resource bar and draws it. The index picks the resource:
 * 0 is wood, 1 cloth, 2 nails and 3 rope. Any other index leaves both counts at 0 and gives "0/0".
 * For example, holding 12 wood against a cost of 20 gives "12/20" in a reddish tint. Text and
 * colour are set once, at construction.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Economy;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.BoatYard.BYardFrame
{
		class NumberDisplayForBar : GameObject
		{
		string TextToDisplay;
		
		public NumberDisplayForBar( CostInfo cost, PlayerInventory inventory, int Index)
		{
			scale = 3;
			int CostOfProduct = 0;
			int CurrentPlayerAmount = 0;

			switch (Index)
			{
				
			case 0:
				CostOfProduct = cost.CostInWood;
				CurrentPlayerAmount = inventory.GetItemCount(LootUsage.LootType.Wood);
							break;
			case 1:
				CostOfProduct = cost.CostInCloth;
				 CurrentPlayerAmount = inventory.GetItemCount(LootUsage.LootType.Cloth);
				break;
			case 2:
				CostOfProduct = cost.CostInNails;
				 CurrentPlayerAmount = inventory.GetItemCount(LootUsage.LootType.Nails);
				break;
			case 3:
				CostOfProduct = cost.CostInRopes;
				 CurrentPlayerAmount = inventory.GetItemCount(LootUsage.LootType.Rope);
				break;
			}
			TextToDisplay = CurrentPlayerAmount.ToString() + "/" +CostOfProduct.ToString();


            SetAllColours(ColourData.GreyTextColour);
            // This overrides the grey set on the line above with a light grey of 0.8 on each
            // channel.
            SetAllColours(0.8f, 0.8f, 0.8f);
             // The tint applies only when the player is strictly short, so an exact match stays
             // grey.
             if (CostOfProduct > CurrentPlayerAmount)
             {
              SetAllColours(0.9f, 0.6f, 0.6f);
             }
		}
   public void UpdateNumberDisplayForBar()
   {
   
   }
   
   public void DrawNumberDisplayForBar(Vector2 Offset, SpriteBatch pointspritebatch)
   {
   
   			TextFunctions.DrawJustifiedText(TextToDisplay, scale, Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);

   }
		}
}
