/*
 * Shows the phoenix charge near the map view's back button as a feather icon plus a five-segment
 * bar, and a tap swaps that display for an info panel and back again. The bar stays hidden when
 * the phoenix will trigger on its own as a defender, or when the shooting hint is up.
 * WillPheonixAutoActivate decides whether the phoenix fires automatically.
 */
namespace FendeMex.TownMenu.MapViewer.PhoenixBar;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic;
using FendeMex.TownMenu.RoutePicker;

internal class PhoenixBarManager
{
	private StaminaFrame frame;

	private GameObject PheonixFeather;

	private Vector2 Pos;

	private bool WillDraw;

	public TextFrame textfram;

	public PhoenixBarManager(Player player, Vector2 BBPosition, bool IsShowingShootingHint)
	{
		this.Pos = new Vector2(500f, BBPosition.Y);
		// Five segments, filled from the charge value read without validation.
		StaminaFrame.ConstructStaminaBar(ref this.frame, 5, player.petinventory.PhoenixCharge.GetUnvallidatedValue());
		this.PheonixFeather = new GameObject();
		this.PheonixFeather.DrawRect = new Rectangle(1007, 682, 17, 17);
		this.PheonixFeather.SetDrawOriginToCentre();
		this.PheonixFeather.scale = 3f;
		this.PheonixFeather.vLocation.X = -52f;
		bool IsAutoDefender;
		bool willAutoActivate = PhoenixBarManager.WillPheonixAutoActivate(player, out IsAutoDefender);
		if (willAutoActivate && IsAutoDefender)
		{
			this.WillDraw = false;
		}
		else
		{
			this.WillDraw = true;
		}
		if (IsShowingShootingHint)
		{
			this.WillDraw = false;
		}
		this.textfram = new TextFrame();
	}

	/// <summary>
	/// True in two cases: a single-player route whose highest town index is below 5, which also
	/// sets IsAutoDefender; or a charge of at least 5, where the quick unvalidated read must pass
	/// before the validated read is tried. For example, a charge of 4 past town 5 gives false.
	/// </summary>
	internal static bool WillPheonixAutoActivate(Player player, out bool IsAutoDefender)
	{
		bool result = false;
		IsAutoDefender = false;
		int unvallidatedValue = player.petinventory.PhoenixCharge.GetUnvallidatedValue();
		if (player.trophy_andworldprogress.GetHighestTownIndexEvereReached(false, out var HighestIndex) < 5 && RouteSelectionManager.currentlyselectedRoute == Route.SinglePlayerGame)
		{
			result = true;
			IsAutoDefender = true;
		}
		else if (unvallidatedValue >= 5)
		{
			bool Successfull = false;
			if (player.petinventory.PhoenixCharge.GetvallidateValue(ref Successfull) >= 5)
			{
				result = true;
			}
		}
		return result;
	}

	public void UpdatePhoenixBarManager(float DeltaTime, Player player, Vector2 Offset)
	{
		if (this.WillDraw)
		{
			if (player.player.touchinput.MultiTouchTapArray[0].X > 0f)
			{
				// An open panel uses a larger hit area (600 and 80 against 180 and 70), with both
				// heights scaled by the screen ratio, so a tap on the wider panel closes it.
				if (this.textfram.bActive)
				{
					if (MathStuff.CheckPointCollision(true, this.Pos + Offset, 1f, 600f, 80f * Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]))
					{
						this.textfram.bActive = !this.textfram.bActive;
					}
				}
				else if (MathStuff.CheckPointCollision(true, this.Pos + Offset, 1f, 180f, 70f * Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]))
				{
					this.textfram.bActive = !this.textfram.bActive;
				}
			}
		}
	}

	public void DrawPhoenixBarManager(SpriteBatch pointspritebatch, Vector2 Offset)
	{
		if (this.WillDraw)
		{
			// Offset now holds the absolute bar position, and the panel is drawn in place of the
			// feather and bar.
			Offset += this.Pos;
			if (this.textfram.bActive)
			{
				this.textfram.DrawTextFrame(pointspritebatch, Offset);
			}
			else
			{
				this.PheonixFeather.Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset);
				this.frame.DrawStaminaFrame(pointspritebatch, Offset);
			}
		}
	}
}
