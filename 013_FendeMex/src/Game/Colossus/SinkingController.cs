/*
 * Drives a guardian's sinking: it shakes the sprite, lowers a visible height to zero over a fixed
 * time and runs a water effect that is told to stop when the height runs out. SinkingController
 * takes its starting height from the monster's draw rectangle and writes the shake into the
 * caller's offset through a ref parameter. Splash is a small looping animated sprite placed by
 * index along a row, and is drawn relative to a middle point passed in at draw time.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Objects;

namespace FendeMex.Game.Colossus
{

	class SinkingController
	{


		DualSinOscillator oscillator;
		public float SinkHeight;
		float SinkSpeed;


		CollosalWater watermanager;

		public SinkingController(GameObject Monster)
		{
			// Both oscillator settings are random for each sinking: 20 to 49 scaled by 0.3 and by
			// 0.04, since Next excludes its upper bound.
			oscillator = new DualSinOscillator((Game1.Rnd.Next(20, 50) * 0.3f), (Game1.Rnd.Next(20, 50) * 0.04f), 2.0f, 1);
			SinkHeight = Monster.DrawRect.Height;

			float TOTAL_TIME = 4;
			// Sized so the full height is used up in four seconds; for example, a height of 172
			// sinks at 43 per second.
			SinkSpeed = Monster.DrawRect.Height / TOTAL_TIME;

	

			watermanager = new CollosalWater();


		}


		public void UpdateSinkingController(float DeltaTime,  ref Vector2 ShakerOffset)
		{
			oscillator.UpdateDualSinOscillator(DeltaTime);
			ShakerOffset = oscillator.CurrentOffset;

			SinkHeight -= DeltaTime * SinkSpeed;

			// Clamped at zero, and the water is told to stop on every frame after that, not just
			// once.
			if(SinkHeight < 0)
			{
				SinkHeight = 0;
				watermanager.StopSinking();
			}


			watermanager.UpdateCollosalWater(DeltaTime);
		}



		public void DrawSinkingController(SpriteBatch pointspritebatch, Vector2 MiddlePointOfCollosus)
		{
			watermanager.DrawCollosalWater(pointspritebatch, MiddlePointOfCollosus); //the middle, which is above the base of the guardian
		}
		






	}






	class Splash : AnimatedGameObject
	{

		public Splash(int Index)
		{
			SetAlpha(false, Game1.Rnd.Next(3, 10) * 0.1f, 0.0f, 1.0f);

			DrawRect = new Rectangle(129, 822, 25, 21);
			this.SetUpAnimation(DrawRect, 5, true, 0.03f, 0.09f, Game1.Rnd, false, 0);
			this.SetDrawOriginToCentre();
			// The origin sits one row above the bottom edge, so the splash rests on the anchor
			// point.
			DrawOrigin.Y = DrawRect.Height - 1;
			scale = 3.0f;
			// Each index moves the splash right by a random step of 15 to 22, just under the
			// 25-wide frame, then scaled by 3 to match the drawn size.
			vLocation.X += (Index) * (Game1.Rnd.Next(DrawRect.Width - 10, DrawRect.Width - 2));
			vLocation.X *= scale;
		}


		public void CollosusSinkDone()
		{
			SetAlpha(true, Game1.Rnd.Next(3, 10) * 0.1f, 0.0f, 0.0f);
		}

		public void UpdateSplash(float DeltaTime)
		{
			UpdateAnimation(DeltaTime);
			UpdateColours(DeltaTime);
		}


		public void DrawSplash(SpriteBatch pointpritebatch, Vector2 MiddlePointOfCollosus)
		{
			this.WorldOffsetDraw(pointpritebatch, AssetContainer.vikingIslands, vLocation + MiddlePointOfCollosus, scale, 0);
		}



	}
}
