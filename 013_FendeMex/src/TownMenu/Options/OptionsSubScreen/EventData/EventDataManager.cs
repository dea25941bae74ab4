/*
 * Builds the sub-screen for deleting event data. It has two panels that pan horizontally. The
 * first is an intro panel with explanatory text, a delete button and a back button. The second is
 * a confirmation panel. Pressing delete hands updates to the confirmation panel, whose lerper
 * drives CompletionOffset.X from 0 to 1024. The intro panel is drawn shifted right by that offset,
 * while the confirmation panel is drawn at Offset - CompletionOffset + (1024, 0). As a result, the
 * confirmation panel slides in as the intro panel leaves. Confirming calls DeleteAllEventData on
 * the player's world-boss status.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.EventData
{
	/// <summary>
	/// This is the confirmation panel. It becomes active after the intro panel reports a delete
	/// press, and it owns the offset that moves both panels.
	/// </summary>
	internal class ConfirmationManager
	{
		public ConfirmationManager()
		{
			this.lerper = new LerpHandler_Float();
			this.CompletionOffset = Microsoft.Xna.Framework.Vector2.Zero;
			this.backbutton = ButtonGetter.GetBackButton();
			this.lerper = new LerpHandler_Float();
			// CompletionOffset.X follows this lerper from 0 to 1024. It is set here so the first
			// draw already matches the lerper's start value.
			this.lerper.SetLerp(true, 0f, 1024f, 3f, false);
			this.CompletionOffset.X = this.lerper.Value;
			this.MainButton = new UITextButton(SEngine.Localization.Localization.GetText(1719), 1f);
			this.MainButton.vLocation = new Microsoft.Xna.Framework.Vector2(512f, 400f);
			this.IsShowingConfirmedDelete = false;
			this.lerperForSecondMessage = new LerpHandler_Float();
			this.TextBase = new SEngine.GameObject();
			this.TextBase.SetAllColours(ColourData.GoldTextColour);
			this.TextBase.vLocation = new Microsoft.Xna.Framework.Vector2(512f, 150f);
		}

		public void Exit()
		{
			this.lerper.SetLerp(false, 0f, 1024f, 3f, false);
		}

		public bool UpdateConfirmationManager(float DeltaTime, Player player, Microsoft.Xna.Framework.Vector2 Offset)
		{
			bool result = false;
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.CompletionOffset.X = this.lerper.Value;
			bool PressedConfirm = false;
			// Neither button responds until the offset passes 1020, which means the panel must be
			// almost fully in view.
			if (this.CompletionOffset.X > 1020f)
			{
				// The back button's click becomes the return value. EventDataManager treats true
				// as a request to leave the sub-screen.
				result = this.backbutton.IsClicked(player.player.touchinput, Offset, 0f, 0f, false);
				if (!this.IsShowingConfirmedDelete)
				{
					PressedConfirm = this.MainButton.IsClicked(player.player.touchinput, Offset, 0f, 0f, false);
				}
			}
			if (PressedConfirm)
			{
				// Deletion runs on the click frame. After that, the second-message lerper moves
				// from 0 to -1024 to swap the visible text.
				player.worldbossstatus.DeleteAllEventData();
				this.lerperForSecondMessage.SetLerp(true, 0f, -1024f, 3f, false);
			}
			// This lerper is updated every frame, whether or not a button was clicked, so the
			// message swap keeps animating after the confirm frame.
			this.lerperForSecondMessage.UpdateLerpHandler(DeltaTime);
			return result;
		}

		public void DrawConfirmationManager(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// Example: when CompletionOffset.X is 1024, vector equals Offset and the panel is in
			// place. When it is 0, the panel sits a full 1024 units to the right, off screen.
			Microsoft.Xna.Framework.Vector2 vector = Offset - this.CompletionOffset + new Microsoft.Xna.Framework.Vector2(1024f, 0f);
			// The confirm button and first message move up by the second lerper's value. The
			// second message is drawn at -1024 minus that value. When the value is -1024, the
			// first text is 1024 units up and the second text is at 0, so the new text drops in as
			// the old text leaves.
			this.MainButton.DrawButton(pointspritebatch, vector + new Microsoft.Xna.Framework.Vector2(0f, this.lerperForSecondMessage.Value), 1f);
			this.backbutton.DrawButton(pointspritebatch, vector, 1f);
			SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1720), 4f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, this.TextBase.vLocation + vector + new Microsoft.Xna.Framework.Vector2(0f, this.lerperForSecondMessage.Value), this.TextBase.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
			SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1721), 4f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, this.TextBase.vLocation + vector + new Microsoft.Xna.Framework.Vector2(0f, -1024f - this.lerperForSecondMessage.Value), this.TextBase.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
		}

		/// <summary>
		/// This field is public because EventDataManager reads it to shift the intro panel and
		/// title.
		/// </summary>
		public Microsoft.Xna.Framework.Vector2 CompletionOffset;

		private LerpHandler_Float lerper;

		private UITextButton backbutton;

		private float Pause;

		private UITextButton MainButton;

		private bool IsShowingConfirmedDelete;

		private LerpHandler_Float lerperForSecondMessage;

		private SEngine.GameObject TextBase;
	}
	/// <summary>
	/// This is the intro panel. It slides in from -512 to 0, shows three lines of text, and reports
	/// back and delete presses once it has settled.
	/// </summary>
	internal class EventDataButtonManager
	{
		public EventDataButtonManager()
		{
			this.backbutton = ButtonGetter.GetBackButton();
			this.lerper = new LerpHandler_Float();
			// Input is not read until this slide-in reaches exactly 0 (see the check below).
			this.lerper.SetLerp(true, -512f, 0f, 3f, false);
			this.MainButton = new UITextButton(SEngine.Localization.Localization.GetText(1715), 1f);
			this.MainButton.vLocation = new Microsoft.Xna.Framework.Vector2(512f, 400f);
			this.TextBase = new SEngine.GameObject();
			this.TextBase.SetAllColours(ColourData.GoldTextColour);
			this.TextBase.vLocation = new Microsoft.Xna.Framework.Vector2(512f, 150f);
		}

		/// <summary>
		/// The exit slide runs from 0 to 1024, which is the opposite side from the -1000 slide that
		/// a back press starts.
		/// </summary>
		public void Exit()
		{
			this.lerper.SetLerp(false, 0f, 1024f, 3f, false);
		}

		public bool UpdateEventDataButtonManager(Microsoft.Xna.Framework.Vector2 Offset, float DeltaTime, Player player, out bool PressedDelete)
		{
			bool result = false;
			PressedDelete = false;
			// While Pause is positive, the lerper does not advance and no input is read. The field
			// starts at 0.
			if (this.Pause > 0f)
			{
				this.Pause -= DeltaTime;
			}
			else
			{
				this.lerper.UpdateLerpHandler(DeltaTime);
				// Input is read only when the panel has settled at 0 and the parent's vertical
				// offset is also 0.
				if (this.lerper.Value == 0f && Offset.Y == 0f)
				{
					result = this.backbutton.IsClicked(player.player.touchinput, Offset, 0f, 0f, false);
					if (player.inputmap.BackTapped)
					{
						result = true;
						player.inputmap.ConsumBackButton();
					}
					if (result)
					{
						// A back press, whether a click or a hardware tap, slides the panel left
						// towards -1000.
						this.lerper.SetLerp(false, 0f, -1000f, 3f, false);
					}
					// The delete click is read even on the same frame back was pressed.
					PressedDelete = this.MainButton.IsClicked(player.player.touchinput, Offset, 0f, 0f, false);
				}
			}
			return result;
		}

		public void DrawEventDataButtonManager(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// Offset is a struct parameter, so these changes affect only the local copy. Y is
			// forced to 0 so the panel moves only horizontally.
			Offset.X += this.lerper.Value;
			Offset.Y = 0f;
			this.backbutton.DrawButton(pointspritebatch, Offset, 1f);
			this.MainButton.DrawButton(pointspritebatch, Offset, 1f);
			SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1716), 6f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, this.TextBase.vLocation + Offset, this.TextBase.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
			// The three text lines are stacked at 0, 45 and 85 units below TextBase. The heading
			// uses scale 6 and the other two lines use scale 4.
			SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1717), 4f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, this.TextBase.vLocation + Offset + new Microsoft.Xna.Framework.Vector2(0f, 45f), this.TextBase.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
			SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1718), 4f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, this.TextBase.vLocation + Offset + new Microsoft.Xna.Framework.Vector2(0f, 85f), this.TextBase.GetColour(), 1f, AssetContainer.RevisedPixelFont, pointspritebatch, false, true);
		}

		private UITextButton backbutton;

		private LerpHandler_Float lerper;

		private float Pause;

		private UITextButton MainButton;

		private SEngine.GameObject TextBase;
	}
	/// <summary>
	/// Owns both panels and the title, and decides which panel receives updates.
	/// </summary>
	internal class EventDataManager
	{
		public EventDataManager()
		{
			this.buttonmanager = new EventDataButtonManager();
			this.subscreentitle = new SubScreenTitle(SignInSCreenState.ManageData);
			this.confirmationmanager = new ConfirmationManager();
		}

		public bool UpdateEventDataManager(Microsoft.Xna.Framework.Vector2 Offset, float DeltaTime, Player player)
		{
			bool result = false;
			bool ExitSubSCreen = false;
			// Only one panel is updated per frame. Once confirm mode starts, the intro panel no
			// longer reads input.
			if (this.ShowingConfirm)
			{
				ExitSubSCreen = this.confirmationmanager.UpdateConfirmationManager(DeltaTime, player, Offset);
			}
			else
			{
				bool SHowConfirm;
				ExitSubSCreen = this.buttonmanager.UpdateEventDataButtonManager(Offset, DeltaTime, player, out SHowConfirm);
				if (SHowConfirm)
				{
					this.ShowingConfirm = true;
				}
			}
			// The hardware back tap is also checked here, because the confirmation panel does not
			// read it itself.
			if (player.inputmap.BackTapped)
			{
				ExitSubSCreen = true;
				player.inputmap.ConsumBackButton();
			}
			// The Exiting latch makes the return value true only on the first frame an exit is
			// requested. Later frames return false.
			if (!this.Exiting)
			{
				if (ExitSubSCreen)
				{
					this.Exiting = true;
					result = true;
					// Only the intro panel's exit slide is started here.
					this.buttonmanager.Exit();
				}
			}
			return result;
		}

		public void DrawEventDataManager(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// The intro panel and title move right with CompletionOffset, while the confirmation
			// panel computes its own position from Offset.
			this.buttonmanager.DrawEventDataButtonManager(pointspritebatch, Offset + this.confirmationmanager.CompletionOffset);
			this.subscreentitle.DrawSubScreenTitle(Offset + this.confirmationmanager.CompletionOffset, pointspritebatch);
			this.confirmationmanager.DrawConfirmationManager(pointspritebatch, Offset);
		}

		private bool Exiting;

		private EventDataButtonManager buttonmanager;


		private SubScreenTitle subscreentitle;

		private ConfirmationManager confirmationmanager;

		private bool ShowingConfirm;
	}
}
