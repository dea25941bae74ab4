/*
 * Holds the per-unit visual extras for one enemy character: a fire position, an optional flight
 * bob and an optional idle animation. The constructor loads these from unit-type data and
 * randomises their timings. UpdateCharacter, called each frame by the enemy army manager, rebuilds
 * ExtraDrawOffset and swaps the character's DrawRect to the current idle frame.
 */
using Microsoft.Xna.Framework;
using PixelCharacter;
using SEngine;
using SEngine.Objects;
using FendeMex.LandBattles.landBattleEnemyData.UnitTypes;

namespace FendeMex.LandBattles.LandBattleCombat
{
	class LandBattleEnemy
	{
		public Character characterREF_DoNotTouchThisUnderAnyCircumstances;

		public Vector2 ExtraDrawOffset;

		DualSinOscillator flightoscilator;
		public Vector2 FireLocation;
		bool UsingOscilator;
		float FlightHeight;
		public LandBattleEnemy(LandBattleEnemyUnit unittype, Character character)
		{
			characterREF_DoNotTouchThisUnderAnyCircumstances = character;

			float centerX, centerY, fluctuationX, fluctuationY;
			FireLocation = LandBattleUnit_CustomData.GetFirePosition_RelativeToDraworigin(unittype, out UsingOscilator, out centerX, out centerY, out fluctuationX, out fluctuationY, out FlightHeight);


			float minssec = 0f; float maxsec = 0f;
			HasIdle = LandBattleIdleData.GetIdle(unittype, out idleRectangle, out Frames, out minssec, out maxsec);

			if (HasIdle)
			{
				// The frame time is drawn in hundredths of a second between the unit's minimum and
				// maximum. For example, 0.2 to 0.4 gives Next(20, 40) × 0.01.
				FrameRate = Game1.Rnd.Next((int)((float)minssec * 100f), (int)(maxsec * 100f)) * 0.01f;
			}



			if (UsingOscilator)
			{
				flightoscilator = new DualSinOscillator(Randomize(fluctuationX), Randomize(fluctuationY), Randomize(centerX), Randomize(centerY));
			}
		}
		/// <summary>
		/// Jitters a value by up to ±15% at a resolution of thousandths. For example, 2.0 becomes
		/// 2000, then Next(1700, 2300), which gives a value from 1.7 up to just under 2.3.
		/// </summary>
		float Randomize(float NumberToRandomize)
		{
			NumberToRandomize *= 1000f;
			float randomRange = NumberToRandomize * 0.15f;

			NumberToRandomize = Game1.Rnd.Next((int)(NumberToRandomize - randomRange), (int)(NumberToRandomize + randomRange));
			return NumberToRandomize * 0.001f;
		}



		Rectangle idleRectangle;
		int Frames;
		float FrameRate;
		int CurrentFrame;
		float FrameTimer;
		bool HasIdle;
		public void UpdateCharacter(float DeltaTime, float CharacterScale, Character character)
		{

			// Rebuilt from scratch each frame: the flight height, plus the oscillator offset
			// scaled by CharacterScale.
			ExtraDrawOffset = new Vector2(0f, FlightHeight);
			if (UsingOscilator)
			{
				flightoscilator.UpdateDualSinOscillator(DeltaTime);
				ExtraDrawOffset += flightoscilator.CurrentOffset * CharacterScale;
			}



			if (HasIdle)
			{
				// Idle frames advance only while the character stands exactly at its target X.
				if (character.TargetLocation.X == character.vLocation.X)
				{
					FrameTimer -= DeltaTime;
					if (FrameTimer < 0f)
					{
						FrameTimer += FrameRate;
						// If a long frame leaves the timer more than one period behind, it is
						// reset. This stops frames from being skipped in bursts.
						if (FrameTimer < -FrameRate)
						{
							FrameTimer = 0f;
						}
						CurrentFrame++;
						// Frame indices run from 0 through Frames inclusive before wrapping.
						if (CurrentFrame > Frames)
						{
							CurrentFrame = 0;
						}
					}


					// Frames are laid out side by side, one pixel apart, in steps of the current
					// DrawRect width plus one.
					character.DrawRect = new Rectangle(idleRectangle.X + ((character.DrawRect.Width + 1) * CurrentFrame), idleRectangle.Y, idleRectangle.Width, idleRectangle.Height);

				}
			}

		}
	}
}
