/*
 * Computes a flight offset for the options character. FlyUp lerps the offset from its current
 * value toward the fly location relative to the character, and Land lerps it back to zero.
 * UpdateFlyingManager must be called each frame to advance the lerp and step the states
 * RISING_INTO_SKY, REACHED_FLY_TARGET, HOVERING, then DESCENDING, LANDED, NONE. While rising or
 * hovering, a random oscillation scaled by flightVariance is added. The out flag turns true once
 * per flight, when the rising offset comes within 10 units of its target.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;

namespace FendeMex.VikingCharacters.VillagePeople.Options
{
	internal class OptionsLadyFlyingManager
	{
		private LerpHandler_Vector2 _flyLerper;
		public VALKYRIE_FLY_STATE flyState;
		private DualSinOscillator osci;
		private float flightVariance;
		private bool isActive;

		private bool HasStartedTalking;

		public OptionsLadyFlyingManager()
		{
			_flyLerper = new LerpHandler_Vector2();
			_flyLerper.Value = _flyLerper.TargetValue = Vector2.Zero;
			flyState = VALKYRIE_FLY_STATE.NONE;
			osci = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f,
				Game1.Rnd.Next(20, 50) * 0.01f, 1f, 1f);
			flightVariance = Game1.Rnd.Next(5, 10);
			HasStartedTalking = false;
			isActive = false;
		}

		public void FlyUp(Vector2 flyLocation, Vector2 currentCharacterLocation)
		{
			this.flyState = VALKYRIE_FLY_STATE.RISING_INTO_SKY;
			this.flightVariance = Game1.Rnd.Next(5, 10);
			// Offsets are relative to the character: flying to (300, -200) from (100, 0) targets
			// (200, -200).
			Vector2 start = flyLocation - currentCharacterLocation;
            
			// The duration argument is 350 to 399 times 0.002, that is 0.700 to 0.798.
			this._flyLerper.SetLerp(true, this._flyLerper.Value, start, 
				Game1.Rnd.Next(350, 400) * 0.002f, false);
            
			this.isActive = true;
		}

		public void Land()
		{
			this.flyState = VALKYRIE_FLY_STATE.DESCENDING;
			this._flyLerper.SetLerp(true, this._flyLerper.Value, Vector2.Zero, 1.4000001f, false);
		}

		public Vector2 UpdateFlyingManager(float deltaTime, out bool StartFlightSopeechNow)
		{
			StartFlightSopeechNow = false;
			Vector2 result = Vector2.Zero;
			if (this.isActive)
			{
				bool lerpFinished = this._flyLerper.UpdateLerpHandler(deltaTime);
				if (this.flyState == VALKYRIE_FLY_STATE.RISING_INTO_SKY && !HasStartedTalking)
				{
					if ((this._flyLerper.TargetValue - this._flyLerper.Value).Length() < 10f)
					{
						HasStartedTalking = true;
						StartFlightSopeechNow = true;
					}
				}
				result = this._flyLerper.Value;
				if (this.flyState == VALKYRIE_FLY_STATE.LANDED)
				{
					this.flyState = VALKYRIE_FLY_STATE.NONE;
					HasStartedTalking = false;
					this.isActive = false;
				}
				if (this.flyState == VALKYRIE_FLY_STATE.REACHED_FLY_TARGET)
				{
					this.flyState = VALKYRIE_FLY_STATE.HOVERING;
				}
				if (this.flyState == VALKYRIE_FLY_STATE.HOVERING || this.flyState == VALKYRIE_FLY_STATE.RISING_INTO_SKY)
				{
					this.osci.UpdateDualSinOscillator(deltaTime);
					result += this.osci.CurrentOffset * this.flightVariance;
				}
				// State changes from a finished lerp take effect on the next call, so LANDED turns
				// into inactive NONE one frame later.
				if (lerpFinished)
				{
					VALKYRIE_FLY_STATE currentState = this.flyState;
					if (currentState != VALKYRIE_FLY_STATE.RISING_INTO_SKY)
					{
						if (currentState == VALKYRIE_FLY_STATE.DESCENDING)
						{
							this.flyState = VALKYRIE_FLY_STATE.LANDED;
						}
					}
					else
					{
						this.flyState = VALKYRIE_FLY_STATE.REACHED_FLY_TARGET;
					}
				}
			}
			return result;
		}
	}
}
