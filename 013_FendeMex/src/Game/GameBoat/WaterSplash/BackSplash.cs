/*
 * Builds the back-layer water splash sprite. The constructor creates one AnimatedGameObjectExt,
 * registers twelve named clips cut from the BACK regions of WaterSplashData, hooks the inherited
 * completion handler, and starts the day constant loop. The clips come in six day and night pairs
 * whose names differ only by the "night_" prefix. Loops pass true as the last argument and one-way
 * transitions pass false.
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
	internal class BackSplash : BaseSplash
	{
		public BackSplash(float scale)
		{
			this.waterSprite = new AnimatedGameObjectExt();
			// Both values are 5. Transitions pass frameRate * 2, which gives 10.
			int frameRate = 5;
			int frameCount = 5;
			
			// The day constant, boost and stagnant states each have a looping clip. They are
			// joined by constant_to_boost, boost_to_constant and constant_to_stagnant, and no
			// registered clip leads out of stagnant.
			this.waterSprite.AddAnimation("constant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_LOOP_BACK), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("constant_to_boost", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_TO_BOOST_BACK), frameCount, frameRate * 2, false);
			this.waterSprite.AddAnimation("boost_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.BOOST_LOOP_BACK), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("boost_to_constant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.BOOST_TO_CONSTANT_BACK), frameCount, frameRate * 2, false);
			// This is the only back clip that uses an explicit six-entry frame list instead of
			// frameCount, and index 4 appears twice at its end.
			this.waterSprite.AddAnimation("constant_to_stagnant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_TO_STAGNANT_BACK), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate, false);
			this.waterSprite.AddAnimation("stagnant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.STAGNANT_LOOP_BACK), frameCount, frameRate, true);
			// The night block mirrors the day block line for line, so any change to a day clip's
			// frames, rate or loop flag needs the same change on its night_ partner.
			this.waterSprite.AddAnimation("night_constant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_LOOP_BACK), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("night_constant_to_boost", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_TO_BOOST_BACK), frameCount, frameRate * 2, false);
			this.waterSprite.AddAnimation("night_boost_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_BOOST_LOOP_BACK), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("night_boost_to_constant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_BOOST_TO_CONSTANT_BACK), frameCount, frameRate * 2, false);
			this.waterSprite.AddAnimation("night_constant_to_stagnant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_TO_STAGNANT_BACK), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate, false);
			this.waterSprite.AddAnimation("night_stagnant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_STAGNANT_LOOP_BACK), frameCount, frameRate, true);
			
			// The callback is attached only after all twelve clips exist and points at the
			// inherited OnAnimationComplete.
			this.waterSprite.SetAnimationCompleteCallback(new ANIMATION_CALLBACK(OnAnimationComplete));
			this.waterSprite.scale = scale;
			// Every new back splash starts in the day constant loop, whatever scale it was given.
			this.waterSprite.Play("constant_loop", 0, 1f);
		}
	}
}
