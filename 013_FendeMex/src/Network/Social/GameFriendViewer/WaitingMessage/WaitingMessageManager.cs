/*
 * Shows a waiting banner: WaitingMessageManager slides a box with a message in from the right
 * while Waiter animates trailing dots. EnemyIsRetrieved or DisplayError slides the box out to the
 * left and shows a ValkyrieWithTextBox message. After that, Update returns true once the player
 * taps or presses back, but no sooner than 0.6 after the message appears.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using Spring.Comms;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;
namespace FendeMex.Network.Social.GameFriendViewer.WaitingMessage
{
	/// <summary>
	/// Cycles a dot suffix through five states, stepping after each 0.2 of elapsed time.
	/// </summary>
	internal class Waiter
	{
		private float FrameTimer;

		private int frame;

		public string WaitText;

		public string tripledot;

		public Waiter()
		{
			this.WaitText = Localization.GetText(727);
			this.tripledot = "";
		}

		public void UpdateWaiter(float DeltaTime)
		{
			this.FrameTimer += DeltaTime;
			// The timer resets to 0 instead of subtracting 0.2, so leftover time is dropped and
			// each step takes at least 0.2.
			if (this.FrameTimer > 0.2f)
			{
				this.FrameTimer = 0f;
				this.frame++;
				// Frames 0 to 4 wrap around; frame 4 uses two spaces, giving a blank beat before
				// the dots restart.
				if (this.frame > 4)
				{
					this.frame = 0;
				}
				switch (this.frame)
				{
				case 0:
					this.tripledot = "";
					return;
				case 1:
					this.tripledot = ".";
					return;
				case 2:
					this.tripledot = "..";
					return;
				case 3:
					this.tripledot = "...";
					return;
				case 4:
					this.tripledot = "  ";
					return;
				default:
					return;
				}
			}
		}
	}
	/// <summary>
	/// Drives the banner slide, the dot animation and the follow-up message, and reports when the
	/// player dismisses it.
	/// </summary>
	internal class WaitingMessageManager
	{
		private Waiter waiter;

		private GameObject infotextobj;

		private string InfoText;

		private LerpHandler_Float lerper;

		private bool Exiting;

		public bool ErrorHappened;

		private float ErrorTimer;

		private ValkyrieWithTextBox valkyriewithtext;

		private bool FoundEnemy;

		public bool IsWaiting;

		/// <summary>
		/// Shared across instances and built only on the first construction.
		/// </summary>
		private static GameObject BoxFrame;

		private static Vector2 FrameSize;

		public WaitingMessageManager(string FriendName, bool IsRandomOpponent)
		{
			if (WaitingMessageManager.BoxFrame == null)
			{
				WaitingMessageManager.BoxFrame = new GameObject();
				WaitingMessageManager.BoxFrame.SetAllColours(ColourData.StandardDarkBGCenter);
				WaitingMessageManager.BoxFrame.vLocation = new Vector2(0f, 30f);
				WaitingMessageManager.BoxFrame.DrawRect = Game1.WHitePixelRect;
				WaitingMessageManager.BoxFrame.SetDrawOriginToCentre();
				WaitingMessageManager.FrameSize = new Vector2(1024f, 150f);
			}
			this.Exiting = false;
			this.lerper = new LerpHandler_Float();
			// The slide starts at +1024 and moves to 0.
			this.lerper.SetLerp(true, 1024f, 0f, 3f, false);
			this.infotextobj = new GameObject();
			this.infotextobj.vLocation = new Vector2(512f, 300f);
			this.infotextobj.scale = AssetContainer.TextScaleFour;
			this.infotextobj.SetAllColours(ColourData.GoldTextColour);
			this.waiter = new Waiter();
			// Uses the random-opponent text, or formats the friend's name into the named-opponent
			// text.
			if (IsRandomOpponent)
			{
				this.InfoText = Localization.GetText(1248);
			}
			else
			{
				this.InfoText = string.Format(Localization.GetText(1249), FriendName);
			}
			this.FoundEnemy = false;
			this.IsWaiting = true;
		}

		/// <summary>
		/// Slides the banner out and shows the found message; from here Update counts toward
		/// dismissal.
		/// </summary>
		public void EnemyIsRetrieved()
		{
			this.lerper.SetLerp(false, 0f, -1024f, 3f, false);
			this.IsWaiting = false;
			this.FoundEnemy = true;
			this.valkyriewithtext = new ValkyrieWithTextBox(Localization.GetText(1250), new Vector2(-100f, -100f), new Vector2(300f, 500f), PixelCharacter.Speech.SpeechDirection.Top, new Vector2(100f, 10f), false);
		}

		public void DisplayError(ServerRequestErrorType error)
		{
			this.lerper.SetLerp(false, 0f, -1024f, 3f, false);
			this.IsWaiting = false;
			this.ErrorHappened = true;
			string s = " ";
			// The message depends on whether the comm manager still reports a server connection.
			if (SpringCommManager.Singleton.ConnectedToServer)
			{
				s = Localization.GetText(1251);
			}
			else
			{
				s = Localization.GetText(1252);
			}
			this.valkyriewithtext = new ValkyrieWithTextBox(s, new Vector2(-100f, -100f), new Vector2(300f, 500f), PixelCharacter.Speech.SpeechDirection.Top, new Vector2(100f, 10f), false);
		}

		public void Exit()
		{
			// The guard stops repeated calls from restarting the slide.
			if (!this.Exiting)
			{
				this.lerper.SetLerp(false, 0f, -1024f, 3f, false);
				this.Exiting = true;
			}
		}

		public bool UpdateWaitingMessageManager(float DeltaTime, Player player)
		{
			bool result = false;
			this.waiter.UpdateWaiter(DeltaTime);
			this.lerper.UpdateLerpHandler(DeltaTime);
			// ErrorTimer runs for both outcomes, so the 0.6 delay also applies to the found
			// message.
			if (this.ErrorHappened || this.FoundEnemy)
			{
				this.ErrorTimer += DeltaTime;
				// Back is consumed so the same press isn't handled again elsewhere.
				if ((player.player.touchinput.MultiTouchTapArray[0].X > 0f || player.inputmap.BackTapped) && this.ErrorTimer > 0.6f)
				{
					player.inputmap.ConsumBackButton();
					result = true;
				}
				this.valkyriewithtext.UpdateValkyrieWithTextBox(DeltaTime);
			}
			return result;
		}

		public void DrawWaitingMessageManager(SpriteBatch pointspritebatch)
		{
			// The message box is drawn first, then the banner and text over it.
			if (this.ErrorHappened || this.FoundEnemy)
			{
				this.valkyriewithtext.DrawValkyrieWithTextBox(pointspritebatch);
			}
			// The banner, the message and the dots all follow the same slide.
			Vector2 v = new Vector2(this.lerper.Value, 0f);
			WaitingMessageManager.BoxFrame.Draw(pointspritebatch, AssetContainer.SpriteSheet, this.infotextobj.vLocation + v, WaitingMessageManager.FrameSize);
			TextFunctions.DrawJustifiedText(this.InfoText, this.infotextobj.scale, this.infotextobj.vLocation + v, this.infotextobj.GetColour(), this.infotextobj.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
			TextFunctions.DrawTextWithDropShadow(this.waiter.WaitText + this.waiter.tripledot, this.infotextobj.scale, this.infotextobj.vLocation + new Vector2(-100f, 50f) + v, this.infotextobj.GetColour(), this.infotextobj.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
		}
	}
}
