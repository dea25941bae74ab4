/*
 * Draws a dimming overlay with status text while a store purchase is in progress and swallows
 * touch input in the meantime. StartPurchase shows it with animated dots. After ten seconds of
 * waiting a back button slides in, and pressing it hides the overlay and calls
 * IAPManager.CancelPurchase. EndPPurchase switches to a result message, green-yellow on success
 * and red on failure, which stays for one second before the overlay resets and hides.
 */
using SEngine;
using FendeMex.GenericUI;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Iap
{
	internal class PurchaseOverlay : GameObject
	{
		private bool PurchasingIsActive;

		private string Text;

		private string tripledots;

		private float Timer;

		private int Cnt;

		private bool IsComplete;

		private GameObject textobj;

		private float BackTimer;

		private FendeMex.GenericUI.UITextButton backbutton;

		private LerpHandler_Float lerper;

		private bool CanGoBack;

		private bool AutoExiting;

		public PurchaseOverlay()
		{
			// A white pixel with its colours set to zero and alpha 0.7 gives a translucent black
			// layer.
			this.DrawRect = Game1.WHitePixelRect;
			base.SetAllColours(Vector3.Zero);
			this.Text = "P";
			this.tripledots = "";
			base.SetAlpha(0.7f);
			this.textobj = new GameObject();
			this.textobj.scale = 4f;
			this.textobj.vLocation = new Vector2(780f, 700f);
			this.lerper = new LerpHandler_Float();
			// Its Value is used as the back button's X offset, with -512 and 0 as the end values
			// given here.
			this.lerper.SetLerp(true, -512f, 0f, 3f, false);
			this.CanGoBack = false;
			this.Reset();
		}

		public bool IsPurchaseActiave()
		{
			return this.PurchasingIsActive;
		}

		public void StartPurchase()
		{
			this.Reset();
			this.textobj.vLocation = new Vector2(780f, 700f);
			this.PurchasingIsActive = true;
		}

		private void Reset()
		{
			this.PurchasingIsActive = false;
			this.BackTimer = 0f;
			this.Timer = 0f;
			this.IsComplete = false;
			// Cnt is not reset here, so the dot animation resumes where it last stopped.
			this.Text = Localization.GetText(727);
			this.textobj.SetAllColours(1f, 1f, 1f);
			this.AutoExiting = false;
			this.CanGoBack = false;
		}

		public void EndPPurchase(bool WasSuccess)
		{
			this.AutoExiting = true;
			this.IsComplete = true;
			// Timer is reused here as the one-second display time for the result message.
			this.Timer = 1f;
			this.Text = Localization.GetText(728);
			this.textobj.SetColoursToXNAColours(false, Color.GreenYellow);
			if (!WasSuccess)
			{
				this.Text = Localization.GetText(729);
				this.textobj.SetColoursToXNAColours(false, Color.Red);
			}
			this.textobj.vLocation.X = 600f;
		}

		public void UpdatePurchaseOverlay(Player player, float DeltaTime)
		{
			if (this.PurchasingIsActive)
			{
				if (!this.AutoExiting)
				{
					this.Timer = this.Timer - DeltaTime;
					if (this.Timer < 0f)
					{
						if (this.IsComplete)
						{
							this.PurchasingIsActive = false;
						}
						else
						{
							// The dots step every 0.2 seconds through none, one, two and three,
							// then show a 0.1 second blank before wrapping.
							this.Timer = 0.2f;
							if (this.Cnt == 0)
							{
								this.tripledots = "";
							}
							else if (this.Cnt == 1)
							{
								this.tripledots = ".";
							}
							else if (this.Cnt == 2)
							{
								this.tripledots = "..";
							}
							else if (this.Cnt == 3)
							{
								this.tripledots = "...";
							}
							else if (this.Cnt == 4)
							{
								this.tripledots = "  ";
								this.Timer = 0.1f;
							}
							this.Cnt++;
							if (this.Cnt > 4)
							{
								this.Cnt = 0;
							}
						}
					}
				}
				if (!this.AutoExiting)
				{
					// Counts up to 10 seconds of waiting before the back button becomes usable.
					if (this.BackTimer < 10f)
					{
						this.BackTimer = this.BackTimer + DeltaTime;
					}
					else
					{
						if (this.backbutton == null)
						{
							this.backbutton = ButtonGetter.GetBackButton();
						}
						this.CanGoBack = true;
						this.lerper.UpdateLerpHandler(DeltaTime);
					}
					if (this.CanGoBack)
					{
						bool clicked = this.backbutton.IsClicked(player.player.touchinput, new Vector2(this.lerper.Value, 0f), 0f, 0f, false);
						if (clicked)
						{
							this.PurchasingIsActive = false;
							Game1.iapmanager.CancelPurchase();
						}
					}
				}
				else
				{
					this.Timer = this.Timer - DeltaTime;
					if (this.Timer < 0f)
					{
						this.PurchasingIsActive = false;
						this.Reset();
					}
				}
				// Clearing touch input on every active frame means code that reads this input
				// later in the frame sees no taps.
				player.player.touchinput.EmptyTouchInput(true);
			}
		}

		public void DrawPurchaseOverlay(SpriteBatch pointspritebatch)
		{
			if (this.PurchasingIsActive)
			{
				base.Draw(pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, Sengine.ReferenceScreenRes);
				TextFunctions.DrawTextWithDropShadow(string.Concat(this.Text, this.tripledots), this.textobj.scale, this.textobj.vLocation, this.textobj.GetColour(), this.textobj.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false, true, 1f, 0);
				if (this.CanGoBack)
				{
					TextFunctions.DrawJustifiedText(Localization.GetText(730), 4f, new Vector2(512f, 200f), this.textobj.GetColour(), this.textobj.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
					TextFunctions.DrawJustifiedText(Localization.GetText(731), 4f, new Vector2(512f, 250f), this.textobj.GetColour(), this.textobj.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
					this.backbutton.DrawButton(pointspritebatch, new Vector2(this.lerper.Value, 0f), 1f);
				}
			}
		}
	}
}
