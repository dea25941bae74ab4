using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using SEngine;

namespace FendeMex.Game.Colossus
{
	/// <summary>
	/// Owns the eight splashes drawn around the colossus while it sinks.
	/// </summary>
	class CollosalWater
	{
		List<Splash> splashes;
		bool IsSinking;

		/// <summary>
		/// Initializes a new instance of the <see cref="FendeMex.Game.Colossus.CollosalWater"/> class.
		/// </summary>
		public CollosalWater()
		{
			this.splashes = new List<Splash>();
			// Each splash gets its index, from 0 to 7, which it may use to pick its own place or
			// timing.
			for (int i = 0; i < 8; i++)
			{
				Splash splash = new Splash(i);
				this.splashes.Add(splash);
			}
			this.IsSinking = true;
		}


		/// <summary>
		/// Stops the sinking.
		/// </summary>
		public void StopSinking()
		{
			// The guard makes this idempotent, so CollosusSinkDone reaches each splash only once
			// even if StopSinking is called again.
			if (this.IsSinking == true)
			{
				for (int i = 0; i < this.splashes.Count; i++)
				{
					this.splashes[i].CollosusSinkDone();
				}
				this.IsSinking = false;
			}
		}

		/// <summary>
		/// Updates the collosal water.
		/// </summary>
		/// <param name="DeltaTime">Delta time.</param>
		public void UpdateCollosalWater(float DeltaTime)
		{
			// The splashes keep being updated and drawn after sinking stops, so they can finish
			// their own animation.
			for (int i = 0; i < this.splashes.Count; i++)
			{
				this.splashes[i].UpdateSplash(DeltaTime);
			}

		}

		/// <summary>
		/// Draws the collosal water.
		/// </summary>
		/// <param name="pointspritebatch">Point sprite batch.</param>
		/// <param name="MiddlePointOfCollosus">Middle point of collosus.</param>
		public void DrawCollosalWater(SpriteBatch pointspritebatch, Vector2 MiddlePointOfCollosus)
		{
			for (int i = 0; i < this.splashes.Count; i++)
			{
				this.splashes[i].DrawSplash(pointspritebatch, MiddlePointOfCollosus);
			}
		}
	}
}
