/*
 * Builds and draws one group of four resource bars for a boat-yard purchase, either the next boat
 * or a seat on the current boat. The constructor gets a cost from the economy code and creates,
 * for each bar index, a tan background bar filled from the cost and a green overlay filled from
 * the player's progress toward it. Each bar also gets a have/need label. It formats the gold cost
 * and dims that text when the inventory holds less gold. Drawing places everything at the caller's
 * offset plus a position chosen by purchase type, and skips overlays and labels once no further
 * boat can be bought.
 */
using System;
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using SEngine.Localization;
using FendeMex.Boats;
using FendeMex.LootUsage;
using FendeMex.Economy;

namespace FendeMex.TownMenu.BoatYard.BYardFrame
{
		class BoatYardBarManager
		{
		UI_Bar[] uibar;
		NumberDisplayForBar[] NumberDisplayStrings;
		UI_Bar[] Overlaybars;
		Vector2 Position;
		/// <summary>
		/// Set true when GetNextBoatCosts reports BoatType.Count as the next boat type;
		/// BoatYardBars copies it.
		/// </summary>
		public bool AllAvailableBoatsPurchased;
		string GoldCost;
		Color GoldCostCLR;
		
		public BoatYardBarManager(bool IsNewBoatNotSeat, PlayerBoatData playerboatdata, PlayerInventory inventory)
		{

		CostInfo cost;

			if (IsNewBoatNotSeat == true)
			{
				AllAvailableBoatsPurchased = false;
				BoatType newboattype;
				cost = Economy.BoatCosts.GetNextBoatCosts(playerboatdata, out newboattype);
				// BoatType.Count is used here as the marker for "no next boat".
				if(newboattype == BoatType.Count)
				{
					AllAvailableBoatsPurchased = true;	
				}

			}
			else
			{
				cost = Economy.BoatCosts.GetCostForSeat(playerboatdata.ThisBoatType);
			}

			GoldCost = cost.CostInGold.ToString();
			GoldCostCLR = new Color (ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y,ColourData.GoldTextColour.Z);
			// When gold is short, the colour keeps full red, halves green and zeroes blue.
			if (cost.CostInGold > inventory.GetItemCount( LootType.Gold))
			{
				GoldCostCLR = new Color (ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y * 0.5f,ColourData.GoldTextColour.Z * 0.0f);
			}



			// The same scale goes to both the background and the overlay fullness calls, so each
			// pair of bars measures against one range.
			float scale = cost.GetScale(false);

			uibar = new UI_Bar[4];
			Overlaybars= new UI_Bar[4];
			NumberDisplayStrings = new NumberDisplayForBar[4];
			for (int i =0; i < 4; i++)
			{
				 uibar[i] = new UI_Bar(SceneData.PixelScale,new Vector2(75,5), Game1.WHitePixelRect, new Vector2 (75 * 1.4f, 0), false, false);
                // Each row sits 9 pixel-scale units below the previous one; for example, index 2
                // is offset by 18 * PixelScale.
                uibar[i].vLocation.Y += i * 9 * SceneData.PixelScale;
				ColourData.SetTanBar(uibar[i]);
				float value = cost.GetValueForBarsInShop(i, scale);
				uibar[i].SetFullness(value);

				// The screen-ratio multiply comes after the row offset, so the spacing between
				// rows is scaled as well.
				uibar[i].vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;

				// Bar index i maps to wood, cloth, nails and rope in that order inside
				// NumberDisplayForBar.
				NumberDisplayStrings[i] = new NumberDisplayForBar(cost, inventory, i);
				

				Overlaybars[i] = new UI_Bar(SceneData.PixelScale, new Vector2(75,5), Game1.WHitePixelRect, new Vector2 (75 * 1.4f, 0), false, false);
				Overlaybars[i].vLocation.Y += i * 9 * SceneData.PixelScale;
				ColourData.SetGreenBar(Overlaybars[i]);
				Overlaybars[i].SetFullness(cost.GetProgressValueForBarsInShop(i, scale, inventory));

				Overlaybars[i].vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;

			}

			// The seat group sits lower (220) than the boat group (87), and both are then scaled
			// by the screen ratio.
			if (IsNewBoatNotSeat == true)
			{
				Position = new Vector2(0,87);
			}
			else
			{
				Position = new Vector2(0, 60 + 160);
			}
			Position.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			
		}
   public void UpdateBoatYardBarManager()
   {
   
   }
   public void DrawBoatYardBarManager(SpriteBatch pointspritebatch, Vector2 Offset)
   {
       
          	for (int i =0; i < uibar.Length; i++)
			{
				uibar[i].DrawUI_Bar(pointspritebatch, Offset +Position, AssetContainer.SpriteSheet, false);
				if (AllAvailableBoatsPurchased == false)
				{
				 	Overlaybars[i].DrawUI_Bar(pointspritebatch, Offset + Position, AssetContainer.SpriteSheet, true);				
					// The label is drawn at the overlay's own location, plus the caller offset and
					// the group position.
					NumberDisplayStrings[i].DrawNumberDisplayForBar(Overlaybars[i].vLocation + Offset+ Position, pointspritebatch);
				}
			}

			// The gold cost is drawn even when all boats are purchased, unlike the overlays and
			// labels.
			TextFunctions.DrawTextWithDropShadow(GoldCost, 3, Offset + Position + new Vector2(-185, 45 * Sengine.ScreenRatioUpwardsMultiplier.Y), GoldCostCLR, 1, AssetContainer.PixelFont, pointspritebatch );

   }
		}
}
