/*
 * Runs the loot vault's introduction dialogue: a character with a speech box reads out localized
 * lines, one per tap, and then flies away. The constructor turns it on only in the Menu game
 * state, when a first-visit flag or, after PvP unlock, a second flag is still unset, and it picks
 * the lines from whichever of those apply. While active, UpdateLootVaultTutorialManager blocks
 * menu dragging and swallows touch input. The final tap marks the flags shown, sends the character
 * off and saves the player; once the character reports it has left, the manager deactivates and
 * releases the drag block.
 */
namespace FendeMex.TownMenu.LootVault;

using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Localization;
using FendeMex.Game.Tutorial;
using Game1 = FendeMex.Game1;

internal class LootVaultTutorialManager
{
	private List<string> tutorialStrings;

	public ValkyrieWithTextBox valkyrieForLootVault;

	public int valkyrieLineNumber;

	private bool IsActive;

	private bool Exiting;

	private bool ShowingFirstTime = false;

	private bool ShowingGhoistVault = false;

	public LootVaultTutorialManager(Player player)
	{
		this.Exiting = false;
		this.valkyrieLineNumber = 0;
		this.ShowingFirstTime = false;
		this.ShowingGhoistVault = false;
		this.IsActive = false;
		if (!player.stats.NEWTUTORIALS_Shown[0] && Game1.gamestate == GameState.Menu)
		{
			this.IsActive = true;
			this.ShowingFirstTime = true;
		}
		if (player.stats.PVPIsUnlocked && !player.stats.NEWTUTORIALS_Shown[7] && Game1.gamestate == GameState.Menu)
		{
			this.IsActive = true;
			this.ShowingGhoistVault = true;
		}
		if (this.IsActive)
		{
			this.tutorialStrings = new List<string>();
			// The line set depends on the pair of flags: the first-visit case alone gives one
			// line, while the second case alone or both together give three lines, and both of
			// those sets end with the same text.
			if (this.ShowingFirstTime && !this.ShowingGhoistVault)
			{
				this.tutorialStrings.Add(Localization.GetText(2124));
			}
			else if (this.ShowingGhoistVault && !this.ShowingFirstTime)
			{
				this.tutorialStrings.Add(Localization.GetText(2125));
				this.tutorialStrings.Add(Localization.GetText(2126));
				this.tutorialStrings.Add(Localization.GetText(2127));
			}
			else if (this.ShowingFirstTime && this.ShowingGhoistVault)
			{
				this.tutorialStrings.Add(Localization.GetText(2128));
				this.tutorialStrings.Add(Localization.GetText(2129));
				this.tutorialStrings.Add(Localization.GetText(2127));
			}
			if (this.tutorialStrings.Count > 0)
			{
				this.valkyrieForLootVault = new ValkyrieWithTextBox(this.tutorialStrings[0], new Vector2(-200f, -200f), new Vector2(Sengine.ReferenceScreenRes.X * 0.7f, Sengine.ReferenceScreenRes.Y * 0.5f), SpeechDirection.Left, Vector2.Zero, false);
			}
		}
	}

	public void UpdateLootVaultTutorialManager(float _deltaTime, Player _player)
	{
		if (this.IsActive)
		{
			MenuPositionHandler.BlockMenuDrag = true;
			// A positive X in the first tap slot means a tap happened this frame; it is cleared at
			// once so the menu underneath never sees it.
			if (_player.player.touchinput.MultiTouchTapArray[0].X > 0f)
			{
				_player.player.touchinput.EmptyTouchInput(true);
				if (!this.Exiting)
				{
					if (this.valkyrieForLootVault != null)
					{
						if (this.valkyrieLineNumber >= this.tutorialStrings.Count)
						{
							if (this.ShowingFirstTime)
							{
								_player.stats.SetNewTutorialsShown(NEWTUTORIALS.ShownPlayerLootBeachForFirstTime);
							}
							if (this.ShowingGhoistVault)
							{
								_player.stats.SetNewTutorialsShown(NEWTUTORIALS.LandBattle_ShownGhostVaultIntro);
							}
							this.valkyrieForLootVault?.FlyOff();
							this.Exiting = true;
							_player.SaveThisPlayer(EraseEverything: false, CheckSumOn: false);
						}
						else
						{
							// Lines advance only when AutoCompletText() returns true; otherwise
							// the tap goes to that call alone.
							if (this.valkyrieForLootVault != null && this.valkyrieForLootVault.AutoCompletText())
							{
								// A tap on the last line ends the tutorial; Exiting then stops
								// later taps from repeating the flag writes and the save.
								if (this.valkyrieLineNumber >= this.tutorialStrings.Count - 1)
								{
									if (this.ShowingFirstTime)
									{
										_player.stats.SetNewTutorialsShown(NEWTUTORIALS.ShownPlayerLootBeachForFirstTime);
									}
									if (this.ShowingGhoistVault)
									{
										_player.stats.SetNewTutorialsShown(NEWTUTORIALS.LandBattle_ShownGhostVaultIntro);
									}
									this.valkyrieForLootVault?.FlyOff();
									this.Exiting = true;
									_player.SaveThisPlayer(EraseEverything: false, CheckSumOn: false);
								}
								else if (this.valkyrieLineNumber < this.tutorialStrings.Count - 1)
								{
									// Pre-increment, then index: with three lines, taps move the
									// index 0→1→2, and the next tap takes the ending branch above.
									this.valkyrieForLootVault.SetNewText(this.tutorialStrings[++this.valkyrieLineNumber], SpeechDirection.Left);
								}
							}
						}
					}
				}
			}
			// Starts true so that, with no character present, setting Exiting is enough to finish.
			bool valkyrieHasLeft = true;
			if (this.valkyrieForLootVault != null)
			{
				valkyrieHasLeft = this.valkyrieForLootVault.UpdateValkyrieWithTextBox(_deltaTime);
			}
			if (valkyrieHasLeft && this.Exiting)
			{
				this.IsActive = false;
				MenuPositionHandler.BlockMenuDrag = false;
			}
			// Cleared on every active frame, whether or not a tap happened.
			_player.player.touchinput.EmptyTouchInput(true);
		}
	}

	public void DrawLootVaultTutorialManager(SpriteBatch _targetSpriteBatch)
	{
		if (this.IsActive && this.valkyrieForLootVault != null)
		{
			this.valkyrieForLootVault.DrawValkyrieWithTextBox(_targetSpriteBatch);
		}
	}
}
