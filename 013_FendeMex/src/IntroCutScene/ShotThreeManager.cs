/*
 * Runs the third intro shot. Each frame it advances XPosition, calls the update methods of the
 * five layer sprites and lets the shot handler decide progress, passing back its return value and
 * exit flag unchanged. Drawing shows the single full-frame image, then whatever the shot handler
 * draws.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.IntroCutScene.ShotThree;
namespace FendeMex.IntroCutScene
{
	internal class ShotThreeManager
	{
		private ShotHandler shothandler;

		private FendeMex.IntroCutScene.ShotThree.Erikkk eric;

		private FendeMex.IntroCutScene.ShotThree.MoonS3 moon;

		private FendeMex.IntroCutScene.ShotThree.SeaS3 sea;

		private FendeMex.IntroCutScene.ShotThree.SkyS3 sky;

		private FendeMex.IntroCutScene.ShotThree.StarsS3 stars;

		private float XPosition;

		private FendeMex.IntroCutScene.ShotThree.SingleShot singleshot;

		public ShotThreeManager()
		{
			this.shothandler = new ShotHandler(CurrentShot.Three);
			this.sky = new FendeMex.IntroCutScene.ShotThree.SkyS3();
			this.moon = new FendeMex.IntroCutScene.ShotThree.MoonS3();
			this.eric = new FendeMex.IntroCutScene.ShotThree.Erikkk();
			this.stars = new FendeMex.IntroCutScene.ShotThree.StarsS3();
			this.sea = new FendeMex.IntroCutScene.ShotThree.SeaS3();
			this.XPosition = 0f;
			this.singleshot = new FendeMex.IntroCutScene.ShotThree.SingleShot();
		}

		public bool UpdateShotThreeManager(Player player, out bool StartedExit, float DeltaTime, bool FadeIsActive)
		{
			bool UpdateShotHandler;
			// XPosition climbs at 0.2 per second up to 0.6, which takes three seconds from zero.
			// Just past 0.6 each step is capped at half the distance beyond 0.6, for example
			// 0.0005 at 0.601 against 0.0032 for a 0.016 second frame. A value that reaches 1 or
			// more is held at 1 on the next update.
			if (this.XPosition >= 1f)
			{
				this.XPosition = 1f;
			}
			else if (this.XPosition <= 0.6f)
			{
				this.XPosition = this.XPosition + DeltaTime * 0.2f;
			}
			else
			{
				this.XPosition = this.XPosition + Math.Min((this.XPosition - 0.6f) * 0.5f, DeltaTime * 0.2f);
			}
			this.eric.UpdateErikkk();
			this.sky.UpdateSkyS3();
			this.moon.UpdateMoonS3();
			this.stars.UpdateStarsS3();
			this.sea.UpdateSeaS3();
			UpdateShotHandler = this.shothandler.UpdateShotHandler(player, true, out StartedExit, FadeIsActive, DeltaTime);
			return UpdateShotHandler;
		}

		public void DrawShotThreeManager(SpriteBatch pointspritebatch)
		{
			this.singleshot.DrawSingleShot(pointspritebatch);
			this.shothandler.DrawShotHandler(pointspritebatch);
		}
	}
}
