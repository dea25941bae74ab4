/*
 * Builds and runs a scrolling friends-list screen. GameFriendViewerManager makes a heading row and
 * one FriendDisplayEntry row per friend; each row holds a FriendDisplayEntryBox per column, and
 * each box's FriendEntryBoxContent draws text, an icon, a tick or a checkbox. Each frame the
 * manager advances the drag offset, asks every row whether its checkbox was tapped, applies the
 * selection limit and reports changes to a SelectedFriendNamesManager. When that manager signals
 * back or forward, the rows start sliding off, and Update returns true once the slide is done.
 * Slide values advance in Update and become offsets in Draw, so Update must run before Draw each
 * frame.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using Spring.Comms;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;
using FendeMex.Network.Social.GameFriendViewer.HintText;
using FendeMex.Network.Social.GameFriendViewer.SelectedFriendNames;
using FendeMex.TownMenu.Recruitment.Heroes;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;
using HeroIcons = FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
namespace FendeMex.Network.Social.GameFriendViewer
{
	/// <summary>
	/// One table row, either the heading or one friend, holding one cell per column and its own
	/// slide animation.
	/// </summary>
	internal class FriendDisplayEntry : GameObject
	{
		public string DisplayName;

		public string UID;

		private FriendDisplayEntryBox[] entries;

		/// <summary>
		/// Vertical position of the row: the heading sits half a row down, and friend row N sits (N
		/// + 1.5) row heights down.
		/// </summary>
		private Vector2 VerticalBaseOffset;

		public LerpHandler_Float lerper;

		/// <summary>
		/// Sign applied to the slide value so that neighbouring rows enter from opposite sides.
		/// </summary>
		private float LerpMultiplier;

		public bool FriendIsSelected;

		/// <summary>
		/// Locked rows ignore checkbox taps, hide their checkbox and draw their text faded.
		/// </summary>
		public bool IsLocked;

		public bool IsAlly;

		public Friend_tlv Friend_Ref;

		private bool IsHeading;

		public FriendDisplayEntry(Friend_tlv friend, int VerticalIndex, bool HasCheckBox, bool HasClan, Player player)
		{
			this.IsAlly = false;
			this.Friend_Ref = friend;
			this.LerpMultiplier = 1f;
			// Even rows get -1, so their -1024 start becomes +1024 and they enter from the right;
			// odd rows enter from the left.
			if (VerticalIndex % 2 == 0)
			{
				this.LerpMultiplier = -1f;
			}
			// With HeightOfEntry at 60, index 0 gives 60 then 90 and index 2 gives 180 then 210;
			// the extra row leaves room for the heading at 30.
			this.VerticalBaseOffset.Y = (VerticalIndex + 1) * FriendDisplayEntryBox.HeightOfEntry;
			this.VerticalBaseOffset.Y = this.VerticalBaseOffset.Y + FriendDisplayEntryBox.HeightOfEntry * 0.5f;
			this.DisplayName = friend.CurrentDisplayName;
			bool hasUid;
			this.UID = friend.GetThisUID(SocialType.Vikings_UID, out hasUid);
			// One cell per column; GetCount decides how many.
			this.entries = new FriendDisplayEntryBox[this.GetCount(HasCheckBox, HasClan)];
			for (int i = 0; i < this.entries.Length; i++)
			{
				// Slots 0 to 2 take the type whose value equals the slot, slot 2 becomes Clan when
				// a clan column exists, and any later slot is a checkbox.
				FriendEntryBoxType friendEntryBoxType = (FriendEntryBoxType)i;
				if (i == 2 && HasClan)
				{
					friendEntryBoxType = FriendEntryBoxType.Clan;
				}
				else if (i > 2)
				{
					friendEntryBoxType = FriendEntryBoxType.CheckBox;
				}
				this.entries[i] = new FriendDisplayEntryBox(friendEntryBoxType, i, VerticalIndex, false, HasCheckBox, HasClan, friend, player);
			}
			this.SetLerp();
		}

		/// <summary>
		/// Appends or strips the ally suffix on the name cell, acting only when the ally state
		/// changes, so the suffix is never doubled.
		/// </summary>
		public void SetAlly(bool ActivateAlly)
		{
			if (!this.IsAlly && ActivateAlly)
			{
				this.IsAlly = true;
				for (int i = 0; i < this.entries.Length; i++)
				{
					if (this.entries[i].entryboxtype == FriendEntryBoxType.Name)
					{
						this.entries[i].entrycontent.Text = this.DisplayName + ": ALLY";
					}
				}
				return;
			}
			if (this.IsAlly && !ActivateAlly)
			{
				this.IsAlly = false;
				for (int j = 0; j < this.entries.Length; j++)
				{
					if (this.entries[j].entryboxtype == FriendEntryBoxType.Name)
					{
						this.entries[j].entrycontent.Text = this.DisplayName;
					}
				}
			}
		}

		public void LockThisIndex()
		{
			this.IsLocked = true;
		}

		private void SetLerp()
		{
			this.lerper = new LerpHandler_Float();
			// The slide value starts at -1024 and moves to 0 over 3; Draw multiplies it by
			// LerpMultiplier.
			this.lerper.SetLerp(true, -1024f, 0f, 3f, false);
		}

		/// <summary>
		/// Sends the slide back to -1024; the manager treats a value at or below -1000 on the first
		/// row as the end of the exit.
		/// </summary>
		public void Exit()
		{
			this.lerper.SetLerp(false, 0f, -1024f, 3f, false);
		}

		/// <summary>
		/// Heading row: every cell gets heading text and lateral index 0, and the row drops in
		/// vertically from 150 above instead of sliding sideways.
		/// </summary>
		public FriendDisplayEntry(bool _IsHeading, bool HasCheckBox, bool HasClan, Player player)
		{
			this.IsHeading = _IsHeading;
			this.entries = new FriendDisplayEntryBox[this.GetCount(HasCheckBox, HasClan)];
			for (int i = 0; i < this.entries.Length; i++)
			{
				FriendEntryBoxType friendEntryBoxType = (FriendEntryBoxType)i;
				if (i == 2 && HasClan)
				{
					friendEntryBoxType = FriendEntryBoxType.Clan;
				}
				else if (i > 2)
				{
					friendEntryBoxType = FriendEntryBoxType.CheckBox;
				}
				this.entries[i] = new FriendDisplayEntryBox(friendEntryBoxType, i, 0, true, HasCheckBox, HasClan, null, player);
			}
			this.VerticalBaseOffset.Y = this.VerticalBaseOffset.Y + FriendDisplayEntryBox.HeightOfEntry * 0.5f;
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, -150f, 0f, 3f, false);
			this.LerpMultiplier = 1f;
		}

		/// <summary>
		/// Advances the slide and returns true when this frame's tap hit the row's checkbox; the
		/// hit test uses the drag offset plus the row position but not the slide offset.
		/// </summary>
		public bool UpdateFriendDisplayEntry(float DeltaTime, Player player, Vector2 Offset)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);
			bool result = false;
			for (int i = 0; i < this.entries.Length; i++)
			{
				// Locked rows skip the check, so a locked friend can't be toggled.
				if (this.entries[i].entryboxtype == FriendEntryBoxType.CheckBox && !this.IsLocked)
				{
					if (this.entries[i].UpdateCheckBox(Offset + this.VerticalBaseOffset, player, DeltaTime))
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Ticks or clears the checkbox and mirrors that in FriendIsSelected; a row with no
		/// checkbox cell leaves FriendIsSelected unchanged.
		/// </summary>
		public void ActivateCheckBox(bool Activate = true)
		{
			for (int i = 0; i < this.entries.Length; i++)
			{
				if (this.entries[i].entryboxtype == FriendEntryBoxType.CheckBox)
				{
					this.entries[i].entrycontent.checkbox.SetTicked(Activate);
					this.FriendIsSelected = Activate;
				}
			}
		}

		/// <summary>
		/// Three fixed columns plus one each for checkbox and clan, so a checkbox-only layout gives
		/// 4.
		/// </summary>
		private int GetCount(bool HasCheckBox, bool HasClan)
		{
			int count = 3;
			if (HasCheckBox)
			{
				count++;
			}
			if (HasClan)
			{
				count++;
			}
			return count;
		}

		public void DrawFriendDisplayEntry(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			// Friend rows move sideways by the signed slide value; the heading moves vertically
			// instead.
			Vector2 v = new Vector2(this.lerper.Value * this.LerpMultiplier, 0f);
			if (this.IsHeading)
			{
				v = new Vector2(0f, this.lerper.Value);
			}
			for (int i = 0; i < this.entries.Length; i++)
			{
				this.entries[i].DrawFriendDisplayEntryBox(pointspritebatch, Offset + this.VerticalBaseOffset + v, this.IsLocked);
			}
		}
	}
	/// <summary>
	/// One cell of a row: a background rectangle sized to its column, with its content placed
	/// relative to the column centre.
	/// </summary>
	internal class FriendDisplayEntryBox : GameObject
	{
		internal static float NameWidth = 450f;

		internal static float FaceWidth = 200f;

		internal static float PartyWidth = 100f;

		internal static float ClanWidth = 150f;

		internal static float CheckBoxWidth = 150f;

		/// <summary>
		/// Shared column widths and row height in reference-screen units; layout and hit tests all
		/// read these.
		/// </summary>
		internal static float HeightOfEntry = 60f;

		public FriendEntryBoxType entryboxtype;

		private Vector2 vScale;

		public FriendEntryBoxContent entrycontent;

		/// <summary>
		/// Places the cell centre by summing half widths of the columns before it, sizes the cell,
		/// fills its content and sets a checkerboard alpha.
		/// </summary>
		public FriendDisplayEntryBox(FriendEntryBoxType boxtype, int HorizontalIndex, int LateralIndex, bool IsHeading, bool WillHaveCheckBox, bool WillHaveClan, Friend_tlv friend, Player player)
		{
			this.entryboxtype = boxtype;
			base.DrawRect = Game1.WHitePixelRect;
			base.SetDrawOriginToCentre();
			// Centres the columns on a 1024-wide reference. Without a checkbox the margin is (1024
			// - 750) / 2 = 137; with one it is (1024 - 900) / 2 = 62.
			float leftMargin = 1024f - (FriendDisplayEntryBox.NameWidth + FriendDisplayEntryBox.FaceWidth + FriendDisplayEntryBox.PartyWidth);
			if (WillHaveCheckBox)
			{
				leftMargin -= FriendDisplayEntryBox.CheckBoxWidth;
			}
			leftMargin /= 2f;
			// X walks from the name-column centre by half of each passed column and half of the
			// next. With a checkbox and no clan, the centres are 287, 612, 762 and 887, leaving 62
			// free on the right.
			this.vLocation = new Vector2(leftMargin + FriendDisplayEntryBox.NameWidth * 0.5f, 0f);
			if (HorizontalIndex > 0)
			{
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.NameWidth * 0.5f;
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.FaceWidth * 0.5f;
			}
			if (HorizontalIndex > 1)
			{
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.FaceWidth * 0.5f;
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.PartyWidth * 0.5f;
			}
			if (HorizontalIndex > 2 && WillHaveClan)
			{
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.PartyWidth * 0.5f;
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.ClanWidth * 0.5f;
			}
			if (HorizontalIndex > 2 && !WillHaveClan && WillHaveCheckBox)
			{
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.PartyWidth * 0.5f;
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.CheckBoxWidth * 0.5f;
			}
			if (HorizontalIndex > 3 && WillHaveClan && WillHaveCheckBox)
			{
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.ClanWidth * 0.5f;
				this.vLocation.X = this.vLocation.X + FriendDisplayEntryBox.CheckBoxWidth * 0.5f;
			}
			this.entrycontent = new FriendEntryBoxContent(IsHeading, boxtype);
			// The background is shrunk by 2 in each direction so a thin gap shows between
			// neighbouring cells.
			float cellGap = 2f;
			switch (this.entryboxtype)
			{
			case FriendEntryBoxType.Name:
				this.vScale = new Vector2(FriendDisplayEntryBox.NameWidth - cellGap, FriendDisplayEntryBox.HeightOfEntry - cellGap);
				if (IsHeading)
				{
					this.entrycontent.Text = Localization.GetText(1243);
				}
				else
				{
					this.entrycontent.Text = friend.CurrentDisplayName;
				}
				break;
			case FriendEntryBoxType.Face:
				this.vScale = new Vector2(FriendDisplayEntryBox.FaceWidth - cellGap, FriendDisplayEntryBox.HeightOfEntry - cellGap);
				if (IsHeading)
				{
					this.entrycontent.Text = Localization.GetText(1709);
				}
				break;
			case FriendEntryBoxType.Party:
				this.vScale = new Vector2(FriendDisplayEntryBox.PartyWidth - cellGap, FriendDisplayEntryBox.HeightOfEntry - cellGap);
				if (IsHeading)
				{
					this.entrycontent.Text = Localization.GetText(272);
				}
				else
				{
					// The party cell stays hidden unless a party member's VikingUID matches this
					// friend's UID, in which case it shows a tick.
					this.entrycontent.SetToTick(false);
					for (int i = 0; i < player.party.partymembers.Count; i++)
					{
						bool hasUid;
						if (player.party.partymembers[i].VikingUID == friend.GetThisUID(SocialType.Vikings_UID, out hasUid))
						{
							this.entrycontent.SetToTick(true);
						}
					}
					// The tick image is centred, so its X offset is reset and it is nudged 10
					// down.
					this.entrycontent.vLocation.X = 0f;
					this.entrycontent.vLocation.Y = this.entrycontent.vLocation.Y + 10f;
				}
				break;
			case FriendEntryBoxType.Clan:
				this.vScale = new Vector2(FriendDisplayEntryBox.ClanWidth - cellGap, FriendDisplayEntryBox.HeightOfEntry - cellGap);
				if (IsHeading)
				{
					this.entrycontent.Text = "Clan";
				}
				else
				{
					this.entrycontent.Text = friend.CurrentDisplayName;
				}
				break;
			case FriendEntryBoxType.CheckBox:
				this.vScale = new Vector2(FriendDisplayEntryBox.CheckBoxWidth - cellGap, FriendDisplayEntryBox.HeightOfEntry - cellGap);
				if (IsHeading)
				{
					this.entrycontent.Text = Localization.GetText(1264);
				}
				else
				{
					this.entrycontent.SetToCheckBox();
				}
				break;
			}
			base.SetAllColours(ColourData.BrownTextColour.X, ColourData.BrownTextColour.Y, ColourData.BrownTextColour.Z);
			// Alpha alternates by column and by row into a checkerboard: an even column gets 0.6
			// or 0.3, an odd column 0.5 or 0.2, with the lower value on even rows.
			if (HorizontalIndex % 2 == 0)
			{
				base.SetAlpha(0.6f);
				if (LateralIndex % 2 == 0)
				{
					base.SetAlpha(0.3f);
				}
			}
			else
			{
				base.SetAlpha(0.5f);
				if (LateralIndex % 2 == 0)
				{
					base.SetAlpha(0.2f);
				}
			}
			// Heading cells keep the alpha but switch to gold.
			if (IsHeading)
			{
				base.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
			}
		}

		public bool UpdateCheckBox(Vector2 Offset, Player player, float DeltaTime)
		{
			bool result = false;
			// A tap counts only when its X is non-negative and its Y is above the selected-names
			// manager's input mask height, so taps on that lower area don't toggle rows.
			if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f && player.player.touchinput.MultiTouchTapArray[0].Y < SelectedFriendNamesManager.CurrentInputMaskHeight)
			{
				result = this.entrycontent.UpdateFriendEntryCheckBox(DeltaTime, player, this.vLocation + Offset);
			}
			return result;
		}

		/// <summary>
		/// Draws the background at the row position, then the content at that position plus the
		/// cell centre.
		/// </summary>
		public void DrawFriendDisplayEntryBox(SpriteBatch pointspritebatch, Vector2 Offset, bool IsLocked)
		{
			this.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, this.vScale);
			this.entrycontent.DrawFriendEntryBoxContent(pointspritebatch, Offset + this.vLocation, IsLocked);
		}
	}
	/// <summary>
	/// Draws what a cell holds: text, an image, a party tick or an interactive checkbox.
	/// </summary>
	internal class FriendEntryBoxContent : GameObject
	{
		private bool DrawImage;

		public string Text;

		private float TextScaleModifier;

		/// <summary>
		/// Set when the party cell has no tick, so nothing is drawn.
		/// </summary>
		private bool TotalSkip;

		public CheckBox checkbox;

		private bool UsingCheckBox;

		public FriendEntryBoxContent(bool IsHeading, FriendEntryBoxType friendentryboxtype)
		{
			this.TextScaleModifier = 1f;
			this.scale = AssetContainer.TextScaleFour;
			// The face column shows a fixed sprite rect, centred and scaled by 2; the other
			// columns show text.
			if (friendentryboxtype == FriendEntryBoxType.Face)
			{
				this.DrawRect = new Rectangle(377, 127, 17, 17);
				base.SetDrawOriginToCentre();
				this.DrawImage = true;
				this.scale = 2f;
			}
			// Text starts 10 inside the cell's left edge, because content is drawn relative to the
			// cell centre.
			if (!this.DrawImage)
			{
				switch (friendentryboxtype)
				{
				case FriendEntryBoxType.Name:
					this.vLocation.X = this.vLocation.X - FriendDisplayEntryBox.NameWidth * 0.5f;
					break;
				case FriendEntryBoxType.Face:
					this.vLocation.X = this.vLocation.X - FriendDisplayEntryBox.FaceWidth * 0.5f;
					break;
				case FriendEntryBoxType.Clan:
					this.vLocation.X = this.vLocation.X - FriendDisplayEntryBox.ClanWidth * 0.5f;
					break;
				case FriendEntryBoxType.Party:
					this.vLocation.X = this.vLocation.X - FriendDisplayEntryBox.PartyWidth * 0.5f;
					break;
				case FriendEntryBoxType.CheckBox:
					this.vLocation.X = this.vLocation.X - FriendDisplayEntryBox.CheckBoxWidth * 0.5f;
					break;
				}
				this.vLocation.X = this.vLocation.X + 10f;
			}
			if (!this.DrawImage)
			{
				// Shifts text up by 3.5 times its scale; images stay centred by their draw origin.
				this.vLocation.Y = this.vLocation.Y - 3.5f * this.scale;
			}
		}

		public void SetToCheckBox()
		{
			this.checkbox = new CheckBox();
			this.UsingCheckBox = true;
		}

		/// <summary>
		/// False hides the content entirely; true switches it to the blue tick image at scale 3.
		/// </summary>
		public void SetToTick(bool IsTick)
		{
			if (!IsTick)
			{
				this.TotalSkip = true;
				return;
			}
			this.TotalSkip = false;
			this.DrawImage = true;
			this.DrawRect = HeroIcons.staticContainer.BlueTickRect;
			this.scale = 3f;
			base.SetDrawOriginToCentre();
		}

		/// <summary>
		/// Only checkbox cells respond, by hit-testing the tap against an area at Offset sized by
		/// 100 and the row height.
		/// </summary>
		public bool UpdateFriendEntryCheckBox(float DeltaTime, Player player, Vector2 Offset)
		{
			bool result = false;
			if (this.UsingCheckBox && player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
			{
				result = MathStuff.CheckPointCollision(true, Offset, 1f, 100f, FriendDisplayEntryBox.HeightOfEntry, player.player.touchinput.MultiTouchTapArray[0]);
			}
			return result;
		}

		/// <summary>
		/// Drawing priority is hidden first, then checkbox, then image, then text.
		/// </summary>
		public void DrawFriendEntryBoxContent(SpriteBatch pointspritebatch, Vector2 Position, bool IsLocked)
		{
			if (!this.TotalSkip)
			{
				if (this.UsingCheckBox)
				{
					// A locked checkbox draws nothing.
					if (!IsLocked)
					{
						this.checkbox.DrawCheckBox(pointspritebatch, Position);
						return;
					}
				}
				else
				{
					if (this.DrawImage)
					{
						this.Draw(pointspritebatch, AssetContainer.UISheet, Position);
						return;
					}
					float alphaMultiplier = 1f;
					// Locked rows draw text at 30% of its alpha.
					if (IsLocked)
					{
						alphaMultiplier = 0.3f;
					}
					TextFunctions.DrawTextWithDropShadow(this.Text, this.scale * this.TextScaleModifier, this.vLocation + Position, this.GetColour(), this.fAlpha * alphaMultiplier, AssetContainer.PixelFont, pointspritebatch, false, false);
				}
			}
		}
	}
	/// <summary>
	/// Owns the heading, the friend rows, the selection panel, the hint text and, in nemesis mode,
	/// a question-mark button, and tracks the scroll offset, the selection count and the exit
	/// state.
	/// </summary>
	internal class GameFriendViewerManager
	{
		public List<FriendDisplayEntry> friends;

		private FriendDisplayEntry Heading;

		private Vector2 DragOffset;

		private float DragLimit;

		private bool CanDrag;

		/// <summary>
		/// 1 in the two checkbox modes and 0 otherwise; at 0 no row has a checkbox, so no selection
		/// can occur.
		/// </summary>
		private int MaximumSelectedCheckBoxes;

		/// <summary>
		/// Rises through SelectThisIndex, falls on deselection, and is reset to 1 when a full
		/// selection is swapped.
		/// </summary>
		private int CurrentlySelectedPlayers;

		private SelectedFriendNamesManager selectedfriendsframe;

		private bool Exiting;

		public bool friendviewermanager;

		public bool IsGoingForward;

		public bool IsGoingBack;

		private int SelectedNemesisIndex;

		private QuestionMarkButtonHolder questionmark;

		private bool UseQuestionMark;

		private FRIENDSLISTVIEWERTYPE thisviewtype;

		public SocialHintTextManager socialhinttext;

		/// <summary>
		/// Builds every row up front, applies mode-specific locks and selections, then works out
		/// whether the list is tall enough to need dragging.
		/// </summary>
		public GameFriendViewerManager(Player player, FRIENDSLISTVIEWERTYPE thismode, int _SelectedNemesisIndex)
		{
			this.socialhinttext = new SocialHintTextManager();
			this.thisviewtype = thismode;
			this.SelectedNemesisIndex = _SelectedNemesisIndex;
			this.selectedfriendsframe = new SelectedFriendNamesManager(thismode);
			// Sorting runs before the rows are built, so row index follows the sorted list order.
			player.friendslist.SortAlphabetically();
			// The clan column stays off in every mode here.
			bool hasClan = false;
			bool hasCheckBox = false;
			if (thismode == FRIENDSLISTVIEWERTYPE.SelectFriendFromMakeClan || thismode == FRIENDSLISTVIEWERTYPE.SelectNemesis)
			{
				hasCheckBox = true;
				this.MaximumSelectedCheckBoxes = 1;
			}
			this.Heading = new FriendDisplayEntry(true, hasCheckBox, hasClan, player);
			this.friends = new List<FriendDisplayEntry>();
			for (int i = 0; i < player.friendslist.friends.Count; i++)
			{
				FriendDisplayEntry item = new FriendDisplayEntry(player.friendslist.friends[i], i, hasCheckBox, hasClan, player);
				this.friends.Add(item);
			}
			// Nemesis mode preselects or locks the friends already chosen as nemeses and shows the
			// help button.
			if (thismode == FRIENDSLISTVIEWERTYPE.SelectNemesis)
			{
				this.LockSelectedNemesi(player);
				this.questionmark = new QuestionMarkButtonHolder();
				this.UseQuestionMark = true;
				this.selectedfriendsframe.SetUpNemesisView(player, this.SelectedNemesisIndex);
			}
			else if (thismode == FRIENDSLISTVIEWERTYPE.SelectOnUserForBattle && player.playerpvpinfo.HasAlly)
			{
				// In battle mode the current ally's row is locked and labelled as ally.
				for (int j = 0; j < this.friends.Count; j++)
				{
					if (this.friends[j].UID == player.playerpvpinfo.AllyUID)
					{
						this.friends[j].IsLocked = true;
						this.friends[j].SetAlly(true);
					}
				}
			}
			// Overflow is the scaled height of all rows plus the heading, minus the visible space.
			// With 10 friends the height is 660; with a multiplier of 1 and a reference height of
			// 768, that gives 660 - 568 = 92, so the list may scroll up by 92.
			float listOverflow = (this.friends.Count + 1f) * FriendDisplayEntryBox.HeightOfEntry;
			listOverflow *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			listOverflow -= (Sengine.ReferenceScreenRes.Y - 200f);
			if (listOverflow > 0f)
			{
				this.DragLimit = listOverflow;
				this.CanDrag = true;
			}
		}

		/// <summary>
		/// Checks the primary nemesis and the first two secondary nemesis IDs against every row.
		/// The slot being edited (SelectedNemesisIndex 0, 1 or 2) is preselected, while rows
		/// holding the other slots are locked so they can't be picked.
		/// </summary>
		private void LockSelectedNemesi(Player player)
		{
			if (player.playerpvpinfo.HasSelectedANemesis)
			{
				for (int i = 0; i < this.friends.Count; i++)
				{
					if (this.friends[i].UID == player.playerpvpinfo.SelectedNemesisUID)
					{
						// Preselection counts toward CurrentlySelectedPlayers, so with a limit of
						// 1 the next tap on another row takes the swap branch.
						if (this.SelectedNemesisIndex == 0)
						{
							this.SelectThisIndex(i);
						}
						else
						{
							this.LockThisIndex(i);
						}
					}
					if (player.playerpvpinfo.SecondaryNemesisIDs.Count > 0 && player.playerpvpinfo.SecondaryNemesisIDs[0] == this.friends[i].UID)
					{
						if (this.SelectedNemesisIndex == 1)
						{
							this.SelectThisIndex(i);
						}
						else
						{
							this.LockThisIndex(i);
						}
					}
					if (player.playerpvpinfo.SecondaryNemesisIDs.Count > 1 && player.playerpvpinfo.SecondaryNemesisIDs[1] == this.friends[i].UID)
					{
						if (this.SelectedNemesisIndex == 2)
						{
							this.SelectThisIndex(i);
						}
						else
						{
							this.LockThisIndex(i);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs one frame: scrolling, row taps and the selection rules, the help button, then the
		/// exit sequence; returns true once the exit slide has finished.
		/// </summary>
		public bool UpdateGameFriendViewerManager(float DeltaTime, Player player)
		{
			bool result = false;
			this.socialhinttext.UpdateSocialHintTextManager(DeltaTime, player, this.thisviewtype);
			if (this.CanDrag)
			{
				// The spring drag keeps the offset between -DragLimit and 0.
				this.DragOffset.Y = this.DragOffset.Y + SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100f, -this.DragLimit, 0f, this.DragOffset.Y, true);
			}
			// The heading has no checkbox content, so its result is ignored and only its slide
			// advances.
			this.Heading.UpdateFriendDisplayEntry(DeltaTime, player, Vector2.Zero);
			for (int i = 0; i < this.friends.Count; i++)
			{
				if (this.friends[i].UpdateFriendDisplayEntry(DeltaTime, player, this.DragOffset))
				{
					bool wasSelection = false;
					// Tapping a selected row clears it.
					if (this.friends[i].FriendIsSelected)
					{
						this.friends[i].ActivateCheckBox(false);
						this.CurrentlySelectedPlayers--;
					}
					else if (this.CurrentlySelectedPlayers < this.MaximumSelectedCheckBoxes)
					{
						// Below the limit, the tap simply adds a selection.
						wasSelection = true;
						this.SelectThisIndex(i);
					}
					else if (this.MaximumSelectedCheckBoxes == this.CurrentlySelectedPlayers)
					{
						// At the limit, all rows are cleared and only the tapped one is ticked, so
						// with a limit of 1 a tap moves the selection.
						for (int j = 0; j < this.friends.Count; j++)
						{
							this.friends[j].ActivateCheckBox(false);
						}
						wasSelection = true;
						this.friends[i].ActivateCheckBox(true);
						this.CurrentlySelectedPlayers = 1;
					}
					// The panel is told of every change, with wasSelection false for a
					// deselection.
					this.selectedfriendsframe.NewPlayerSelectedOrUnselected(wasSelection, this.friends[i].Friend_Ref.CurrentDisplayName, this.CurrentlySelectedPlayers);
				}
			}
			if (this.UseQuestionMark)
			{
				if (this.questionmark.UpdateQuestionMarkButtonHolder(DeltaTime, player))
				{
					this.socialhinttext.Activate(this.thisviewtype);
				}
			}
			bool goBack;
			bool goForwards;
			this.selectedfriendsframe.UpdateSelectedFriendNamesManager(DeltaTime, player, out goBack, out goForwards);
			// The Exiting guard means the slide-off starts only once, even if the panel keeps
			// signalling.
			if ((goBack || goForwards) && !this.Exiting)
			{
				this.Exiting = true;
				this.IsGoingForward = goForwards;
				this.IsGoingBack = goBack;
				for (int k = 0; k < this.friends.Count; k++)
				{
					this.friends[k].Exit();
				}
				this.Heading.Exit();
				if (this.UseQuestionMark)
				{
					this.questionmark.LerpOff();
				}
			}
			if (this.Exiting)
			{
				if (this.friends.Count > 0)
				{
					// The first row stands for all rows because they all started the same exit
					// slide in the same frame; with no rows, the exit finishes at once.
					if (this.friends[0].lerper.Value <= -1000f)
					{
						result = true;
					}
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		private void SelectThisIndex(int Index)
		{
			this.friends[Index].ActivateCheckBox(true);
			this.CurrentlySelectedPlayers++;
		}

		private void LockThisIndex(int Index)
		{
			this.friends[Index].LockThisIndex();
		}

		/// <summary>
		/// The heading is drawn after the rows so it lies over any scrolled row, and the hint text
		/// is drawn last, on top.
		/// </summary>
		public void DrawGameFriendViewerManager(SpriteBatch pointspritebatch)
		{
			for (int i = 0; i < this.friends.Count; i++)
			{
				this.friends[i].DrawFriendDisplayEntry(pointspritebatch, this.DragOffset);
			}
			this.Heading.DrawFriendDisplayEntry(pointspritebatch, this.DragOffset);
			this.selectedfriendsframe.DrawSelectedFriendNamesManager(pointspritebatch);
			if (this.UseQuestionMark)
			{
				this.questionmark.DrawQuestionMarkButtonHolder(pointspritebatch);
			}
			this.socialhinttext.DrawSocialHintTextManager(pointspritebatch);
		}
	}
	/// <summary>
	/// Wraps the help button with its own slide, from 512 to the right back to its resting place.
	/// </summary>
	internal class QuestionMarkButtonHolder
	{
		private QuestionMarkButton questionmarkbutton;

		private LerpHandler_Float lerperForQuestionMark;

		private Vector2 Offset;

		public QuestionMarkButtonHolder()
		{
			this.questionmarkbutton = new QuestionMarkButton();
			this.questionmarkbutton.vLocation = new Vector2(990f, 32f);
			this.questionmarkbutton.scale = 3f;
			this.lerperForQuestionMark = new LerpHandler_Float();
			this.lerperForQuestionMark.SetLerp(true, 512f, 0f, 2f, false);
		}

		public void LerpOff()
		{
			this.lerperForQuestionMark.SetLerp(false, 0f, 512f, 2f, false);
		}

		public bool UpdateQuestionMarkButtonHolder(float DeltaTime, Player player)
		{
			this.lerperForQuestionMark.UpdateLerpHandler(DeltaTime);
			// The offset is stored here and reused by Draw, so Draw shows the position from the
			// last update.
			this.Offset = new Vector2(this.lerperForQuestionMark.Value, 0f);
			bool result = this.questionmarkbutton.UpdateQuestionMarkButton(player, this.Offset);
			return result;
		}

		public void DrawQuestionMarkButtonHolder(SpriteBatch pointspritebatch)
		{
			this.questionmarkbutton.DrawQuestionMarkButton(pointspritebatch, this.Offset);
		}
	}
}
