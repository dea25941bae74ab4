/*
 * Builds the middle-layer water splash sprite. The constructor fills one AnimatedGameObjectExt
 * with twelve clips from the MIDDLE regions of WaterSplashData: looping constant, boost and
 * stagnant states, plus one-way transitions between them, each with a night_ twin. It then
 * attaches the inherited OnAnimationComplete handler, applies the scale, and plays the day
 * constant loop. Apart from the region names, its arguments match the back splash clip for clip.
 */
using SEngine;
using FendeMex.Utility;
using FendeMex.TownMenu.MercenaryGacha.WaterSplashes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Newtonsoft.Json;
using Android.Graphics;

namespace FendeMex.Game.GameBoat.WaterSplash
{
	internal class MiddleSplash : BaseSplash
	{
		public MiddleSplash(float scale)
		{
			this.waterSprite = new AnimatedGameObjectExt();
			// Both values are 5. The boost transitions use frameRate * 2 = 10, and only the
			// stagnant transitions use an explicit frame list.
			int frameRate = 5;
			int frameCount = 5;
			
			this.waterSprite.AddAnimation("constant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_LOOP_MIDDLE), frameCount, frameRate, true);
			// The boost transitions take frameCount like the loops, not an explicit list, but run
			// at frameRate * 2 = 10. The last argument false marks them as one-way.
			this.waterSprite.AddAnimation("constant_to_boost", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_TO_BOOST_MIDDLE), frameCount, frameRate * 2, false);
			this.waterSprite.AddAnimation("boost_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.BOOST_LOOP_MIDDLE), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("boost_to_constant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.BOOST_TO_CONSTANT_MIDDLE), frameCount, frameRate * 2, false);
			// The stagnant transitions take the list {0, 1, 2, 3, 4, 4} at the plain rate of 5,
			// with index 4 appearing twice at the end.
			this.waterSprite.AddAnimation("constant_to_stagnant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_TO_STAGNANT_MIDDLE), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate, false);
			this.waterSprite.AddAnimation("stagnant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.STAGNANT_LOOP_MIDDLE), frameCount, frameRate, true);
			// The night_ entries must keep the same frames, rate and loop flag as their day
			// partners, so edits to one block belong in both.
			this.waterSprite.AddAnimation("night_constant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_LOOP_MIDDLE), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("night_constant_to_boost", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_TO_BOOST_MIDDLE), frameCount, frameRate * 2, false);
			this.waterSprite.AddAnimation("night_boost_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_BOOST_LOOP_MIDDLE), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("night_boost_to_constant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_BOOST_TO_CONSTANT_MIDDLE), frameCount, frameRate * 2, false);
			this.waterSprite.AddAnimation("night_constant_to_stagnant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_TO_STAGNANT_MIDDLE), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate, false);
			this.waterSprite.AddAnimation("night_stagnant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_STAGNANT_LOOP_MIDDLE), frameCount, frameRate, true);
			
			// The callback is set after all twelve clips are added.
			this.waterSprite.SetAnimationCompleteCallback(new ANIMATION_CALLBACK(OnAnimationComplete));
			this.waterSprite.scale = scale;
			// The day constant loop is the starting clip for every middle splash.
			this.waterSprite.Play("constant_loop", 0, 1f);
		}
	}
}
