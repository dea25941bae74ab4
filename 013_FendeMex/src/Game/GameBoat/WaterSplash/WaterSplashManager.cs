using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Boats;
using FendeMex.TownMenu.MercenaryGacha.WaterSplashes;

namespace FendeMex.Game.GameBoat.WaterSplash
{
	/// <summary>
	/// The spray along a boat's waterline: a front layer at the bow, a middle layer for each seat
	/// plus one, and a back layer at the stern, all playing the same clip.
	/// </summary>
	internal class WaterSplashManager
	{
		public enum ANIM_TYPE
		{
			CONSTANT_LOOP,
			CONSTANT_TO_BOOST,
			BOOST_LOOP,
			BOOST_TO_CONSTANT,
			CONSTANT_TO_STAGNANT,
			STAGNANT_LOOP,
		}

		Boat boatRef;
		FrontSplash front;
		MiddleSplash middle;
		BackSplash back;
		ANIM_TYPE current = ANIM_TYPE.CONSTANT_LOOP;

		public WaterSplashManager(Boat boat) : this(boat, false)
		{
		}

		public WaterSplashManager(Boat boat, bool IsNight)
		{
			boatRef = boat;
			float scale = TownMenu.SceneData.PixelScale;
			front = new FrontSplash(scale);
			middle = new MiddleSplash(scale);
			back = new BackSplash(scale);
			front.IsNight = middle.IsNight = back.IsNight = IsNight;
			ForceAnimation(ANIM_TYPE.CONSTANT_LOOP);
		}

		public void ForceAnimation(ANIM_TYPE anim)
		{
			current = anim;
			string name = anim.ToString().ToLower();
			front.Play(name);
			middle.Play(name);
			back.Play(name);
		}

		/// <summary>
		/// The boat stops: the spray winds down from cruising to still water.
		/// </summary>
		public void PlayStoppingAnimation()
		{
			if (current != ANIM_TYPE.STAGNANT_LOOP && current != ANIM_TYPE.CONSTANT_TO_STAGNANT)
				ForceAnimation(ANIM_TYPE.CONSTANT_TO_STAGNANT);
		}

		public void SetNewColour(Color colour, float Alpha)
		{
			Color c = colour * Alpha;
			front.SetColour(c);
			middle.SetColour(c);
			back.SetColour(c);
		}

		public void UpdateWaterSplashManager(float DeltaTime)
		{
			front.UpdateSplash(DeltaTime);
			middle.UpdateSplash(DeltaTime);
			back.UpdateSplash(DeltaTime);
		}

		public void DrawWaterSplashManager(SpriteBatch pointspritebatch)
		{
			Texture2D texture = WaterSplashData.GetTexture(WaterSplashData.SPRITE.CONSTANT_LOOP_FRONT);
			Vector2 boatPos = boatRef.GetBoatPositionWithOscillatorOffset();
			front.DrawSplash(pointspritebatch, texture, boatPos);
			float x = -front.Width;
			for (int i = 0; i < boatRef.boatseats.Length + 1; i++)
			{
				middle.DrawSplash(pointspritebatch, texture, boatPos + new Vector2(x, 0));
				x -= middle.Width;
			}
			back.DrawSplash(pointspritebatch, texture, boatPos + new Vector2(x, 0));
		}
	}
}
