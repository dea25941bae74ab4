/*
 * Declares the popup, buy-prompt, not-available and unlocked text managers that the revised
 * boat-yard frame keeps as its state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Boats;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
		partial class RevisedBYframemanager
		{
		BuyBoatOrSeatPopupManager buyboatorseatpopupmanager;
		BuyBoatOrSeatTextManager buyboatorseattextmanager;
		private CurrentlyNotAvailableTextManager currentlynotavailable;
		private UnlockedTextManager unlocktextmanager;
		}
}
