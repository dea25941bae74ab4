/*
 * Records a fading trail of past positions in a fixed-size ring buffer. The caller sets location;
 * Update copies it into the next slot every interval while spawnAlpha is above 0 and Stop has not
 * been called. Both spawnAlpha and each stored alpha decay over time. IsComplete turns true once
 * every sample has faded and spawnAlpha has run out.
 */
using Microsoft.CSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using SEngine;

namespace FendeMex.Utility
{
	class TrailHandler 
	{
		float elapsed = 0.0f;

		public Vector2 location;
		public Vector2[] positions;
		public float[] alphas;
		public float interval = 0.08f;
		public float spawnAlpha = 0.0f;
		public float alphaDecrementMod = 1.0f;
		int currIndex = 0;
		bool stopBool = false;

		public TrailHandler( int trailLength = 20 )
		{
			int length = trailLength;
			location = new Vector2();
			positions = new Vector2[length];
			for ( int i = 0; i < positions.Length; ++i )
				positions[i] = new Vector2();
			alphas = new float[length];
		}
		
		public void Start (float _spawnAlpha)
		{
			// Setting elapsed to interval makes the first Update with a positive delta spawn a
			// sample straight away.
			elapsed = interval;
			spawnAlpha = _spawnAlpha;
			stopBool = false;
		}
		
		public void Stop ()
		{
			stopBool = true;
		}
		
		void Spawn (float alpha)
		{
			// The slot after the newest is overwritten, so with length 20, index 19 is followed by
			// index 0.
			alphas[currIndex] = alpha;
			positions[currIndex] = location;
			++currIndex;
			currIndex %= positions.Length;
		}
		
		public bool IsRunning
		{
			get
			{
				return spawnAlpha > 0.0f;
			}
		}
		
		public bool IsComplete
		{
			get
			{
				foreach (float alpha in alphas)
				{
					if (alpha > 0.0f)
						return false;
				}
				return spawnAlpha <= 0.0f;
			}
		}
		
		public void Update(float DeltaTime)
		{
			elapsed += DeltaTime;
			
			if (elapsed > interval && spawnAlpha > 0)
			{
				// Only one interval is removed per Update, so at most one sample spawns per call
				// even after a long frame.
				elapsed -= interval;
				if ( !stopBool ) 
				    Spawn(spawnAlpha);
			}
			
			// spawnAlpha keeps decaying after Stop. With spawnAlpha 1 and mod 1, it reaches 0
			// after 10 seconds of updates.
			spawnAlpha -= DeltaTime * 0.1f * alphaDecrementMod;
			
			for (int i = 0; i < alphas.Length; ++i)
			{
				// Samples fade at one unit per second and are clamped at 0.
				alphas[i] -= DeltaTime;
				alphas[i] = ( alphas[i] < 0 ? 0 : alphas[i] );
			}
		}
	}
}
