/*
 * Wraps one animated sprite that plays a spray clip. Play chooses the clip, adding the night
 * prefix when IsNight is set, UpdateSplash advances it and DrawSplash places it.
 * OnAnimationComplete moves each finished transition clip to its loop, and any other finished clip
 * starts nothing new.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Utility;

namespace FendeMex.Game.GameBoat.WaterSplash
{
	/// <summary>
	/// One layer of the spray around a boat. A finished transition clip moves on to the loop it
	/// leads into, keeping the day or night prefix.
	/// </summary>
	internal class BaseSplash
	{
		protected AnimatedGameObjectExt waterSprite;

		public bool IsNight;

		public float Width
		{
			get { return waterSprite.DrawRect.Width * waterSprite.scale; }
		}

		protected void OnAnimationComplete(string anim)
		{
			// Example: "night_constant_to_boost" splits into prefix "night_" and name
			// "constant_to_boost", so "night_boost_loop" plays next.
			string prefix = anim.StartsWith("night_") ? "night_" : "";
			string name = anim.Substring(prefix.Length);
			if (name == "constant_to_boost")
				Play(prefix + "boost_loop");
			else if (name == "boost_to_constant")
				Play(prefix + "constant_loop");
			else if (name == "constant_to_stagnant")
				Play(prefix + "stagnant_loop");
		}

		public void Play(string anim)
		{
			// A name that already carries the prefix is not prefixed twice.
			if (IsNight && !anim.StartsWith("night_"))
				anim = "night_" + anim;
			this.waterSprite.Play(anim, 0, 1f);
		}

		public void SetColour(Color colour)
		{
			this.waterSprite.SetAllColours(colour.ToVector3());
		}

		public void UpdateSplash(float DeltaTime)
		{
			this.waterSprite.UpdateAnimatedObject(DeltaTime);
		}

		public void DrawSplash(SpriteBatch pointspritebatch, Texture2D texture, Vector2 Location)
		{
			// The origin is the frame's bottom-right corner, so the sprite extends up and to the
			// left of Location.
			this.waterSprite.DrawOrigin = new Vector2(this.waterSprite.DrawRect.Width, this.waterSprite.DrawRect.Height);
			this.waterSprite.vLocation = Location;
			this.waterSprite.WorldOffsetDraw(pointspritebatch, texture);
		}
	}
}
