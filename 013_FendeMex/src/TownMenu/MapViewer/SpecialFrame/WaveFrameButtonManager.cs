/*
 * Builds and runs the bottom row of buttons in the wave frame, in a mode chosen by
 * RETURNFROMRAID_STATE. In Frame_GoToBattleMapView the player gets Back, GO and, when land battles
 * are enabled, TOWN, plus the auto-fire checkbox and phoenix bar. In every other state the GO/OK
 * button acts as back once 0.7 seconds have passed. Presses are reported through the ref flags of
 * UpdateButtonManager, and taps in the bottom strip are erased after the buttons have read them.
 */
namespace FendeMex.TownMenu.MapViewer.SpecialFrame;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.TownMenu.MapViewer.PhoenixBar;
using FendeMex.TownMenu.ReturnFromRaid;
using FendeMex.TownMenu.RoutePicker;
using FlagSettings = FendeMex.FlagSettings;

internal class WaveFrameButtonManager
{
	private UITextButton GoToWaterBattleButton;

	private UITextButton LandBattleButton;

	private UITextButton BackButton;

	private LerpHandler_Float lerper;

	private LerpHandler_Float LandBattleButtonLerper;

	private RETURNFROMRAID_STATE returnfromraidstate;

	private float ACtivationTimer;

	private float CullHeight;

	private AutoFireCheckBox autofirecheckbox;

	private PhoenixBarManager phoenixBarManager;

	public WaveFrameButtonManager(RETURNFROMRAID_STATE _returnfromraidstate, Player player)
	{
		this.returnfromraidstate = _returnfromraidstate;
		string goButtonText = "GO!";
		// Result states get an OK button and no TOWN button; other states get GO, plus TOWN only
		// if land battles are on.
		if (this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_NewWeapon || this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_ReturnFromBattleMapView || this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_Recruits || this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_HeroXP || this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_NewHero || this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_NewLBPower || this.returnfromraidstate == RETURNFROMRAID_STATE.EventsResults)
		{
			goButtonText = "OK";
		}
		else if (!FlagSettings.LandBattlesDisabled)
		{
			this.LandBattleButton = new UITextButton("TOWN", 1f);
			this.LandBattleButton.vLocation = new Vector2(674f, 730f);
		}
		this.GoToWaterBattleButton = new UITextButton(goButtonText, 1f);
		this.GoToWaterBattleButton.vLocation = new Vector2(874f, 730f);
		this.BackButton = new UITextButton(Localization.GetText(432), 1f);
		this.BackButton.vLocation = new Vector2(150f, 730f);
		this.lerper = new LerpHandler_Float();
		this.LandBattleButtonLerper = new LerpHandler_Float();
		if (this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_NewWeapon || this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_ReturnFromBattleMapView)
		{
			// In these two states both lerpers start at 512, so the buttons are drawn that much
			// lower until the reveal update starts them back toward 0.
			this.lerper.SetLerp(LerpLoopBehaviour: true, 512f, 512f, 3f, false);
			this.LandBattleButtonLerper.SetLerp(LerpLoopBehaviour: true, 512f, 512f, 3f, false);
		}
		if (this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_GoToBattleMapView)
		{
			// Only the normal mode builds the checkbox and phoenix bar, both anchored at the Back
			// button; the bar hides itself if the checkbox is showing its hint.
			this.autofirecheckbox = new AutoFireCheckBox(player, this.BackButton.vLocation);
			this.phoenixBarManager = new PhoenixBarManager(player, this.BackButton.vLocation, this.autofirecheckbox.IsShowingHint);
		}
		// Top of the frame's bottom piece: if the reference height were 800 and the piece 40 tall
		// at scale 2, taps below 720 would count as inside it.
		this.CullHeight = Sengine.ReferenceScreenRes.Y - FrameTop.BottomPiece.DrawRect.Height * FrameTop.BottomPiece.scale;
	}

	public void UpdateButtonManager(ref bool PressedPlay, ref bool PressedBack, Player player, Vector2 Offset, float DeltaTime, ref bool PressedPlayLandBattle, bool SkipUpdatingNonBackButtons)
	{
		if (this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_GoToBattleMapView)
		{
			this.UpdateForNormal(ref PressedPlay, ref PressedBack, player, Offset, ref PressedPlayLandBattle, SkipUpdatingNonBackButtons);
		}
		else
		{
			this.UpdateForRevealingNewIconGet(DeltaTime, ref PressedBack, player, Offset);
		}
		bool chargeInfoOpen = false;
		if (this.phoenixBarManager != null)
		{
			this.phoenixBarManager.UpdatePhoenixBarManager(DeltaTime, player, Offset);
			// While the phoenix info panel is open, the auto-fire checkbox is neither updated nor
			// drawn, so taps on the panel cannot reach it.
			chargeInfoOpen = this.phoenixBarManager.textfram.bActive;
		}
		if (this.autofirecheckbox != null && !chargeInfoOpen)
		{
			this.autofirecheckbox.UpdateAutoFireCheckBox(DeltaTime, player, Offset);
		}
		// Runs after the buttons and checkbox have read the tap, and moves a tap in the bottom
		// strip far off-screen so later code ignores it.
		if (player.player.touchinput.MultiTouchTapArray[0].X > 0f && player.player.touchinput.MultiTouchTapArray[0].Y > this.CullHeight)
		{
			player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-10000f, -100000f);
		}
		this.LandBattleButtonLerper.UpdateLerpHandler(DeltaTime);
		this.lerper.UpdateLerpHandler(DeltaTime);
	}

	private void UpdateForNormal(ref bool PressedPlay, ref bool PressedBack, Player player, Vector2 Offset, ref bool PressedPlayLandBattle, bool SkipUpdatingNonBackButtons)
	{
		if (!SkipUpdatingNonBackButtons)
		{
			// When skipped, PressedPlay keeps whatever value the caller passed in.
			PressedPlay = this.GoToWaterBattleButton.IsClicked(player.player.touchinput, Offset);
		}
		PressedBack = this.BackButton.IsClicked(player.player.touchinput, Offset);
		if (!FlagSettings.LandBattlesDisabled && this.LandBattleButton != null && !SkipUpdatingNonBackButtons)
		{
			PressedPlayLandBattle = this.LandBattleButton.IsClicked(player.player.touchinput, Offset);
		}
		// Hardware back counts only when the horizontal offset is exactly zero, and it is consumed
		// so no other handler acts on it.
		if (player.inputmap.BackTapped && Offset.X == 0f)
		{
			player.inputmap.ConsumBackButton();
			PressedBack = true;
		}
		// A blocked sea battle cancels the press and slides GO down to 512. The TargetValue check
		// starts that lerp once instead of every frame, and lifting the block slides it back;
		// AllowAllCheckPoints overrides the block.
		if (RouteSelectionManager.BlockStartingSeaBattle && !FlagSettings.AllowAllCheckPoints && !SkipUpdatingNonBackButtons)
		{
			PressedPlay = false;
			if (this.lerper.TargetValue == 0f)
			{
				this.lerper.SetLerp(LerpLoopBehaviour: false, 0f, 512f, 2f, true);
			}
		}
		else if (this.lerper.TargetValue != 0f)
		{
			this.lerper.SetLerp(LerpLoopBehaviour: false, 0f, 0f, 2f, true);
		}
		// Same as above for TOWN, except that this check ignores SkipUpdatingNonBackButtons.
		if (RouteSelectionManager.BlockStartingLandBattle && !FlagSettings.AllowAllCheckPoints)
		{
			PressedPlayLandBattle = false;
			if (this.LandBattleButtonLerper.TargetValue == 0f)
			{
				this.LandBattleButtonLerper.SetLerp(LerpLoopBehaviour: false, 0f, 512f, 2f, true);
			}
		}
		else if (this.LandBattleButtonLerper.TargetValue != 0f)
		{
			this.LandBattleButtonLerper.SetLerp(LerpLoopBehaviour: false, 0f, 0f, 2f, true);
		}
	}

	private void UpdateForRevealingNewIconGet(float DeltaTIme, ref bool PressedBack, Player player, Vector2 Offset)
	{
		// Input is ignored for the first 0.7 seconds. The frame that crosses 0.7 (about 44 frames
		// at 0.016 s) sets the lerper toward 0, and after that the GO/OK button reports as
		// PressedBack.
		if (this.ACtivationTimer < 0.7f)
		{
			this.ACtivationTimer += DeltaTIme;
			if (this.ACtivationTimer >= 0.7f)
			{
				this.lerper.SetLerp(LerpLoopBehaviour: false, 0f, 0f, 3f, false);
			}
		}
		else
		{
			this.ACtivationTimer += DeltaTIme;
			PressedBack = this.GoToWaterBattleButton.IsClicked(player.player.touchinput, Offset);
			if (player.inputmap.BackTapped && Offset.X == 0f)
			{
				player.inputmap.ConsumBackButton();
				PressedBack = true;
			}
		}
	}

	public void DrawButtonManager(SpriteBatch pointspritebatch, Vector2 Offset, bool SkipDrawingNonBackButtons)
	{
		if (this.returnfromraidstate == RETURNFROMRAID_STATE.Frame_GoToBattleMapView)
		{
			// Back is drawn only in normal mode; in the other states the GO/OK button stands in
			// for it.
			this.BackButton.DrawButton(pointspritebatch, Offset);
		}
		if (!SkipDrawingNonBackButtons)
		{
			this.GoToWaterBattleButton.DrawButton(pointspritebatch, Offset + new Vector2(0f, this.lerper.Value));
			if (!FlagSettings.LandBattlesDisabled && this.LandBattleButton != null)
			{
				this.LandBattleButton.DrawButton(pointspritebatch, Offset + new Vector2(0f, this.LandBattleButtonLerper.Value));
			}
		}
		bool chargeInfoOpen = false;
		if (this.phoenixBarManager != null)
		{
			this.phoenixBarManager.DrawPhoenixBarManager(pointspritebatch, Offset);
			chargeInfoOpen = this.phoenixBarManager.textfram.bActive;
		}
		if (this.autofirecheckbox != null && !chargeInfoOpen)
		{
			this.autofirecheckbox.DrawAutoFireCheckBox(pointspritebatch, Offset);
		}
	}
}
