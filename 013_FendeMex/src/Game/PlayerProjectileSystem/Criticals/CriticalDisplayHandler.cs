/*
 * Shows floating combat numbers. Each damage event becomes a text entry, optionally with a second
 * label line, that rises briefly, holds, then fades out. CriticalDisplayHandler keeps one static
 * list of entries shared by every handler. It reuses inactive entries before allocating new ones,
 * and it drives the update and draw calls for all of them. Entries and
 * HeroActiveSpecialsData.DrawMassiveDmg share global state: any entry can switch on colour cycling
 * for every entry, and any entry that finishes switches it off for all.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;

namespace FendeMex.Game.PlayerProjectileSystem.Criticals
{
	internal class CritcalDisplayEntry : GameObject
	{
		public CritcalDisplayEntry()
		{
			bActive = false;
			scale = 2.5f;
		}

		public void Spawn(Vector2 Location, int Damage, CriticalType criticaltype)
		{
			bActive = true;
			// The rise speed is a random value from 1000 to 1299, halved to between 500 and 649.5.
			// Timer sets how long the text is shown at full opacity, and StopTimer sets how long
			// it rises.
			Speed = Game1.Rnd.Next(1000, 1300);
			Speed *= 0.5f;
			UsingSecondString = true;
			Timer = 0.35f;
			StopTimer = 0.14f;

			switch (criticaltype)
			{
				default:
					break;
				case CriticalType.NoCritical:
					Text = Damage.ToString();
					CLRCycle = new Vector3(0.9f, 0.1f, 0.1f);
					SetAllColours(0.9f, 0.1f, 0.1f);
					UsingSecondString = false;
					break;
				case CriticalType.MediumCritical:
					Text = Damage.ToString();
					SecondLineText = "CRITICAL";
					SetAllColours(0.9f, 0.5f, 0.2f);
					CLRCycle = new Vector3(0.9f, 0.5f, 0.2f);
					break;
				case CriticalType.GreatCritical:
					Text = Damage.ToString();
					SecondLineText = "CRITICAL+";
					scale = 2.7f;
					SetAllColours(0.6f, 0.7f, 0.2f);
					CLRCycle = new Vector3(0.6f, 0.7f, 0.2f);
					break;
				case CriticalType.PerfectCritical:
					Text = Damage.ToString();
					SecondLineText = "CRITICAL++";
					scale = 3f;
					SetAllColours(0.6f, 1f, 0.3f);
					CLRCycle = new Vector3(0.6f, 1f, 0.3f);
					break;
				case CriticalType.HeroSpecial_MassiveDamage:
					Text = Damage.ToString();
					SecondLineText = "MASSIVE DMG!";
					scale = 3f;
					SetAllColours(ColourData.HeroSpecialPurpleTextColour.X, ColourData.HeroSpecialPurpleTextColour.Y,
						ColourData.HeroSpecialPurpleTextColour.Z);
					CLRCycle = new Vector3(0.8f, 0.5f, 1f);
					Timer = 0.9f;
					HeroActiveSpecialsData.DrawMassiveDmg = true;
					break;
				case CriticalType.VehicleMultipler:
					Text = Damage.ToString();
					SecondLineText = "EXTRA DMG!";
					scale = 3f;
					SetAllColours(ColourData.HeroSpecialPurpleTextColour.X, ColourData.HeroSpecialPurpleTextColour.Y,
						ColourData.HeroSpecialPurpleTextColour.Z);
					CLRCycle = new Vector3(0.8f, 0.5f, 1f);
					Timer = 0.9f;
					HeroActiveSpecialsData.DrawMassiveDmg = true;
					break;
				case CriticalType.Miss:
					Text = Damage.ToString();
					SecondLineText = "MISS";
					scale = 3f;
					SetAllColours(0.5f, 0.5f, 0.5f);
					break;
			}
			SetAlpha(false, 0f, 1f, 1f);
			// vLocation is used as an offset from DrawPosition. Shifting it left by half the
			// scaled text width centres the number on the hit point.
			vLocation = Vector2.Zero;
			FirstLineOffset = Vector2.Zero;
			WorldPosition = Location;
			var textsize = SpringFontUtil.MeasureString(Text, AssetContainer.PixelFont);

			vLocation.X -= textsize.X * scale * 0.5f;

			// The screen position is calculated only once, at spawn, so the text does not follow
			// later camera movement.
			DrawPosition = RenderMath.TranslateWorldSpaceToScreenSpace(WorldPosition);

			if (UsingSecondString)
			{
				// The second line is moved left by half the main text's width plus half of its own
				// width at its fixed 2.5 scale. It is also raised 30 units, adjusted for screen
				// ratio.
				FirstLineOffset.X += vLocation.X;
				FirstLineOffset.X -= SpringFontUtil.MeasureString(SecondLineText, AssetContainer.PixelFont).X * 2.5f *
				                     0.5f;
				FirstLineOffset.Y += -30f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			}
		}

		public void UpdateCritcalDisplayEntry(float DeltaTime)
		{
			if (!bActive)
			{
				return;
			}

			if (StopTimer > 0f)
			{
				StopTimer -= DeltaTime;
				// Both lines climb at half the stored speed. At speed 500 that is 250 units per
				// second, or about 35 units over the 0.14 s rise.
				vLocation.Y -= DeltaTime * Speed * 0.5f;
				FirstLineOffset.Y -= DeltaTime * Speed * 0.5f;
			}

			if (Timer > 0f)
			{
				Timer -= DeltaTime;
				if (Timer <= 0f)
				{
					// When the hold time runs out, a 0.2 s fade from 1 to 0 begins.
					SetAlpha(true, 0.2f, 1f, 0f);
				}
			}
			else if (fAlpha == 0f)
			{
				bActive = false;
				HeroActiveSpecialsData.DrawMassiveDmg = false;
			}

			// While the flag is set, every active entry cycles between its own colour and the
			// purple special colour, whatever its own critical type.
			if (HeroActiveSpecialsData.DrawMassiveDmg)
			{
				ColourCycle(0.3f, CLRCycle.X, CLRCycle.Y, CLRCycle.Z, ColourData.HeroSpecialPurpleTextColour.X,
					ColourData.HeroSpecialPurpleTextColour.Y, ColourData.HeroSpecialPurpleTextColour.Z);
			}

			UpdateColours(DeltaTime);
		}

		public void DrawCritcalDisplayEntry(SpriteBatch pointspritebatch)
		{
			if (!bActive)
			{
				return;
			}

			TextFunctions.DrawTextWithDropShadow(Text, scale, DrawPosition + vLocation, GetColour(), fAlpha,
				AssetContainer.OutlinedFont, pointspritebatch, false, false);
			if (UsingSecondString)
			{
				TextFunctions.DrawTextWithDropShadow(SecondLineText, 2.5f, DrawPosition + FirstLineOffset, GetColour(),
					fAlpha, AssetContainer.OutlinedFont, pointspritebatch, false, false);
			}
		}

		private string Text;

		private string SecondLineText;

		private float Offset;

		private float Timer;

		private float StopTimer;

		private Vector2 WorldPosition;

		private Vector2 DrawPosition;

		private float Speed;

		private bool UsingSecondString;

		private Vector2 FirstLineOffset;

		private Vector3 CLRCycle;
	}

	internal class CriticalDisplayHandler
	{
		/// <summary>
		/// The entry list is static, so building a new handler hides every entry still on screen
		/// instead of starting an empty list.
		/// </summary>
		public CriticalDisplayHandler()
		{
			if (criticaldisplayentries == null)
			{
				criticaldisplayentries = new List<CritcalDisplayEntry>();
			}

			for (var i = 0; i < criticaldisplayentries.Count; i++)
			{
				criticaldisplayentries[i].bActive = false;
			}
		}

		/// <summary>
		/// The first inactive entry is reused. If none is found, a new entry is added, so the list
		/// grows to the peak number of entries shown at once and never shrinks.
		/// </summary>
		public void AddDamage(Vector2 Position, int DamageValue, CriticalType criticaltype)
		{
			var reusedEntry = false;
			for (var i = 0; i < criticaldisplayentries.Count; i++)
			{
				if (reusedEntry)
				{
					continue;
				}

				if (criticaldisplayentries[i].bActive)
				{
					continue;
				}

				reusedEntry = true;
				criticaldisplayentries[i].Spawn(Position, DamageValue, criticaltype);
				return;
			}

			if (!reusedEntry)
			{
				var criticalDisplayEntry = new CritcalDisplayEntry();
				criticalDisplayEntry.Spawn(Position, DamageValue, criticaltype);
				criticaldisplayentries.Add(criticalDisplayEntry);
			}
		}

		public void UpdateDisplayHandler(float DeltaTime)
		{
			// Every entry is visited, including inactive ones, which return immediately.
			for (var i = 0; i < criticaldisplayentries.Count; i++)
			{
				criticaldisplayentries[i].UpdateCritcalDisplayEntry(DeltaTime);
			}
		}

		public void DrawCriticalDisplayHandler(SpriteBatch pointspritebatch)
		{
			for (var i = 0; i < criticaldisplayentries.Count; i++)
			{
				criticaldisplayentries[i].DrawCritcalDisplayEntry(pointspritebatch);
			}
		}

		private static List<CritcalDisplayEntry> criticaldisplayentries;
	}
}
