/*
 * Builds the front-layer water splash sprite. The constructor creates one AnimatedGameObjectExt,
 * registers six day clips and their six night_ counterparts from the FRONT regions of
 * WaterSplashData, attaches the inherited OnAnimationComplete handler, and plays the day constant
 * loop. It follows the same state layout as the back and middle splashes. Here, though, every
 * non-looping transition uses the explicit frame list {0, 1, 2, 3, 4, 4} rather than frameCount.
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
	internal class FrontSplash : BaseSplash
	{
		public FrontSplash(float scale)
		{
			this.waterSprite = new AnimatedGameObjectExt();
			// Both values are 5. The doubled value frameRate * 2 = 10 is used only by the boost
			// transitions.
			int frameRate = 5;
			int frameCount = 5;
			
			this.waterSprite.AddAnimation("constant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_LOOP_FRONT), frameCount, frameRate, true);
			// Unlike the back and middle splashes, the boost transitions here also take the
			// six-entry list, so index 4 appears twice. They run at frameRate * 2 = 10 rather than
			// 5.
			this.waterSprite.AddAnimation("constant_to_boost", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_TO_BOOST_FRONT), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate * 2, false);
			this.waterSprite.AddAnimation("boost_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.BOOST_LOOP_FRONT), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("boost_to_constant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.BOOST_TO_CONSTANT_FRONT), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate * 2, false);
			// The stagnant transition uses the same list but the undoubled frameRate of 5, so it
			// is the only transition here that is not sped up.
			this.waterSprite.AddAnimation("constant_to_stagnant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.CONSTANT_TO_STAGNANT_FRONT), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate, false);
			this.waterSprite.AddAnimation("stagnant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.STAGNANT_LOOP_FRONT), frameCount, frameRate, true);
			// The night clips repeat the day arguments exactly, pairing each night_ name with the
			// NIGHT_ FRONT region of the same state.
			this.waterSprite.AddAnimation("night_constant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_LOOP_FRONT), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("night_constant_to_boost", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_TO_BOOST_FRONT), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate * 2, false);
			this.waterSprite.AddAnimation("night_boost_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_BOOST_LOOP_FRONT), frameCount, frameRate, true);
			this.waterSprite.AddAnimation("night_boost_to_constant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_BOOST_TO_CONSTANT_FRONT), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate * 2, false);
			this.waterSprite.AddAnimation("night_constant_to_stagnant", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_CONSTANT_TO_STAGNANT_FRONT), new int[] { 0, 1, 2, 3, 4, 4 }, frameRate, false);
			this.waterSprite.AddAnimation("night_stagnant_loop", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_STAGNANT_LOOP_FRONT), frameCount, frameRate, true);
			
			// The handler is registered once, after all clips are added, and covers every clip on
			// this sprite.
			this.waterSprite.SetAnimationCompleteCallback(new ANIMATION_CALLBACK(OnAnimationComplete));
			this.waterSprite.scale = scale;
			// The splash begins in the day constant loop, which is registered with true.
			this.waterSprite.Play("constant_loop", 0, 1f);
		}
	}
}
